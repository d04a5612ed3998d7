/*
 * Hit reaction: turns the object green and shakes it along x, then restores white and ends, which
 * notifies the end listeners.
 */
using DG.Tweening;
using UnityEngine;

public class InjuredAction:BattleAction
{
    private Tweener tweener;
    
    public InjuredAction(BattleObject obj, System.Action onEnd, BattleActionParam _param) : base(obj, onEnd, _param)
    {
    }
    
    public override void Play()
    {
        base.Play();
        // Killing the transform's tweens first stops any move still running on it, such as an
        // attack.
        battleObject.go.transform.DOKill(); //先停止之前动画 .
        // Each loop moves 0.1 left in 0.1 s, and Yoyo runs 5 loops. The shake lasts 0.5 seconds
        // and ends 0.1 left of where it began.
        tweener = battleObject.go.transform.DOMoveX(battleObject.go.transform.position.x - 0.1f, 0.1f).SetLoops(5, LoopType.Yoyo).OnComplete(End);
        battleObject.go.GetComponent<MeshRenderer>().material.color = Color.green;

    }

    public override void End()
    {
        base.End();
        battleObject.go.GetComponent<MeshRenderer>().material.color = Color.white;
        Debug.Log("受伤动作结束 ");
    }

    public override void Pause()
    {
        base.Pause();
        tweener.Pause();
    }

    public override void Resume()
    {
        base.Resume();
        tweener.Play();
    }


}
