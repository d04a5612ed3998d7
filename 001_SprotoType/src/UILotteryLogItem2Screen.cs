/*
 * Fills one row of the reward log list, and opens the detail screen for that row when its button
 * is clicked.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;
using System.Collections.Generic;

/// <summary>
/// 抽奖列表
/// </summary>
public class UILotteryLogItem2Screen : SubScreenBase
{

    private UILotteryLogItem2Ctrl m_Ctrl;
    private List<LotteryRewardInfo> rewardInfos;
    private long time;

    public UILotteryLogItem2Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryLogItem2Ctrl;

        //查看详情
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // The listener is added once, but it reads the time and rewardInfos fields at click time,
        // so a reused row opens whatever entry Updata last gave it.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryLogLookScreen>(new UILotteryLogLookScreenParameter(time, rewardInfos));
        });


    }
    /// <summary>
    /// 更新item
    /// </summary>
    /// <param name="listInfo"></param>
    public void Updata(Lottery_LotteryInfoGet.response.rewardListInfo listInfo)
    {
        time = listInfo.date;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(listInfo.date);
        // A times value of exactly 1 picks language entry 71141, and any other value picks 71142.
        m_Ctrl.txtWay.text = listInfo.times == 1 ? LanguageUtil.GetLanguageMsgByID(71141L) : LanguageUtil.GetLanguageMsgByID(71142L);
        rewardInfos = listInfo.itemList;


    }
}
