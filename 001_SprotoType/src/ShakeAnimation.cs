/*
 * Shakes a transform back and forth along a direction with a DOTween sequence, then restores its
 * original position. The sequence moves to pos + dir*dis and then to pos − dir*dis, each move
 * taking duration. Two Yoyo loops play the second pass in reverse, so a shake lasts 4 × duration,
 * which is 0.4 s with the defaults. isPlaying blocks overlapping starts until completion or Stop.
 */
using DG.Tweening;
using UnityEngine;

public class ShakeAnimation
{
    private Vector3 shakeDir; //抖动方向
    private float shakeDis; //抖动距离
    private float duration; //持续时间
    private Transform go;
    private bool isPlaying; //正在播放中
    private Vector3 pos; //初始位置
    private TweenCallback onUpdate;//更新回调

    public static ShakeAnimation Start(Transform transform, Vector3 dir, float dis = 0.1f, float duration = 0.1f, TweenCallback onUpdate = null)
    {
        ShakeAnimation shakeAnimation = new ShakeAnimation()
        {
            duration = duration,
            shakeDis = dis,
            shakeDir = dir,
            go = transform,
            onUpdate = onUpdate
        };
        shakeAnimation.StartShake();
        return shakeAnimation;
    }

    public void StartShake()
    {
        // A call while a shake is running is ignored instead of stacking a second sequence.
        if (isPlaying)
        {
            return;
        }
        isPlaying = true;
        Sequence seq = DOTween.Sequence();
        // The rest position is sampled here and used both as the centre of the shake and as the
        // restore point.
        pos = go.position;
        //向右移动
        var _tween1 = go.DOMove(pos + shakeDir * shakeDis, duration).SetEase(Ease.Linear);
        //向左移动
        var _tween2 = go.DOMove(pos + -shakeDir * shakeDis, duration).SetEase(Ease.Linear);
        //设置序列动画
        seq.Append(_tween1).Append(_tween2).SetLoops(2, LoopType.Yoyo);
        seq.onUpdate = onUpdate;
        seq.OnComplete(() =>
        {
            // On completion the transform snaps back and isPlaying is cleared, so StartShake can
            // run again.
            go.position = pos;
            isPlaying = false;
        });
        seq.Play();
    }
    //直接传transform会出现误删，所有将所有有关动画方法包裹成ShakeAnimation对象
    public static void Stop(Transform transform)
    {
       // Kills tweens that target the transform but does not restore the position or reset any
       // ShakeAnimation's isPlaying.
       transform.DOKill();
    }

    public static void Stop(ShakeAnimation shakeAnimation)
    {
       shakeAnimation.go.DOKill();
       // Restores the saved position and clears the flag, so this instance can be started again.
       shakeAnimation.go.position = shakeAnimation.pos;
       shakeAnimation.isPlaying = false;
    }

}
