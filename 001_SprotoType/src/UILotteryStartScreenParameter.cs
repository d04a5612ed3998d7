/*
 * Carries the gift controls that UILotteryScreen passes to the start sub-screen when creating it.
 */
using System.Collections.Generic;

public class UILotteryStartScreenParameter : ScreenParameter
{
    public List<UILotteryGiftCtrl> giftCtrls;

    public UILotteryStartScreenParameter(List<UILotteryGiftCtrl> _giftCtrls)
    {
        // Stores the list reference, so screen and sub-screen share one list.
        giftCtrls = _giftCtrls;
    }
}
