/// <summary>
/// Eleven values numbered zero to ten, ROLE first, WING last.
/// </summary>
public enum RoleImageType
{
    ROLE,
    RIDE,
    NORMAL,
    EFFECT,
    ARUA,
    FRONTARUA,
    BORNARUA,
    BORNFRONTARUA,
    ATTACKEFFECT,
    BUFF,
    WING,
}
