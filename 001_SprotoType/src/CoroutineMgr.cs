/*
 * Runs coroutines on a singleton and records each handle under an EWorkType, so a whole group can
 * be stopped with ClearCoroutines and every group with Clear, which UnInit calls.
 */
using System.Collections.Generic;
using System.Collections;

public class CoroutineMgr : SingletonMono<CoroutineMgr>
{
    public override void UnInit()
    {
        base.UnInit();
        Clear();
    }

    public Dictionary<EWorkType, List<UnityEngine.Coroutine>> dic = new Dictionary<EWorkType, List<UnityEngine.Coroutine>>();
    public UnityEngine.Coroutine StartCoroutine(EWorkType type, IEnumerator enumerator)
    {
        var co = StartCoroutine(enumerator);
        GetCoroutineList(type).Add(co);
        return co;
    }

    public void StopCoroutine(EWorkType type, UnityEngine.Coroutine coroutine)
    {
        if (coroutine == null)
            return;

        StopCoroutine(coroutine);
        var list= GetCoroutineList(type);
        if (list.Contains(coroutine))
            list.Remove(coroutine);
    }

    /// <summary>
    /// Creates an empty list for a type on first use, including from StopCoroutine or
    /// ClearCoroutines.
    /// </summary>
    List<UnityEngine.Coroutine> GetCoroutineList(EWorkType type)
    {
        if (!dic.ContainsKey(type))
        {
            dic.Add(type, new List<UnityEngine.Coroutine>());
        }

        return dic[type];
    }

    public void ClearCoroutines(EWorkType type)
    {
      var  list = GetCoroutineList(type);
        foreach (var item in list)
        {
            if(item != null)
                StopCoroutine(item);
        }

        dic.Remove(type);
    }

    public void Clear()
    {
        // Iterates a copy of the keys because ClearCoroutines removes each key from dic, which
        // would break enumeration of dic itself.
        foreach (var key in new List<EWorkType>(dic.Keys))
        {
            ClearCoroutines(key);
        }
    }

}
