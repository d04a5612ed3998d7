using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using DG.Tweening;

public class UIModifierRightAtcYiBanCtrl : UISubCtrlBase
{
    public UIModifierRightAtcYiBanPingShiCtrl shiCtrl;
}
/// <summary>
/// Opens the toggle sub-panel and requests the chosen unit's details from the server when the panel
/// opens and each time OnWaiGuaRole fires.
/// </summary>
public class UIModifierRightAtcYiBanScreen : SubScreenBase
{
    UIModifierRightAtcYiBanCtrl m_Ctrl;
    UIModifierRightAtcYiBanPingShiScreen pingShiScreen;
 

    public UIModifierRightAtcYiBanScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightAtcYiBanCtrl;

        InitEvent();
        InitScreen();
    }
    void InitEvent()
    {
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
    }

    void InitScreen()
    {
        // Create the toggle sub-panel only once, even if InitScreen runs again.
        if (pingShiScreen == null)
        {
            pingShiScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcYiBanPingShiScreen>(m_Ctrl.shiCtrl, null);
        }

        Role role = (ctrl.parentScreen as UIModifierScreen).role;
        // With no role set, nothing is requested until OnWaiGuaRole fires.
        if (role != null)
        {//非影子
            ClientSendProtocolMsg.SendSwitchRoleGetInfo(false, role.roleAttr.rid);
        }

    }
    /// <summary>
    /// A null _role throws here when reading roleAttr.
    /// </summary>
    void OnWaiGuaRole(Role _role)
    {
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(false, _role.roleAttr.rid);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribe so a destroyed screen stops sending requests on later role changes.
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
    }
}
