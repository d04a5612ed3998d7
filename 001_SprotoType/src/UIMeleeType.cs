/// <summary>
/// Two values in declaration order: CANCEL is 0 and START is 1.
/// </summary>
public enum UIMeleeType
{
    CANCEL,
    START,
}
