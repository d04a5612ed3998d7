/*
 * Exposes public view references for this panel (btnClose, btnExchange, a RawImage, txtLeval and
 * two sub-controls) and has no behaviour.
 */
using TMPro;
using UnityEngine.UI;

public class UIFeedMMCtrl : UICtrlBase
{
    public Button btnClose;

    public UIFeedMMLeftCtrl mMLeftCtrl;

    public RawImage raw;

    public TextMeshProUGUI txtLeval;

    public Button btnExchange;

    public UIFeedMMDownCtrl feedMMDownCtrl;
    public UIImgHuanPi huanPi;
}
