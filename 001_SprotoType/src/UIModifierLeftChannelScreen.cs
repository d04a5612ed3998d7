/*
 * Lets the player switch five chat channels on or off and pick a chat colour. Channel states live
 * in LocalStore, where 1 means on and any other value means off; each button flips its stored
 * value and its image together. ShowDepot rebuilds the colour dropdown from the configured colour
 * list when the screen opens, when the role changes and when the server confirms a colour change.
 * Only a user pick sends a new colour to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using TMPro;
using SprotoType;

[UIAttr("Prefab/UI/UIModifier/UIModifierLeftChannel")]
public class UIModifierLeftChannelScreen : SubScreenBase
{
  UIModifierLeftChannelCtrl m_Ctrl;
  private Role role;
  private int dropDownLtYs;
  private CommonNewDropDownScreen dropDownScreenLtYs;
  /// <summary>
  /// ShowDepot sets this true so that its own call into OnClickDropDownItem is not sent to the
  /// server as a user choice.
  /// </summary>
  private bool first;
  /// <summary>
  /// Read once when the screen is constructed; ShowDepot handles the case where it is null or
  /// empty.
  /// </summary>
  private List<String> chatColors = Common.m_Configs.GetConfig().chatColors;
  public UIModifierLeftChannelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
  {

  }

  protected override void OnInit()
  {
    base.OnInit();
    m_Ctrl = ctrl as UIModifierLeftChannelCtrl;
    InitEvent();
    InitScreen();
  }
  void InitEvent()
  {
    EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
    EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
    EventManager.RegSprotoEvent<NewRole_ChangeTalkColor.response>(OnChangeTalkColor);
    m_Ctrl.btnSystem.onClick.AddListener(() => {
      // A stored 1 flips to off and writes 0. Any other value, including the default 0 for a
      // missing key, flips to on and writes 1. The four buttons below follow the same pattern.
      bool isOn = LocalStore.GetIntValue(LocalName.SystemChannel, 0) == 1 ? false : true;
      LocalStore.SetIntValue(LocalName.SystemChannel, isOn ? 1 : 0, 0);
      m_Ctrl.imgSystem.SetActiveEx(isOn);
    });
    m_Ctrl.btnFamily.onClick.AddListener(() =>
    {
      bool isOn = LocalStore.GetIntValue(LocalName.GuildChannel, 0) == 1 ? false : true;
      LocalStore.SetIntValue(LocalName.GuildChannel, isOn ? 1 : 0, 0);
      m_Ctrl.imgFamily.SetActiveEx(isOn);
    });
    m_Ctrl.btnTeam.onClick.AddListener(() =>
    {
      bool isOn = LocalStore.GetIntValue(LocalName.TeamChannel, 0) == 1 ? false : true;
      LocalStore.SetIntValue(LocalName.TeamChannel, isOn ? 1 : 0, 0);
      m_Ctrl.imgTeam.SetActiveEx(isOn);
    });
    m_Ctrl.btnMap.onClick.AddListener(() =>
    {
      bool isOn = LocalStore.GetIntValue(LocalName.MapChannel, 0) == 1 ? false : true;
      LocalStore.SetIntValue(LocalName.MapChannel, isOn ? 1 : 0, 0);
      m_Ctrl.imgMap.SetActiveEx(isOn);
    });
    m_Ctrl.btnStar.onClick.AddListener(() =>
    {
      bool isOn = LocalStore.GetIntValue(LocalName.WorldChannel, 0) == 1 ? false : true;
      LocalStore.SetIntValue(LocalName.WorldChannel, isOn ? 1 : 0, 0);
      m_Ctrl.imgStar.SetActiveEx(isOn);
    });
  }
  void InitScreen()
  {
    // Starts from Role.Instance; OnWaiGuaRole can later replace it.
    role = Role.Instance;
    m_Ctrl.imgSystem.SetActiveEx(LocalStore.GetIntValue(LocalName.SystemChannel, 0) == 1);
    m_Ctrl.imgFamily.SetActiveEx(LocalStore.GetIntValue(LocalName.GuildChannel, 0) == 1);
    m_Ctrl.imgTeam.SetActiveEx(LocalStore.GetIntValue(LocalName.TeamChannel, 0) == 1);
    m_Ctrl.imgMap.SetActiveEx(LocalStore.GetIntValue(LocalName.MapChannel, 0) == 1);
    m_Ctrl.imgStar.SetActiveEx(LocalStore.GetIntValue(LocalName.WorldChannel, 0) == 1);
    ShowDepot();
  }
  void ShowDepot()
  {
    first = true;
    int colorIndex = 0;
    // talkColor is 1-based while the dropdown is 0-based. A talkColor of 3 with five colours gives
    // index 2; a value of 0, a missing value or one beyond the list keeps index 0.
    if (role.roleAttr.HasTalkColor && role.roleAttr.talkColor > 0 && chatColors != null && chatColors.Count > role.roleAttr.talkColor - 1)
    {
      colorIndex = (int)role.roleAttr.talkColor - 1;
    }
    List<String> strList = new List<String>();
    if (chatColors != null && chatColors.Count > 0)
    {
      for (int i = 0; i < chatColors.Count; i++)
      {
        strList.Add(chatColors[i]);
      }
    }
    else
    {
      // With no configured colours, the dropdown still gets one entry, taken from the language
      // table.
      strList.Add(LanguageUtil.GetLanguageMsgByID(40000000009L));
    }
    dropDownLtYs = colorIndex;
    CommonNewDropDownScreenParam param;
    param = new CommonNewDropDownScreenParam(strList, dropDownLtYs, false, XiaLaType.Yanse2, "dropDownLtYs");

    // The earlier dropdown screen is destroyed before a new one is built on the same control, so
    // repeated rebuilds do not stack screens on it.
    if (dropDownScreenLtYs != null)
    {
      dropDownScreenLtYs.Destroy();
    }
    dropDownScreenLtYs = new CommonNewDropDownScreen(m_Ctrl.dropDownLtYs, param);
    dropDownScreenLtYs.Init();

    // Calling the handler directly while first is set records the index and clears first without
    // sending a request.
    OnClickDropDownItem("", colorIndex, false, "dropDownLtYs");
  }
  void OnClickDropDownItem(string content, int index, bool isLock, string sign)
  {
    // The click event is global; the sign string tells this dropdown's picks apart from other
    // dropdowns'.
    if (sign == "dropDownLtYs")
    {
      dropDownLtYs = index;
      if (!first)
      {
        // Converts back to 1-based: picking the third entry (index 2) sends colour 3.
        ClientSendProtocolMsg.SendChangeTalkColor(index + 1, role.roleAttr.rid);
      }
      first = false;
    }
  }
  void OnChangeTalkColor(NewRole_ChangeTalkColor.response response)
  {
    // Rebuilding re-reads talkColor from the role, so the dropdown shows the confirmed colour.
    ShowDepot();
  }
  void OnWaiGuaRole(Role _role)
  {
    // Reference comparison: the same role instance skips the rebuild.
    if ((object)role == _role)
    {
      return;
    }
    role = _role;
    ShowDepot();
  }
  protected override void OnDestroy()
  {
    base.OnDestroy();
    EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
    EventManager.UnRegSprotoEvent<NewRole_ChangeTalkColor.response>(OnChangeTalkColor);
  }
}
