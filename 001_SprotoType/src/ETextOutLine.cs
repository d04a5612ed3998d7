/// <summary>
/// Outline colours as RGB; O0 and Shadow have no outline colour, O12 is black and O13 white.
/// </summary>
public enum ETextOutLine
{
    None = 0,
    O0 = 1,
    Shadow = 2,
    O12 = 12,
    O13 = 13,
    O1 = 0x1B1B1B,
    O2 = 0x3D2B1F,
    O4 = 0x5A1E00,
}
