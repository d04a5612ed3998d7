/*
 * Plain attack skill. AtkSkillData names the attacker and its target. AtkSkill.Ready builds an
 * AttackAction toward the target, puts it at the front of the attacker's action queue and starts
 * it at once. The skill moves to End only when that action's end callback fires.
 */
using UnityEngine;
/// <summary>
/// 战斗技能数据
/// </summary>
public class AtkSkillData : BattleSkillData
{
    /// <summary>
    /// 攻击对象
    /// </summary>
    public BattleObject selfBattleObject;

    /// <summary>
    /// 被攻击对象
    /// </summary>
    public BattleObject rivalBattleObject;

    public bool isBeatBack;
    public AtkSkillData(BattleObject _selfBattleObject, BattleObject _rivalBattleObject, bool _isBeatBack)
    {
        selfBattleObject = _selfBattleObject;
        rivalBattleObject = _rivalBattleObject;
        isBeatBack = _isBeatBack;
    }
    
}

/// <summary>
/// 战斗技能
/// </summary>
public class AtkSkill:BaseSkill
{
    private AtkSkillData atkSkillData;
    public AtkSkill(BattleSkillData skillData):base(skillData)
    {
        atkSkillData = battleSkillData as AtkSkillData;
    }

    public override void End()
    {
        Debug.Log("攻击技能结束");
    }

    void OnEndAciton()
    {
        currentState = ESillState.End;
    }

    public override bool Ready()
    {
        Debug.Log("发动攻击技能");
        // The attacker stops one unit to the right of the target (x + 1), and each leg of the move
        // takes 1 second. The target is passed as the receiver of the Injured event.
        action = new AttackAction(atkSkillData.selfBattleObject, OnEndAciton, new AttackActionParam(atkSkillData.rivalBattleObject.go.transform.position+new Vector3(1,0,0) , 1f, atkSkillData.rivalBattleObject));
        SingletonTemplate<BattleSystem>.Instance.GetActionController(atkSkillData.selfBattleObject).InsertAction(action);
        SingletonTemplate<BattleSystem>.Instance.GetActionController(atkSkillData.selfBattleObject).Refresh();
        // Returning true with state Ready lets BattleDispther call Perform in the same pass.
        currentState = ESillState.Ready;
        return true;
    }
}
