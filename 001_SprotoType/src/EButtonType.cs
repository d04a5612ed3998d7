/// <summary>
/// Two members numbered by position: B1 is 0 and B4 is 1.
/// </summary>
public enum EButtonType
{
    B1,
    B4,
}
