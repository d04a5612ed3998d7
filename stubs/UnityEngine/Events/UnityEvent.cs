// Stand-in for UnityEngine.Events.UnityEventBase, UnityEvent and UnityEvent<T0..>: a list of
// listeners, called in the order they were added; Invoke runs on a copy, so a listener may add or
// remove listeners while it runs. Listeners added at run time are not serialized: a copy made by
// Instantiate starts without them, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        readonly List<Delegate> listeners = new List<Delegate>();

        protected void Add(Delegate d) { if (d != null) listeners.Add(d); }
        protected void Remove(Delegate d) { listeners.RemoveAll(x => x.Equals(d)); }
        protected Delegate[] Snapshot() { return listeners.ToArray(); }

        public void RemoveAllListeners() { listeners.Clear(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { foreach (UnityAction a in Snapshot()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Snapshot()) a(arg0); }
    }
}
