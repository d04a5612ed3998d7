/// <summary>
/// 转生之后需要重建人物状态
/// </summary>
public class CreateNewRole: IState
{
    public int GetStateId
    {
        get { return (int) SceneState.CreateNewRole; }
    }

    /// <summary>
    /// Closes the game, battle and resident UI groups first, so the role creation screen opens with
    /// none of those groups still showing.
    /// </summary>
    public void OnEnter(StateEvent data)
    {
        SingletonTemplate<UIRegister>.Instance.CloseUI(new EUIType[] {EUIType.Game, EUIType.Battle, EUIType.Resident});
        SingletonMono<GameUIManager>.Instance.OpenUI<UICreateRoleScreen>();
    }

    public void OnExecute(StateEvent data)
    {
    }

    public void OnExit(StateEvent data)
    {
    }
}
