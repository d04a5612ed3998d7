/// <summary>
/// HUD is 0 and UI is 1, with HUD as the default.
/// </summary>
public enum HUDType
{
    HUD,
    UI,
}
