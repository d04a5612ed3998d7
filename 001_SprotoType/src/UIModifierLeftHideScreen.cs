
/// <summary>
/// Toggles what is displayed for the player: name labels, the client-side role image and a
/// server-backed hide mode. The name and role choices live in LocalStore and are pushed straight to
/// the role scripts in MainLogic and, during battle, to the BattleScene objects. The hide-mode
/// button only sends a request. Its check image is refreshed when the NewRole_RealHideMode response
/// event arrives, reading hideMode from the role last passed to SetRole.
/// </summary>
public class UIModifierLeftHideScreen:SubScreenBase
{
    private UIModifierLeftHideCtrl m_Ctrl;

    private Role role;
    public UIModifierLeftHideScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIModifierLeftHideCtrl)ctrl;
        InitEvent();
        InitScreen();

    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewRole_RealHideMode.response>(OnRealHideMode);
        m_Ctrl.btnName.onClick.AddListener(
            () =>
            {
                // open is true when names are currently shown (stored 0). The click stores the
                // opposite and sets imgName to match, so the image is active exactly while the
                // stored value is 0.
                var open = LocalStore.GetIntValue(LocalName.ShowName, 0) == 0;
                LocalStore.SetIntValue(LocalName.ShowName, open ?  1 : 0, 0);
                m_Ctrl.imgName.SetActiveEx(!open);
                foreach (var otherRoleScriptMap in Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps)
                {
                  if(otherRoleScriptMap.Value.m_Role.roleAttr.roleType!=(int)RoleType.NPC)
                      otherRoleScriptMap.Value.ChangeShowName(true);
                }
                Singleton<MainLogic>.Instance.m_MainRoleScript.ChangeShowName(true);

                if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
                {
                    // Battle-scene objects are updated separately, each one only if it has a
                    // RoleBattleEvent component, using the flag read before the toggle.
                    foreach (var item in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo)
                    {
                        if (item.Value.GetComponent<RoleBattleEvent>() != null)
                        {
                            item.Value.GetComponent<RoleBattleEvent>().showNameFlg(open);
                        }
                    }

                }
            });
        m_Ctrl.btnPlayer.onClick.AddListener(
            () =>
            {
                var open = LocalStore.GetIntValue("ClientHideRole", 0) == 1;
                // The toggle is refused with a tip while the player's status is OUT_BATTLE, which
                // leaves the stored value unchanged.
                if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020));
                    return;
                }
                LocalStore.SetIntValue("ClientHideRole", open ? 0 : 1, 0);
                m_Ctrl.imgPlayer.SetActiveEx(LocalStore.GetIntValue("ClientHideRole", 0) == 1);
                Singleton<MainLogic>.Instance.ClientRestoreRoleImage();
            });
        if (m_Ctrl.btnZS != null)
        {
            m_Ctrl.btnZS.onClick.AddListener(
                () =>
                {
                    ClientSendProtocolMsg.SendRealHideMode();
                });
        }
    }
    
    public void SetRole(Role _role)
    {
        // Ignores null and any role with the same rid as the current one, so repeated calls for
        // one role do not refresh the image.
        if (_role == null || (role!=null && _role!=null && role.roleAttr.rid == _role.roleAttr.rid))
        {
            return;
        }
        role = _role;
        if (m_Ctrl.btnZS != null)
        {
            m_Ctrl.imgZS.SetActiveEx(role.roleAttr.hideMode == 1);
        }
    }
    private void InitScreen()
    {
        m_Ctrl.imgName.SetActiveEx(LocalStore.GetIntValue(LocalName.ShowName, 0) == 0);
        m_Ctrl.imgPlayer.SetActiveEx(LocalStore.GetIntValue("ClientHideRole", 0) == 1);
    }
    private void OnRealHideMode(SprotoType.NewRole_RealHideMode.response response)
    {
        if (m_Ctrl.btnZS != null)
        {
            m_Ctrl.imgZS.SetActiveEx(role.roleAttr.hideMode == 1);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_RealHideMode.response>(OnRealHideMode);
    }
}
