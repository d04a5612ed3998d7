// Stand-in for UnityEngine.UI.LayoutRebuilder: a layout pass over a subtree, the widths first and
// then the heights, children before parents (layout groups, then size fitters).
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            var groups = new List<LayoutGroup>(layoutRoot.GetComponentsInChildren<LayoutGroup>());
            var fitters = new List<ContentSizeFitter>(layoutRoot.GetComponentsInChildren<ContentSizeFitter>());
            groups.Reverse();
            fitters.Reverse();
            foreach (var g in groups) if (g.enabled) g.CalculateLayoutInputHorizontal();
            foreach (var g in groups) if (g.enabled) g.SetLayoutHorizontal();
            foreach (var f in fitters) if (f.enabled) f.SetLayoutHorizontal();
            foreach (var g in groups) if (g.enabled) g.CalculateLayoutInputVertical();
            foreach (var g in groups) if (g.enabled) g.SetLayoutVertical();
            foreach (var f in fitters) if (f.enabled) f.SetLayoutVertical();
        }

    }
}
