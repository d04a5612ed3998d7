// Part of the engine stand-in: runs coroutines and Invoke calls for the player loop (Loop.cs).
// A coroutine runs at once to its first yield; then it resumes after the frame's Updates (yield null,
// WaitForSeconds on the scaled clock, an AsyncOperation once done, another Coroutine once finished) or
// at the end of the frame (WaitForEndOfFrame). A yielded IEnumerator (also a CustomYieldInstruction)
// runs nested, in the same coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.StandIn
{
    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at, float rate)> invokes =
            new List<(MonoBehaviour, string, double, float)>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            running.Add(co);
            Step(co);
            return co;
        }

        // Stops the owner's coroutine that is `which` or was started with the IEnumerator `which`; all of them if `all`.
        internal static void Stop(MonoBehaviour owner, object which, bool all)
        {
            if (which == null && !all) return;
            foreach (var c in running)
                if (c.owner == (object)owner && (all || c == which || c.root == which)) c.done = true;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Loop.Report(e); co.done = true; return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.yieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (co.wait is Coroutine other) return other.done;
            if (co.yieldFrame >= Time.frameCount) return false;
            if (co.wait is WaitForSeconds) return Time.time >= co.until;
            if (co.wait is AsyncOperation op) return op.isDone;
            return true;
        }

        // Resumes the coroutines whose wait is over: after Update, or at the end of the frame.
        internal static void Run(bool endOfFrame)
        {
            foreach (var co in running.ToArray())
                if (!co.done && Ready(co, endOfFrame)) Step(co);
            running.RemoveAll(c => c.done);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invokes.Add((owner, method, Time.time + delay, rate));

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));

        internal static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (Time.time < inv.at || !invokes.Remove(inv)) continue;
                if (inv.owner == null) continue;
                if (inv.rate >= 0) invokes.Add((inv.owner, inv.method, inv.at + Math.Max(inv.rate, 0.001f), inv.rate));
                Loop.Send(inv.owner, inv.method);
            }
        }
    }
}
