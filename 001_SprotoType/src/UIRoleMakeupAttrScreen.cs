/*
 * Fills a panel with one text line per nonzero attribute fix of a skill-attribute config and one
 * line per skill. Each UpdateScreen call destroys the previous clones and builds new ones from the
 * controller's templates under its parent. Each attribute header and the skill header is shown
 * only when its section has entries. ParseAttrId reads the config, and AttrToString formats each
 * value with a localized label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleMakeupAttrScreen : SubScreenBase
{
    private UIRoleMakeupAttrCtrl m_Ctrl;
    /// <summary>
    /// Holds every clone that UpdateScreen created, both attribute and skill lines, so that the
    /// next call can remove all of them.
    /// </summary>
    List<TMPro.TextMeshProUGUI> attrGos = new List<TMPro.TextMeshProUGUI>();
    public UIRoleMakeupAttrScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleMakeupAttrCtrl;
    }

    /// <summary>
    /// An attrId with no config gives no attribute lines, and a null or empty list gives no skill
    /// lines.
    /// </summary>
    public void UpdateScreen(long attrId,List<ShowSkillInfo> showSkillInfos = null)
    {
        var attrStrs=  ParseAttrId(attrId);
        m_Ctrl.imgAttr.SetActiveEx(attrStrs.Count > 0);
        foreach(var attr in attrGos)
        {
            // DestroyImmediate removes the old clones at once, so they no longer hold sibling
            // slots when the new lines are placed.
            GameObject.DestroyImmediate(attr.gameObject);
        }
        attrGos.Clear();
        foreach(var attr in attrStrs)
        {

            var attrItem = GameObject.Instantiate(m_Ctrl.txtAttr, m_Ctrl.parent);
            attrItem.text = attr;
            // Each clone goes directly after the template, which pushes the earlier clones down.
            // Attributes A then B therefore appear as B, A.
            attrItem.transform.SetSiblingIndex(m_Ctrl.txtAttr.transform.GetSiblingIndex()+1);
            attrItem.SetActiveEx(true);
            attrGos.Add(attrItem);
        }
        // The skill header shows only for a non-null list with at least one entry.
        m_Ctrl.imgSkill.SetActiveEx(showSkillInfos != null && showSkillInfos.Count > 0);
        if(showSkillInfos != null)
        {
            foreach(var showSkillInfo in showSkillInfos)
            {
                var skillDefine = Common.m_Configs.GetSkillByID(showSkillInfo.skillId, null);
                // The battle entry key is skill ID times 1000 plus level, so skill 12 at level 3
                // looks up 12003.
                var skillBattleDefine = Common.m_Configs.GetSkillBattleByID(skillDefine.ID * 1000L + showSkillInfo.skillLevel, null);
                var skillItem = GameObject.Instantiate(m_Ctrl.txtSkill, m_Ctrl.parent);
                skillItem.text = string.Format("{0} : {1}", SingletonTemplate<DataManager>.Instance.GetSkillName(skillBattleDefine), SingletonTemplate<DataManager>.Instance.GetSkillDes(skillBattleDefine));
                // Skill lines are placed just after the skill header the same way, so they also
                // appear in reverse list order.
                skillItem.transform.SetSiblingIndex(m_Ctrl.imgSkill.transform.GetSiblingIndex() + 1);
                skillItem.SetActiveEx(true);
                attrGos.Add(skillItem);
            }
        }
        
    }

    /// <summary>
    /// Builds "label:  value" with two spaces after the colon. Positive values get a "+" prefix, so
    /// 5 gives "+5" and -3 gives "-3" from its own sign.
    /// </summary>
    private string AttrToString(long v, long languageId)
    {
        string positivePrefix = "+";
        string negativePrefix = string.Empty;

        return $"{LanguageUtil.GetLanguageMsgByID(languageId)}:  {(v > 0 ? positivePrefix : negativePrefix)}{v}";
    }
    /// <summary>
    /// Returns the formatted attribute lines for one config entry. The result is empty when no
    /// entry exists or when all fix fields are zero.
    /// </summary>
    public List<string> ParseAttrId(long attrId)
    {
        List<string> attrs = new List<string>();
        //解析出属性ID对应的属性 添加到列表中
        //获取属性配置
        var skillAttrDefine =Common.m_Configs.GetSkillAttrByID((int)attrId, null);
        // An unknown ID is not an error here. The empty list hides the attribute header in
        // UpdateScreen.
        if(skillAttrDefine == null)
        {
            return attrs;
        }


        // 生命上限： HPMaxFix
        // 法力上限： MPMaxFix
        // 物攻： PhysicalAttackFix
        // 物防： PhysicalDefenseFix
        // 敏捷： AgileFix
        // 物理躲闪 PhysicalDodgeFix
        // 物理命中 PhysicalHitFix
        // 物理致命 PhysicalCritFix
        // 格挡 BlockFix
        // 毒抗 PoisonResistFix
        // 混乱抗 ChaosResistFix
        // 瘫痪抗 ParalysisResistFix
        // 睡眠抗 SleepResistFix
        // 石化抗 StoneResistFix
        // 醉酒抗 DrunkResistFix
        // 遗忘抗 DizzinessResistFix
        // 封印抗 BarrierResistFix
        // 幸运 LuckFix
        // 魅力 CharmFix
        // 攻击次数 AttackCountFix
        if (skillAttrDefine.hpMaxFix != 0)
        {
            // Each nonzero fix field adds one line labelled by its language ID, and zero fields
            // are skipped. The order of these checks sets the order of the returned list.
            attrs.Add(AttrToString(skillAttrDefine.hpMaxFix, 10000090L));
        }
        if (skillAttrDefine.mpMaxFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.mpMaxFix, 10000091L));
        }
        if (skillAttrDefine.physicalAttackFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.physicalAttackFix, 10000092L));
        }
        if (skillAttrDefine.physicalDefenseFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.physicalDefenseFix, 10000093L));
        }
        if (skillAttrDefine.agileFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.agileFix, 10000094L));
        }
        if (skillAttrDefine.physicalDodgeFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.physicalDodgeFix, 10000095L));
        }
        if (skillAttrDefine.physicalHitFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.physicalHitFix, 10000096L));
        }
        if (skillAttrDefine.physicalCritFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.physicalCritFix, 10000097L));
        }
        if (skillAttrDefine.blockFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.blockFix, 10000098L));
        }
        if (skillAttrDefine.poisonResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.poisonResistFix, 10000099L));
        }
        if (skillAttrDefine.chaosResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.chaosResistFix, 10000100L));
        }
        if (skillAttrDefine.paralysisResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.paralysisResistFix, 10000101L));
        }
        if (skillAttrDefine.sleepResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.sleepResistFix, 10000102L));
        }
        if (skillAttrDefine.stoneResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.stoneResistFix, 10000103L));
        }
        if (skillAttrDefine.drunkResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.drunkResistFix, 10000104L));
        }
        if (skillAttrDefine.dizzinessResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.dizzinessResistFix, 10000105L));
        }
        if (skillAttrDefine.barrierResistFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.barrierResistFix, 10000106L));
        }
        if (skillAttrDefine.luckFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.luckFix, 10000107L));
        }
        if (skillAttrDefine.charmFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.charmFix, 10000108L));
        }
        if (skillAttrDefine.attackCountFix != 0)
        {
            attrs.Add(AttrToString(skillAttrDefine.attackCountFix, 10000109L));
        }
        return attrs;
    }
}
