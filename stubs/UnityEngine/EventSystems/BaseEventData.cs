// Stand-in for UnityEngine.EventSystems.BaseEventData: the data passed with every event.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Lacks Unity's used flag, Use() and currentInputModule.
    /// </summary>
    public class BaseEventData
    {
        readonly EventSystem m_EventSystem;

        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }

        public GameObject selectedObject
        {
            get { return m_EventSystem == null ? null : m_EventSystem.currentSelectedGameObject; }
            set { if (m_EventSystem != null) m_EventSystem.SetSelectedGameObject(value, this); }
        }
    }
}
