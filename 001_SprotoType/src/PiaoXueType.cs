/// <summary>
/// Five values, from None at zero through Rand at four.
/// </summary>
public enum PiaoXueType
{
    None,
    Left,
    Right,
    UpDown,
    Rand,
}
