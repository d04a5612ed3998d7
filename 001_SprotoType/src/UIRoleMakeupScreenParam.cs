/// <summary>
/// Bundles a display mode, a role and a UIRoleResult as a ScreenParameter. The constructor stores
/// each of them unchanged.
/// </summary>
public class UIRoleMakeupScreenParam : ScreenParameter
{
    public EUIRoleShowDressMode showMode;
    public Role role;
    public UIRoleResult uiRoleResult;
    public UIRoleMakeupScreenParam(EUIRoleShowDressMode _showMode, Role _role , UIRoleResult _uiRoleResult)
    {
        showMode = _showMode;
        role = _role;
        uiRoleResult = _uiRoleResult;
    }
}
