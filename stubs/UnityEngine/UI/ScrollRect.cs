// Stand-in for UnityEngine.UI.ScrollRect: moves its content inside the view (viewport, or itself)
// by normalized position or by drag; when the content moves or resizes, LateUpdate fires
// onValueChanged with the normalized position, as Unity does. Headless: no inertia or elasticity.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] RectTransform m_Viewport;
        /// <summary>
        /// Unity moves this scrollbar to match the content and scrolls when the scrollbar is
        /// dragged; this stub only stores it.
        /// </summary>
        [SerializeField] Scrollbar m_VerticalScrollbar;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_PrevPosition, m_PrevContentSize, m_PrevViewSize;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public Scrollbar verticalScrollbar { get { return m_VerticalScrollbar; } set { m_VerticalScrollbar = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }

        // The content's rectangle in the view's space, as min and max corners.
        void ContentBounds(out Vector2 min, out Vector2 max)
        {
            var corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            min = max = viewRect.InverseTransformPoint(corners[0]);
            for (int i = 1; i < 4; i++)
            {
                Vector2 p = viewRect.InverseTransformPoint(corners[i]);
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
        }

        float GetNormalizedPosition(int axis)
        {
            if (m_Content == null) return 0f;
            Vector2 cMin, cMax;
            ContentBounds(out cMin, out cMax);
            Rect view = viewRect.rect;
            float contentSize = cMax[axis] - cMin[axis], viewSize = view.size[axis];
            if (contentSize <= viewSize + 0.0001f)
                return view.min[axis] > cMin[axis] ? 1f : 0f;
            return (view.min[axis] - cMin[axis]) / (contentSize - viewSize);
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Vector2 cMin, cMax;
            ContentBounds(out cMin, out cMax);
            Rect view = viewRect.rect;
            float hiddenLength = (cMax[axis] - cMin[axis]) - view.size[axis];
            float contentMin = view.min[axis] - value * hiddenLength;
            Vector2 position = m_Content.anchoredPosition;
            float newPosition = position[axis] + contentMin - cMin[axis];
            if (Mathf.Abs(position[axis] - newPosition) > 0.01f)
            {
                position[axis] = newPosition;
                m_Content.anchoredPosition = position;
            }
        }

        public float horizontalNormalizedPosition { get { return GetNormalizedPosition(0); } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalizedPosition(1); } set { SetNormalizedPosition(value, 1); } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition) m_Content.anchoredPosition = position;
        }

        /// <summary>
        /// Unity records the pointer and content start positions here for OnDrag; this stub keeps
        /// nothing.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData) { }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (m_Content == null || !IsActive()) return;
            // Unity ignores all but the left button and places the content from the drag's start
            // point, with elasticity; here every drag adds the raw delta.
            SetContentAnchoredPosition(m_Content.anchoredPosition + eventData.delta);
        }

        public virtual void OnEndDrag(PointerEventData eventData) { }

        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            Vector2 position = m_Content.anchoredPosition, contentSize = m_Content.rect.size, viewSize = viewRect.rect.size;
            if (position == m_PrevPosition && contentSize == m_PrevContentSize && viewSize == m_PrevViewSize) return;
            m_PrevPosition = position;
            m_PrevContentSize = contentSize;
            m_PrevViewSize = viewSize;
            m_OnValueChanged.Invoke(normalizedPosition);
        }
    }
}
