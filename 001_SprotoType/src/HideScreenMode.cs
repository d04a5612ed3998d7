/// <summary>
/// 0, the default of UICtrlBase, hides nothing.
/// </summary>
public enum HideScreenMode
{
    HideAllScreen = 1,
    HideAllScreenAndScreenShot,
    HideScreen,
    HideResident,
    HideUnResident,
}
