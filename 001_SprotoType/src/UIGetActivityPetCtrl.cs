/*
 * Holds a popup's icon, info text, skin component, and close, OK and cancel buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIGetActivityPetCtrl : UICtrlBase {
    public Button btnClose;
    public Image icon;
    public TextMeshProUGUI info;
    public Button btnOk;
    public Button btnCancel;
    public UIImgHuanPi huanPi;
}
