/// <summary>
/// UNDEFINE is zero, so unset values default to it; BOY, GIRL follow.
/// </summary>
public enum ROLE_BOY_OR_GIRL
{
    UNDEFINE,
    BOY,
    GIRL,
}
