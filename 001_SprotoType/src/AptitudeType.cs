/// <summary>
/// Growth tier of a quality 0 pet, as UIPetInfoPropertyScreen maps it.
/// </summary>
public enum AptitudeType
{
    Color_blue = 1,
}
