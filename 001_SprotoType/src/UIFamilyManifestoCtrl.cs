/*
 * Holds the widgets of the declaration dialog: input, buttons, cost icon and amount, skin images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyManifestoCtrl : UICtrlBase
{
    public TMP_InputField inputField;
    public Button btn;
    public Button btnClose;
    public Image icon;
    public TextMeshProUGUI txtNum;
    public UIImgHuanPi huanPi;
}
