/*
 * Shows a countdown for a stage passed in through UIClanWarsScreenParameter and keeps it in step
 * with server pushes. OnInit reads the parameter, registers for status pushes, makes the button
 * open UIClanWarsNumScreen and calls InitData. InitData picks a title by stage and restarts a
 * repeating Scheduler that prints the remaining count and switches to a fixed message once it
 * reaches zero. Each push overwrites the parameter's stage and time and runs InitData again;
 * closing stops the scheduler and unregisters the handler.
 */
using SprotoType;
using TMPro;
using UnityEngine;

public class UIClanWarsScreenParameter : ScreenParameter
{
    /// <summary>
    /// InitData handles 3 and 2 with titles; 1 and other values leave the title as it was.
    /// </summary>
    public int stage;
    /// <summary>
    /// Copied into the screen's own time field, which the countdown decrements; this value is not
    /// changed by ticks.
    /// </summary>
    public long time;
    public UIClanWarsScreenParameter(int _stage, long _time)
    {
        stage = _stage;
        time = _time;
    }
}

public class UIClanWarsScreen : ScreenBase
{
    private UIClanWarsCtrl m_Ctrl;
    private UIClanWarsScreenParameter m_Param;
    private long time;
    private Scheduler scheduler;

    public UIClanWarsScreen(ScreenParameter parameter) : base(UIConst.UIClanWars, parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIClanWarsCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zuzhan_daojishi");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }


    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIClanWarsScreenParameter;
        EventManager.RegSprotoEvent<NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);

        // Clearing first keeps a single listener even if OnInit runs again on the same button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIClanWarsNumScreen>();
        });

        InitData();
    }

    void InitData()
    {
        // Without a case match the title keeps its earlier text, e.g. one set by a previous push.
        switch (m_Param.stage)
        {
            case 3:
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(71215);
                break;
            case 2:
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(71216);
                break;
            case 1:
                break;
        }

        time = m_Param.time;

        // Stops the earlier countdown so a push never leaves two tickers decrementing the same
        // field.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        scheduler = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 1, () =>
        {
            // With time 3 the ticks show 3s, then 2s, then 1s; that tick drops time to 0, so the
            // text switches to message 70287 at once. A start of 0 shows 0s and switches on the
            // first tick.
            m_Ctrl.txtTime.text = string.Format("{0}s", time);
            time--;
            if (time <= 0)
            {
                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70287);
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                    scheduler = null;
                }
            }
        });
        scheduler.StartScheduler();
    }


    void OnSendManorFightStatus(NewManor_SendManorFightStatus.request request)
    {
        m_Param.stage = (int)request.status;
        // leftTime is cast to int, then stored in the long field.
        m_Param.time = (int)request.leftTime;

        InitData();
    }

    protected override void OnClose()
    {
        base.OnClose();

        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        EventManager.UnRegSprotoEvent<NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);
    }
}
