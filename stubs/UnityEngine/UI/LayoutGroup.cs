// Stand-in for UnityEngine.UI.LayoutGroup and its Horizontal, Vertical and Grid layout groups, and
// for UnityEngine.RectOffset (their padding): they keep their settings. Headless: the groups place
// nothing themselves (LayoutRebuilder calls the layout methods, which subclasses may override).
using UnityEngine.EventSystems;

namespace UnityEngine
{
    [System.Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
    }
}

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        protected RectTransform rectTransform { get { return transform as RectTransform; } }

        public virtual void CalculateLayoutInputHorizontal() { }
        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        protected void SetDirty() { }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public override void CalculateLayoutInputVertical() { }
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100f, 100f);

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }

        public override void CalculateLayoutInputVertical() { }
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }
}
