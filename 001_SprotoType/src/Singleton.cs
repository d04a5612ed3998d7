/*
 * Three singleton helpers. Singleton<T> keeps one static T per type, created by a nested holder
 * class, except that a T deriving from MultiSingleton is served by MultiDataMgr<T>.Get().
 * SingletonTemplate<T> creates its instance lazily under a lock, calls Init when T derives from
 * it, and can be torn down and recreated. SingletonMono<T> does the same for a MonoBehaviour
 * component on a dedicated GameObject that is kept across scene loads.
 */
using UnityEngine;
using System;

public class Singleton<T> where T : new()
{
    public Singleton() { }
    public static T Instance
    {
        get
        {
            var sig = SingletonCreator.instance;
            // The holder's T is still constructed for MultiSingleton types, but it is used only
            // for this type check.
            if (sig is MultiSingleton)
            {
                return MultiDataMgr<T>.Get();
            }
            return sig;
        }
    }
    private class SingletonCreator
    {
        internal static T instance = new T();
    }
}

public class SingletonTemplate<T> where T : class, new()
{
    private static volatile T instance;
    private static object syncRoot = new UnityEngine.Object();

    public static T Instance
    {
        get
        {
            //先判断实例是否存在，不存在再加锁处理  
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new T();
                        // Init runs only when T derives from SingletonTemplate<T>; other classes
                        // get just their constructor.
                        var singleton = instance as SingletonTemplate<T>;
                        if (singleton != null)
                        {
                            singleton.Init();
                        }
                    }
                }
            }
            return instance;
        }
    }

    public static void CreateInstance()
    {
        Instance.ToString();
    }
    /// <summary>
    /// UnInit runs before the field is cleared; the next Instance access builds a fresh object.
    /// </summary>
    public static void DestroyInstance()
    {
        var singleton = instance as SingletonTemplate<T>;
        if (singleton != null)
        {
            singleton.UnInit();
        }
        instance = null;
    }

    public virtual void Init()
    {

    }

    public virtual void UnInit()
    {

    }

    public static bool InstanceExsit()
    {
        return instance != null;
    }
}

public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static volatile T instance;//volatile当线程不同时访问的时候能保证线程的同时性
    private static object syncRoot = new UnityEngine.Object();

    public static T Instance
    {
        get
        {
            //先判断实例是否存在，不存在再加锁处理  
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        // Active T components found in the loaded scenes are destroyed along with
                        // their GameObjects before a new one is created.
                        T[] instances = (T[])FindObjectsOfType(typeof(T));
                        if (instances != null)
                        {
                            for (int i = 0; i < instances.Length; i++)
                            {
                                Destroy(instances[i].gameObject);
                            }
                        }
                        GameObject go = new GameObject();
                        go.name = typeof(T).Name;
                        // AddComponent runs Awake immediately on the new, active GameObject. Awake
                        // sees instance still null, so it registers the component and calls Init.
                        instance = go.AddComponent<T>();
                        if (Application.isPlaying)
                        {
                            DontDestroyOnLoad(go); //只有在运行的时候能调用这个方法
                        }
                    }
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// Overrides must call base.Awake, or the component is never recorded as the instance and Init
    /// never runs. A second component that wakes after instance is set is left alone.
    /// </summary>
    public virtual void Awake()
    {
        if (instance == null)
        {
            instance = this as T;
            gameObject.name = typeof(T).Name;
            if (Application.isPlaying)
            {
                DontDestroyOnLoad(gameObject); //只有在运行的时候能调用这个方法
            }
            Init();
        }
    }

    public virtual void Init()
    {

    }

    public virtual void UnInit()
    {

    }

    public static void CreateInstance()
    {
        Instance.ToString();
    }
    public static bool InstanceExsit()
    {
        return instance != null;
    }
    public static void DestroyInstance()
    {
        var singleton = instance as SingletonMono<T>;
        if (singleton != null)
        {
            singleton.UnInit();
        }
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = null;
    }
}
