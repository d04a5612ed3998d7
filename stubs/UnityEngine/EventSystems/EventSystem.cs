// Stand-in for UnityEngine.EventSystems.EventSystem: the current event system of the scene, the
// selected object (select/deselect events) and raycasts into the UI through every
// GraphicRaycaster. Headless, the pointer is Input.mousePosition.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        bool m_Selecting;
        public GameObject currentSelectedGameObject { get; private set; }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (current == null) current = this;
        }

        /// <summary>
        /// Disabling the current system leaves none current here, even with another enabled; Unity
        /// makes the next enabled one current.
        /// </summary>
        protected override void OnDisable()
        {
            if (current == this) current = null;
            base.OnDisable();
        }

        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // Unity logs an error for a selection made during another; here it is dropped
            // silently.
            if (m_Selecting || selected == currentSelectedGameObject) return;
            m_Selecting = true;
            ExecuteEvents.Execute(currentSelectedGameObject, pointer, ExecuteEvents.deselectHandler);
            currentSelectedGameObject = selected;
            ExecuteEvents.Execute(selected, pointer, ExecuteEvents.selectHandler);
            m_Selecting = false;
        }

        // Hits of every active raycaster, topmost first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (var raycaster in GraphicRaycaster.active.ToArray()) raycaster.Raycast(eventData, raycastResults);
            raycastResults.Sort((a, b) => a.sortingOrder != b.sortingOrder ? b.sortingOrder.CompareTo(a.sortingOrder) : b.depth.CompareTo(a.depth));
        }

        public bool IsPointerOverGameObject()
        {
            var data = new PointerEventData(this) { position = Input.mousePosition };
            var results = new List<RaycastResult>();
            RaycastAll(data, results);
            return results.Count > 0;
        }
    }
}
