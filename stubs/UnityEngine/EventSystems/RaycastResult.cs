// Stand-in for UnityEngine.EventSystems.RaycastResult: one UI object under a screen point.
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
        public GameObject gameObject;
        public int sortingOrder;
        public int depth;
        public Vector2 screenPosition;

        public bool isValid { get { return gameObject != null; } }
    }
}
