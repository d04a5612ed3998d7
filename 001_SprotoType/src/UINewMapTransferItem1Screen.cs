/*
 * Panel whose buttons each send a map-transfer request with the ID of the MapBtnType on that
 * button; a button without one does nothing. After a send, isTran blocks further sends until a
 * one-second scheduler clears it, so quick repeat clicks send only one request.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewMapTransferItem1Ctrl : UISubCtrlBase
{
    public List<Button> btns;  
}

public class UINewMapTransferItem1Screen : SubScreenBase
{
    private UINewMapTransferItem1Ctrl m_Ctrl;

    private bool isTran = false;
    private Scheduler scheduler;

    public UINewMapTransferItem1Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter){}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMapTransferItem1Ctrl;
        InitEvent();
    }
    private void InitEvent()
    {
        foreach (var btn in m_Ctrl.btns)
        {
            // foreach gives each iteration its own btn, so every listener reads the component of
            // the button it was added to.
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
        // Stops a pending scheduler so its callback does not run after the panel is destroyed.
        if(scheduler != null)
            scheduler.StopScheduler();
    }
}
