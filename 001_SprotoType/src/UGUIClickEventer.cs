/*
 * Gives any UI object pointer callbacks through a handler component. UGUIClickEventer.Get finds or
 * adds UGUIClickHandler, and the handler forwards Unity's pointer events to its assignable
 * actions. A press also starts a Scheduler that fires onLongDown; it stops on release or is
 * replaced on the next press.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.Events;

public class UGUIClickEventer
{
    /// <summary>
    /// Reuses an existing handler, so repeated calls on one object share one set of callbacks.
    /// </summary>
    public static UGUIClickHandler Get(GameObject obj)
    {
        var com = obj.GetComponent<UGUIClickHandler>();
        if (com == null)
        {
            com = obj.AddComponent<UGUIClickHandler>();
        }

        return com;
    }
}

public class UGUIClickHandler : MonoBehaviour, IPointerClickHandler,
    IPointerEnterHandler,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler
{
    public UnityAction<PointerEventData> onClick;

    public UnityAction<PointerEventData> onEnter;
    public UnityAction<PointerEventData> onExit;
    public UnityAction<PointerEventData> onDown;
    public UnityAction<PointerEventData> onUp;
    public UnityAction<PointerEventData> onLongDown;

    private Scheduler scheduler;

    public void OnPointerClick(PointerEventData eventData)
    {
        onClick?.Invoke(eventData);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        onDown?.Invoke(eventData);
        
        // The earlier scheduler is stopped first, so a second press does not leave the first timer
        // running.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        scheduler = Scheduler.Get(this, -1, 0.1f, () =>
        {
            onLongDown?.Invoke(eventData);
        }).SetDaley(1).StartScheduler();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        onEnter?.Invoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        onExit?.Invoke(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        onUp?.Invoke(eventData);
        // Only pointer up and the next press stop the timer; leaving the object does not.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }
}
