/// <summary>
/// Screen group UIRegister closes together; 0, the default of UICtrlBase, is in none.
/// </summary>
public enum EUIType
{
    Game = 1,
    Battle,
    Login,
    Resident,
    System,
}
