/*
 * Provides multicast events taking zero to four arguments, each wrapping a single delegate that
 * BroadcastMessage invokes when any listener is attached. Every event adds itself to the static
 * IResease.eventList when constructed. Register returns an EventHelper that keeps the event and
 * the added delegate as plain objects, so a listener can later be removed through Resease without
 * knowing the event's argument types.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Removal handle returned by Register; obj must be set before Resease is called.
/// </summary>
public class EventHelper
{
    public IResease obj;
    public object func;

    public void Resease()
    {
        obj.Resease(func);
    }
}

public abstract class IResease
{
    /// <summary>
    /// Holds every event ever constructed; nothing in these classes removes entries.
    /// </summary>
    public static List<IResease> eventList = new List<IResease>();

    public IResease()
    {
        eventList.Add(this);
    }

    public abstract void Resease(object func);
    public abstract void RemoveAllListeners();
}

public class FEvent<T> : IResease
{
    /// <summary>
    /// Null until the first listener is added, and again after the last is removed or
    /// RemoveAllListeners runs.
    /// </summary>
    private Action<T> _action;

    public void BroadcastMessage(T t)
    {
        // Does nothing while no listener is attached.
        _action?.Invoke(t);
    }

    public void AddEventListener(Action<T> action)
    {
        _action += action;
    }

    public void RemoveListener(Action<T> action)
    {
        // Removes the last matching occurrence, so a delegate added twice needs two removals.
        _action -= action;
    }

    public override void RemoveAllListeners()
    {
        _action = null;
    }

    /// <summary>
    /// The helper holds the same delegate instance that was added, so its Resease removes one
    /// occurrence of it.
    /// </summary>
    public EventHelper Register(Action<T> action)
    {
        AddEventListener(action);
        return new EventHelper() { obj = this, func = action };
    }

    public override void Resease(object func)
    {
        // as yields null for a delegate of another type, and removing null leaves the listeners
        // unchanged.
        RemoveListener(func as Action<T>);
    }
}

public class FEvent<T, T1> : IResease
{
    private Action<T, T1> _action;

    public void BroadcastMessage(T t, T1 t1)
    {
        _action?.Invoke(t, t1);
    }

    public void AddEventListener(Action<T, T1> action)
    {
        _action += action;
    }

    public void RemoveListener(Action<T, T1> action)
    {
        _action -= action;
    }

    public override void RemoveAllListeners()
    {
        _action = null;
    }

    public EventHelper Register(Action<T, T1> action)
    {
        AddEventListener(action);
        return new EventHelper() { obj = this, func = action };
    }

    public override void Resease(object func)
    {
        RemoveListener(func as Action<T, T1>);
    }
}

public class FEvent<T, T1, T2> : IResease
{
    private Action<T, T1, T2> _action;

    public void BroadcastMessage(T t, T1 t1, T2 t2)
    {
        _action?.Invoke(t, t1, t2);
    }

    public void AddEventListener(Action<T, T1, T2> action)
    {
        _action += action;
    }

    public void RemoveListener(Action<T, T1, T2> action)
    {
        _action -= action;
    }

    public override void RemoveAllListeners()
    {
        _action = null;
    }

    public EventHelper Register(Action<T, T1, T2> action)
    {
        AddEventListener(action);
        return new EventHelper() { obj = this, func = action };
    }

    public override void Resease(object func)
    {
        RemoveListener(func as Action<T, T1, T2>);
    }
}

public class FEvent<T, T1, T2, T3> : IResease
{
    private Action<T, T1, T2, T3> _action;

    public void BroadcastMessage(T t, T1 t1, T2 t2, T3 t3)
    {
        _action?.Invoke(t, t1, t2, t3);
    }

    public void AddEventListener(Action<T, T1, T2, T3> action)
    {
        _action += action;
    }

    public void RemoveListener(Action<T, T1, T2, T3> action)
    {
        _action -= action;
    }

    public override void RemoveAllListeners()
    {
        _action = null;
    }

    public EventHelper Register(Action<T, T1, T2, T3> action)
    {
        AddEventListener(action);
        return new EventHelper() { obj = this, func = action };
    }

    public override void Resease(object func)
    {
        RemoveListener(func as Action<T, T1, T2, T3>);
    }
}

/// <summary>
/// Argument-free variant with the same registration and removal rules.
/// </summary>
public class FEvent : IResease
{
    private Action _action;

    public void BroadcastMessage()
    {
        _action?.Invoke();
    }

    public void AddEventListener(Action action)
    {
        _action += action;
    }

    public void RemoveListener(Action action)
    {
        _action -= action;
    }

    public override void RemoveAllListeners()
    {
        _action = null;
    }

    public EventHelper Register(Action action)
    {
        AddEventListener(action);
        return new EventHelper() { obj = this, func = action };
    }

    public override void Resease(object func)
    {
        RemoveListener(func as Action);
    }
}
