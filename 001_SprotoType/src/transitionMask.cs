/*
 * Fades the Canvas/Panel image to transparent white after a 0.8 s delay and deactivates the object
 * when done. The tween is kept, so it replays whenever the object is re-enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class transitionMask : MonoBehaviour
{
    private Image Image;
    private Tween tween;

    private void Awake()
    {
        Image = transform.Find("Canvas/Panel").GetComponent<Image>();
        tween = Image.DOColor(new Color(1, 1, 1, 0), 1.2f).SetDelay(0.8f).SetAutoKill(false).OnStepComplete(onComplete);
        DontDestroyOnLoad(this);
    }

    private void onComplete()
    {
        gameObject.SetActive(false);
    }
    private void OnEnable()
    {
        tween.Restart(true);
        tween.Play();
    }
}
