// Stand-in for UnityEngine.UI.Selectable: the base of the controls the pointer presses; keeps
// interactable, and takes the selection when pressed.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        [SerializeField] bool m_Interactable = true;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        /// <summary>
        /// Only the flag is read here; Unity also treats a control as not interactable when a
        /// parent CanvasGroup turns interaction off.
        /// </summary>
        public virtual bool IsInteractable() { return m_Interactable; }

        public virtual void Select()
        {
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsInteractable() && EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject, eventData);
        }

        public virtual void OnPointerUp(PointerEventData eventData) { }
    }
}
