/*
 * A coroutine scheduler that the caller drives by hand, calling Update(deltaTime) regularly.
 * Routines and their start delays are kept in two parallel lists at matching indices. Each Update
 * counts down the delays and steps every ready routine through MoveNext, removing the ones that
 * finish or were stopped. Stop only nulls a slot, and the next Update removes it. A yielded
 * IEnumerator runs to its end before its parent resumes, and a yielded float sets a delay in
 * seconds. CoroutineHandle pairs a routine with its runner, so it can be stopped or waited on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class CoroutineRunner
{
    private List<IEnumerator> running = new List<IEnumerator>();
    private List<float> delays = new List<float>();

    /// <summary>获取正在运行的协程个数</summary>
    public int Count
    {
        get { return running.Count; }
    }

    /// <summary>在delay秒后启动协程routine</summary>
    public CoroutineHandle StartCoroutine(float delay, IEnumerator routine)
    {
        // The routine is not stepped here; its first MoveNext happens in an Update once its delay
        // has run out.
        running.Add(routine);
        delays.Add(delay);
        return new CoroutineHandle(this, routine);
    }

    /// <summary>启动协程routine</summary>
    public CoroutineHandle StartCoroutine(IEnumerator routine)
    {
        return StartCoroutine(0F, routine);
    }

    /// <summary>停止协程routine</summary>
    public bool Stop(IEnumerator routine)
    {
        int id = running.IndexOf(routine);
        if (id < 0 || id >= running.Count)  
        {
            return false;
        }
        // The slot is nulled instead of removed, so the index loop in Update is not disturbed;
        // Count still includes the slot until the next Update removes it.
        running[id] = null;
        delays[id] = 0;

        return true;
    }

    /// <summary>停止对应句柄的协程routine</summary>
    public bool Stop(CoroutineHandle routine)
    {
        return routine.Stop();
    }

    /// <summary>停止协程顺控器X（隐藏）正在运行的全部协程</summary>
    public void StopAllCoroutines()
    {
        // Logs the count at error level before clearing.
        Debug.LogError($"清空协程  {Count}");
        for (int i = 0; i < running.Count; ++i)
        {
            running[i] = null;
            delays[i] = 0;
        }
    }

    /// <summary>判断协程routine是否运行中</summary>
    public bool IsRunning(IEnumerator routine)
    {
        return running.Contains(routine);
    }

    /// <summary>判断对应句柄的协程routine是否运行中</summary>
    public bool IsRunning(CoroutineHandle routine)
    {
        return routine.IsRunning;
    }

    /// <summary>
    /// deltaTime 的单位使用秒
    /// </summary>
    /// <returns>没有任何正在运行的协程时返回false</returns>
    public bool Update(float deltaTime)
    {
        if (running.Count <= 0)
            return false;

        for (int i = 0; i < running.Count; ++i)
        {
            // 延后指定的秒数再启动协程
            if (delays[i] > 0)
            {
                // A routine with time left on its delay is not stepped in that Update.
                delays[i] -= deltaTime;
            }
            // 对已经执行MoveNext（运行协程）返回了false的协程在数组中置null
            else if (running[i] == null || !MoveNext(running[i], i))
            {
                // The entry is removed from both lists and i steps back, so the item that shifts
                // into this index is not skipped.
                running.RemoveAt(i);
                delays.RemoveAt(i--);
            }
        }

        return true;
    }


    // 这部分是和系统有关的，在内部调用就好了，不想在外部看到
    bool MoveNext(IEnumerator routine, int index)
    {
        // While a nested routine is still yielding, the parent does not advance; when the nested
        // routine ends, the delay is cleared and the parent steps in the same call.
        if (routine.Current is IEnumerator)
        {
            // /// 如果正在执行的发狂子程存在 发狂子程正常执行为true 结束为false
            if (MoveNext(routine.Current as IEnumerator, index))
            {
                return true;
            }
            else
            {
                delays[index] = 0;
            }
        }

        var rtn = routine.MoveNext();

        // 当routine中有yield return 0.5F等延迟式时，启动下次routine的延迟时间也随之变更
        if (routine.Current is float)
        {
            // A float yield becomes the delay: with 0.5 and a deltaTime of 0.2, the delay goes
            // 0.3, 0.1, -0.1, and the routine resumes on the fourth Update.
            delays[index] = (float)routine.Current;
        }

        return rtn;
    }
}

//协程句柄
public struct CoroutineHandle
{
    public CoroutineRunner Runner;
    public IEnumerator Enumerator;

    public CoroutineHandle(CoroutineRunner runner, IEnumerator enumerator)
    {
        Runner = runner;
        Enumerator = enumerator;
    }

    /// <summary>
    /// 停止此协程,仅当协程正在执行时才能停止
    /// </summary>
    /// <returns>成功停止时返回真,失败时返回假.</returns>
    public bool Stop()
    {
        // Stopping requires the routine to still be in the runner's list.
        return IsRunning && Runner.Stop(Enumerator);
    }

    /// <summary>
    /// 等待此协程结束或者停止的携程
    /// 用例: yield return handle.Wait();
    /// </summary>
    /// <returns>Yield instruction.</returns>
    public IEnumerator Wait()
    {
        if (Enumerator != null)
        {
            // Polls once per step of the waiting routine, so the wait only advances when that
            // routine runs in a CoroutineRunner.
            while (Runner.IsRunning(Enumerator))
            {
                yield return null;
            }
        }
    }

    /// <summary>正在运行中的特定协程</summary>
    public bool IsRunning
    {
        get { return Enumerator != null && Runner.IsRunning(Enumerator); }
    }
}
