/// <summary>
/// Base tab of UIRoleShowScreen when DataManager.NewRoleInfo() holds: its three parts are
/// UIRoleNewBaseInfoScreen, UIRoleNewBaseShuXingScreen and UIRoleNewBaseQLDScreen, which each
/// start on the player's role; SetRole hands all three another one.
/// </summary>
public class UIRoleShowNewBaseScreen : SubScreenBase
{
    private UIRoleNewBaseInfoScreen infoScreen;
    private UIRoleNewBaseShuXingScreen shuXingScreen;
    private UIRoleNewBaseQLDScreen qldScreen;

    public UIRoleShowNewBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        var m_Ctrl = ctrl as UIRoleShowNewBaseCtrl;
        infoScreen = agy.CreateSubScreen<UIRoleNewBaseInfoScreen>(m_Ctrl.infoCtrl);
        shuXingScreen = agy.CreateSubScreen<UIRoleNewBaseShuXingScreen>(m_Ctrl.shuXingCtrl);
        qldScreen = agy.CreateSubScreen<UIRoleNewBaseQLDScreen>(m_Ctrl.qldCtrl);
    }

    public void SetRole(Role role)
    {
        infoScreen.SetRole(role);
        shuXingScreen.SetRole(role);
        qldScreen.SetRole(role);
    }
}
