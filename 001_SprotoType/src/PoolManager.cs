/*
 * Scene-wide registry of pools: GameObject pools keyed by prefab name or by a caller's key, and
 * class pools keyed by the type's short Name. The Register methods return the existing pool for a
 * key or create one, so repeated calls share a pool. Update trims every GameObject pool once per
 * releaseInterval seconds of real time by destroying its idle objects. Delayed pushes are left
 * alone during this trim.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolManager : SingletonMono<PoolManager>
{
    /// <summary>
    /// 类对象池清空时间
    /// </summary>
    public int releaseInterval = 10;

    public float timeCount;

    Dictionary<string, GameObjectPool> GoPool = new Dictionary<string, GameObjectPool>();
    Dictionary<string, object> ObjPool = new Dictionary<string, object>();
    public PoolObject<T> RegisterObjectPool<T>() where T : IReference, new()
    {
        PoolObject<T> pool;
        if (ObjPool.ContainsKey(typeof(T).Name))
        {
            pool = ObjPool[typeof(T).Name] as PoolObject<T>;
        }
        else
        {
            pool = new PoolObject<T>();
            ObjPool.Add(typeof(T).Name, pool);
        }

        return pool;
    }

    public void UnRegisterObjectPool<T>() where T : IReference, new()
    {
        object obj;
        var type = typeof(T).Name;
        if (ObjPool.TryGetValue(type, out obj))
        {
            var pool = obj as PoolObject<T>;
            // Only empties the pool's stack. The entry stays registered, so a later
            // RegisterObjectPool returns the same, now empty, pool.
            pool?.Clear();
        }
    }

    public GameObjectPool RegisterGoPool(GameObject go)
    {

        if (!GoPool.ContainsKey(go.name))
        {
            GameObjectPool pool = new GameObjectPool(go);
            GoPool.Add(go.name, pool);
            return pool;
        }
        return GoPool[go.name];
    }

    public GameObjectPool RegisterGoPool(GameObject go, string key)
    {
        if (!GoPool.ContainsKey(key))
        {
            GameObjectPool pool = new GameObjectPool(go);
            GoPool.Add(key, pool);
            return pool;
        }
        return GoPool[key];
    }

    public void UnRegisterGoPool(string key)
    {
        GameObjectPool pool;
        GoPool.TryGetValue(key, out pool);
        if (pool != null)
        {
            pool.Clear();
            GoPool.Remove(key);
        }
    }

    public void ClearGoPool()
    {
        foreach (GameObjectPool pool in GoPool.Values)
        {
            pool.Clear();
        }
        GoPool.Clear();
    }

    public void ClearObjPool()
    {
        // Drops the registry without calling Clear on each pool.
        ObjPool.Clear();
    }

    // Use this for initialization
    void Start()
    {
        // Realtime is used, so the trim timer is not affected by Time.timeScale.
        timeCount = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.realtimeSinceStartup - timeCount > releaseInterval)
        {
            foreach (var kv in GoPool)
            {
                // Clear(false) destroys idle pooled objects but does not stop pending delayed
                // pushes.
                kv.Value.Clear(false);
            }
            timeCount = Time.realtimeSinceStartup;
        }
    }
}
