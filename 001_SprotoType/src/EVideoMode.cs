/// <summary>
/// Three modes; DialogButton uses Live, value 2, for watchFamilyBattle.
/// </summary>
public enum EVideoMode
{
    Famly,
    Turbulence,
    Live,
}
