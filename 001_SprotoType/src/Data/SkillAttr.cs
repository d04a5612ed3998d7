/*
 * Serializable config for one skill attribute row keyed by ID, with a group and a level.
 * SkillAttrDefine is a flat set of int stat modifiers: fixed amounts, ratios that their comments
 * mark as per ten thousand, values scaled by level, resistances to named statuses, absorb and
 * damage reduce values for four elements, and battle rule adjustments. Every modifier is an int
 * that starts at 0, so a row that does not set a stat leaves it at 0.
 */
using System;

namespace Data
{
    /// <summary>
    /// Pairs a num count with a limitType string.
    /// </summary>
    [Serializable]
    public class effectLimit 
    {
        public int num;
        /// <summary>
        /// limitType starts empty, never null on a new instance.
        /// </summary>
        public string limitType = "";
    }
    
    /// <summary>
    /// Per their comments, the MultiFix fields are ratios in ten-thousandths, so 1500 stands for 15
    /// percent and 10000 for the whole base value, while the plain Fix fields add fixed amounts.
    /// Being ints, these ratios cannot go finer than one ten-thousandth. The ByLevelFix fields and
    /// healLevelFix are marked as level coefficients. Status resistances cover poison, chaos,
    /// sleep, stone, paralysis, drunk, dizziness and barrier, and the elemental fields come in
    /// absorb and damage reduce pairs for thunder, earth, water and fire.
    /// </summary>
    [Serializable]
    public class SkillAttrDefine 
    {
        
            //ID
            public int ID;  
            //group
            public int group;
            //level
            public int level;
            //HP上限固定值
            public int hpMaxFix;
            //物理攻击力固定值
            public int physicalAttackFix;
            //物理防御力固定值
            public int physicalDefenseFix;
            //敏捷固定值
            public int agileFix;
            //HP上限万分比
            public int hpMaxMultiFix;
            //防御力万分比
            public int physicalDefenseMultiFix;
            //攻击力万分比
            public int physicalAttackMultiFix;
            //敏捷万分比
            public int agileMultiFix;
            //魔力上限固定值
            public int mpMaxFix;
            //物理命中率
            public int physicalHitFix;
            //物理回避
            public int physicalDodgeFix;
            //幸运度
            public int luckFix;
            //HP回复固定值
            public int hpRecoverFix;
            //掉宝率
            public int dropRateFix;
            //攻击次数
            public int attackCountFix;
            //毒抵抗
            public int poisonResistFix;
            //混乱抵抗
            public int chaosResistFix;
            //睡眠抵抗
            public int sleepResistFix;
            //石化抵抗
            public int stoneResistFix;
            //麻痹抵抗
            public int paralysisResistFix;
            //酒醉抵抗
            public int drunkResistFix;
            //眩晕抵抗
            public int dizzinessResistFix;
            //结界抵抗
            public int barrierResistFix;
            //HP上限随等级系数固定值
            public int hpMaxByLevelFix;
            //sp最大值固定
            public int spMaxFix;
            //物理反击
            public int physicalBeatbackFix;
            //物攻随等级系数
            public int physicalAttackByLevelFix;
            //物防随等级系数
            public int physicalDefenseByLevelFix;
            //封印命中
            public int sealHitFix;
            //封印抵抗
            public int sealResistFix;
            //敏捷随等级系数
            public int agileByLevelFix;
            //5.治疗能力
            public int healFix;
            //5.物理防御
            public int blockFix;
            //物理暴击率
            public int physicalCritFix;
            //物理暴击伤害倍率
            public int physicalResistCritFix;
            //无视防御
            public int physicalPenetrateFix;
            //最终伤害增加万分比
            public int physicalDamageMultiFix;
            //最终伤害增加固定值
            public int physicalDamageFix;
            //治疗能力的等级系数
            public int healLevelFix;
            //封印增加固定值
            public int sealRateFix;
            //被封印几率
            public int sealedRateFix;
            //被物理伤害固定值
            public int physicalHurtMultiFix;
            //合体技发动率
            public int magicComboFix;
            //物理吸收
            public int physicalVampireFix;
            //雷属性抗性
            public int thunderAttrAbsorbFix;
            //地属性抗性
            public int earthAttrAbsorbFix;
            //水属性抗性
            public int waterAttrAbsorbFix;
            //火属性抗性
            public int fireAttrAbsorbFix;
            //对雷属性减伤
            public int thunderAttrDamageReduceFix;
            //对地属性减伤
            public int earthAttrDamageReduceFix;
            //对水属性减伤
            public int waterAttrDamageReduceFix;
            //对火属性减伤
            public int fireAttrDamageReduceFix;
            //体力保持
            public int keepBodyFix;
            //被治疗效果
            public int healedPowerMultiFix;
            //被封印几率万分比
            public int sealedRateMultiFix;
            //增益免疫
            public int buffImmuneFix;
            //减益免疫
            public int debuffImmuneFix;
            //药水恢复提升
            public int drugHealMultiFix;
            //buff状态回合数固定加值
            public int buffBoutTimesFix;
            //降低技能消耗体力
            public int spCostReduceFix;
            //计算单次气力是否可以消费至0
            public int mpZeroCostConsumFix;
            //体力消耗时需要额外的上限发生提升
            public int spDamageBoostFix;
            //反击伤害倍率
            public int reflexDamageBylevelFix;
            //防御减免伤害倍率
            public int guardDamageReduceFix;
            //自动防御几率
            public int autoGuardRateFix;
            //逃跑成功率上升
            public int escapeRateFix;
            //怪物逃跑成功率上升
            public int enemyEscapeRateFix;
            //装备双手武器时,物理攻击伤害=攻击力x1.875
            public int doubleWaponFix;
            //战斗毎回合回复体力 
            public int spRecoverFix;
            //战斗毎回合回复魔力
            public int mpRecoverFix;
            //魅力
            public int charmFix;
    }
}
