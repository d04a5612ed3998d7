/// <summary>
/// Prefab names for HUD entities, passed to HUDEntity and loaded as HUD-type assets.
/// </summary>
public class HUDConst
{
    public const string HUDRoleName = "HUDRoleName";
    public const string HUDTaskStatus = "HUDTaskStatus";
    public const string HUDRoleTalk = "HUDRoleTalk";
    public const string HUDRoleStatus = "HUDRoleStatus";
    public const string HUDNpcTalk = "HUDNpcTalk";
}
