/// <summary>
/// Row index of UINewCreateRoleScreen.uIRoleBaseAttrCtrls.
/// </summary>
public enum EBaseAttrType
{
    Vitality,
    Strength,
    Stamina,
    Speed,
}
