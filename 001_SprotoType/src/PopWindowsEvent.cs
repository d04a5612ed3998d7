/*
 * On enable, scales from zero to 1.1 in 0.15 s and then back to 1 in 0.1 s, ignoring time scale,
 * before broadcasting completion with this object; while tweener is set, re-enabling starts
 * nothing.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 大弹出弹窗
/// </summary>
public class PopWindowsEvent : MonoBehaviour
{
    Tweener tweener;

    void OnEnable()
    {
        if (tweener == null)
        {
            transform.localScale = Vector3.zero;
            tweener = transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.15f).SetUpdate(true);
            tweener.onComplete = BigEnd;
        }
    }

    void BigEnd()
    {
        transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetUpdate(true).OnComplete(() =>
        {
            EventManager.OnPopWindowAnimationComplate.BroadcastMessage(gameObject);
            tweener = null;
        }); ;
    }
}
