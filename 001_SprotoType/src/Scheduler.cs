/*
 * Timers that run as coroutines on a host MonoBehaviour. Get creates a scheduler and registers it
 * in a static list. SetDaley and SetComplate configure it before StartScheduler launches the
 * coroutine. The coroutine waits the delay, invokes the callback _time times (or endlessly for -1)
 * with _duration seconds or one frame between calls, then runs the completion action and
 * unregisters itself. StopAllCoroutine stops every registered scheduler and empties the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scheduler
{
    //存储所有正在执行的定时任务
    private static List<Scheduler> s_container = new List<Scheduler>();

    //管理挂载脚本
    private MonoBehaviour _go;

    //定时次数。-1表示无限次数循环且不会自动销毁
    private int _time;

    //执行间隔,unity是用协程来实现定时功能，协程间隔Time.FixedUpdate刷新一次，间隔时间最短约0.004秒
    //但保险起见，执行间隔建议大于0.02秒，小于此数可能导致不准确
    private float _duration;

    //执行回调
    private Action _cb;

    //协程
    private Coroutine _co;

    //延迟时间
    private float _daley;

    //完整执行完会执行该Action
    private Action _complate;

    //开始执行定时运行
    private bool isStart;

    //创建一次多次相同定时任务
    public static Scheduler Get(MonoBehaviour go, int time, float duration, Action cb)
    {
        Scheduler schedule = new Scheduler();
        schedule._go = go;
        // timeScale is read only once, here; for example, duration 1 at timeScale 2 is stored as
        // 2, which scaled waits turn back into about 1 real second.
        schedule._duration = duration * UnityEngine.Time.timeScale;
        schedule._time = time;
        schedule._cb = cb;
        s_container.Add(schedule);
        return schedule;
    }

    /// <summary>
    /// 延迟时间后执行
    /// </summary>
    /// <param name="daley">间隔时间</param>
    /// <param name="cb">执行方法</param>
    /// <returns></returns>
    public static Scheduler DaleyScheduler(float daley, Action cb)
    {
        // A one-shot timer with zero interval, hosted on the CoroutineMgr singleton.
        var sc = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, 1, 0, cb).SetDaley(daley);
        sc.StartScheduler();
        return sc;
    }

    /// <summary>
    /// 结束所有协程
    /// </summary>
    public static void StopAllCoroutine()
    {
        foreach (var schedule in s_container)
        {
            schedule.StopScheduler();
        }
        s_container.Clear();
    }

    //开始执行定时运行
    public Scheduler StartScheduler()
    {
        if (!isStart)
        {
            // A null or inactive host only logs a warning; isStart stays false, so a later call
            // can try again.
            if (_go != null && _go.gameObject.activeInHierarchy)
            {
                _co  =_go.StartCoroutine(UpdateScheduler());
            }
            else
            {
                Debug.LogWarning("Scheduler go is not active");
                return this;
            }
        }
        isStart = true;
        return this;
    }

    public Scheduler SetDaley(float d)
    {
        _daley = d;
        return this;
    }

    //完整执行完后执行的方法
    public Scheduler SetComplate(Action comp)
    {
        _complate = comp;
        return this;
    }

    //立刻执行一次回调
    public void ActionNow()
    {
        _cb?.Invoke();
    }

    //停止定时器
    public Scheduler StopScheduler()
    {
        if (isStart && _go != null)
        {
            // Deactivating a GameObject already stops its coroutines, so here only the flag is
            // cleared.
            if (!_go.gameObject.activeInHierarchy)
            {
                isStart = false;
            }
            else
            {
                _go.StopCoroutine(_co);
                isStart = false;
            }
        }
        
        return this;
    }
    //定时器主体
    IEnumerator UpdateScheduler()
    {
        // The delay comes before the first callback, even for an endless (-1) timer.
        yield return WaitForSecondsCache.GetWaitForSeconds(_daley);
        
        int count = _time;
        
        //只要定时器匹配到最终执行值就会循环停止执行
        while (count > 0 || count == -1)
        {
            if (count != -1)
                count--;

            _cb?.Invoke();
            if (_duration > 0)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(_duration);
            }
            else
            {
                // A zero or negative interval runs the callback once per frame.
                yield return null;
            }
        }
        _complate?.Invoke();
        // Only natural completion unregisters; stopped schedulers stay in s_container until
        // StopAllCoroutine clears it.
        if (s_container.Contains(this))
        {
            s_container.Remove(this);
        }
    }
}
