/*
 * Shows one pet from the PetInfo held in UIBillboardPetScreenParameter. OnInit writes the stat
 * labels, packs element badges into the property slots, and shows the pet model on the raw image
 * with a button that clicks it. ShowSkill then fills the skill widgets, giving skills 8000 and
 * 9000 to slots 0 and 1 and the pet's own skills to the later slots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 布告栏宠物界面参数
/// </summary>
public class UIBillboardPetScreenParameter : ScreenParameter
{
    /// <summary> 宠物信息 </summary>
    public SprotoType.PetInfo petInfo;

    /// <summary>
    /// Holds the pet to show; OnInit reads it without a null check, so it must be set.
    /// </summary>
    public UIBillboardPetScreenParameter(SprotoType.PetInfo _petInfo)
    {
        petInfo = _petInfo;
    }
}

public class UIBillboardPetScreen : SubScreenBase
{
      /// <summary> ctrl对象 </summary>
    private UIBillboardPetCtrl m_Ctrl;
    /// <summary> 参数对象 </summary>
    private UIBillboardPetScreenParameter m_Param;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardPetCtrl;
        // If param is of another type, m_Param is null and the next line throws.
        m_Param = param as UIBillboardPetScreenParameter;
        // For example, hp 120 of 300 shows "120/300".
        m_Ctrl.hp.text = m_Param.petInfo.hp + "/" + m_Param.petInfo.hpMax;
        m_Ctrl.atc.text = m_Param.petInfo.physicalAttack.ToString();
        m_Ctrl.def.text = m_Param.petInfo.physicalDefense.ToString();
        m_Ctrl.agi.text = m_Param.petInfo.agile.ToString();
        for (int i = 0; i < m_Ctrl.property.Length; i++)
        {
            m_Ctrl.property[i].SetActive(false);
        }
        // index is the next free slot; earth, water, fire and wind each take one, in that order,
        // when the value is positive and a slot remains. Example: water 3, fire 7, others 0, four
        // slots: slot 0 gets water, slot 1 gets fire, and slots 2 and 3 stay hidden.
        int index = 0;
        if (m_Param.petInfo.earth > 0 && m_Ctrl.property.Length > index)
        {
            m_Ctrl.property[index].GetComponentInChildren<UIProperty>().SetProperty(propertyType.earth, m_Param.petInfo.earth);
            m_Ctrl.property[index].SetActive(true);
            index++;
        }
        if (m_Param.petInfo.water > 0 && m_Ctrl.property.Length > index)
        {
            m_Ctrl.property[index].GetComponentInChildren<UIProperty>().SetProperty(propertyType.water, m_Param.petInfo.water);
            m_Ctrl.property[index].SetActive(true);
            index++;
        }
        if (m_Param.petInfo.fire > 0 && m_Ctrl.property.Length > index)
        {
            m_Ctrl.property[index].GetComponentInChildren<UIProperty>().SetProperty(propertyType.fire, m_Param.petInfo.fire);
            m_Ctrl.property[index].SetActive(true);
            index++;
        }
        if (m_Param.petInfo.wind > 0 && m_Ctrl.property.Length > index)
        {
            m_Ctrl.property[index].GetComponentInChildren<UIProperty>().SetProperty(propertyType.wind, m_Param.petInfo.wind);
            m_Ctrl.property[index].SetActive(true);
            index++;
        }
        // Only when all four are zero does the first slot get a None badge; a negative value gets
        // no badge and also rules out this case.
        if (m_Param.petInfo.earth == 0 && m_Param.petInfo.water == 0 && m_Param.petInfo.fire == 0 && m_Param.petInfo.wind == 0)
        {
            string str = LanguageUtil.GetLanguageMsgByID(800044);
            if (m_Ctrl.property.Length > index)
            {
                m_Ctrl.property[index].GetComponentInChildren<UIProperty>().SetProperty(propertyType.None, 0);
                m_Ctrl.property[index].SetActive(true);
                index++;
            }
        }


        // Hides any model already shown under this controller's name before showing the new one.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);

        UIRoleResult rolresult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.icon, m_Param.petInfo.imageId, 0, 1, 3, m_Param.petInfo.petUseAruaId, 0, m_Param.petInfo.lightEffectId, true, 2f);
        m_Ctrl.icon.SetActiveEx(true);
        // Clearing first keeps a single handler, which clicks the model shown above.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            rolresult.m_UIRole.ClickRole();
        });

        ShowSkill();
    }

    private void ShowSkill()
    {
        // Both fixed skills use level 1, so uICommons must hold at least two widgets.
        InitSkill(8000, 0, true,1);
        InitSkill(9000, 1, true,1);
        // Slots from 2 up show the pet's skills and are all hidden when it has none. For example, 6 slots and 3 skills
        // fill slots 2 to 4 and hide slot 5. A 5th skill would not be shown.
        if (m_Param.petInfo.HasSkills)
        {
            for(int i = 0; i < m_Ctrl.uICommons.Count - 2; i++)
            {
                if(i < m_Param.petInfo.skills.Count)
                {
                    InitSkill(m_Param.petInfo.skills[i].skillId, i + 2, true, (int)m_Param.petInfo.skills[i].skillLevel);
                }
                else
                {
                    InitSkill(0, i + 2, false,1);
                }
            }
        }
        else
        {
            for (int i = 2; i < m_Ctrl.uICommons.Count; i++)
            {
                InitSkill(0, i, false, 1);
            }
        }
    }
    /// <summary>
    /// When has is false the widget is hidden. Otherwise the skill is looked up by id: skillClass 3
    /// also hides the widget, and any other class gets a new UICommonSkillScreen built on it at the
    /// given level and is shown.
    /// </summary>
    private void InitSkill(long skillId, int index, bool has, int skillLevel)
    {
        if (has)
        {
            Data.SkillDefine skill = Common.m_Configs.GetSkillByID(skillId);
            if(skill.skillClass == 3)
            {
                m_Ctrl.uICommons[index].SetActiveEx(false);
                return;
            }
            var screenParam = new UICommonSkillScreenParameter(skill, skillLevel);
            var uiCommonSkillScreen = new UICommonSkillScreen(m_Ctrl.uICommons[index], screenParam);
            uiCommonSkillScreen.Init();
            m_Ctrl.uICommons[index].SetActiveEx(true);
        }
        else
        {
            m_Ctrl.uICommons[index].SetActiveEx(false);
        }
    }

    /// <summary>
    /// Clears the click handler added in OnInit.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }
}
