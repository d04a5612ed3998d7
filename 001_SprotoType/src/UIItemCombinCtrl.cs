/*
 * Groups the sub-controllers and widgets of the combine window: close button, left and right
 * panels, currency bar, background and skin images.
 */
using UnityEngine.UI;

public class UIItemCombinCtrl : UICtrlBase
{
    public Button btnClose;
    public UIItemCombinLeftCtrl leftCtrl;
    public UIItemCombinRightCtrl rightCtrl;
    public UIItemCombinCurrencyCtrl currencyCtrl;
    public UIItemCombinBgCtrl bgCtrl;
    public UIImgHuanPi huanPi;
}
