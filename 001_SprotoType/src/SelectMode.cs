/// <summary>
/// None is zero and the default; SelectRole, SelectRide, SelectMask follow.
/// </summary>
public enum SelectMode
{
    None,
    SelectRole,
    SelectRide,
    SelectMask,
}
