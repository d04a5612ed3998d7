/*
 * Singleton holding the demo battle's three objects, the round runner, and one ActionController
 * per battle object. CalculusBattleRound queues the attack skill and then the second skill and
 * starts the round, so Init must have run first.
 */
using System.Collections.Generic;

public class BattleSystem : SingletonTemplate<BattleSystem>
{
    public BattleObject self ; //进来发动攻击
    public BattleObject self1 ; //进来发动攻击之后才触发反击技能.
    public BattleObject rival ;
    private BattleRoundPerform roundPerform ;
    /// <summary>
    /// 添加技能数据 (name, 数据)
    /// </summary>
    public Dictionary<string, BattleSkillData> skillDatas = new Dictionary<string, BattleSkillData>();

    /// <summary>
    /// Keyed by object reference, since BattleObject does not override equality.
    /// </summary>
    private Dictionary<BattleObject, ActionController> actionCtrls = new Dictionary<BattleObject, ActionController>();  

    public override void Init()
    {
        base.Init();
        roundPerform = new BattleRoundPerform();
        self = new BattleObject();
        rival = new BattleObject();
        self1 = new BattleObject();
    }
    public ActionController GetActionController(BattleObject battleObject)
    {
        if (actionCtrls.ContainsKey(battleObject))
        {
            return actionCtrls[battleObject];
        }
        
        // Created on first request and stored, so every later call for the same object shares this
        // controller's queue.
        actionCtrls[battleObject] = new ActionController();
        return actionCtrls[battleObject];
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    public void CalculusBattleRound()
    {
        roundPerform.AddSkill(BattleSkillHelper.CreateAttactSkill(), ESkillPerformMode.Queue);
        roundPerform.AddSkill(BattleSkillHelper.CreateDefenseSkill(), ESkillPerformMode.Queue);
        roundPerform.Start();
    }
}
