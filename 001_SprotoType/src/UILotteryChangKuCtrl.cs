/*
 * Widget references for the depot list screen: close button, recycled list and skin images.
 */
using UnityEngine.UI;

public class UILotteryChangKuCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
