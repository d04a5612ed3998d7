/*
 * Item slot, claimed mark, glow and claim button that UINewStonePayMeiriItemItemScreen toggles per
 * reward.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI新储值--每日领取/见UINewStonePayMeiri
/// </summary>
public class UINewStonePayMeiriItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject imgOk;
    public GameObject effect;
    public Button btn;
}
