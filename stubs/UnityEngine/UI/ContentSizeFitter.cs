// Stand-in for UnityEngine.UI.ContentSizeFitter: on a layout pass (LayoutRebuilder, or
// SetLayoutHorizontal/SetLayoutVertical) an axis set to PreferredSize takes the preferred size of
// the text or image on the same object.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }

        public virtual void SetLayoutHorizontal() { Fit(0, m_HorizontalFit); }
        public virtual void SetLayoutVertical() { Fit(1, m_VerticalFit); }

        void Fit(int axis, FitMode mode)
        {
            var rt = transform as RectTransform;
            if (rt == null || mode != FitMode.PreferredSize) return;
            float size = 0f;
            foreach (var e in GetComponents<ILayoutElement>())
            {
                if (e is Behaviour b && !b.isActiveAndEnabled) continue;
                size = Mathf.Max(size, axis == 0 ? e.preferredWidth : e.preferredHeight);
            }
            Vector2 sd = rt.sizeDelta;
            sd[axis] = size;
            rt.sizeDelta = sd;
        }
    }

    // Stand-in for UnityEngine.UI.ILayoutElement, reduced to the preferred size that
    // ContentSizeFitter reads.
    public interface ILayoutElement
    {
        float preferredWidth { get; }
        float preferredHeight { get; }
    }
}
