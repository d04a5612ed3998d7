/*
 * Holds the user agreement screen's close button, content text and skin images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIUserAgreementCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI mTxtContent;
    public UIImgHuanPi huanPi;
}
