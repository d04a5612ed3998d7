// Stand-in for UnityEngine.EventSystems.ExecuteEvents: sends an event to the handlers on a
// GameObject (active and enabled components only). The host clicks a button as the input module
// does: Execute(go, new PointerEventData(EventSystem.current), pointerDownHandler), then
// pointerUpHandler, then pointerClickHandler.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unlike Unity's, this has no ExecuteHierarchy, GetEventHandler or CanHandleEvent, and no
    /// functors for drop, scroll, move, submit, cancel, update-selected or
    /// initialize-potential-drag events.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            T t = data as T;
            if (t == null) throw new System.ArgumentException("Invalid type: " + data.GetType() + " passed to event expecting " + typeof(T));
            return t;
        }

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IDragHandler> dragHandler { get; } = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<ISelectHandler> selectHandler { get; } = (h, d) => h.OnSelect(d);
        public static EventFunction<IDeselectHandler> deselectHandler { get; } = (h, d) => h.OnDeselect(d);

        static List<T> Handlers<T>(GameObject target) where T : IEventSystemHandler
        {
            var list = new List<T>();
            if (target == null || !target.activeInHierarchy) return list;
            foreach (var c in target.GetComponents<Component>())
            {
                if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) list.Add(h);
            }
            return list;
        }

        // Calls every handler of type T on target; true when there was at least one.
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var handlers = Handlers<T>(target);
            foreach (var h in handlers)
            {
                try { functor(h, eventData); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
            return handlers.Count > 0;
        }
    }
}
