/*
 * Records voice while the pointer is held on this UI element: press starts recording on the
 * VoiceManager singleton and release stops it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VoiceButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {


    public void OnPointerDown(PointerEventData eventData)
    {
        SingletonMono<VoiceManager>.Instance.StartRecording();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        SingletonMono<VoiceManager>.Instance.StopRecording();
    }
}
