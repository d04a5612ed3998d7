/// <summary>
/// Four modes numbered 0 to 3, with ChangeRide first.
/// </summary>
public enum EUIRoleShowDressMode
{
    ChangeRide,
    Aura,
    Trail,
    Appellation,
}
