// Stands in for Unity's coroutine and yield types: Coroutine, YieldInstruction, WaitForSeconds,
// WaitForSecondsRealtime, WaitForEndOfFrame, CustomYieldInstruction and AsyncOperation. They are run
// by StandIn/Coroutines.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int yieldFrame;
        internal double until;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        double until = -1;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (until < 0) until = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < until) return true;
                until = -1;
                return false;
            }
        }
    }

    // An operation finishing over later frames. `step`, if set, is called once a frame by the player
    // loop until it returns true; otherwise the operation's owner calls Finish.
    public class AsyncOperation : YieldInstruction
    {
        volatile bool done;
        internal float m_Progress;
        internal Func<bool> step;
        public bool isDone => done;
        public float progress => done ? 1f : m_Progress;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        internal void Finish() { m_Progress = 1; done = true; }
    }
}
