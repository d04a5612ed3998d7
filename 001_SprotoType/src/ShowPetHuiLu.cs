/// <summary>
/// Values of EventManager.OnShowHuiLu: 0 opens UIHuiLuScreen, 1 and 2 show and hide its button.
/// </summary>
public enum ShowPetHuiLu
{
    YH = 0,
    MELNORIO = YH,
    SHOW = 1,
    HIDE = 2,
}
