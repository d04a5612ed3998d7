/*
 * Widget references for the pay-choose window, plus the parameter that passes one
 * NewReChargeNomalDefine to that window when it is opened.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPayChooseCtrl : UICtrlBase
{
    public Button btnClose;
    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtGet;

    public List<UIPayChooseItemCtrl> itemCtrls;

    public TMPro.TextMeshProUGUI txtPrice;

    public Button btnGou;
    public Image imgGou;

    public Button btnYuedu;

    public Button btnZF;

    public ScrollRect scrollRect;

    public Transform up;
    public Transform down;

    public UIImgHuanPi huanPi;

    public RawImage imgQRCode;
}

public class UIPayChooseScreenParameter : ScreenParameter
{
    /// <summary>
    /// The top-up definition the window presents; set by the ZanZhu cell click and by the btnYue
    /// button.
    /// </summary>
    public Data.NewReChargeNomalDefine ka;
    public UIPayChooseScreenParameter(Data.NewReChargeNomalDefine _ka)
    {
        this.ka = _ka;
    }
}
