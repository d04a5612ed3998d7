/*
 * Holds the depot-get popup's item panel, skill panel and reskinnable image group.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面逻辑
/// </summary>
public class UILotteryDepotGetCtrl : UICtrlBase
{
    public UILotteryDepotGetItemCtrl itemCtrl;

    public UILotteryDepotGetSkillCtrl skillCtrl;
    public UIImgHuanPi huanPi;
}
