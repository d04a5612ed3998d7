/*
 * Shows the round number and the command countdown as digit sprites from the "uispr_battlehome"
 * bundle. Battle events and the command-begin message for the logged-in role all lead to
 * ShowCountDown and setTurn. The command-sequence message instead hides the panel and shows the
 * next turn. The countdown length is BattleScene.m_cmdTimeOut minus TimeUtil's unified standard
 * time. One Scheduler held in a field drives it; it is replaced on every restart and stopped on
 * destroy.
 */
using Data;
using SprotoType;
using UnityEngine;

public class UIBattleRoundScreen : SubScreenBase
{
    private UIBattleRoundCtrl m_Ctrl;
    private Scheduler scheduler = null;
    public UIBattleRoundScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) :
                                base(_ctrl, parameter)
    {
        // The panel starts hidden, and ShowCountDown reveals it only in CMD mode.
        m_Ctrl = ctrl as UIBattleRoundCtrl;
        m_Ctrl.SetActiveEx(false);
    }

    protected override void OnInit()
    {
        base.OnInit();
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        MessageRoute.Reg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);

        EventManager.OnEnterBattleSceneComplate.AddEventListener(OnEnterBattleSceneComplate);
        EventManager.OnUpdateBattleCmdSeq.AddEventListener(OnUpdateBattleCmdSeq);
        EventManager.OnBattleCmdBegin.AddEventListener(OnBattleCmdBegin);

        // Both countdown digits start hidden until setCountDown picks one or two of them.
        m_Ctrl.CoundDown1.SetActiveEx(false);
        m_Ctrl.CoundDown2.SetActiveEx(false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        MessageRoute.UnReg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);

        EventManager.OnEnterBattleSceneComplate.RemoveListener(OnEnterBattleSceneComplate);
        EventManager.OnUpdateBattleCmdSeq.RemoveListener(OnUpdateBattleCmdSeq);
        EventManager.OnBattleCmdBegin.RemoveListener(OnBattleCmdBegin);
        // Stops the countdown together with the screen; the field is null when none was started.
        scheduler?.StopScheduler();
    }

    /// <summary>
    /// Hides the whole panel and shows m_turn plus one, so an m_turn of 9 shows 10 with two digits.
    /// </summary>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        m_Ctrl.SetActiveEx(false);

        setTurn(true);
    }

    public void OnEnterBattleSceneComplate(long _rid)
    {
        ShowCountDown();
        setTurn(false);

    }

    void OnBattleCmdBegin()
    {
        ShowCountDown();
    }

    public void OnUpdateBattleCmdSeq(Battle_BattleCmdSeq.request req, int nowTurn, bool isWatchVideo)
    {
        ShowCountDown();

        setTurn(false);
    }

    /// <summary>
    /// Shows the panel only in CMD mode and restarts the countdown. The remaining time is truncated
    /// to whole seconds and clamped to 0..99, which two digits can hold. At zero the digit list
    /// stays hidden and no scheduler starts. For a timeout 15.6 seconds ahead the value is 15, and
    /// each tick shows the closure's own count, then lowers it: 15, then 14, and so on.
    /// </summary>
    public void ShowCountDown()
    {
        m_Ctrl.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.CMD);
        m_Ctrl.CountDownList.SetActive(false);
        scheduler?.StopScheduler();
        var showTime = SingletonTemplate<BattleScene>.Instance.m_cmdTimeOut - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds;

        Debug.Log("BattleScene.Instance.m_cmdTimeOut:" + SingletonTemplate<BattleScene>.Instance.m_cmdTimeOut.ToString());
        Debug.Log("TimeUtil.Instance.UnifiedStandardTimeSeconds:" + SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds.ToString());

        showTime = Mathf.Clamp((int)showTime, 0, 99);
        var count = (int)showTime;
        m_Ctrl.CountDownList.SetActive(showTime > 0);

        if (showTime > 0)
        {
            scheduler = Scheduler.Get(m_Ctrl, (int)showTime, 1, () =>
            {
                setCountDown(count);
                count--;
            })
                .StartScheduler();
        }
    }

    /// <summary>
    /// Uses one, two or three digit sprites named T plus the digit. A turn of 123 shows T1, T2 and
    /// T3; 45 shows T4 and T5 with the third image hidden; 7 shows T7 alone. Turns of 1000 or more
    /// show only their last three digits.
    /// </summary>
    private void setTurn(bool needAdd)
    {
        var curTurn = (int)(SingletonTemplate<BattleScene>.Instance.m_turn);
        if (needAdd)
            curTurn++;

        if (curTurn >= 100)
        {
            m_Ctrl.RoundImage2.SetActiveEx(true);
            m_Ctrl.RoundImage3.SetActiveEx(true);
            m_Ctrl.RoundImage1.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + (curTurn / 100) % 10);
            m_Ctrl.RoundImage2.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + (curTurn / 10) % 10);
            m_Ctrl.RoundImage3.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + (curTurn % 10));
        }
        else if (curTurn >= 10)
        {
            m_Ctrl.RoundImage2.SetActiveEx(true);
            m_Ctrl.RoundImage3.SetActiveEx(false);
            m_Ctrl.RoundImage1.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + (curTurn / 10) % 10);
            m_Ctrl.RoundImage2.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + curTurn % 10);
        }
        else
        {
            m_Ctrl.RoundImage2.SetActiveEx(false);
            m_Ctrl.RoundImage3.SetActiveEx(false);
            m_Ctrl.RoundImage1.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "T" + curTurn);
        }
    }

    /// <summary>
    /// Below ten, only the first image shows, as D plus the digit. Otherwise the tens go to the
    /// first image and the units to the second, so 42 gives D4 and D2. The activeSelf checks change
    /// the second image only when its state has to change.
    /// </summary>
    private void setCountDown(int count)
    {
        if (count < 10)
        {
            if (m_Ctrl.CoundDown2.gameObject.activeSelf)
            {
                m_Ctrl.CoundDown2.SetActiveEx(false);
            }

            m_Ctrl.CoundDown1.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "D" + count);
            m_Ctrl.CoundDown1.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.CoundDown1.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "D" + count / 10);  // 设置数字
            m_Ctrl.CoundDown2.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "D" + count % 10);  // 设置数字

            m_Ctrl.CoundDown1.SetActiveEx(true);

            if (!m_Ctrl.CoundDown2.gameObject.activeSelf)
            {
                m_Ctrl.CoundDown2.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// When the command phase begins for the logged-in role, restarts the countdown and shows
    /// m_turn unchanged.
    /// </summary>
    public void BattleCmdBeginResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        ShowCountDown();

        setTurn(false);
    }
}
