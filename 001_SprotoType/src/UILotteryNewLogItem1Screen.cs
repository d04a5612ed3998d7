/*
 * Fills one row of the first log list from a server entry: the formatted date, the raw result
 * number, and two language texts chosen from the entry's values.
 */
using SprotoType;

public class UILotteryNewLogItem1Screen : SubScreenBase
{
    private UILotteryNewLogItem1Ctrl m_Ctrl;

    public UILotteryNewLogItem1Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryNewLogItem1Ctrl;
    }

    public void Updata(Lottery_LotteryInfoGet.response.resultListInfo resultList)
    {
        m_Ctrl.time.text = TimeUtil.ConvertUnixTimeToString(resultList.date);
        m_Ctrl.point.text = resultList.result.ToString();
        // Results up to 3 pick entry 71139 and higher ones pick 71140; for example, 3 gives 71139
        // and 4 gives 71140.
        m_Ctrl.result.text = resultList.result <= 3 ? LanguageUtil.GetLanguageMsgByID(71139) : LanguageUtil.GetLanguageMsgByID(71140);
        m_Ctrl.stage.text = resultList.isCorrect ?  LanguageUtil.GetLanguageMsgByID(70935) : LanguageUtil.GetLanguageMsgByID(70936);
        
    }
}
