/*
 * Skill display and capability helpers. Quality values map through two fixed tables to an icon
 * sprite loaded from AssetBundleMgr and to a color tag string. Cost rules map to localized message
 * IDs filled with the cost maximum. The static checks read skill battle configs keyed by skillId *
 * 1000 + skillLevel to decide whether a skill heals HP, restores MP or revives.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using Data;

public class ShowSkillInfo
{
    public int skillId;
    public int skillLevel;
}

public class SkillLogic
{
    /// <summary>
    /// GRAY, WHITE and GREEN share one icon; a quality missing from the table gets a null sprite.
    /// </summary>
    Dictionary<ItemQuality, string> m_SkillQualityIcon = new Dictionary<ItemQuality, string>
    {
        {ItemQuality.GRAY,"skillGreen"},
        {ItemQuality.WHITE,"skillGreen"},
        {ItemQuality.GREEN,"skillGreen"},
        {ItemQuality.BLUE,"skillBlue"},
        {ItemQuality.PURPLE,"skillPurple"},
        {ItemQuality.ORANGE,"skillYellow"},
        {ItemQuality.RED,"skillRed"},
    };

    /// <summary>
    /// Color tag strings are returned as stored; an unmapped quality yields an empty string.
    /// </summary>
    Dictionary<ItemQuality, string> m_SkillQualityColor = new Dictionary<ItemQuality, string> 
    {
        {ItemQuality.GRAY,"#[grey]"},
        {ItemQuality.WHITE,"#[white]"},
        {ItemQuality.GREEN,"#[green]"},
        {ItemQuality.BLUE,"#[tinyblue]"},
        {ItemQuality.PURPLE,"#[fuchsia]"},
        {ItemQuality.ORANGE,"#[orange]"},
        {ItemQuality.RED,"#[red]"},
    };

    /// <summary>
    /// Instance is taken once, when SkillLogic is created, and reused for every sprite load.
    /// </summary>
    AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;


    public Sprite GetSkiillQualityIconSprite(int quality)
    {
        if (m_SkillQualityIcon.ContainsKey((ItemQuality)quality))
        {
            return m_AssetBundleMgr.GetUISprite(m_SkillQualityIcon[(ItemQuality)quality]);
        }
        return null;
    }

    public string GetSkillQualityColor(int quality)
    {
        if (m_SkillQualityColor.ContainsKey((ItemQuality)quality))
        {
            return m_SkillQualityColor[(ItemQuality)quality];
        }
        return string.Empty;
    }

    public string GetSkillCostString(SkillBattleDefine skillBattleDef)
    {
        // A costRule of zero or below, or a value the switch does not list, gives an empty string.
        if(skillBattleDef.costRule > 0 )
        {
            switch ((SkillCostType)skillBattleDef.costRule)
            {
                case SkillCostType.HP:
                    // Each cost type has its own message ID, filled with costNum.max; for example,
                    // an MP cost with max 30 formats the MP message with 30.
                    return LanguageUtil.GetLanguageMsgByID(71042, skillBattleDef.costNum.max);
                case SkillCostType.HP_PERCENT:
                    return LanguageUtil.GetLanguageMsgByID(71043, skillBattleDef.costNum.max);
                case SkillCostType.MP:
                    return LanguageUtil.GetLanguageMsgByID(71044, skillBattleDef.costNum.max);
                case SkillCostType.MP_PERCENT:
                    return LanguageUtil.GetLanguageMsgByID(71045, skillBattleDef.costNum.max);
                case SkillCostType.SP:
                    return LanguageUtil.GetLanguageMsgByID(71046, skillBattleDef.costNum.max);
                case SkillCostType.SP_PERCENT:
                    return LanguageUtil.GetLanguageMsgByID(71047, skillBattleDef.costNum.max);
            }
        }
        return string.Empty;
    }

    public long GetSkillLevelById(long skillId) 
    {
        Role role = Singleton<Role>.Instance;
        // Linear scan of the current role's learned skills; the first matching id wins, and 0
        // means the skill is not learned.
        for(int i = 0;i < role.roleAttr.skills.Count;i++)
        {
            if(role.roleAttr.skills[i].skillId == skillId)
            {
                return role.roleAttr.skills[i].skillLevel;
            }
        }

        return 0;
    }

    public static bool SkillCanHeal(long skillId,long skillLevel)
    {
        // Level fills the last three digits of the key, so skill 25 at level 3 gives 25003. A
        // missing config or healEx counts as no heal.
        SkillBattleDefine sbDef = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + skillLevel);
        return null != sbDef && null != sbDef.healEx && sbDef.healEx.heal > 0;
    }

    public static bool SkillCanHeal(long skillId)
    {
        // This overload ignores level and only checks the configured normal role heal list.
        return Common.m_Configs.GetConfig().wgNormalRoleHealList.Contains(skillId);
    }

    public static bool SkillCanHealMp(long skillId,long skillLevel)
    {
        SkillBattleDefine sbDef = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + skillLevel);
        bool isHealMp = false;
        if (null != sbDef)
        {
            // An MP heal in healEx decides first. When healEx is null or its mpHeal is not
            // positive, mpRule is checked for a positive addPro or addNumber.
            if (null != sbDef.healEx && sbDef.healEx.mpHeal > 0)
            {
                isHealMp = true;
            }
            else if (null != sbDef.mpRule)
            {
                if (sbDef.mpRule.addPro > 0 || sbDef.mpRule.addNumber > 0)
                {
                    isHealMp = true;
                }
            }
        }
        return isHealMp;
    }

    public static bool SkillCanFuHuo(long skillId, long skillLevel)
    {
        SkillBattleDefine sbDef = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + skillLevel);
        bool result = false;
        if(null != sbDef)
        {
            // Only a healRule equal to REVIVE counts; a missing config returns false.
            if(sbDef.healRule == (long)SkillHealType.REVIVE)
            {
                result = true;
            }
        } 
        return result;
    }
}
