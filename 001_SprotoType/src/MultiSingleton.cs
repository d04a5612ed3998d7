/*
 * Empty marker type: Singleton<T>.Instance returns MultiDataMgr<T>.Get() for instances that derive
 * from it.
 */
using UnityEngine;

public class MultiSingleton
{
    public MultiSingleton()
    {

    }
}
