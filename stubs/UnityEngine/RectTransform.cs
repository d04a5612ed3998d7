// Stands in for Unity's UnityEngine.RectTransform: a Transform with a rectangle laid out from its
// parent's rectangle through anchors, pivot, size delta and anchored position.
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition { get; set; }

        // Replaces a plain Transform (AddComponent<RectTransform>), keeping its place and values.
        internal void TakeOver(Transform t)
        {
            m_Parent = t.m_Parent;
            if (m_Parent != null) m_Parent.children[m_Parent.children.IndexOf(t)] = this;
            else Loop.ReplaceRoot(t, this);
            children.AddRange(t.children);
            foreach (var c in children) c.m_Parent = this;
            localPosition = t.localPosition;
            m_LocalRotation = t.m_LocalRotation;
            m_LocalScale = t.m_LocalScale;
        }

        Vector2 ParentSize => m_Parent is RectTransform p ? p.rect.size : Vector2.zero;

        // Where anchoredPosition is measured from, in the parent's local space.
        Vector2 AnchorReference
        {
            get
            {
                var pr = m_Parent is RectTransform p ? p.rect : default;
                var a = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, pivot);
                return pr.position + Vector2.Scale(pr.size, a);
            }
        }

        public override Vector3 localPosition
        {
            get { var v = AnchorReference + anchoredPosition; return new Vector3(v.x, v.y, m_LocalPosition.z); }
            set { anchoredPosition = (Vector2)value - AnchorReference; m_LocalPosition.z = value.z; }
        }

        public Vector3 anchoredPosition3D
        {
            get => new Vector3(anchoredPosition.x, anchoredPosition.y, m_LocalPosition.z);
            set { anchoredPosition = value; m_LocalPosition.z = value.z; }
        }

        public Rect rect
        {
            get
            {
                var size = Vector2.Scale(ParentSize, m_AnchorMax - m_AnchorMin) + sizeDelta;
                return new Rect(-Vector2.Scale(pivot, size), size);
            }
        }

        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var s = sizeDelta;
            int i = (int)axis;
            s[i] = size - ParentSize[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            sizeDelta = s;
        }

        // Corners in world space: bottom-left, top-left, top-right, bottom-right.
        public void GetWorldCorners(Vector3[] corners)
        {
            // A null array or one shorter than four throws here, unlike Unity, which logs an error
            // and returns without writing any corner.
            var r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }
    }
}
