/// <summary>
/// Only RoleHUD, value 0, which every default value equals.
/// </summary>
public enum EHUDGroup
{
    RoleHUD,
}
