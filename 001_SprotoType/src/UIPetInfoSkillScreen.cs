/*
 * Shows a pet's skills in a reusable grid, with a name and description panel for the selected
 * skill. ShowInfo builds skillDefines, which has one entry per cell, with null for slots the pet
 * can still learn. It also builds skilPoss, which maps 1-based cell numbers to indices in the
 * pet's skill list. Skills with a positive stored position take that cell, and the rest fill the
 * lowest free cells. Under the older rule, two fixed skills occupy cells 1 and 2 and stored
 * positions shift by 2. OnUpdateItem reads these tables to fill each cell, locking the last
 * lockSkill cells, and selecting a cell feeds the detail text through a global event.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
using  Data;

/// <summary>
/// Scene references: the skill grid plus the name and description labels for the selected skill.
/// </summary>
public class UIPetInfoSkillCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI info;
}

/// <summary>
/// Carries the pet whose skills are shown.
/// </summary>
public class UIPetInfoSkillScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public UIPetInfoSkillScreenParameter(PetInfo _pet)
    {
        pet = _pet;
    }
}


public class UIPetInfoSkillScreen : SubScreenBase
{
    UIPetInfoSkillCtrl m_Ctrl;
    UIPetInfoSkillScreenParameter m_Param;

    GameObject Select;

    /// <summary>
    /// Number of trailing cells shown as locked; set by ShowInfo and read by OnUpdateItem.
    /// </summary>
    private int lockSkill;

    List<SkillInfo> skillInfos = new List<SkillInfo>();

    /// <summary>
    /// One entry per grid cell, in the pet's skill order; null marks a learnable but empty slot.
    /// </summary>
    List<SkillDefine> skillDefines = new List<SkillDefine>();

    // 技能位置
    Dictionary<int, int> skilPoss = new Dictionary<int, int>();


    //没有技能位置的索引,技能显示数组强制性全部填满
    List<int> noskillPos = new List<int>();


    public UIPetInfoSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetInfoSkillCtrl;
        m_Param = param as UIPetInfoSkillScreenParameter;

        m_Ctrl._name.text = "";
        m_Ctrl.info.text = "";

        // InitScreen must run before ShowInfo so the grid has its item type and handlers before it
        // is rebuilt.
        EventManager.OnClickBoursePetInfoSkill.AddEventListener(OnClickBoursePetInfoSkill);
        InitScreen();
        ShowInfo(m_Param.pet);
    }


    /// <summary>
    /// Rebuilds the cell tables and the grid for pet; only skillDefines is cleared here, so
    /// skilPoss and noskillPos carry whatever an earlier call left in them.
    /// </summary>
    void ShowInfo(PetInfo pet)
    {
        skillDefines.Clear();
        if (pet.HasSkills)
        {
            // Cells total the learned skills plus the number still learnable; a pet without skills
            // gets no cells.
            if (Common.m_Configs.GetConfig().newPetSkillRule)
            {
                // 获取剩余可学习的技能数量
                int leftSkillNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(pet);

                // 精灵获取的不能学技能格子个数 num
                lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(pet);

                // 根据精灵的技能来获取技能信息
                for (int i = 0; i < (pet.skills.Count + leftSkillNum); i++)
                {
                    if (i < pet.skills.Count)
                    {
                        var sd = Common.m_Configs.GetSkillByID(pet.skills[i].skillId);

                        skillDefines.Add(sd);

                        // 有技能位置
                        if (pet.skills[i].HasSkillPos)
                        {
                            if (pet.skills[i].skillPos > 0)
                            {
                                // A positive stored position claims its cell number directly; a
                                // later skill with the same position overwrites the earlier
                                // mapping.
                                skilPoss[(int)pet.skills[i].skillPos] = i;
                            }
                            else
                            {
                                noskillPos.Add(i);
                            }
                        }
                        // 没有技能位置,将索引加入即可
                        else
                        {
                            noskillPos.Add(i);
                        }
                    }
                    else
                    {
                        // Remaining learnable slots get null placeholders and no mapping, so their
                        // cells render empty.
                        skillDefines.Add(null);
                    }
                }
            }
            else
            {
                // Under the older rule, skills 8000 and 9000 fill cells 1 and 2, marked with -1
                // because they are not in pet.skills; OnUpdateItem never uses those values as
                // indices.
                SkillDefine sd1 = Common.m_Configs.GetSkillByID(8000);
                skillDefines.Add(sd1);
                skilPoss[1] = -1;

                SkillDefine sd2 = Common.m_Configs.GetSkillByID(9000);
                skillDefines.Add(sd2);
                skilPoss[2] = -1;

                // 获取剩余可学习的技能数量
                int leftSkillNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(pet);

                // 精灵获取的不能学技能格子个数 num
                lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(pet);

                // 根据精灵的技能来获取技能信息
                for (int i = 0; i < (pet.skills.Count + leftSkillNum); i++)
                {
                    if (i < pet.skills.Count)
                    {
                        var sd = Common.m_Configs.GetSkillByID(pet.skills[i].skillId);

                        skillDefines.Add(sd);

                        // 有技能位置
                        if (pet.skills[i].HasSkillPos)
                        {
                            if (pet.skills[i].skillPos > 0)
                            {
                                // Stored positions are offset by 2 so they land after the two
                                // fixed cells.
                                skilPoss[(int)pet.skills[i].skillPos + 2] = i;
                            }
                            else
                            {
                                noskillPos.Add(i);
                            }
                        }
                        // 没有技能位置,将索引加入即可
                        else
                        {
                            noskillPos.Add(i);
                        }
                    }
                    else
                    {
                        skillDefines.Add(null);
                    }
                }

            }

        }

        // Each unplaced skill takes the lowest free cell number from 1 to skillDefines.Count. For
        // example, skills with positions 2, none and 0 give {2:0} first, then index 1 goes to cell
        // 1 and index 2 to cell 3. If no cell is free, the index is left unplaced.
        for(int i= 0; i < noskillPos.Count; i++)
        {
            for (int j= 0; j < skillDefines.Count; j++)
            {
                if(!skilPoss.ContainsKey(j + 1))
                {
                    skilPoss[j + 1] = noskillPos[i];
                    break;
                }
            }
        }

        // Setting cellCount and rebuilding makes the grid call OnUpdateItem for its cells.
        m_Ctrl.reuseLayout.cellCount = skillDefines.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        // Selecting cell 0 through a coroutine fires onSelectCell for the first skill once the
        // rebuild is done.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
    }


    /// <summary>
    /// Moves the highlight from the previously selected object to select and shows the skill's name
    /// and description; index is not used.
    /// </summary>
    void OnClickBoursePetInfoSkill(SkillBattleDefine skill, int index,GameObject select)
    {
        if(Select)
        {
            Select.SetActive(false);
        }
        Select = select;
        Select.SetActive(true);
        m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetSkillName(skill);
        m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(skill);

    }



    void InitScreen()
    {
        // Registers the item screen type and both handlers, and starts with an empty grid.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBoursePetInfoSkillItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.onSelectCell += onSelectCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Fills one cell: locked, a learned skill at its level, or empty; level defaults to 1 when the
    /// skill has no level to read.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var screenCtrl = subScreenBase as UIBoursePetInfoSkillItemScreen;

        int level = 1;
        // A cell is locked when index + lockSkill ≥ the cell count, so the last lockSkill cells
        // lock; with 6 cells and lockSkill 2, indices 4 and 5 are locked.
        if (Common.m_Configs.GetConfig().newPetSkillRule)
        {
            // 解锁4个以上的格子需要判断精灵是否解锁，默认可以解锁四个
            if (index + lockSkill >= skillDefines.Count)
            {
                screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index, true);
            }
            else
            {
                // Cell numbers are index + 1, and the mapped value is the position in pet.skills
                // used for both the level and the skill lookup.
                if (skilPoss.ContainsKey(index + 1))
                {
                    if (m_Param.pet != null && m_Param.pet.skills.Count > skilPoss[index + 1])
                    {
                        level = (int)m_Param.pet.skills[skilPoss[index + 1]].skillLevel;
                    }

                    SkillDefine newSkillDefine = Common.m_Configs.GetSkillByID(m_Param.pet.skills[skilPoss[index + 1]].skillId);
                    if (newSkillDefine != null)
                    {
                        screenCtrl.Updata(newSkillDefine, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                    }
                    else
                    {
                        screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                    }
                }
                else
                {
                    screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                }
            }
        }
        else
        {
            // Under the older rule, the first two cells show the fixed entries from skillDefines
            // directly at level 1, because their skilPoss value is the -1 marker.
            if (index < 2)
            {
                if(skilPoss.ContainsKey(index + 1))
                {
                    screenCtrl.Updata(skillDefines[index], level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                }
            }
            else
            {
                // 解锁4个以上的格子需要判断精灵是否解锁，默认可以解锁四个
                if (index + lockSkill >= skillDefines.Count)
                {
                    screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index, true);
                }
                else
                {
                    // From the third cell on, the older rule uses the same lock test and lookup,
                    // with the two fixed cells counted in the total.
                    if (skilPoss.ContainsKey(index + 1))
                    {
                        if (m_Param.pet != null && m_Param.pet.skills.Count > skilPoss[index + 1])
                        {
                            level = (int)m_Param.pet.skills[skilPoss[index + 1]].skillLevel;
                        }

                        SkillDefine newSkillDefine = Common.m_Configs.GetSkillByID(m_Param.pet.skills[skilPoss[index + 1]].skillId);
                        if (newSkillDefine != null)
                        {
                            screenCtrl.Updata(newSkillDefine, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                        }
                        else
                        {
                            screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                        }
                    }
                    else
                    {
                        screenCtrl.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Forwards the selection to the item, which handles the click.
    /// </summary>
    void onSelectCell(SubScreenBase subScreenBase)
    {
        var screenCtrl = subScreenBase as UIBoursePetInfoSkillItemScreen;
        screenCtrl.OnClick();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the listener added in OnInit so a destroyed screen no longer gets skill clicks.
        EventManager.OnClickBoursePetInfoSkill.RemoveListener(OnClickBoursePetInfoSkill);

    }
}
