/*
 * Counter-attack skill. Ready builds a fast AttackAction that moves the striking object to one
 * unit left of its target and reports the hit to the stored passive-event receiver. It puts that
 * action at the front of the object's queue and starts it. The skill ends only through the
 * action's end callback.
 */
using UnityEngine;

/// <summary>
/// 战斗技能数据
/// </summary>
public class BeatBackSkillData : BattleSkillData
{
    /// <summary>
    /// 攻击对象
    /// </summary>
    public BattleObject selfBattleObject;

    /// <summary>
    /// 被攻击对象
    /// </summary>
    public BattleObject rivalBattleObject;

    /// <summary>
    /// Receives the Injured event when the counter lands; BattleObject passes the attacker here,
    /// and AttackInjuredAction passes itself.
    /// </summary>
    public BattlePassiveEvent passiveEvent;

    public BeatBackSkillData(BattleObject _selfBattleObject, BattleObject _rivalBattleObject,
        BattlePassiveEvent _passiveEvent)
    {
        selfBattleObject = _selfBattleObject;
        rivalBattleObject = _rivalBattleObject;
        passiveEvent = _passiveEvent;
    }
}

/// <summary>
/// 战斗技能
/// </summary>
public class BeatBackSkill : BaseSkill
{
    private BeatBackSkillData atkSkillData;

    public BeatBackSkill(BattleSkillData battleSkillData) : base(battleSkillData)
    {
        atkSkillData = battleSkillData as BeatBackSkillData;
    }

    /// <summary>
    /// Empty override; unlike BaseSkill.End, it does not stop the timeout scheduler.
    /// </summary>
    public override void End()
    {
    }
    
    void OnEndAciton()
    {
        currentState = ESillState.End;
    }

    public override bool Ready()
    {
        Debug.Log("发动 反击 攻击技能");
        // Uses an x offset of −1 and 0.1 seconds per leg, against +1 and 1 second for the plain
        // attack.
        action = new AttackAction(atkSkillData.selfBattleObject, OnEndAciton,
            new AttackActionParam(atkSkillData.rivalBattleObject.go.transform.position + new Vector3(-1, 0, 0), 0.1f,
                atkSkillData.passiveEvent));
        SingletonTemplate<BattleSystem>.Instance.GetActionController(atkSkillData.selfBattleObject).InsertAction(action);
        SingletonTemplate<BattleSystem>.Instance.GetActionController(atkSkillData.selfBattleObject).Refresh();
        currentState = ESillState.Ready;
        return true;
    }
}
