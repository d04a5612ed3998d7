/// <summary>
/// UI sprite atlas names, passed to UIAtlasManager.GetABName, which adds the UI version.
/// </summary>
public class UIAtlasName
{
    /// <summary>
    /// Each value equals its constant's own name. UISettingScreen.InitView passes the same
    /// "uispr_public" text as a literal rather than through this constant, so changing the value
    /// here would not reach that call.
    /// </summary>
    public const string uispr_public = "uispr_public";
    public const string uispr_public_big = "uispr_public_big";
    public const string uispr_animation = "uispr_animation";
    public const string uispr_family = "uispr_family";
    public const string uispr_friend = "uispr_friend";
    public const string uispr_getmailfujian = "uispr_getmailfujian";
    public const string uispr_petshow = "uispr_petshow";
    public const string uispr_uiselectriding = "uispr_uiselectriding";
    public const string uispr_uisetting = "uispr_uisetting";
    public const string uispr_uiswitchrole = "uispr_uiswitchrole";
    public const string uispr_uitaskdetails = "uispr_uitaskdetails";
}
