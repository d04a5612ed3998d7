/// <summary>
/// 动作
/// </summary>
public class BattleActionParam
{
    
}
public class BattleAction
{
    /// <summary>
    /// Subclasses cast this to their own parameter type.
    /// </summary>
    protected BattleActionParam param;
    protected BattleObject battleObject;
    /// <summary>
    /// Multicast delegate: the constructor's callback and any listeners added later all run when
    /// End is called.
    /// </summary>
    protected System.Action onEnd;
    public EActionState state;

    public BattleAction(BattleObject _battleObject, System.Action _onEnd, BattleActionParam _param)
    {
        battleObject = _battleObject;
        param = _param;
        onEnd = _onEnd;
    }

    public void AddActionEndListener(System.Action _onEnd)
    {
        onEnd += _onEnd;
    }

    public void RemoveActionEndListener(System.Action _onEnd)
    {
        onEnd -= _onEnd;
    }

    public void RemoveAllActionEndListener()
    {
        // Drops the constructor's callback as well as any added listeners.
        onEnd = null;
    }

    public virtual void Play()
    {
        state = EActionState.Play;
    }

    public virtual void Pause()
    {
        state = EActionState.Pause;
    }

    public virtual void Resume()
    {
        state = EActionState.Play;
    }

    public virtual void End()
    {
        // The state becomes End before the listeners run, so a listener that checks it sees the
        // action as finished.
        state = EActionState.End;
        onEnd?.Invoke();
    }


}
