/*
 * Widget references for the pet synthesis screen, bound by UIPetSynthesisScreen.
 */
using UnityEngine.UI;

public class UIPetSynthesisCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnSynthesis;
    public ReuseLayout reuseLayout;
    public UICommonItemCtrl itemCtrl;
    public UIImgHuanPi huanPi;
}
