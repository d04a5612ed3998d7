/*
 * Two single-instance schedulers and the task types they run. TaskLoader keeps paired actions in
 * two parallel queues, and a coroutine started in Init runs at most one pair per frame until
 * UnInit stops it. TaskQueue runs ITask objects one at a time. Each Dispatch call polls the
 * current task's work, and when that returns true it calls workComplate and moves straight on to
 * the next task. NetTask and MainThreadTask finish on their first poll, so they only defer a
 * callback until Dispatch runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaskLoader : SingletonTemplate<TaskLoader>
{
    Queue<Action> actions = new Queue<Action>();
    Queue<Action> results = new Queue<Action>();
    Coroutine coroutine;

    public void AddTaskLoader(Action task, Action reuslt)
    {
        // Both queues are always pushed together, so each task stays paired with the result
        // callback that runs right after it.
        actions.Enqueue(task);
        results.Enqueue(reuslt);
    }

    public IEnumerator Dispatch()
    {
        while (true)
        {
            if (actions.Count > 0)
            {
                var task = actions.Dequeue();
                task();

                task = results.Dequeue();
                task();
            }
            yield return null;
        }
    }

    public override void Init()
    {
        base.Init();
        coroutine = CoroutineMgr.Instance.StartCoroutine(EWorkType.Assets, Dispatch());
    }

    public override void UnInit()
    {
        base.UnInit();
        if (coroutine != null)
        {
            CoroutineMgr.Instance.StopCoroutine(EWorkType.Assets, coroutine);
        }
        actions.Clear();
        results.Clear();
    }
}

public class TaskQueue : SingletonTemplate<TaskQueue>
{
    Queue<ITask> tasks = new Queue<ITask>();
    ITask currentTask = null;

    public void PushTask(ITask task)
    {
        // An instance already waiting is not queued again; the one currently running has already
        // left the queue, so it can be pushed again.
        if (!tasks.Contains(task))
        {
            tasks.Enqueue(task);
        }
    }

    public void Dispatch()
    {
        if (currentTask == null && tasks.Count == 0)
        {
            return;
        }

        if (currentTask == null)
        {
            currentTask = tasks.Dequeue();
        }

        // A queued null is dropped and dispatching moves on to the next task.
        if (currentTask == null)
        {
            Dispatch();
            return;
        }

        // A task whose work returns false stays current and is polled again on the next call;
        // tasks that finish at once chain within a single call.
        if (currentTask.work())
        {
            currentTask.workComplate();
            currentTask = null;
            Dispatch();
        }
    }
}

public class AOITask : ITask
{
    private AOIHandleHelper handleHelper;
    private bool isWark = false;
    
    public AOITask(AOIHandleHelper handleHelper)
    {
        this.handleHelper = handleHelper;
    }
    
    public bool work()
    {
        if (handleHelper.IsFinish)
        {
            return true;
        }

        // HandleRoleData is started only on the first poll; later polls just wait for IsFinish.
        if (!isWark)
        {
            handleHelper.HandleRoleData();
            isWark = true;
        }
        
        return false;
    }

    public void workComplate()
    {
        AOIHandler.Instance.RomoveHandleHelper(handleHelper);
    }
}

public class DefaultTask : ITask
{
    public delegate bool WorkCb();
    public delegate void WorkComplateCB();

    WorkCb workCb;
    WorkComplateCB workComplateCB;
    public DefaultTask(WorkCb _work, WorkComplateCB _workComplate = null)
    {
        workCb = _work;
        workComplateCB = _workComplate;
    }

    public bool work()
    {
        return workCb();
    }

    public void workComplate()
    {
        workComplateCB?.Invoke();
    }
}

public class NetTask<T> : ITask where T : Sproto.SprotoTypeBase
{
    bool result = false;
    T resq = null;
    Action<bool, T> workComplateCB;
    public NetTask(bool success, T t, Action<bool, T> cb)
    {
        result = success;
        resq = t;
        this.workComplateCB = cb;
    }

    public bool work()
    {
        return true;
    }

    public void workComplate()
    {
        // Passes on the success flag and response captured at construction.
        workComplateCB?.Invoke(result, resq);
    }
}

public class MainThreadTask : ITask
{
    Action callBack;
    public MainThreadTask(Action cb)
    {
        callBack = cb;
    }

    public bool work()
    {
        return true;
    }

    public void workComplate()
    {
        callBack?.Invoke();
    }
}
