/*
 * Animates one attack with DOTween. The attacker moves to AttackActionParam.target, turns red and
 * sends an Injured event to the passive-event receiver. After a one-second delay it turns white
 * and moves back to where it started. The whole run is one Sequence, so Pause and Resume act on
 * it, and its completion calls End, which notifies the end listeners.
 */
using DG.Tweening;
using UnityEngine;

public class AttackActionParam : BattleActionParam
{
    /// <summary>
    /// World position the attacker moves to; the skill builds it from the target's position plus an
    /// offset.
    /// </summary>
    public Vector3 target;

    /// <summary>
    /// Seconds for each leg of the move, out and back.
    /// </summary>
    public float duration;

    public BattlePassiveEvent passiveEvent;
    public AttackActionParam(Vector3 pos ,float _duration, BattlePassiveEvent _passiveEvent)
    {
        target = pos;
        duration = _duration;
        passiveEvent = _passiveEvent;
    }
}
public class AttackAction : BattleAction
{
    private AttackActionParam actionParam;
    public bool isFinish ;
    private Sequence sequence;
    public AttackAction(BattleObject obj, System.Action onEnd, BattleActionParam _param) : base(obj, onEnd, _param)
    {
        actionParam = param as AttackActionParam;
    }

    public override void Play()
    {
        base.Play();
        Debug.Log(battleObject.go + " 发动攻击动作!");

        sequence = DOTween.Sequence();

        // The start position is captured when Play runs, so the return leg goes back to wherever
        // the object stood at that moment.
        var ori = battleObject.go.transform.position;
        var moveToTarget = battleObject.go.transform.DOMove(actionParam.target, actionParam.duration).OnComplete(PlayActionAnimation);
        // SetDelay(1f) inside the sequence leaves a one-second pause at the target. With a
        // duration of 1, the whole attack takes about 1 + 1 + 1 = 3 seconds.
        var moveBack =
            battleObject.go.transform.DOMove(ori, actionParam.duration).SetDelay(1f).OnStart(Back);

        sequence.Append(moveToTarget).Append(moveBack).OnComplete(End);
        sequence.Play();
    }

    void Back()
    {
        battleObject.go.GetComponent<MeshRenderer>().material.color = Color.white;
    }

    void PlayActionAnimation()
    {
        Debug.Log("切换攻击序列帧");
        battleObject.go.GetComponent<MeshRenderer>().material.color = Color.red;
        // The attacker goes into the event data as the object to counterattack.
        actionParam.passiveEvent.TriggerEvent(EPassiveEventType.Injured, new InjuredEventData(battleObject));
    }

    public override void End()
    {
        base.End();
        isFinish = true;
        Debug.Log("发动攻击结束!");
    }

    public override void Pause()
    {
        base.Pause();
        sequence.Pause();
        Debug.Log("攻击序列帧暂停");
    }

    public override void Resume()
    {
        base.Resume();
        sequence.Play();
        Debug.Log("攻击序列帧恢复");
    }
}
