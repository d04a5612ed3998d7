/*
 * Singleton state machine that holds one IState at a time. ChangeState exits the old state,
 * creates a fresh instance of the requested type and enters it. It then reports the switch through
 * OnChangeState and EventManager. Update hands the data given at entry to the current state's
 * OnExecute each call until IsStop pauses it.
 */
using System;

/// <summary>
/// State事件携带类
/// </summary>
public class StateEvent
{ 
  
}

/// <summary>
/// 状态管理类
/// </summary>
public class StateMachine : SingletonTemplate<StateMachine>
{
    private IState currentState;
    private IState previousState;

    /// <summary>
    /// 当前状态
    /// </summary>
    public IState CurrentState
    {
        get { return currentState; }
    }

    /// <summary>
    /// 上个状态
    /// </summary>
    public IState PreviousState
    {
        get { return previousState; }
    }

    /// <summary>
    /// Data given to the last ChangeState, passed to OnExecute on every Update until the next
    /// switch.
    /// </summary>
    StateEvent dataEvent;

    private bool isStop;

    /// <summary>
    /// 是否暂停执行
    /// </summary>
    public bool IsStop
    {
        get
        {
            return isStop;
        }
        set
        {
            isStop = value;
        }
    }

    public Action<IState,IState> OnChangeState;
    
    /// <summary>
    /// 初始化状态
    /// </summary>
    public static void InitState<T>(StateEvent data=null) where T : IState,new()
    {
        StateMachine.Instance.ChangeState<T>(data);
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    public void ChangeState<T>(StateEvent data=null,StateEvent previousData =null) where T : IState,new()
    {
        ChangeState(typeof(T),data,previousData);
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    public void ChangeState(Type type,StateEvent data=null,StateEvent previousData =null)
    {
        // Asking for the current type again does nothing: no exit, no new instance, and the data
        // is ignored.
        if (currentState != null && currentState.GetType().Equals(type))
        {
            return;
        }
        
        previousState = currentState;
        if (previousState!=null)
        {
            // previousData goes only to the exiting state; the entering state gets data.
            previousState.OnExit(previousData);
        }
        

        // Each switch builds a new instance, so state fields do not survive between visits. If the
        // type does not implement IState, the cast gives null.
        currentState = Activator.CreateInstance(type) as IState;
        dataEvent = data;
        currentState.OnEnter(data);

        // Listeners run after OnEnter, so they see a state that has already entered.
        OnChangeState?.Invoke(previousState, currentState);
        //事件发送状态机切换
        EventManager.OnChangeStateMachine.BroadcastMessage(previousState, currentState);
    }

    /// <summary>
    /// 每帧执行update 状态机
    /// </summary>
    public void Update()
    {
        if (currentState == null)
        {
            return;
        }

        //暂停
        if (IsStop)
        {
            return;
        }

        currentState.OnExecute(dataEvent);
    }
}
