/*
 * Branch state that, on entry, switches the state machine straight to Splash and creates the GM
 * manager singleton; its per-tick and exit handlers do nothing.
 */
using UnityEngine;

/// <summary>
/// 分支状态
/// </summary>
public class Branch : IState { 
    public int GetStateId
    {
        get { return (int)SceneState.Branch; }
    } 

    public void OnEnter(StateEvent data)
    {
        UnityEngine.Debug.Log("Branch 分支处理 ");
        SingletonTemplate<StateMachine>.Instance.ChangeState<Splash>();   
        SingletonTemplate<GMManager>.CreateInstance();  
    }

    public void OnExecute(StateEvent data)
    {
      
    }

    public void OnExit(StateEvent data)
    {
        
    }
}
