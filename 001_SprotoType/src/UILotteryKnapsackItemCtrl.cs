/*
 * Scene references for one depot cell. showBtn is passed to the take screen it opens.
 */
using UnityEngine.UI;

public class UILotteryKnapsackItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image imgBang;
    public Button btn;
    public bool showBtn = true;
}
