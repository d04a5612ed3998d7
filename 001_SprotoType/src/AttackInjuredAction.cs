/*
 * Attack variant that also receives passive events. On reaching the target it turns red, pauses
 * its own sequence and plays an InjuredAction on the receiver. When that shake ends, a
 * BeatBackSkill is added to the dispatcher: the receiver strikes back at this attacker, with this
 * action as the event receiver. When that counter hits, TriggerEvent shakes the attacker and then
 * resumes the paused sequence, so the move back waits for the whole exchange.
 */
using DG.Tweening;
using UnityEngine;

public class AttackInjuredAction: BattleAction, BattlePassiveEvent
{
    private AttackActionParam actionParam;
    public bool isFinish ;
    private Sequence sequence;

    public AttackInjuredAction(BattleObject _battleObject, System.Action _onEnd, BattleActionParam _param) : base(
        _battleObject, _onEnd, _param)
    {
        actionParam = param as AttackActionParam;
    }
    
    public override void Play()
    {
        base.Play();
        Debug.Log("发动攻击动作!");

        sequence = DOTween.Sequence();

        var ori = battleObject.go.transform.position;
        var moveToTarget = battleObject.go.transform.DOMove(actionParam.target, actionParam.duration).OnComplete(PlayActionAnimation);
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
        // Paused here so the move back does not start until TriggerEvent resumes it.
        sequence.Pause();
        // The receiver is cast to BattleObject both for the shake and for the counter skill.
        new InjuredAction(actionParam.passiveEvent as BattleObject, ()=>
        {
            BeatBackSkill skill = new BeatBackSkill(new BeatBackSkillData(actionParam.passiveEvent as BattleObject, battleObject,this));
            SingletonTemplate<BattleDispther>.Instance.AddSkill(skill);
        }, null).Play();
    }

    public override void End()
    {
        base.End();
        isFinish = true;
        Debug.Log("发动攻击结束!");
    }
    /// <summary>
    /// Only Injured is handled; any other event type is ignored.
    /// </summary>
    public void TriggerEvent(EPassiveEventType eventType, BattleEventData eventData)
    {
        if (eventType == EPassiveEventType.Injured)
        {
            new InjuredAction(battleObject, ()=>
            {
                sequence.Play();
            }, null).Play();
            
        }
    }
}
