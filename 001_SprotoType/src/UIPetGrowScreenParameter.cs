/// <summary>
/// Screen parameter carrying a single SprotoType.PetInfo, stored exactly as given.
/// </summary>
public class UIPetGrowScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo info;

    public UIPetGrowScreenParameter(SprotoType.PetInfo _info)
    {
        info = _info;
    }
}
