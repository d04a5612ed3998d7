using UnityEngine.UI;

/// <summary>
/// Mount tab of the role window: a menu through the role's mounts and the role drawn on the one
/// shown.
/// </summary>
public class UIRoleShowRideCtrl : UISubCtrlBase
{
    public SelectMenuCtrl rideMenu;
    public RawImage raw;
}
