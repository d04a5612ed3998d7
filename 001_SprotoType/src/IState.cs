/// <summary>
/// 状态接口, run by StateMachine
/// </summary>
public interface IState
{
    /// <summary>
    /// A SceneState value, cast to int.
    /// </summary>
    int GetStateId { get; }

    void OnEnter(StateEvent data);

    void OnExecute(StateEvent data);

    void OnExit(StateEvent data);
}
