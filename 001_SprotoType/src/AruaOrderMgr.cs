/*
 * Keeps a group of renderers on one sorting layer. A SortingGroup on the same object holds the
 * layer and order, and SetRenderLayer also pushes the layer name onto every listed renderer. Awake
 * caches the group and resets its order to 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// One renderer entry. The flags choose which renderer field SetRenderLayer writes to, so that
/// field must be assigned.
/// </summary>
[Serializable]
public class AruaOrderList
{
    public SpriteRenderer SpriteRenderer;
    public ParticleSystem ParticleSystem;
    public Renderer ParticleSystemRenderer;
    public MeshRenderer MeshRendererer;
    public int order;
    public bool isParticleSystem;
    public bool isSpine;
}

public class AruaOrderMgr : MonoBehaviour
{
    public List<AruaOrderList> m_list;
    private SortingGroup m_SortingGroup;

    void Awake()
    {
        m_SortingGroup = GetComponent<SortingGroup>();
        SetOrder(0);
    }

    /// <summary>
    /// ChangeLayer and SetOrder fetch the SortingGroup themselves when the cache is empty, so they
    /// also work when called before Awake.
    /// </summary>
    public void ChangeLayer(string name)
    {
        if (m_SortingGroup == null)
        {
            m_SortingGroup = GetComponent<SortingGroup>();
        }
        m_SortingGroup.sortingLayerName = name;
    }

    public void SetOrder(int order)
    {
        if (m_SortingGroup == null)
        {
            m_SortingGroup = GetComponent<SortingGroup>();
        }
        m_SortingGroup.sortingOrder = order;
    }

    public void SetRenderLayer(string name)
    {
        ChangeLayer(name);
        if (m_list != null)
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                // isParticleSystem is checked first, so an entry with both flags set updates only
                // its particle renderer.
                if (m_list[i].isParticleSystem)
                {
                    m_list[i].ParticleSystemRenderer.sortingLayerName = name;
                }
                else if (m_list[i].isSpine)
                {
                    m_list[i].MeshRendererer.sortingLayerName = name;
                }
                else
                {
                    m_list[i].SpriteRenderer.sortingLayerName = name;
                }

            }
        }
    }
}
