/*
 * Shows a win or lose result popup. The parameter's Result flag picks which object is active and
 * which sound from the lottery bundle plays, and a delayed scheduler then closes the screen by
 * itself.
 */
using UnityEngine;

public class UILotteryNewResultScreenParameter : ScreenParameter
{
    public bool Result;
    public UILotteryNewResultScreenParameter(bool _Result)
    {
        Result = _Result;
    }
}
public class UILotteryNewResultScreen : ScreenBase
{
    UILotteryNewResultCtrl m_Ctrl;
    UILotteryNewResultScreenParameter m_Param;

    private Scheduler scheduler;
    public UILotteryNewResultScreen(ScreenParameter parameter) : base("UILotteryNewResult", parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryNewResultCtrl;
        m_Param = param as UILotteryNewResultScreenParameter;

        // Exactly one of win and lose ends up active, since they take opposite values of the same
        // flag.
        m_Ctrl.win.SetActive(m_Param.Result);
        m_Ctrl.lose.SetActive(!m_Param.Result);


        if (m_Param.Result)
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "cjj_win"));
        }
        else
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<UIAtlasManager>.Instance.LoadUIAudioClipFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "cjj_lose"));
        }
        //X秒后自动消失
        if (scheduler != null)
        {
            // Stopping an earlier scheduler first keeps a repeated OnInit from leaving two close
            // timers running.
            scheduler.StopScheduler();
        }
        scheduler = Scheduler.DaleyScheduler(8, () =>
        {
            CloseSelf();
        });
    }

    /// <summary>
    /// The empty body means a click on the mask runs none of the base handling, so only the timer
    /// closes this popup.
    /// </summary>
    protected override void OnClickMask()
    {
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Stops the pending close so the scheduler cannot call CloseSelf on a screen that is
        // already closed.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }

}
