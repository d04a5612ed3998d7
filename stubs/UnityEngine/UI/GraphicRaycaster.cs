// Stand-in for UnityEngine.UI.GraphicRaycaster: finds the graphics of its canvas under a screen
// point (active, raycastTarget, inside the rectangle, passing any ICanvasRaycastFilter), the one
// drawn last first. EventSystem.RaycastAll asks every enabled raycaster.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : UIBehaviour
    {
        internal static readonly List<GraphicRaycaster> active = new List<GraphicRaycaster>();

        protected override void OnEnable() { base.OnEnable(); active.Add(this); }
        protected override void OnDisable() { active.Remove(this); base.OnDisable(); }

        public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            var canvas = GetComponent<Canvas>();
            if (canvas == null) return;
            Camera cam = canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
            Graphic[] graphics = canvas.GetComponentsInChildren<Graphic>();
            for (int i = graphics.Length - 1; i >= 0; i--)
            {
                Graphic g = graphics[i];
                if (!g.raycastTarget || !g.isActiveAndEnabled || g.rectTransform == null) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam)) continue;
                bool valid = true;
                // Only the filters on the graphic's own object are asked, while Unity's
                // Graphic.Raycast also asks those on its parents up to the canvas.
                foreach (var filter in g.GetComponents<ICanvasRaycastFilter>())
                {
                    if (filter is Behaviour b && !b.isActiveAndEnabled) continue;
                    valid &= filter.IsRaycastLocationValid(eventData.position, cam);
                }
                if (!valid) continue;
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = g.gameObject,
                    sortingOrder = canvas.sortingOrder,
                    depth = i,
                    screenPosition = eventData.position,
                });
            }
        }
    }
}
