/*
 * Shows one reward in the detail list through a new common item view built over the cell's item
 * control. When the cell is clicked, it opens the item details for that reward.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;
using DG.Tweening;

/// <summary>
/// 抽奖列表详情内构
/// </summary>
public class UILotteryLogLookItemScreen : SubScreenBase
{
    private UILotteryLogLookItemCtrl m_Ctrl;
    private LotteryRewardInfo lottery;

    public UILotteryLogLookItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryLogLookItemCtrl;

        //查看详情
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            UITool.OpenUIItemDetailsScreen(lottery.itemId);
        });
    }
    public void Updata(LotteryRewardInfo lottery)
    {
        this.lottery = lottery;

        //应对后台数据先出
        if (lottery.itemId == -1)
        {
            // The replacement is written into the shared reward entry, so the click handler and
            // any later update see 72364.
            lottery.itemId = 72364;
        }

        ItemDefine itemdefine = Common.m_Configs.GetItemByID(lottery.itemId);
        UICommonItemScreen u = new UICommonItemScreen(m_Ctrl.itemCtrl);
        u.UpdateItemByItemDefine(itemdefine, (int)lottery.itemNum);
        // Runs after the item view is updated, so the icon takes the size of the sprite that was
        // just set.
        u.m_Ctrl.imgIcon.SetNativeSize();
    }
}
