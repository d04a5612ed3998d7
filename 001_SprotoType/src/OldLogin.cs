/*
 * Reports the same state id as Login but does nothing on enter, execute or exit.
 */
using UnityEngine;

public class OldLogin : IState
{
    public int GetStateId
    {
        get
        {
            return (int)SceneState.Login;
        }
    }
    public void OnEnter(StateEvent data)
    {
    }

    public void OnExecute(StateEvent data)
    {
    }

    public void OnExit(StateEvent data)
    {
    }

}
