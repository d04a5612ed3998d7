/*
 * Shows a ranked pet's details in the right panel of a billboard screen. Clicking a pet item
 * clears the panel and fills the gift text from rank config. The submit button opens a pet picker
 * whose choice sends a rank request, and the sprotocol response fills stats, shows the model on a
 * RawImage and builds the skill list. ShowSkill turns the pet's skills into skillDefines plus a
 * cell-slot map (skilPoss), which OnUpdate reads as the reusable layout draws each cell; OnInit
 * registers the listeners and OnDestroy removes them.
 */
using System;
using System.Collections.Generic;
using Data;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBillboardPetRightScreen : SubScreenBase
{
    private UIBillboardPetRightCtrl m_Ctrl;

    /// <summary>
    /// Pet last passed to ShowSkill; InitPet sets it to null, and OnUpdate reads it for every cell.
    /// </summary>
    private PetInfo petInfo;
    private Role role = Role.Instance;
    /// <summary>
    /// One entry per layout cell. Under the old rule the first two are the fixed skills, and
    /// trailing nulls pad the list by the number of skills the pet can still learn.
    /// </summary>
    private List<SkillDefine> skillDefines = new List<SkillDefine>();
    /// <summary>
    /// Maps a 1-based cell slot to an index in petInfo.skills, or to -1 for the two fixed skills
    /// under the old rule.
    /// </summary>
    private Dictionary<int, int> skilPoss = new Dictionary<int, int>();
    /// <summary>
    /// Indices in petInfo.skills with no positive skillPos; ShowSkill puts them in the first free
    /// slots.
    /// </summary>
    private List<int> noskillPos = new List<int>();

    /// <summary>
    /// Number of cells at the end of the list that are drawn locked.
    /// </summary>
    private int lockSkill;
    /// <summary>
    /// Rank number set by OnPhbIndex and used to pick the appearance. InitPet resets it to 0, so it
    /// must arrive after the pet-item click that clears the panel.
    /// </summary>
    private int index;

    public UIBillboardPetRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardPetRightCtrl;
        InitPet();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Rank_GetRankDetailInfo.response>(OnGetRankDetailResponse);
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
        EventManager.OnPhbIndex.AddEventListener(OnPhbIndex);
        m_Ctrl.btnSubmit.onClick.AddListener(OnSubmit);
    }

    private void OnSubmit()
    {
        // The lambda's index parameter shadows the field and is the chosen pet's key in
        // role.petInfos; the request is sent only when the role owns that pet.
        GameUIManager.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam(delegate (long id, long index, bool isDepot)
        {
            if (role.petInfos.ContainsKey(index))
            {
                int isHowToShowWaiGuan = 1;
                // The second request argument is 1, or 2 when petRankOpenTwoTran is on.
                if (Common.m_Configs.GetConfig().petRankOpenTwoTran)
                {
                    isHowToShowWaiGuan = 2;
                }
                ClientSendProtocolMsg.SendGetRank(index, isHowToShowWaiGuan);
            }
        }, 0L, 0L, ShowPetType.bag, StatusType.noOperability, 20000000008L, 0L), true);
    }

    private void InitScreen()
    {
        // Each cell is a UIBillboardNewSkillScreen filled by OnUpdate; the count stays 0 until
        // ShowSkill sets it.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBillboardNewSkillScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Returns the panel to empty: clears every text and the stat display, hides the model and
    /// RawImage, drops petInfo and empties the skill list.
    /// </summary>
    private void InitPet()
    {
        index = 0;
        m_Ctrl.setProperty.SetProperty(null);
        m_Ctrl.txtName.text = "";
        m_Ctrl.txtHp.text = "";
        m_Ctrl.txtAtc.text = "";
        m_Ctrl.txtDef.text = "";
        m_Ctrl.txtAig.text = "";
        m_Ctrl.txtGift.text = "";
        m_Ctrl.txtHuilu.text = "";
        UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name);
        GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
        petInfo = null;
        m_Ctrl.reuseLayout.cellCount = 0;
        m_Ctrl.reuseLayout.Rebuild(true);
    }
    /// <summary>
    /// Here index is the cell index, shadowing the rank field, and cell i looks up slot i + 1 in
    /// skilPoss. Cells with index + lockSkill &gt;= skillDefines.Count are drawn locked (last
    /// argument true), so with 6 entries and lockSkill 1 only cell 5 is locked. The level stays 1
    /// unless the slot maps to a learned skill.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        var skillItem = subScreen as UIBillboardNewSkillScreen;
        var skillLevel = 1;
        if (Common.m_Configs.GetConfig().newPetSkillRule)
        {
            if (index + lockSkill >= skillDefines.Count)
            {
                skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, true);
            }
            else
            {
                ///判断该位置是否存在技能
                if (skilPoss.ContainsKey(index + 1))
                {
                    // Level and definition are read only when the mapped index falls inside
                    // petInfo.skills.
                    if (petInfo.skills.Count > skilPoss[index + 1])
                    {
                        skillLevel = (int)petInfo.skills[skilPoss[index + 1]].skillLevel;
                    }
                    if (petInfo.skills.Count > skilPoss[index + 1])
                    {
                        ///存在技能则显示技能
                        var skillDefine = Common.m_Configs.GetSkillByID(petInfo.skills[skilPoss[index + 1]].skillId);
                        // An unknown skill ID gives an empty cell that is not locked.
                        if (skillDefine != null)
                        {
                            skillItem.Updata(skillDefine, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                        }
                        else
                        {
                            ///在技能表查询不到该skillID则不显示任何东西
                            skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                        }
                    }
                    else///不存在该技能则不显示任何东西
                    {
                        skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                    }
                }
                else
                {
                    ///不存在该技能则不显示任何东西
                    skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                }
            }
        }
        else
        {
            ///两个初始技能
            if (index < 2)
            {
                if (skilPoss.ContainsKey(index + 1))
                {
                    skillItem.Updata(skillDefines[index], skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                }
            }
            else
            {
                // From cell 2 on, the steps match the new-rule branch.
                if (index + lockSkill >= skillDefines.Count)
                {
                    skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, true);
                }
                else
                {
                    ///判断该位置是否存在技能
                    if (skilPoss.ContainsKey(index + 1))
                    {
                        if (petInfo != null)
                        {
                            if (petInfo.skills.Count > skilPoss[index + 1])
                            {
                                skillLevel = (int)petInfo.skills[skilPoss[index + 1]].skillLevel;
                            }
                        }
                        if (petInfo.skills.Count > skilPoss[index + 1])
                        {
                            ///存在技能则显示技能
                            var skillDefine = Common.m_Configs.GetSkillByID(petInfo.skills[skilPoss[index + 1]].skillId);
                            if (skillDefine != null)
                            {
                                skillItem.Updata(skillDefine, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                            }
                            else
                            {
                                ///在技能表查询不到该skillID则不显示任何东西
                                skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                            }
                        }
                        else///不存在该技能则不显示任何东西
                        {
                            skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                        }
                    }
                    else
                    {
                        ///不存在该技能则不显示任何东西
                        skillItem.Updata(null, skillLevel, petInfo, (int)petInfo.petIndex, index, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears the panel, including the rank index and skill list, then shows the pet's rank text
    /// from config, looked up by monster ID. Only "scn" and "tcn" choose a text; any other language
    /// leaves the gift text empty from InitPet. Literal \n sequences in the config become real line
    /// breaks.
    /// </summary>
    private void OnClickPetItem(MonsterDefine monsterDefine, PetDataDefine petData, GameObject select)
    {
        InitPet();
        var data = Common.m_Configs.GetPetRankDataByID((int)monsterDefine.ID);
        if (data != null)
        {
            string lan = LocalStore.GetStringValue(LocalName.Language);
            if (lan == "scn")
            {
                m_Ctrl.txtGift.text = data.lanCn.Replace("\\n", "\n");
            }
            else if (lan == "tcn")
            {
                m_Ctrl.txtGift.text = data.lanTn.Replace("\\n", "\n");
            }
        }
        else
        {
            m_Ctrl.txtGift.text = "";
        }
    }

    /// <summary>
    /// Returns the aruaId of the first entry in the pet's rank list whose rankNum matches and whose
    /// aruaId is positive. It returns 0 when there is no rank data, no list or no match, and the
    /// caller then uses the pet's own appearance.
    /// </summary>
    private int getRankAruaId(int petId, int rankNum)
    {
        PetRankDataDefine rankData = Common.m_Configs.GetPetRankDataByID(petId);
        if (rankData != null && rankData.petRankAruaList != null)
        {
            foreach (PetRankDataInfo id in rankData.petRankAruaList)
            {
                if (id.rankNum == rankNum && id.aruaId > 0)
                {
                    return id.aruaId;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// A null response clears the panel; a response whose petInfo is null leaves the panel as it
    /// was.
    /// </summary>
    private void OnGetRankDetailResponse(SprotoType.Rank_GetRankDetailInfo.response response)
    {
        if (response != null)
        {
            if (response.petInfo != null)
            {
                m_Ctrl.txtName.text = DataManager.Instance.GetPetNameById(response.petInfo.petId);
                m_Ctrl.setProperty.SetProperty(response.petInfo);
                m_Ctrl.txtHp.text = response.petInfo.hpMax.ToString();
                m_Ctrl.txtAtc.text = response.petInfo.physicalAttack.ToString();
                m_Ctrl.txtDef.text = response.petInfo.physicalDefense.ToString();
                m_Ctrl.txtAig.text = response.petInfo.agile.ToString();
                m_Ctrl.txtHuilu.text = response.petInfo.reheatTimes.ToString();
                // The previous model is hidden before a new one is shown under the same name key.
                UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name);

                // The rank index from OnPhbIndex picks the appearance, and the pet's own
                // appearance is used only when that rank has none.
                long waiGuanId = getRankAruaId((int)response.petInfo.petId, index);

                if (waiGuanId == 0)
                {
                    waiGuanId = response.petInfo.petUseAruaId;
                }

                var role = UIRoleAgenter.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, response.petInfo.imageId, 0, 1, 3,
                    waiGuanId, 0, response.petInfo.lightEffectId, true);
                // The RawImage's world position goes to viewport space through the UI camera and
                // back to world space through the role camera, so the model sits where the
                // RawImage is on screen; z is set to 0.
                var v2 = (Vector2)SingletonMono<GameUIManager>.Instance.uiCamera.GetComponent<Camera>().WorldToViewportPoint(m_Ctrl.raw.transform.position);
                v2 = (Vector2)SingletonMono<CameraMgr>.Instance.UIRoleCamera.ViewportToWorldPoint((Vector3)v2);
                role.m_UIRole.transform.position = new Vector3(v2.x, v2.y);
                ShowSkill(response.petInfo);
            }
        }
        else
        {
            InitPet();
        }
    }

    private void OnPhbIndex(int _index)
    {
        index = _index;
    }

    /// <summary>
    /// Rebuilds skillDefines, skilPoss and noskillPos from scratch, then sizes the layout to
    /// skillDefines.Count. A pet without skills gives zero cells, and lockSkill keeps its earlier
    /// value.
    /// </summary>
    private void ShowSkill(PetInfo _petInfo)
    {
        petInfo = _petInfo;
        skillDefines.Clear();
        skilPoss.Clear();
        noskillPos.Clear();
        if (petInfo.HasSkills)
        {
            if (Common.m_Configs.GetConfig().newPetSkillRule)
            {
                // badgeSkillNum adds null entries after the learned skills; a skill with a
                // positive skillPos takes that slot directly.
                int badgeSkillNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(petInfo);
                lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(petInfo);

                for (int i = 0; i < petInfo.skills.Count + badgeSkillNum; i++)
                {
                    if (i < petInfo.skills.Count)
                    {
                        var skillite = Common.m_Configs.GetSkillByID(petInfo.skills[i].skillId);
                        skillDefines.Add(skillite);

                        if (petInfo.skills[i].HasSkillPos == true)
                        {
                            if (petInfo.skills[i].skillPos > 0)
                            {
                                skilPoss[(int)petInfo.skills[i].skillPos] = i;
                            }
                            else
                            {
                                noskillPos.Add(i);
                            }
                        }
                        else
                        {
                            noskillPos.Add(i);
                        }
                    }
                    else///宠物技能数量小于可以携带的数量则需要添加默认数据
                    {
                        skillDefines.Add(null);
                    }
                }
            }
            else
            {
                // The old rule puts two fixed skills, looked up by IDs 8000 and 9000, in slots 1
                // and 2 marked -1, and shifts each learned skillPos up by 2.
                var skill1 = Common.m_Configs.GetSkillByID(8000);
                skillDefines.Add(skill1);
                skilPoss[1] = -1;

                var skill2 = Common.m_Configs.GetSkillByID(9000);
                skillDefines.Add(skill2);
                skilPoss[2] = -1;

                int badgeSkillNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(petInfo);
                lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(petInfo);

                for (int i = 0; i < petInfo.skills.Count + badgeSkillNum; i++)
                {
                    if (i < petInfo.skills.Count)
                    {
                        var skillite = Common.m_Configs.GetSkillByID(petInfo.skills[i].skillId);
                        skillDefines.Add(skillite);

                        if (petInfo.skills[i].HasSkillPos == true)
                        {
                            if (petInfo.skills[i].skillPos > 0)
                            {
                                skilPoss[(int)petInfo.skills[i].skillPos + 2] = i;
                            }
                            else
                            {
                                noskillPos.Add(i);
                            }
                        }
                        else
                        {
                            noskillPos.Add(i);
                        }
                    }
                    else///宠物技能数量小于可以携带的数量则需要添加默认数据
                    {
                        skillDefines.Add(null);
                    }
                }
            }
        }

        // Each skill without a position takes the lowest free slot from 1 to skillDefines.Count.
        // Example under the old rule: three skills with positions 1, none and 3, plus one
        // learnable slot, give six entries and slots {1:-1, 2:-1, 3:0, 5:2}; skill 1 then takes
        // free slot 4. When no slot is free, the skill is not shown.
        for (int i = 0; i < noskillPos.Count; i++)
        {
            for (int j = 0; j < skillDefines.Count; j++)
            {
                if (!skilPoss.ContainsKey(j + 1))
                {
                    skilPoss[j + 1] = noskillPos[i];
                    break;
                }
            }
        }
        m_Ctrl.reuseLayout.cellCount = skillDefines.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }
    /// <summary>
    /// Removes the sprotocol and event listeners added in InitEvent and hides the model.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.Rank_GetRankDetailInfo.response>(OnGetRankDetailResponse);
        UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name);
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
        EventManager.OnPhbIndex.RemoveListener(OnPhbIndex);
    }
}
