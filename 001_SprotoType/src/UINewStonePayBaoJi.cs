/*
 * Shows the recharge crit reward list. On init the screen hides every prepared item control,
 * registers for the list response and then asks the server for the list. When the response
 * arrives, each list entry is paired by index with an item control, given a new item screen,
 * filled and shown. Controls beyond the list's length stay hidden. The response handler is
 * unregistered on destroy.
 */
using System.Collections.Generic;
using SprotoType;
using TMPro;
using UnityEngine;

public class UINewStonePayBaoJi : UISubCtrlBase
{
    public TextMeshProUGUI txtDaoJiS;
    public List<UINewStonePayBaoJiItemCtrl> itemCtrls;
}

public class UINewStonePayBaoJiScreen : SubScreenBase
{
    private UINewStonePayBaoJi m_Ctrl;
    private List<rechargeCritInfo> list;

    public UINewStonePayBaoJiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayBaoJi;
        
        // The handler is registered before the request is sent, so it is already in place when the
        // response is dispatched.
        InitEvent();
        InitScreen();
        
        ClientSendProtocolMsg.SendGetRechargeCritList();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<ReCharge_GetRechargeCritList.response>(OnGetRechargeCritList);
    }

    private void InitScreen()
    {
        foreach (var item in m_Ctrl.itemCtrls)
        {
            item.SetActiveEx(false);
        }
    }

    private void OnGetRechargeCritList(ReCharge_GetRechargeCritList.response response)
    {
        list = response.list;
        // Every control is hidden first, so a list shorter than the previous one leaves no old
        // rows visible.
        foreach (var item in m_Ctrl.itemCtrls)
        {
            item.SetActiveEx(false);
        }
        if (list != null && list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var screen = new UINewStonePayBaoJiItemScreen(m_Ctrl.itemCtrls[i], null);
                screen.Init();
                screen.Updata(list[i]);
                m_Ctrl.itemCtrls[i].SetActiveEx(true);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<ReCharge_GetRechargeCritList.response>(OnGetRechargeCritList);
    }
}
