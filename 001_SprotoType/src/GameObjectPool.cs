/*
 * Recycles instances of one prefab. Pop reuses an inactive object from a stack or instantiates a
 * new one, and Push deactivates an object and stacks it, either at once or after a delay run by a
 * Scheduler hosted on PoolManager. Objects waiting on a delayed Push sit in daleyPool until their
 * callback stacks them. Clear destroys stacked objects and, by default, also stops pending delayed
 * pushes and destroys their objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectPool
{
    private GameObject prefab;

    private Stack<GameObject> pool = new Stack<GameObject>();

    private List<GameObject> daleyPool = new List<GameObject>();

    private List<Scheduler> schedulerList = new List<Scheduler>();

    public GameObjectPool(GameObject _prefab)
    {
        prefab = _prefab;
    }

    public virtual void Push(GameObject go, Action<GameObject> disable = null)
    {
        // The Contains check keeps an object from being stacked twice, so one instance is not
        // handed out by two later Pops.
        if (!pool.Contains(go))
            pool.Push(go);
        go.SetActive(false);
        disable?.Invoke(go);
    }
    public virtual void Push(GameObject go, float daley, Action<GameObject> disable = null)
    {
        if (pool.Contains(go)) return;
        // An object that is already stacked is ignored; otherwise it stays in daleyPool until the
        // scheduled callback deactivates and stacks it.
        daleyPool.Add(go);
        var scheduler = Scheduler.Get(PoolManager.Instance,
            1, 0, () =>
                {
                    daleyPool.Remove(go);
                    if (!pool.Contains(go))
                        pool.Push(go);
                    go.SetActive(false);
                    disable?.Invoke(go);
                }).SetDaley(daley).StartScheduler();
        schedulerList.Add(scheduler);
    }
    public virtual GameObject Pop(Action<GameObject> enable = null)
    {
        GameObject go;
        if (pool.Count > 0)
            go = pool.Pop();
        else
        {
            go = UnityEngine.Object.Instantiate(prefab);
        }
        go.SetActive(true);
        enable?.Invoke(go);
        return go;
    }

    public int Count()
    {
        return pool.Count;
    }
    public virtual void Clear(bool clearDaley = true)
    {
        foreach (GameObject go in pool)
        {
            UnityEngine.Object.Destroy(go);
        }
        if (clearDaley)
        {
            foreach (var scheduler in schedulerList)
            {
                scheduler.StopScheduler();
            }
            foreach (GameObject go in daleyPool)
            {
                UnityEngine.Object.Destroy(go);
            }
        }
        schedulerList.Clear();
        pool.Clear();
        daleyPool.Clear();
    }
}
