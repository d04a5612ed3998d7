/*
 * Fills one skill entry of the battle skill picker and lets it expand or collapse. UpdateItem
 * looks the skill up by id and level, writes its name and description, then sets the cost line and
 * usage count; a missing skill is only logged. Clicking either toggle button flips the entry when
 * isCanShow is set, and each expansion broadcasts this item through OnShowSkillItem so listeners
 * can react. SetState swaps which toggle button is visible and rebuilds the layout at once.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class BattleSelectSkillItemScreen : SubScreenBase
{
    private BattleSelectSkillItemCtrl m_Ctrl;
    private VerticalLayoutGroup layoutGroup;
    /// <summary>
    /// Starts collapsed, but the buttons only match this flag once SetState has been called.
    /// </summary>
    private bool _isShow = false;
    /// <summary>
    /// Set by the owner; while false, clicks on either toggle button do nothing.
    /// </summary>
    public bool isCanShow = false;
    public RoleType roleType;
    public long skillId;
    public long skillLev;

    public BattleSelectSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as BattleSelectSkillItemCtrl;
        layoutGroup = m_Ctrl.GetComponent<VerticalLayoutGroup>();
        m_Ctrl.shrinkage.onClick.AddListener(SwicthState);
        m_Ctrl.show.onClick.AddListener(SwicthState);
    }

    private void SwicthState()
    {
        if (!isCanShow) return;
        SetState(!_isShow);
        // Only expanding broadcasts; collapsing is silent.
        if (_isShow)
            EventManager.OnShowSkillItem.BroadcastMessage(this);
    }

    public void UpdateItem(long _skillId, long _skillLv, int _used = -1, RoleType type = RoleType.NONE)
    {
        skillId = _skillId;
        skillLev = _skillLv;
        // Same packed key as the buff lookup: skill 12 at level 3 looks up 12003.
        SkillBattleDefine def = Common.m_Configs.GetSkillBattleByID(_skillId * 1000 + _skillLv);
        if (def != null)
        {
            m_Ctrl.txtContent.text = DataManager.Instance.GetSkillName(def);
            m_Ctrl.txtTitle.text = DataManager.Instance.GetSkillName(def);
            m_Ctrl.txtContent1.text = DataManager.Instance.GetSkillDes(def);
            OnShowHpMp(def, type);
            OnShowUsed(_used, def);
        }
        else
        {
            // A missing skill leaves the texts and cost lines from the previous update in place.
            Debug.LogError("技能不存在 _skillId:" + _skillId + " _skillLv:" + _skillLv);
        }
    }

    public void SetState(bool isShow)
    {
        _isShow = isShow;
        m_Ctrl.shrinkage.SetActiveEx(!isShow);
        m_Ctrl.show.SetActiveEx(isShow);
        // Rebuilt immediately so the entry's height changes this frame instead of on the next
        // layout pass.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rectTransform());
    }

    /// <summary>
    /// Picks one cost line from costRule: 101 and 102 show HP, 201 and 202 show MP only for a ROLE,
    /// and anything else, including the MP rules for other role types, hides both. Within each rule
    /// a null cost or a fixed cost of 0 hides the line, equal min and max show one value, and
    /// differing bounds show min-max.
    /// </summary>
    private void OnShowHpMp(SkillBattleDefine skillBattleDef, RoleType type)
    {
        // Flat HP cost, e.g. min 30 and max 50 give the range text 30-50.
        if (skillBattleDef.costRule == 101)
        {
            m_Ctrl.txtMp.SetActiveEx(false);
            m_Ctrl.txtHp.SetActiveEx(true);
            if (skillBattleDef.costNum != null)
            {
                if (skillBattleDef.costNum.min == skillBattleDef.costNum.max)
                {
                    if (skillBattleDef.costNum.min != 0)
                    {
                        m_Ctrl.txtHp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330), skillBattleDef.costNum.min.ToString());
                    }
                    else
                    {
                        m_Ctrl.txtHp.SetActiveEx(false);
                    }
                }
                else
                {
                    string costRange = skillBattleDef.costNum.min.ToString() + "-" + skillBattleDef.costNum.max.ToString();
                    m_Ctrl.txtHp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330), costRange);
                }
            }
            else
            {
                m_Ctrl.txtHp.SetActiveEx(false);
            }
        }
        else if (skillBattleDef.costRule == 102)    //消耗气血百分比    
        {
            m_Ctrl.txtMp.SetActiveEx(false);
            m_Ctrl.txtHp.SetActiveEx(true);
            if (skillBattleDef.costNum != null)
            {
                if (skillBattleDef.costNum.min == skillBattleDef.costNum.max)
                {
                    if (skillBattleDef.costNum.min != 0)
                    {
                        // Percentage values are divided by 10 before the % sign, so min 250 shows
                        // 25%.
                        m_Ctrl.txtHp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330), (skillBattleDef.costNum.min / 10).ToString() + "%");
                    }
                    else
                    {
                        m_Ctrl.txtHp.SetActiveEx(false);
                    }
                }
                else
                {
                    string costRange = (skillBattleDef.costNum.min / 10).ToString() + "%-" + (skillBattleDef.costNum.max / 10).ToString() + "%";
                    m_Ctrl.txtHp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330), costRange);
                }
            }
            else
            {
                m_Ctrl.txtHp.SetActiveEx(false);
            }
        }
        else if (skillBattleDef.costRule == 201 && type == RoleType.ROLE)
        {
            // Flat MP cost, formatted with the MP text instead of the HP text.
            m_Ctrl.txtMp.SetActiveEx(true);
            m_Ctrl.txtHp.SetActiveEx(false);
            if (skillBattleDef.costNum != null)
            {
                if (skillBattleDef.costNum.min == skillBattleDef.costNum.max)
                {
                    if (skillBattleDef.costNum.min != 0)
                    {
                        m_Ctrl.txtMp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334), skillBattleDef.costNum.min.ToString());
                    }
                    else
                    {
                        m_Ctrl.txtMp.SetActiveEx(false);
                    }
                }
                else
                {
                    string costRange = skillBattleDef.costNum.min.ToString() + "-" + skillBattleDef.costNum.max.ToString();
                    m_Ctrl.txtMp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334), costRange);
                }
            }
            else
            {
                m_Ctrl.txtMp.SetActiveEx(false);
            }
        }
        else if (skillBattleDef.costRule == 202 && type == RoleType.ROLE)
        {
            // MP percentage, divided by 10 like the HP percentage rule.
            m_Ctrl.txtMp.SetActiveEx(true);
            m_Ctrl.txtHp.SetActiveEx(false);
            if (skillBattleDef.costNum != null)
            {
                if (skillBattleDef.costNum.min == skillBattleDef.costNum.max)
                {
                    if (skillBattleDef.costNum.min != 0)
                    {
                        m_Ctrl.txtMp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334), (skillBattleDef.costNum.min / 10).ToString() + "%");
                    }
                    else
                    {
                        m_Ctrl.txtMp.SetActiveEx(false);
                    }

                }
                else
                {
                    string costRange = (skillBattleDef.costNum.min / 10).ToString() + "%-" + (skillBattleDef.costNum.max / 10).ToString() + "%";
                    m_Ctrl.txtMp.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334), costRange);
                }
            }
            else
            {
                m_Ctrl.txtMp.SetActiveEx(false);
            }
        }
        else
        {
            m_Ctrl.txtMp.SetActiveEx(false);
            m_Ctrl.txtHp.SetActiveEx(false);
        }
    }

    /// <summary>
    /// A used count of -1, the default in UpdateItem, hides the line; otherwise the count is shown
    /// beside the skill's limitTime.num.
    /// </summary>
    private void OnShowUsed(int _used, SkillBattleDefine skillBattleDef)
    {
        if (_used != -1)
        {
            m_Ctrl.txtUsed.text = string.Format(LanguageUtil.GetLanguageMsgByID(34293), _used, skillBattleDef.limitTime.num);            //剩余次数
            m_Ctrl.txtUsed.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtUsed.SetActiveEx(false);
        }
    }
}
