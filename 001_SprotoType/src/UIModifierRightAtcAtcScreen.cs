/*
 * Builds a panel from five sub-screens, one for each child controller in
 * UIModifierRightAtcAtcCtrl, through the parent screen's CreateSubScreen. After creating them it
 * asks the server for the current role's switch info, and UIModifierRightAtcAtcChongWuScreen fills
 * its dropdowns from that reply. Each OnWaiGuaRole event repeats the request for the new role, and
 * OnDestroy removes that listener.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightAtcAtcScreen : SubScreenBase
{
    private UIModifierRightAtcAtcCtrl m_Ctrl;

    private UIModifierRightAtcAtcRenWuScreen renWuScreen;
    private UIModifierRightAtcAtcChongWuScreen chongWuScreen;
    private UIModifierRightAtcAtcBuXueScreen buXueScreen;
    private UIModifierRightAtcAtcFuHuoScreen fuHuoScreen;
    private UIModifierRightAtcAtcBuMoScreen buMoScreen;

    public UIModifierRightAtcAtcScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcAtcCtrl;
        InitScreen();

        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
    }
    /// <summary>
    /// Each sub-screen is created only if it does not exist yet, so running InitScreen again
    /// creates no duplicates.
    /// </summary>
    private void InitScreen()
    {
        if (renWuScreen == null)
        {
            renWuScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcRenWuScreen>(m_Ctrl.renWuCtrl);
        }
        if (chongWuScreen == null)
        {
            chongWuScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcChongWuScreen>(m_Ctrl.chongWuCtrl);
        }
        if (buXueScreen == null)
        {
            buXueScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcBuXueScreen>(m_Ctrl.buXueCtrl);
        }
        if (fuHuoScreen == null)
        {
            fuHuoScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcFuHuoScreen>(m_Ctrl.fuHuoCtrl);
        }
        if (buMoScreen == null)
        {
            buMoScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcAtcBuMoScreen>(m_Ctrl.buMoCtrl);
        }
        // The request goes out only after the sub-screens exist; with no role selected, nothing is
        // requested until OnWaiGuaRole fires.
        var parentScreen = ctrl.parentScreen as UIModifierScreen;
        var role = parentScreen.role;
        if (role != null)
        {
            ClientSendProtocolMsg.SendSwitchRoleGetInfo(false, role.roleAttr.rid);
        }
    }

    /// <summary>
    /// Requests switch info for the newly chosen role so the sub-screens can refresh from the
    /// reply.
    /// </summary>
    private void OnWaiGuaRole(Role _role)
    {
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(false, _role.roleAttr.rid);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
    }
}
