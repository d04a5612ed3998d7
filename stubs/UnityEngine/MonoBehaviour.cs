// Stands in for Unity's UnityEngine.MonoBehaviour: the base of scripts. The player loop
// (StandIn/Loop.cs) calls their Awake, OnEnable, Start, Update, ... by name, as Unity does.
using System.Collections;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state kept by the player loop.
        internal bool awoken, onEnabled, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{name}' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }
        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, routine, false);
        public void StopCoroutine(IEnumerator routine) => Coroutines.Stop(this, routine, false);
        public void StopAllCoroutines() => Coroutines.Stop(this, null, true);

        public void Invoke(string methodName, float time) => Coroutines.Invoke(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Coroutines.Invoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Coroutines.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Coroutines.CancelInvoke(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }
}
