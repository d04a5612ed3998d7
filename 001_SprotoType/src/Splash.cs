/*
 * A splash state that waits half a second after entry, then switches the state machine to Preload.
 */
using UnityEngine;

public class Splash : IState
{
    public int GetStateId
    {
        get
        {
            return (int)SceneState.Splash;
        }
    }

    public void OnEnter(StateEvent data)
    {
        Debug.Log("Splash OnEnter");

        Scheduler.DaleyScheduler(0.5f, () =>
		{
			SingletonTemplate<StateMachine>.Instance.ChangeState<Preload>();
		});
    }

    public void OnExecute(StateEvent data)
    {
    }

    public void OnExit(StateEvent data)
    {
        Debug.Log("Splash OnExit");
    }
}
