/*
 * Drives four battle toggles for one role: automatic encounter, fast battle, auto escape and the
 * switch-role auto mode. OnInit registers the click and server-reply handlers, but the images are
 * first filled only when SetRole receives a non-null role and calls InitScreen. Clicks send
 * requests through ClientSendProtocolMsg, and most check images change only when the matching
 * reply or event arrives. Auto escape is the exception: it is flipped locally at click time.
 * OnDestroy removes the same five listeners that InitEvent added.
 */
using UnityEngine;
using TMPro;
using SprotoType;

[UIAttr("Prefab/UI/UIModifier/UIModifierLeftAtc")]
public class UIModifierLeftAtcScreen : SubScreenBase
{
  UIModifierLeftAtcCtrl m_Ctrl;
  private Role role;
  private RoleSwitchInfo roleSwitchInfo;
  /// <summary>
  /// Mirrors the auto mode last read from a switch-role reply; an isAuto of 1 means on.
  /// </summary>
  private bool btnZD = false;
  /// <summary>
  /// Local copy of the auto-escape flag. OnOut flips this value, not the role's battleSetting, so
  /// InitScreen and setting-change replies must reseed it from the role.
  /// </summary>
  private bool boolOut = false;
  public UIModifierLeftAtcScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
  {

  }
  protected override void OnInit()
  {
    base.OnInit();
    m_Ctrl = ctrl as UIModifierLeftAtcCtrl;
    InitEvent();
  }
  void InitScreen()
  {
    (m_Ctrl.imgAtc).SetActiveEx(role.roleAttr.autoEncountFlag);
    (m_Ctrl.imgFast).SetActiveEx(role.roleAttr.fastBattleFlg);
    // A role without battleSetting is shown with escape off and boolOut reset, so the next OnOut
    // click sends true.
    if (role.roleAttr.battleSetting != null)
    {
      boolOut = role.roleAttr.battleSetting.isAutoEscape;
      m_Ctrl.imgOut.SetActiveEx(boolOut);
    }
    else
    {
      boolOut = false;
      (m_Ctrl.imgOut).SetActiveEx(boolOut);
    }
    // The auto mode is not stored on the role; it arrives in OnSwitchRoleGetInfo, which sets
    // imgZD.
    ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);
  }
  void InitEvent()
  {
    EventManager.OnRoleLoopBattleFlg.AddEventListener(OnRoleLoopBattleFlg);
    EventManager.RegSprotoEvent<WaiGua_FastBattleHandle.response>(OnFastBattleHandle);
    EventManager.RegSprotoEvent<WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);
    EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
    EventManager.RegSprotoEvent<Role_SwitchRoleMange.response>(OnSwitchRoleMange); 

    m_Ctrl.btnAtc.onClick.AddListener(OnClickBumpEnemy);
    m_Ctrl.btnFast.onClick.AddListener(OnClickFast);
    m_Ctrl.btnOut.onClick.AddListener(OnOut);
    m_Ctrl.btnZD.onClick.AddListener(() => {
      // The same rid is passed as both the first and the last argument, and the three zero values
      // are sent as they stand.
      ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.Auto, 0L, 0L, 0L, role.roleAttr.rid);
    });
  }

  void OnClickBumpEnemy()
  {
    // Starting loop battle first cancels the main role's path-finding and movement; stopping sends
    // only the unloop request. imgAtc is not touched here and waits for OnRoleLoopBattleFlg.
    if (!role.roleAttr.autoEncountFlag)
    {
      Singleton<MainLogic>.Instance.CancleXunRoad();
      Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove(false, true);
      ClientSendProtocolMsg.SendRoleLoopBattle(role.roleAttr.rid);
    }
    else
    {
      ClientSendProtocolMsg.SendRoleUnLoopBattle(role.roleAttr.rid);
    }
  }

  void OnClickFast()
  {
    // Requests the opposite of the current fastBattleFlg; the flag itself is written only when
    // OnFastBattleHandle receives the reply.
    if (!role.roleAttr.fastBattleFlg)
      ClientSendProtocolMsg.SendFastBattleHandle(true, role.roleAttr.rid);
    else
      ClientSendProtocolMsg.SendFastBattleHandle(false, role.roleAttr.rid);
  }

  void OnOut()
  {
    // Flips and shows the new value without waiting for a reply. For example, false becomes true,
    // true is sent as isAutoEscape, and imgOut is shown.
    boolOut = !boolOut;
    ClientSendProtocolMsg.SendFastBattleRoleSettingTPChange(isAutoEscape: boolOut, rid: role.roleAttr.rid);
    m_Ctrl.imgOut.SetActiveEx(boolOut);
  }

  public void SetRole(Role _role)
  {
    // A null role is ignored, so the previous role and images stay in place.
    if (_role != null)
    {
      role = _role;
      InitScreen();
    }
  }

  private void OnRoleLoopBattleFlg(bool result, long rid)
  {
    // The event is shared across roles, so only the event for this role's rid updates imgAtc.
    if (rid == role.roleAttr.rid)
    {
      (m_Ctrl.imgAtc).SetActiveEx(result);
    }
  }

  private void OnFastBattleHandle(WaiGua_FastBattleHandle.response response)
  {
    role.roleAttr.fastBattleFlg = response.flg;
    (m_Ctrl.imgFast).SetActiveEx(response.flg);
    (m_Ctrl.imgAtc).SetActiveEx(role.roleAttr.autoEncountFlag);
    // Turning fast battle on also shows imgZD; turning it off leaves imgZD as it was.
    if (response.flg)
    {
      (m_Ctrl.imgZD).SetActiveEx(true);
    }
  }

  private void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
  {
    // cmdInfo is keyed by rid; when this role is absent, the auto image keeps its previous state.
    if (response.cmdInfo.ContainsKey(role.roleAttr.rid))
    {
      roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];
      btnZD = roleSwitchInfo.isAuto == 1 ? true : false;
      (m_Ctrl.imgZD).SetActiveEx(btnZD);
    }
  }

  private void OnSwitchRoleMange(Role_SwitchRoleMange.response response)
  {
    // Only the role named by changeRid is refreshed; if cmdInfo lacks it, the previously stored
    // roleSwitchInfo is read again.
    if (role.roleAttr.rid == response.changeRid)
    {
      if (response.cmdInfo.ContainsKey(role.roleAttr.rid))
      {
        roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];
      }
      btnZD = roleSwitchInfo.isAuto == 1 ? true : false;
      (m_Ctrl.imgZD).SetActiveEx(btnZD);
    }
  }

  private void OnFastBattleSettingChange(WaiGua_FastBattleSettingChange.response response)
  {
    // The reply's contents are not read; the escape flag is re-read from the role's battleSetting.
    if (role.roleAttr.battleSetting != null)
    {
      boolOut = role.roleAttr.battleSetting.isAutoEscape;
      m_Ctrl.imgOut.SetActiveEx(boolOut);
    }
    else
    {
      m_Ctrl.imgOut.SetActiveEx(false);
    }
  }

  protected override void OnDestroy()
  {
    base.OnDestroy();
    // Each removal matches one registration in InitEvent; without them, the handlers would keep
    // running for a destroyed screen.
    EventManager.OnRoleLoopBattleFlg.RemoveListener(OnRoleLoopBattleFlg);
    EventManager.UnRegSprotoEvent<WaiGua_FastBattleHandle.response>(OnFastBattleHandle);
    EventManager.UnRegSprotoEvent<WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);
    EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
    EventManager.UnRegSprotoEvent<Role_SwitchRoleMange.response>(OnSwitchRoleMange);
  }
}
