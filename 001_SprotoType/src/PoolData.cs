/*
 * Moves each PoolData under a GameObject whose DestroyMove is set, inactive children included,
 * under GoManager.PoolParent, deactivates it and clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolData : MonoBehaviour
{
  public bool DestroyMove;              //只有true状态 才能添加到缓存池去
  static List<PoolData> poolDatas = new List<PoolData> ();
  public static void SetTag(GameObject go)
  {
    // Shared static buffer, so it is cleared before each fill.
    poolDatas.Clear ();
    go.GetComponentsInChildren<PoolData> (true, poolDatas);
    foreach(var i in poolDatas)
    {
      // 1.判断是否 可以采用 Destroy 执行
      if (i.DestroyMove) {
        i.transform.SetParent (GoManager.PoolParent);
        i.SetActiveEx (false);
        i.DestroyMove = false;
      }
    }
  }
}
