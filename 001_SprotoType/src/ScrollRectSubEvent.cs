/*
 * Forwards a child item's pointer down, up and drag events to its grandparent's ScrollRect as
 * begin-drag, end-drag and drag, so dragging on the item scrolls the list. The ScrollRect is
 * looked up once in Start, and if none was found the handlers do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 滑动条组件子节点事件
/// </summary>
public class ScrollRectSubEvent : MonoBehaviour
{
    ScrollRect m_ScrollRect;
    void Start()
    {
        m_ScrollRect = gameObject.transform.parent.parent.GetComponent<ScrollRect>();
    }

    public void OnClickDown(BaseEventData eventData)
    {
        if (m_ScrollRect != null)
        {
            m_ScrollRect.OnBeginDrag(eventData as PointerEventData);
        }
    }

    public void OnClickUp(BaseEventData eventData)
    {
        if (m_ScrollRect != null)
        {
            m_ScrollRect.OnEndDrag(eventData as PointerEventData);
        }
    }

    public void OnClickDrag(BaseEventData eventData)
    {
        if (m_ScrollRect != null)
        {
            m_ScrollRect.OnDrag(eventData as PointerEventData);
        }
    }
}
