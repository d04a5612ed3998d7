/*
 * Fills one row of the second log list and opens a detail screen on click. Updata stores the row's
 * date and item list in fields, and the click handler reads them.
 */
using System.Collections.Generic;
using SprotoType;

public class UILotteryNewLogItem2Screen : SubScreenBase
{
    private UILotteryNewLogItem2Ctrl m_Ctrl;
    private List<LotteryRewardInfo> rewardInfos;
    private long time;

    public UILotteryNewLogItem2Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryNewLogItem2Ctrl;
        // Clearing first leaves exactly one click handler if OnInit runs again on this cell.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Fields are read at click time, so the detail shows whatever the latest Updata
            // stored.
            GameUIManager.Instance.OpenUI<UILotteryNewLogLookScreen>(new UILotteryNewLogLookScreenParameter(time,rewardInfos));
        });
    }

    public void Updata(Lottery_LotteryInfoGet.response.rewardListInfo listInfo)
    {
        time = listInfo.date;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(listInfo.date);
        // times is cast to int, converted by StringUtil.NumberToChinese and inserted into language
        // entry 40000000074.
        m_Ctrl.txtWay.text = LanguageUtil.GetLanguageMsgByID(40000000074, StringUtil.NumberToChinese((int) listInfo.times));
        rewardInfos = listInfo.itemList;
    }
}
