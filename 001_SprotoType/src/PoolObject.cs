/*
 * Recycles class instances. Pop reuses a stacked instance or constructs a new one, then calls
 * Create; Push calls Release and stacks the instance once.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 类对象池
/// </summary>
/// <typeparam name="T"></typeparam>
public class PoolObject<T> where T : IReference, new()
{
    Stack<T> pool = new Stack<T>();
    public virtual void Push(T t)
    {
        if (!pool.Contains(t))
            pool.Push(t);
        t.Release();
    }
    public virtual T Pop()
    {
        T t;
        if (pool.Count > 0)
            t = pool.Pop();
        else
        {
            t = new T();
        }
        t.Create();
        return t;
    }
    public int Count()
    {
        return pool.Count;
    }
    public virtual void Clear()
    {
        pool.Clear();
    }
}
