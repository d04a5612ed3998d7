/*
 * Carries the entry's time and reward list from a log row to the detail screen's OnInit.
 */
using SprotoType;
using System.Collections.Generic;

public class UILotteryLogLookScreenParameter : ScreenParameter
{
    public long time;
    public List<LotteryRewardInfo> lottery;

    public UILotteryLogLookScreenParameter(long time, List<LotteryRewardInfo> lottery)
    {
        this.time = time;
        this.lottery = lottery;
    }
}
