// Stand-in for UnityEngine.EventSystems.PointerEventData: where the pointer is and what it hit.
namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public InputButton button { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
    }
}
