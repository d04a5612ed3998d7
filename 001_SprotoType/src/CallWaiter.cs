/*
 * Polls a condition once per frame in a coroutine started through CoroutineMgr under the Waiter
 * work type, and calls the handler once the condition first returns true.
 */
using System.Collections;
using UnityEngine;

public class CallWaiter
{
    public delegate bool Conditions();
    private System.Action handler;
    private Coroutine coroutine;

    private CallWaiter.Conditions conditions;
    public CallWaiter(CallWaiter.Conditions _conditions, System.Action _handler)
    {
        conditions = _conditions;
        handler = _handler;
    }

    public IEnumerator CoroutineDoing()
    {
        // The condition is tested before the first yield, and the loop ends after the handler
        // runs.
        while (!conditions())
        {
            yield return null;
        }
        handler();
    }
    public void Process()
    {
        coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Waiter, CoroutineDoing());
    }
    /// <summary>
    /// Stops the coroutine stored by Process, so Process must have run first.
    /// </summary>
    public void Stop()
    {
        SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.Waiter, coroutine);
    }
    /// <summary>
    /// Creates and starts a waiter; keep the returned object to cancel it with Stop.
    /// </summary>
    public static CallWaiter CallBackByConditios(CallWaiter.Conditions _conditions, System.Action _handler)
    {
        var waiter = new CallWaiter(_conditions, _handler);
        waiter.Process();
        return waiter;
    }
}
