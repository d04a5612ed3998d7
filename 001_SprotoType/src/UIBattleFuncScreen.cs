/*
 * Runs the battle function bar: the auto-battle button with its animation, btnUnLoopBattle and
 * btnOutBattle. Clicks only send requests through ClientSendProtocolMsg for the rid BattleLogic
 * reports as controlled. The buttons change later, when RefreshAutoBattleBtn,
 * RefreshRoleBattleAuto or OnRoleLoopBattleFlg events arrive. Turning auto on stores 1 under
 * LocalName.BattleAutoCmd for the rid, plays the animation and has the parent UIBattleHomeScreen
 * hide its command panel; turning it off stores 0 and stops the animation.
 */
using Data;
using DG.Tweening;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using BestHTTP;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;

public class UIBattleFuncCtrl : UISubCtrlBase
{
    public  Button btnUnLoopBattle; //解除战斗必中

    public  Button btnAutoBattle;
    public  AutoBattleAnimation autoAnim;

    public  Button btnOutBattle;
}

public class UIBattleFuncScreen : SubScreenBase
{
    private UIBattleFuncCtrl m_Ctrl;
    private UIBattleHomeScreen _parentScreen;
    public UIBattleFuncScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBattleFuncCtrl;
        // The control's parent must be a UIBattleHomeScreen, because auto mode calls its
        // HideCmdScreen.
        _parentScreen = m_Ctrl.parentScreen as UIBattleHomeScreen;
        // The starting state comes from Role.Instance, while later updates use the rid carried by
        // each event.
        if (Role.Instance.roleAttr.isAuto > 0)
        {
            m_Ctrl.autoAnim.Play();
        }
        m_Ctrl.btnUnLoopBattle.SetActiveEx(Role.Instance.roleAttr.autoEncountFlag);
        m_Ctrl.btnUnLoopBattle.onClick.AddListener(OnClickUnLoopBattle);
        m_Ctrl.btnAutoBattle.onClick.AddListener(OnClickAuto);
        m_Ctrl.btnOutBattle.onClick.AddListener(OnClickOutBattle);

        //是否是可脱离小队的战斗
        List<int> outBattleList = Common.m_Configs.GetConfig()?.mustOutBattleMap;
        // The button is shown only when all of these hold: the config list exists and contains the
        // current map, the state machine is in Battle, and the battle is not being watched.
        m_Ctrl.btnOutBattle.SetActiveEx(outBattleList != null && outBattleList.Contains((int)Role.Instance.roleAttr.map) && StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.Battle && !BattleScene.Instance.isWatchBattle);

        EventManager.OnRoleLoopBattleFlg.AddEventListener(OnLoopBattleFlgResponse);
        EventManager.RefreshAutoBattleBtn.AddEventListener(RefreshAutoBattleBtn);
        // 切换自动战斗
        EventManager.RefreshRoleBattleAuto.AddEventListener(RefreshRoleBattleAuto);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.RefreshAutoBattleBtn.RemoveListener(RefreshAutoBattleBtn);
        EventManager.RefreshRoleBattleAuto.RemoveListener(RefreshRoleBattleAuto);
        EventManager.OnRoleLoopBattleFlg.RemoveListener(OnLoopBattleFlgResponse);
        m_Ctrl.btnOutBattle.onClick.RemoveListener(OnClickOutBattle);
    }

    private void OnClickOutBattle()
    {
        string str = LanguageUtil.GetLanguageMsgByID(40000000192);
        // Only Yes sends the request, for the currently controlled rid; any other result does
        // nothing.
        GameUIManager.mInstance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(str,
                (result =>
                {
                    if (result == EResult.Yes)
                    {
                        ClientSendProtocolMsg.SendMustExistBattle(BattleLogic.Instance.GetBattleControlRid());
                    }
                })));
    }

    /// <summary>
    /// 设置自动战斗按钮
    /// </summary>
    private void RefreshAutoBattleBtn(long _rid)
    {
        // Unlike RefreshRoleBattleAuto, this accepts any rid and also refreshes btnUnLoopBattle
        // from the same role.
        if (MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto > 0)
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 1, _rid);
            m_Ctrl.autoAnim.Play();
            _parentScreen.HideCmdScreen();
        }
        else
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 0, _rid);
            m_Ctrl.autoAnim.Stop();
        }
        m_Ctrl.btnUnLoopBattle.SetActiveEx(MultiDataMgr<Role>.GetEx(_rid).roleAttr.autoEncountFlag);
    }

    /// <summary>
    /// 切换，计算btn状态
    /// </summary>
    private void RefreshRoleBattleAuto(long _rid)
    {
        //只能为行动者
        long currBattleRid = BattleLogic.Instance.GetBattleControlRid();
        // Updates for roles other than the one currently controlled are dropped.
        if (_rid != currBattleRid)
            return;
        Debug.Log("OnRoleInfoResponse auto btn");

        if (MultiDataMgr<Role>.GetEx(currBattleRid).roleAttr.isAuto > 0)
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 1, currBattleRid);
            m_Ctrl.autoAnim.Play();
            _parentScreen.HideCmdScreen();
        }
        else
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 0, currBattleRid);
            m_Ctrl.autoAnim.Stop();
        }
    }

    /// <summary>
    /// 刷新解除战斗必中按钮
    /// </summary>
    private void OnLoopBattleFlgResponse(bool isLooping, long rid)
    {
        // Only the logged-in role's flag changes the button.
        if (Role.curLoginRid != rid)
            return;
        m_Ctrl.btnUnLoopBattle.SetActiveEx(isLooping);
    }

    //自动战斗
    private void OnClickAuto()
    {
        long rid = BattleLogic.Instance.GetBattleControlRid();

        // The click only sends a request. The button and animation change when the refresh events
        // come back.
        ClientSendProtocolMsg.SendSwitchRoleMange(rid, ClientSendProtocolMsg.ERoleAction.Auto, 0, 0, 0, rid);
    }

    /// <summary>
    /// 解除战斗必中
    /// </summary>
    private void OnClickUnLoopBattle()
    {
        ClientSendProtocolMsg.SendRoleUnLoopBattle(BattleLogic.Instance.GetBattleControlRid());
    }

}
