/// <summary>
/// Mount tab of the dress-up screen: one menu through the mounts.
/// </summary>
public class UIQiZhengCtrl : UISubCtrlBase
{
    public SelectMenuCtrl rideMenu;
}
