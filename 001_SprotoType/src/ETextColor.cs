/// <summary>
/// RGB colours; TMPConfig writes the value as hex.
/// </summary>
public enum ETextColor
{
    C1 = 0xFFFFFF,
    C6 = 0x36FF00,
    C12 = 0xFFF000,
    C16 = 0xFF0000,
    C35 = 0x00D2FF,
    C36 = 0x69B0FF,
    C37 = 0xFF0800,
}
