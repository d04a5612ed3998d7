/// <summary>
/// 状态ID, returned by IState.GetStateId. NewLoginOut returns 13.
/// </summary>
public enum SceneState
{
    Splash = 0,
    Login = 1,
    LoginGame = 2,
    Gaming = 3,
    LoginOut = 4,
    SwitchRole = 5,
    Branch = 6,
    CreateNewRole = 7,
    Preload = 8,
    Battle = 9,
    WatchBattle = 10,
}
