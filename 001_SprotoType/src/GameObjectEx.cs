/*
 * Extension helpers for GameObjects, Transforms and UI. They null-guard activation, set layers
 * (optionally down the whole hierarchy), stop coroutines and DOTween tweens, destroy children,
 * read RectTransform corners, bind single button or toggle listeners, and switch a grey effect.
 * The methods are independent and share no state.
 */
using System.Linq.Expressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 声明：此类都是公共扩充方法
/// </summary>
public static class GameObjectEx
{
    /// <summary>
    /// 判断参数中是否存在空值
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static bool IsNull(params object[] list)
    {
        // Stops at the first null. An empty argument list returns false. Because the comparison is
        // on object, Unity's overloaded null check is not used.
        foreach (var o in list)
        {
            if(o == null)
            {
               return true; 
            }
        }
        return false;
    }
    /// <summary>
    /// 设置GameObject显示隐藏
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <param name="isActive">true/false</param>
    public static void SetActiveEx(this Component go, bool isActive)
    {
        // Unity's == also treats a destroyed component as null, so destroyed objects are skipped.
        if (go != null)
        {
            go.gameObject.SetActive(isActive);
        }
    }
    public static void SetActiveEx(this GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }

    //判断是否显示状态
    public static bool GetActiveEx(this Component go)
    {
        if (go != null)
        {
            return go.gameObject.activeSelf;
        }
        return false;
    }

    /// <summary>
    /// 设置Layer
    /// </summary>
    /// <param name="go"></param>
    /// <param name="unityLayer"></param>
    /// <param name="isChild"></param>
    public static void SetLayer(this GameObject go, EUnityLayer unityLayer, bool isChild = false)
    {
        // isChild false changes only this object. When true, SetChildLayer recurses depth-first so
        // every descendant gets the layer.
        go.layer = UnityLayerMask.NameToLayer(unityLayer);
        if (isChild)
        {
            SetChildLayer(go.transform, unityLayer);
        }
    }
    
    /// <summary>
    /// 递归设置Layer
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="unityLayer"></param>
    private static void SetChildLayer(Transform parent,EUnityLayer unityLayer)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
               var child = parent.GetChild(i);
               child.gameObject.layer = UnityLayerMask.NameToLayer(unityLayer);
               SetChildLayer(child, unityLayer);
        }
    }

    /// <summary>
    /// 获得Rect
    /// </summary>
    /// <param name="cp"></param>
    /// <returns></returns>
    public static RectTransform rectTransform(this Component cp)
    {
        // The as cast gives null when the transform is not a RectTransform.
        return (cp.transform as RectTransform);
    }

    /// <summary>
    /// 停止协程
    /// </summary>
    /// <param name="go"></param>
    public static void StopAllCoroutines(this GameObject go)
    {
        // GetComponent returns only the first MonoBehaviour, so coroutines started on other
        // MonoBehaviours on the same object keep running.
        var monoBeHaviour = go.GetComponent<MonoBehaviour>();
        if(monoBeHaviour!=null)
        {
            monoBeHaviour.StopAllCoroutines();
        }
    }
    public static void StopDoTween(this GameObject go)
    {
        // Covers only direct children and the object itself; tweens on grandchildren are left
        // alone.
        for(int i = 0; i < go.transform.childCount; i++)
        {
            go.transform.GetChild(i).DOKill();
        }

        go.transform.DOKill();
    
    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="go"></param>
    /// <param name="parent"></param>
    public static void SetParent(this GameObject go,Transform parent)
    {
        go.transform.SetParent(parent);
    }
    /// <summary>
    /// 清除所有
    /// </summary>
    /// <param name="transform"></param>
    public static void RemoveChild(this Transform transform)
    {
        // Destroy is deferred to the end of the frame, so childCount does not shrink during the
        // loop and each child is reached.
        for (int i = 0; i < transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(transform.GetChild(i).gameObject);
        }
    }
    //获取世界坐标中的四个边角坐标
    public static Vector4 GetWorldCorners(this GameObject go)
    {
        // Returns Vector4.zero for objects without a RectTransform.
        RectTransform rt = go.GetComponent<RectTransform>();
        if (rt == null)
        {
            return Vector4.zero;
        }
        Vector3[] corners = new Vector3[4];
        rt.GetWorldCorners(corners);
        //左下角
        float x = corners[0].x;
        float y = corners[0].y;
        //右上角
        float z = corners[2].x;
        float w = corners[2].y;
        return new Vector4(x, y, z, w);
    }
    /// <summary>
    /// 添加事件回调
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="action"></param>
    public static void AddListener(this Button btn, UnityAction action)
    {  
        // Listeners added earlier in code are removed first, so the button keeps at most one;
        // listeners set in the Inspector are not affected by RemoveAllListeners.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(action);
    }
    /// <summary>
    /// 添加事件回调--bool
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="action"></param>
    public static void AddListener(this Toggle btn, UnityAction<bool> action)
    {  
        btn.onValueChanged.RemoveAllListeners();
        btn.onValueChanged.AddListener(action);
    }
    
    public static void DelChildren(this Transform transform)
    {
        for (int i =0; i < transform.childCount; i ++)
        {
            UnityEngine.Object.Destroy(transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// 图片灰化
    /// </summary>
    /// <param name="img"></param>
    /// <param name="isApply"></param>
    public static void SetGrey(this Transform img, bool isApply)
    {
        // A UIGrey component is added on first use and reused on later calls.
        var uiGrey = img.GetComponent<UIGrey>();
        if (uiGrey == null)
        {
            uiGrey = img.gameObject.AddComponent<UIGrey>();
        }

        if (isApply)
        {
            uiGrey.Apply();
        }
        else
        {
            uiGrey.UnApply();
        }
    }
}
