/*
 * Fills one row of the first log list from a resultListInfo record. It writes the date, the raw
 * result and two localized labels into the controls cast in OnInit.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;

/// <summary>
/// 小游戏列表
/// </summary>
public class UILotteryLogItem1Screen : SubScreenBase
{

    private UILotteryLogItem1Ctrl m_Ctrl;

    public UILotteryLogItem1Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryLogItem1Ctrl;
    }
    /// <summary>
    /// 更新item
    /// </summary>
    /// <param name="resultList"></param>
    public void Updata(Lottery_LotteryInfoGet.response.resultListInfo resultList)
    {
        m_Ctrl.time.text = TimeUtil.ConvertUnixTimeToString(resultList.date);
        m_Ctrl.point.text = resultList.result.ToString();
        // Results up to 3 take language entry 71139 and larger ones take 71140, so a result of 3
        // gives 71139 and a result of 4 gives 71140.
        m_Ctrl.result.text = resultList.result <= 3 ? LanguageUtil.GetLanguageMsgByID(71139L) : LanguageUtil.GetLanguageMsgByID(71140L);
        m_Ctrl.stage.text = resultList.isCorrect ? LanguageUtil.GetLanguageMsgByID(70935L) : LanguageUtil.GetLanguageMsgByID(70936L);
    }
}
