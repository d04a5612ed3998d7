/*
 * Item slot, glow and claim button for one reward row cloned by UINewStonePayZanZhuScreen.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// UI新储值--赞助礼包/见UINewStonePayZanZhu
/// </summary>
public class UINewStonePayZanZhuLiBaoCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject effect;
    public Button btn;
}
