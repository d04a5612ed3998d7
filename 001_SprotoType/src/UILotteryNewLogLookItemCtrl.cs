/*
 * Widgets for one reward cell in the detail popup.
 */
using UnityEngine.UI;

public class UILotteryNewLogLookItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Button btn;
}
