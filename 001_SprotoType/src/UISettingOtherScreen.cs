/*
 * Drives the other-settings page. It fills each toggle on UISettingOtherCtrl from the role's
 * server-held flags or from local storage. It then attaches handlers that either send the new flag
 * to the server or write it to local storage and apply it at once. Whenever a
 * Role_RoleInfo.request message for the logged-in role arrives, the toggles are refreshed from the
 * latest values and the handlers are attached again. The route registration made in OnInit is
 * removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

//其他设置
public class UISettingOtherScreen : SubScreenBase
{
    UISettingOtherCtrl m_Ctrl;

    public UISettingOtherScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the same handler that InitFEvent registered, so a destroyed screen no longer
        // receives role updates.
        MessageRoute.UnReg(typeof(SprotoType.Role_RoleInfo.request), RoleInfoResponse);
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The as cast leaves m_Ctrl null if the supplied ctrl is not a UISettingOtherCtrl, and
        // every later step dereferences it.
        m_Ctrl = ctrl as UISettingOtherCtrl;
        // Values are applied before any listener exists, so filling the toggles here sends nothing
        // to the server and writes nothing to storage.
        OnInitScreen();
        InitEvent();
        InitFEvent();
    }

    void InitFEvent()
    {
        MessageRoute.Reg(typeof(SprotoType.Role_RoleInfo.request), RoleInfoResponse);
    }
    void RoleInfoResponse(MessageRouteArg arg)
    {
        // Updates for any role other than the current login rid are ignored.
        if (arg.rid != Role.curLoginRid) return;
        // IsOn raises onValueChanged, so the listeners come off while the toggles refresh, as in
        // OnInit, and go back on after.
        foreach (ToggleEx tog in m_Ctrl.GetComponentsInChildren<ToggleEx>(true)) tog.onValueChanged.RemoveAllListeners();
        OnInitScreen();
        InitEvent();
    }

    void InitEvent()
    {
        // Team join uses its own message; each of the following six toggles sends one
        // RoleModifyType flag with the new value.
        m_Ctrl.togTeam.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleTeamJoin(v);
        });
        m_Ctrl.togInvitation.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.TeamInviteFlag, v);
        });
        m_Ctrl.togAutoEat.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.EatMeatFlag, v);
        });
        m_Ctrl.togPk.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.PvpInviteFlag, v);
        });
        m_Ctrl.togFamily.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.GuildInviteFlag, v);
        });
        m_Ctrl.togTrading.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.TradeInviteFlag, v);
        });
        m_Ctrl.togRadio.onValueChanged.AddListener(v =>
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.SystemPushFlag, v);
        });
        // FPS, shielding, weather and name display are client-only settings, kept in LocalStore as
        // 1 for on and 0 for off.
        m_Ctrl.togFps.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue("ShowFps", v ? 1 : 0);
        });
        m_Ctrl.togShielding.onValueChanged.AddListener((isOn) =>
        {
            // While the role status equals OUT_BATTLE the change is refused with a tip: nothing is
            // stored and the role image is not refreshed.
            if (Role.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020),true);
                return;
            }
            //hide true-屏蔽
            int hide = isOn ? 1 : 0;
            //本地存储
            LocalStore.SetIntValue("ClientHideRole", hide);
            //主角立刻隐藏
            MainLogic.Instance.ClientRestoreRoleImage();
        });

        //天气
        m_Ctrl.togWeather.onValueChanged.AddListener((isOn) =>
        {
            //true-开启天气
            int weatherFlg = isOn ? 1 : 0;
            //本地存储
            LocalStore.SetIntValue(LocalName.WeatherFlg, weatherFlg);
        });
        m_Ctrl.togShowName.onValueChanged.AddListener((isOn) =>
        {
            int showName = isOn ? 1 : 0;
            LocalStore.SetIntValue(LocalName.ShowName, showName);

            // Name display is refreshed on every other role except NPCs, then on the main role;
            // ChangeShowName is always passed true here, while the stored value carries the actual
            // choice.
            var dicOtherRole = MainLogic.Instance.m_OtherRoleScriptMaps;
            foreach (var item in dicOtherRole)
            {
                if (item.Value.m_Role.roleAttr.roleType != (long)RoleType.NPC)
                {
                    item.Value.ChangeShowName(true);
                }
            }

            MainLogic.Instance.m_MainRoleScript.ChangeShowName(true);
            // Battle role objects are updated only in the battle state; each receives isOn
            // directly, and objects without a RoleBattleEvent are skipped.
            if (StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
            {
                var battleRolesDict = BattleScene.Instance.m_battleRoleGo;
                foreach (var item in battleRolesDict)
                {
                    if (item.Value.GetComponent<RoleBattleEvent>() != null)
                    {
                        item.Value.GetComponent<RoleBattleEvent>().showNameFlg(isOn);
                    }
                }
            }
        });
        
        //语言
        m_Ctrl.togLanguage.onValueChanged.AddListener((v) =>
        {
            // On maps to "tcn" and off to "scn"; OnInitScreen shows the toggle on only for "tcn",
            // so any other stored value shows as off.
            if (v)
                LocalStore.SetStringValue(LocalName.Language, "tcn");
            else 
                LocalStore.SetStringValue(LocalName.Language, "scn");
            
            // The UI is rebuilt so its text loads in the new language. Both paths first close the
            // Battle and Game UI types. In the Gaming state the home screen is closed and
            // reopened; otherwise the battle home screen is opened in Battle mode.
            if (StateMachine.Instance.CurrentState is Gaming)
            {
                UIRegister.Instance.CloseUI(EUIType.Battle, EUIType.Game);
                GameUIManager.Instance.CloseUI<UIHomeScreen>();
                GameUIManager.Instance.OpenUI<UIHomeScreen>();
            }
            else
            {
                UIRegister.Instance.CloseUI(EUIType.Battle, EUIType.Game);
                GameUIManager.Instance.OpenUI<UIBattleHomeScreen>(new UIBattleHomeScreenParam(EUIBattleMode.Battle), true);
            }

            // Other listeners are notified only after the screens have been rebuilt.
            EventManager.OnChangeLanguage.BroadcastMessage();
        });
    }

    void OnInitScreen()
    {
        // The seven server-held flags come straight from the role attributes.
        m_Ctrl.togTeam.IsOn = Role.Instance.roleAttr.teamJoinFlag;
        m_Ctrl.togPk.IsOn = Role.Instance.roleAttr.pvpInviteFlag;
        m_Ctrl.togInvitation.IsOn = Role.Instance.roleAttr.teamInviteFlag;
        m_Ctrl.togAutoEat.IsOn = Role.Instance.roleAttr.eatMeatFlag;
        m_Ctrl.togFamily.IsOn = Role.Instance.roleAttr.guildInviteFlag;
        m_Ctrl.togTrading.IsOn = Role.Instance.roleAttr.tradeInviteFlag;
        m_Ctrl.togRadio.IsOn = Role.Instance.roleAttr.systemPushFlag;

        // Local values count as on only when the stored value is exactly 1; any other value shows
        // the toggle off.
        m_Ctrl.togShielding.IsOn = LocalStore.GetIntValue("ClientHideRole") == 1;

        m_Ctrl.togWeather.IsOn = LocalStore.GetIntValue(LocalName.WeatherFlg) == 1;

        m_Ctrl.togShowName.IsOn = LocalStore.GetIntValue(LocalName.ShowName) == 1;
        
        m_Ctrl.togFps.IsOn = LocalStore.GetIntValue("ShowFps") == 1;

        m_Ctrl.togLanguage.IsOn = LocalStore.GetStringValue(LocalName.Language) == "tcn";
    }
}
