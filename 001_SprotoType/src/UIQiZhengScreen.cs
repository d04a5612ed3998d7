using System.Collections.Generic;
using Data;

/// <summary>
/// Mount tab of the dress-up screen (UINewzhuangbanScreen): steps through the mounts the role can
/// ride and sends each one shown through EventManager.OnNewSelectShowRide, which redraws the
/// screen's model on it.
/// </summary>
public class UIQiZhengScreen : SubScreenBase
{
    private UIQiZhengCtrl m_Ctrl;
    private UIQiZhengScreenParameter m_Param;
    private List<RideDefine> rides;

    public UIQiZhengScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIQiZhengCtrl;
        m_Param = param as UIQiZhengScreenParameter;
        rides = Rides(m_Param.role.roleAttr.rid);
        // The menu needs at least one entry; a role with no mount gets none.
        m_Ctrl.rideMenu.SetActiveEx(rides.Count > 0);
        if (rides.Count == 0)
        {
            return;
        }
        var menu = new SelectMenuScreen(m_Ctrl.rideMenu, new SelectMenuScreenParam(RideNames(rides)));
        menu.Init();
        menu.onValueChange.AddListener(index => EventManager.OnNewSelectShowRide.BroadcastMessage(rides[index]));
    }

    /// <summary>
    /// The mounts role rid can ride, type by type in the types' order.
    /// </summary>
    public static List<RideDefine> Rides(long rid)
    {
        var rides = new List<RideDefine>();
        foreach (var type in DataManager.Instance.GetRideHasType(rid))
        {
            foreach (var ride in DataManager.Instance.GetRidesByType(type.ID, true, rid))
            {
                if (!rides.Contains(ride))
                {
                    rides.Add(ride);
                }
            }
        }
        return rides;
    }

    public static List<string> RideNames(List<RideDefine> rides)
    {
        return rides.ConvertAll(ride => DataManager.Instance.GetRideShowName(ride.ID));
    }
}
