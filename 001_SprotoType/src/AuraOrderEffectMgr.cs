/*
 * Sets the sorting orders of effect renderers for a named animation. It plays that animation on
 * the first entry's Animator and shifts a base order up or down. Each entry then adds its own
 * offset plus an optional per-animation offset, and its renderer is moved to the Building layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class EffectAruaMgrOrderList
{
    public SpriteRenderer SpriteRenderer;
    public Renderer ParticleSystemRenderer;
    public int order;

    public Animator Animator;
    public List<ControlerNameList> ControlerNameList;
}
[Serializable]
public class ControlerNameList
{
    public string name;
    public int order;
}
public class EffectAruaOrderMgr:MonoBehaviour
{
    public List<EffectAruaMgrOrderList> m_list;
    /// <summary>
    /// Example: order 5 with isArroud true gives base 13. An entry with order 2 whose
    /// ControlerNameList holds playName at order 3 then gets 13 + 3 + 2 = 18. With isArroud false
    /// the base would be -5.
    /// </summary>
    public void SetOrder(int order,bool isArroud,string playName)
    {
        playAnimator(playName);
        if (isArroud)
        {
            order += 8;
        }
        else
        {
            order -= 10;
        }
        int baseOrder = order;
        for (int i = 0; i < m_list.Count; i++)
        {
            // The order is reset for each entry so that one entry's animation offset does not
            // carry into the next.
            order = baseOrder;
            if (m_list[i].ControlerNameList != null)
            {
                for (int j = 0; j < m_list[i].ControlerNameList.Count; j++)
                {
                    if (m_list[i].ControlerNameList[j].name == playName)
                    {
                        order += m_list[i].ControlerNameList[j].order;
                        break;
                    }
                }
            }
            // A sprite renderer takes precedence, and entries with neither renderer are skipped.
            if (m_list[i].SpriteRenderer != null)
            {
                m_list[i].SpriteRenderer.sortingOrder = order + m_list[i].order;
                m_list[i].SpriteRenderer.sortingLayerName = "Building";
            }
            else if (m_list[i].ParticleSystemRenderer != null)
            {
                m_list[i].ParticleSystemRenderer.sortingOrder = order + m_list[i].order;
                m_list[i].ParticleSystemRenderer.sortingLayerName = "Building";
            }
        }

    }
    public void playAnimator(string name)
    {
        if (m_list.Count > 0)
        {
            m_list[0].Animator.Play(name);
        }
    }
}
