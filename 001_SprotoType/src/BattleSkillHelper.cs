/*
 * Builds the two demo skills from BattleSystem's objects: self attacks rival, and self1 attacks
 * rival with isBeatBack set.
 */
using UnityEngine;

public static class BattleSkillHelper
{
    public static BaseSkill CreateAttactSkill()
    {
        return new AtkSkill(new AtkSkillData(SingletonTemplate<BattleSystem>.Instance.self, SingletonTemplate<BattleSystem>.Instance.rival, false));
    }

    public static BaseSkill CreateDefenseSkill()
    {
        return new AtkSkill(new AtkSkillData(SingletonTemplate<BattleSystem>.Instance.self1, SingletonTemplate<BattleSystem>.Instance.rival, true));
    }
}
