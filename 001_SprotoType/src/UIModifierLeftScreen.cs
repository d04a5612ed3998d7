/*
 * Builds the left panel: a list of every logged-in role, sorted by rid, and six child sub-screens
 * created on the parent screen. Selection of the current login role's cell is started in a
 * coroutine. From then on the panel follows OnWaiGuaRole events: it writes the role's name and
 * level text and passes the role to the attack, other and hide sub-screens.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using TMPro;
using SprotoType;

[UIAttr("Prefab/UI/UIModifier/UIModifierLeft")]
public class UIModifierLeftScreen : SubScreenBase
{
  private UIModifierLeftCtrl m_Ctrl;
  private UIModifierLeftAtcScreen leftAtcScreen;
  private UIModifierLeftHideScreen leftHideScreen;
  private UIModifierLeftSoundScreen leftSoundScreen;
  private UIModifierLeftFrameScreen leftFrameScreen;
  private UIModifierLeftChannelScreen leftChannelScreen;
  private UIModifierLeftOtherScreen leftOtherScreen;
  /// <summary>
  /// Assigned only in SetMode. The SetRole calls in InitScreen pass whatever it currently holds,
  /// and those sub-screens ignore null.
  /// </summary>
  private Role role;
  private List<Role> roles = new List<Role>();
  public UIModifierLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
  {

  }

  protected override void OnInit()
  {
    base.OnInit();
    m_Ctrl = ctrl as UIModifierLeftCtrl;
    InitEvent();
    InitScreen();
  }
  void InitScreen()
  {
    foreach (var item in Role.hadLoginRid)
    {
      roles.Add(MultiDataMgr<Role>.GetEx(item.Key));
    }
    // Sorts ascending by rid: rids 30, 10, 20 become 10, 20, 30. If curLoginRid is 20, the loop
    // below picks index 1; a rid not in the list leaves index 0.
    roles.Sort((a, b) => {
      return a.roleAttr.rid.CompareTo(b.roleAttr.rid);
    });
    int index = 0;
    for (int i = 0; i < roles.Count; i++)
    {
      if (roles[i].roleAttr.rid == Role.curLoginRid)
      {
        index = i;
        break;
      }
    }
    
    m_Ctrl.reuseLayout.cellScreenBase = typeof(UIModifierPlayerItemScreen);
    m_Ctrl.reuseLayout.onUpdateCell = OnUpdata;
    m_Ctrl.reuseLayout.onSelectCell = onSelectCell;
    m_Ctrl.reuseLayout.cellCount = roles.Count;
    // Starts the layout's SelectCell routine for the current role's index on CoroutineMgr.
    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(index, true));
    // The null checks create each sub-screen at most once per instance of this screen.
    if (leftAtcScreen == null)
    {
      leftAtcScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftAtcScreen>(m_Ctrl.AtcCtrl);
      leftAtcScreen.SetRole(role);
    }    
    if (leftHideScreen == null)
    {
      leftHideScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftHideScreen>(m_Ctrl.HideCtrl);
      leftHideScreen.SetRole(role);
    }    
    // The sound, frame and channel sub-screens get no role here; the channel screen tracks the
    // role through its own OnWaiGuaRole listener.
    if (leftSoundScreen == null)
    {
      leftSoundScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftSoundScreen>(m_Ctrl.SoundCtrl);
    }    
    if (leftFrameScreen == null)
    {
      leftFrameScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftFrameScreen>(m_Ctrl.FrameCtrl);
    }    
    if (leftChannelScreen == null)
    {
      leftChannelScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftChannelScreen>(m_Ctrl.ChannelCtrl);
    }    
    if (leftOtherScreen == null)
    {
      leftOtherScreen = ctrl.parentScreen.CreateSubScreen<UIModifierLeftOtherScreen>(m_Ctrl.OtherCtrl);
      leftOtherScreen.SetRole(role);
    }
  }
  void InitEvent()
  {
    EventManager.OnWaiGuaRole.AddEventListener(SetMode);
  }
  /// <summary>
  /// The index comes from the layout, whose cellCount was set to roles.Count.
  /// </summary>
  private void OnUpdata(SubScreenBase subScreen, int index)
  {
    (subScreen as UIModifierPlayerItemScreen).Updata(roles[index]);
  }
  private void onSelectCell(SubScreenBase subScreen)
  {
    (subScreen as UIModifierPlayerItemScreen).OnClick();
  }

  /// <summary>
  /// Handles OnWaiGuaRole. The chosen role becomes current for the header text and for three
  /// sub-screens, each checked for null in case it has not been created.
  /// </summary>
  void SetMode(Role _role)
  {
    role = _role;
    m_Ctrl.txtName.text = role.roleAttr.name;
    m_Ctrl.txtN.text = LanguageUtil.GetLanguageMsgByID(31007, role.roleAttr.trans, role.roleAttr.level);

    if (leftAtcScreen != null)
    {
      leftAtcScreen.SetRole(role);
    }
    if (leftOtherScreen != null)
    {
      leftOtherScreen.SetRole(role);
    }

    if (leftHideScreen != null)
    {
      leftHideScreen.SetRole(role);
    }
  }
  protected override void OnDestroy()
  {
    base.OnDestroy();
    // Removes the listener added in InitEvent.
    EventManager.OnWaiGuaRole.RemoveListener(SetMode);
  }
}
