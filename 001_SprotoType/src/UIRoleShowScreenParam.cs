/// <summary>
/// The tab UIRoleShowScreen opens on.
/// </summary>
public class UIRoleShowScreenParam : ScreenParameter
{
    public ERoleInfoMode roleInfoMode;
}
