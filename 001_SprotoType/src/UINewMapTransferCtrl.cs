/*
 * Inspector references for the three-tab map-transfer screen: close button, three tab toggles,
 * three panel controllers and sprite slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewMapTransferCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public UINewMapTransferItem1Ctrl item1Ctrl;
    public UINewMapTransferItem2Ctrl item2Ctrl;
    public UINewMapTransferItem3Ctrl item3Ctrl;

    public UIImgHuanPi huanPi;

}
