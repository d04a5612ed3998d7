/// <summary>
/// Element; the value indexes AttrProgress.sprites (di, feng, shui, huo).
/// </summary>
public enum EAttrProgressType
{
    Earth = 0,
    Wind = 1,
    Water = 2,
    Fire = 3,
}
