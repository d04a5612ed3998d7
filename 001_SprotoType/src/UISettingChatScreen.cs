/*
 * Chat settings page. Six channel toggles save their on/off state to LocalStore as 1 or 0. Left
 * and right buttons step through the configured chat colours and send the chosen one to the
 * server. The colour label is redrawn from role.roleAttr.talkColor, which is 1-based, while
 * curColorIndex is 0-based.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class UISettingChatCtrl : UISubCtrlBase
{
    [Header("系统频道")]
    public ToggleEx togSystem;
    [Header("队伍频道")]
    public ToggleEx togTeam;
    [Header("家族频道")]
    public ToggleEx togFamly;
    [Header("世界频道")]
    public ToggleEx togWorld;
    [Header("私聊频道")]
    public ToggleEx togPrivate;
    [Header("地图频道")]
    public ToggleEx togLocal;
    public TextMeshProUGUI txtColor;
    public Button btnLeft;
    public Button btnRight;
}

public class UISettingChatScreen : SubScreenBase
{
    private UISettingChatCtrl m_Ctrl;
    /// <summary>
    /// Zero-based position in chatcolors. The value sent to the server is this plus one.
    /// </summary>
    private int curColorIndex = 0;
    private Role role = Singleton<Role>.Instance;
    private List<string> chatcolors = Common.m_Configs.GetConfig().chatColors;
    public UISettingChatScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_ChangeTalkColor.response>(OnChangeTalkColor);
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitScreen();
        // InitScreen assigns m_Ctrl and the toggle states before InitEvent attaches listeners, so
        // restoring saved states writes nothing back to LocalStore.
        InitEvent();
    }

    private void InitScreen()
    {
        m_Ctrl = ctrl as UISettingChatCtrl;
        // A key that was never saved reads as 0, so every channel starts off.
        m_Ctrl.togSystem.IsOn = LocalStore.GetIntValue(LocalName.SystemChannel, 0) == 1;
        m_Ctrl.togWorld.IsOn = LocalStore.GetIntValue(LocalName.WorldChannel, 0) == 1;
        m_Ctrl.togFamly.IsOn = LocalStore.GetIntValue(LocalName.GuildChannel, 0) == 1;
        m_Ctrl.togLocal.IsOn = LocalStore.GetIntValue(LocalName.MapChannel, 0) == 1;
        m_Ctrl.togTeam.IsOn = LocalStore.GetIntValue(LocalName.TeamChannel, 0) == 1;
        m_Ctrl.togPrivate.IsOn = LocalStore.GetIntValue(LocalName.PrivateChannel, 0) == 1;

        curColorIndex = 0;
        // For example, talkColor 3 gives curColorIndex 2 and the third entry of chatcolors. A
        // talkColor past the end of the list keeps that index but shows white.
        if (role.roleAttr.HasTalkColor && role.roleAttr.talkColor > 0)
        {
            curColorIndex = (int)role.roleAttr.talkColor - 1;
            if (chatcolors.Count > role.roleAttr.talkColor - 1)
            {
                Color color;
                ColorConst.Get(chatcolors[(int)role.roleAttr.talkColor - 1],out color);
                m_Ctrl.txtColor.color = color;
            }
            else
            {
                m_Ctrl.txtColor.color = Color.white;
            }
        }
        else
        {
            curColorIndex = 0;
            m_Ctrl.txtColor.color = Color.white;
        }
    }

    private void InitEvent()
    {
        // Paired with UnRegSprotoEvent in OnDestroy, so the handler is detached when the page is
        // destroyed.
        EventManager.RegSprotoEvent<SprotoType.NewRole_ChangeTalkColor.response>(OnChangeTalkColor);

        m_Ctrl.togSystem.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.SystemChannel, v ? 1 : 0);
        });

        m_Ctrl.togWorld.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.WorldChannel,v?1:0);
        });

        m_Ctrl.togFamly.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.GuildChannel, v ? 1 : 0);
        });

        m_Ctrl.togLocal.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.MapChannel, v ? 1 : 0);
        });

        m_Ctrl.togTeam.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.TeamChannel, v ? 1 : 0);
        });

        m_Ctrl.togPrivate.onValueChanged.AddListener((v) =>
        {
            LocalStore.SetIntValue(LocalName.PrivateChannel, v ? 1 : 0);
        });

        m_Ctrl.btnLeft.onClick.AddListener(OnClickLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnClickRight);
    }

    private void OnClickLeft()
    {
        // Mathf.Repeat wraps the index. With 4 colours, stepping left from 0 gives 3 and sends 4,
        // and stepping right from 3 gives 0 and sends 1.
        curColorIndex = (int)Mathf.Repeat(curColorIndex-1, chatcolors.Count);
        // Only the request is sent here; the label changes when OnChangeTalkColor runs.
        ClientSendProtocolMsg.SendChangeTalkColor(curColorIndex+1,role.roleAttr.rid);
    }

    private void OnClickRight()
    {
        curColorIndex = (int)Mathf.Repeat(curColorIndex + 1, chatcolors.Count);

        ClientSendProtocolMsg.SendChangeTalkColor(curColorIndex+1,role.roleAttr.rid);
    }

    /// <summary>
    /// Ignores the response body and re-reads role.roleAttr, so the label shows whatever talkColor
    /// holds when this handler runs. It repeats InitScreen's colour logic, including the fallback
    /// to white.
    /// </summary>
    private void OnChangeTalkColor(SprotoType.NewRole_ChangeTalkColor.response response)
    {
        if (role.roleAttr.HasTalkColor && role.roleAttr.talkColor > 0)
        {
            curColorIndex = (int)role.roleAttr.talkColor - 1;
            if (chatcolors.Count > role.roleAttr.talkColor - 1)
            {
                Color color;
                ColorConst.Get(chatcolors[(int)role.roleAttr.talkColor - 1], out color);
                m_Ctrl.txtColor.color = color;
            }
            else
            {
                m_Ctrl.txtColor.color = Color.white;
            }
        }
        else
        {
            curColorIndex = 0;
            m_Ctrl.txtColor.color = Color.white;
        }
    }
}
