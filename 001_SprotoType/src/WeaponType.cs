/// <summary>
/// Four weapon kinds, numbered 0 to 3 in the order declared.
/// </summary>
public enum WeaponType
{
    WEAPON_DART,
    WEAPON_BOOMERANG,
    WEAPON_HAMMER,
    WEAPON_THROW,
}
