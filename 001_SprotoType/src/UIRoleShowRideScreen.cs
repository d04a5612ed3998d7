using System.Collections.Generic;
using Data;

/// <summary>
/// Mount tab of UIRoleShowScreen: steps through the mounts the role can ride (the same list as
/// the dress-up mount tab) and draws the role on the one shown, which it also sends through
/// EventManager.OnSelectShowRide.
/// </summary>
public class UIRoleShowRideScreen : SubScreenBase
{
    private UIRoleShowRideCtrl m_Ctrl;
    private Role role;
    private List<RideDefine> rides = new List<RideDefine>();
    private SelectMenuScreen menu;
    private SelectMenuScreenParam menuParam;

    public UIRoleShowRideScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleShowRideCtrl;
    }

    public void SetRole(Role _role)
    {
        role = _role;
        rides = UIQiZhengScreen.Rides(role.roleAttr.rid);
        // The menu needs at least one entry; a role with no mount gets none.
        m_Ctrl.rideMenu.SetActiveEx(rides.Count > 0);
        if (rides.Count == 0)
        {
            return;
        }
        List<string> names = UIQiZhengScreen.RideNames(rides);
        if (menu == null)
        {
            menuParam = new SelectMenuScreenParam(names);
            menu = new SelectMenuScreen(m_Ctrl.rideMenu, menuParam);
            menu.Init();
            menu.onValueChange.AddListener(OnSelectRide);
        }
        else
        {
            // The menu reads the list through the parameter it was built with.
            menuParam.contents = names;
        }
        // Shows the first mount and draws the role on it.
        menu.value = 0;
    }

    private void OnSelectRide(int index)
    {
        RideDefine ride = rides[index];
        EventManager.OnSelectShowRide.BroadcastMessage(ride);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, role.roleAttr.imageId, ride.ID, 1, 3,
            role.roleAttr.useAruaId, role.roleAttr.useTileId, role.roleAttr.lightEffectId);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
    }
}
