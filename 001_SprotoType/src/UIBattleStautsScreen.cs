/*
 * Keeps the waiting animation on the battle status sub-screen in step with the battle scene's
 * mode: the animation is visible only while BattleScene.Instance.mode is PLAY. OnInit subscribes
 * one handler to the scene-entry event, two to server message routes and two to local battle
 * events, and OnDestroy removes each one so no handler runs against a destroyed controller. The
 * two route handlers and OnBattleCmdBegin first set the mode, CMD for a command turn and PLAY for
 * a command sequence, then refresh the animation. The other two handlers only refresh the
 * animation from whatever mode is already set.
 */
using UnityEngine;

//开始测试、回合开始

public class UIBattleStautsScreen : SubScreenBase
{
    private UIBattleStautsCtrl m_Ctrl;
    public UIBattleStautsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // Every handler below dereferences m_Ctrl, so the controller passed to the constructor
        // must be a UIBattleStautsCtrl.
        m_Ctrl = ctrl as UIBattleStautsCtrl;
        EventManager.OnEnterBattleSceneComplate.AddEventListener(OnEnterBattleSceneComplate);
        MessageRoute.Reg(typeof(SprotoType.Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        MessageRoute.Reg(typeof(SprotoType.Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.OnBattleCmdBegin.AddEventListener(OnBattleCmdBegin);
        EventManager.OnUpdateBattleCmdSeq.AddEventListener(OnUpdateBattleCmdSeq);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnEnterBattleSceneComplate.RemoveListener(OnEnterBattleSceneComplate);
        MessageRoute.UnReg(typeof(SprotoType.Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        MessageRoute.UnReg(typeof(SprotoType.Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.OnBattleCmdBegin.RemoveListener(OnBattleCmdBegin);
        EventManager.OnUpdateBattleCmdSeq.RemoveListener(OnUpdateBattleCmdSeq);
    }


    private void OnEnterBattleSceneComplate(long _rid)
    {
        m_Ctrl.waitAnima.SetActive(BattleScene.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// 自己回合开始了
    /// </summary>
    /// <param name="arg"></param>
    public void BattleCmdBeginResponse(MessageRouteArg arg)
    {
        // Messages for any rid other than the logged-in role are ignored, so another role's turn
        // does not change this screen.
        if (arg == null || arg.rid != Role.curLoginRid) return;
        BattleScene.Instance.mode = BattleMode.CMD;
        m_Ctrl.waitAnima.SetActive(BattleScene.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// 指令回合开始
    /// </summary>
    private void OnBattleCmdBegin()
    {
        Debug.Log("OnBattleCmdBegin");
        // Unlike BattleCmdBeginResponse, this event path has no rid filter.
        BattleScene.Instance.mode = BattleMode.CMD;
        m_Ctrl.waitAnima.SetActive(BattleScene.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// 播放战斗指令
    /// </summary>
    /// <param name="arg"></param>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid) return;
        // Entering PLAY here is what makes the waiting animation appear.
        BattleScene.Instance.mode = BattleMode.PLAY;
        m_Ctrl.waitAnima.SetActive(BattleScene.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// 播放战斗指令
    /// </summary>
    private void OnUpdateBattleCmdSeq(SprotoType.Battle_BattleCmdSeq.request req, int nowTurn, bool isWatchVideo)
    {
        // Only re-reads the current mode; the request, turn and video flag are not used.
        m_Ctrl.waitAnima.SetActive(BattleScene.Instance.mode == BattleMode.PLAY);
    }

}
