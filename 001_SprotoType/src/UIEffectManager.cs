/*
 * Each frame, shows or hides registered UI effect objects that lie within the topmost UI's
 * rectangle. The choice depends on how that UI's order compares with the effect's key.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEffectManager : SingletonMono<UIEffectManager>
{
    /// <summary>
    /// Effect objects grouped by a key that ColliderTest compares with the top UI's order;
    /// duplicates are allowed.
    /// </summary>
    Dictionary<long, List<GameObject>> uieffectList = new Dictionary<long, List<GameObject>>();

    public void AddUIEffect(long key, GameObject uIEffect)
    {
        if (!uieffectList.ContainsKey(key))
        {
            uieffectList[key] = new List<GameObject>();
        }
        uieffectList[key].Add(uIEffect);
    }

    public void RemoveUIEffect(long key)
    {
        uieffectList.Remove(key);
    }

    public void Clear()
    {
        uieffectList.Clear();
    }

    public void ColliderTest()
    {
        if (uieffectList.Count==0)
        {
            return;
        }
        
        var topUI = SingletonMono<GameUIManager>.Instance.GetTopUI();
        
        Vector4 corners = GameObjectEx.GetWorldCorners(topUI.ctrl.gameObject);
        // The packed corners are taken as xmin, ymin, xmax, ymax. Contains below uses only the x
        // and y of each position.
        Rect worldRect = Rect.MinMaxRect(corners.x, corners.y, corners.z, corners.w);

        foreach (var item in uieffectList)
        {
            foreach (var pointGo in item.Value)
            {
                if (pointGo != null)
                {
                    // Effects outside the rect keep their current active state.
                    if (worldRect.Contains(pointGo.transform.position))
                    {
                        // A key at or above the top UI order shows the effect: key 5 with order 3
                        // shows it, and with order 7 hides it.
                        if (topUI.order <= item.Key)
                        {
                            pointGo.transform.SetActiveEx(true);
                        }
                        else
                        {
                            pointGo.transform.SetActiveEx(false);
                        }
                    }
                }
            }
            
        }
    }

    private void Update()
    {
        ColliderTest();
    }
}
