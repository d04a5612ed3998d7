/*
 * Applies a serialized sorting layer name and order to every Renderer under this object on Start,
 * and again whenever either property is set.
 */
using UnityEngine;

public class EffectDepth : MonoBehaviour
{
    [SerializeField]
    private string m_SortingLayerName;

    [SerializeField]
    private int m_SortingOrder;

    void Start()
    {
        SortingLayerName = m_SortingLayerName;
        SortingOrder = m_SortingOrder;
    }

    public string SortingLayerName
    {
        set
        {
            m_SortingLayerName = value;
            // GetComponentsInChildren skips inactive children by default, and renderers added
            // later keep their old values until a property is set again.
            foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
            {
                renderer.sortingLayerName = m_SortingLayerName;
            }
        }
        get
        {
            return m_SortingLayerName;
        }
    }

    public int SortingOrder
    {
        set
        {
            m_SortingOrder = value;
            foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
            {
                renderer.sortingOrder = m_SortingOrder;
            }
        }
        get
        {
            return m_SortingOrder;
        }
    }
}
