/*
 * Second map-transfer panel: each button with a MapBtnType sends a transfer request with its ID,
 * and buttons without one are ignored. isTran then blocks further sends until a one-second
 * scheduler clears it, so a burst of clicks sends one request.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewMapTransferItem2Ctrl : UISubCtrlBase
{
    public List<Button> btns;  
}

public class UINewMapTransferItem2Screen : SubScreenBase
{
    private UINewMapTransferItem2Ctrl m_Ctrl;
    private bool isTran = false;
    private Scheduler scheduler;

    public UINewMapTransferItem2Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter){}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMapTransferItem2Ctrl;
        InitEvent();
    }
    private void InitEvent()
    {
        // foreach gives each iteration its own btn, so each listener checks its own button's
        // component.
        foreach (var btn in m_Ctrl.btns)
        {
            btn.onClick.AddListener(() =>
            {
                MapBtnType mapBtn = btn.GetComponent<MapBtnType>();
                if (mapBtn != null && !isTran)
                {
                    ClientSendProtocolMsg.SendMapTransferTo(mapBtn.ID);
                    isTran = true;
                    if(scheduler != null)
                        scheduler.StopScheduler();
                    scheduler = Scheduler.DaleyScheduler(1f, () =>
                    {
                        isTran = false;
                    });
                }   
            });
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Stops a pending scheduler so the flag reset cannot run after the panel is gone.
        if(scheduler != null)
            scheduler.StopScheduler();
    }
}
