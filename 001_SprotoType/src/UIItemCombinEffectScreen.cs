/// <summary>
/// Shows the outcome of a combine attempt. The parameter gives the success flag and the resulting
/// item id, which defaults to -1. On open, exactly one of the two animators is shown and a matching
/// UI sound plays ("514" for success, "515" for failure). After 1.5 seconds a success opens the
/// item-obtained window for itemID and then closes the overlay, while a failure only closes it. The
/// empty OnClickMask override means a mask click does not run the base handler, so the overlay
/// stays until the timer closes it.
/// </summary>
public class UIItemCombinEffectScreenParameter : ScreenParameter
{
    public bool result;
    public int itemID;

    public UIItemCombinEffectScreenParameter(bool result, int itemID = -1)
    {
        this.result = result;
        this.itemID = itemID;
    }
}

public class UIItemCombinEffectScreen : ScreenBase
{
    private UIItemCombinEffectCtrl m_Ctrl;
    private UIItemCombinEffectScreenParameter m_Param;
    public UIItemCombinEffectScreen(ScreenParameter parameter) : base("UIItemCombinEffect", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemCombinEffectCtrl)ctrl;
        m_Param = (UIItemCombinEffectScreenParameter)base.param;
        ShowEffect();
    }

    protected override void OnClickMask()
    {
    }

    private void ShowEffect()
    {
        m_Ctrl.synthesis_OK.SetActiveEx(m_Param.result);
        m_Ctrl.synthesis_NO.SetActiveEx(!m_Param.result);

        if (m_Param.result)
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetSynSoundSound("514"));
        }
        else
        {
            SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetSynSoundSound("515"));
        }

        if (m_Param.result)
        {
            Scheduler.DaleyScheduler(1.5f, () =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIGetItemScreen>(new UIGetItemScreenParam(m_Param.itemID));
                CloseSelf();
            });
        }
        else
        {
            Scheduler.DaleyScheduler(1.5f, () =>
            {
                CloseSelf();
            });
        }


    }
}
