/*
 * Shows one pet's stats and its ordered skill grid, and lets the player spend currency on loyalty,
 * open a growth screen, or swap two skill slots. A pet-head click event feeds ShowInfo, which
 * fills the text fields, rebuilds skillDefines and the slot map skilPoss, and sets the layout's
 * cell count; the layout then calls OnUpdata for each cell, which reads those collections.
 * Swapping is a mode: OnPetSkillStartMove turns it on or off, the first OnPetSkillMove records a
 * pick and the second sends the position change. role is only set through SetRid and is read by
 * the loyalty buttons and the swap request. OnDestroy removes the event listeners that InitEvent
 * adds.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPetBoxScreen : SubScreenBase
{
    private UIPetBoxCtrl m_Ctrl;
    private PetInfo Pet;
    private int PetIndex;
    private Role role;
    /// <summary>
    /// Set from GetPetLockSkill in ShowInfo; OnUpdata adds it to the cell index to find where the
    /// skill list runs out.
    /// </summary>
    private int lockSkill = 0;
    //技能数据
    private List<SkillDefine> skillDefines = new List<SkillDefine>();
    //技能排序和位置对应关系
    Dictionary<int, int> skilPoss = new Dictionary<int, int>();
    //没有位置的技能数据
    private List<int> noskillPos = new List<int>();   //保存位置
    /// <summary>
    /// -1 while nothing is picked for a swap; otherwise the Pet.skills index of the first picked
    /// skill.
    /// </summary>
    private int moveSkill = -1;

    private RoleLogic m_RoleLogic = RoleLogic.Instance;

    private PetLogic m_PetLogic = PetLogic.Instance;

    public UIPetBoxScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIPetBoxCtrl;
        // The screen starts out of swap mode, with the highlight and cancel button hidden and the
        // swap button shown.
        m_Ctrl.imgSkill.SetActiveEx(false);
        m_Ctrl.btnQuXiao.SetActiveEx(false);
        m_Ctrl.btnJiaoHuan.SetActiveEx(true);
        // The layout creates UIPetSkillItemScreen cells and fills each one through OnUpdata; it
        // has no cells until ShowInfo sets a count.
        m_Ctrl.reuseLayout.cellScreenBase = typeof (UIPetSkillItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdata;
        m_Ctrl.reuseLayout.cellCount = 0;
        //注册事件
        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        EventManager.OnPetSkillMove.AddEventListener(OnPetSkillMove);
        EventManager.OnPetSkillStartMove.AddEventListener(OnPetSkillStartMove);
        EventManager.RegSprotoEvent<Other_FastTransPet.response>(FastTransPet);

        // Both loyalty buttons check the configured changeZc cost first and, when it is short,
        // show message 31920 with the currency icon and amount; add sends mode 1 and minus sends
        // mode 2.
        m_Ctrl.add.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                familyBattleReward _config = Common.m_Configs.GetConfig().changeZc;

                if (!m_RoleLogic.CheckCurrencyEnough((RewardType)_config.currencyType, _config.currencyValue))
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)_config.currencyType), _config.currencyValue));
                    return;
                }

                ClientSendProtocolMsg.SendNewPetAllegiance(PetIndex, 1, role.roleAttr.rid);
            }
        });
        m_Ctrl.minus.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                familyBattleReward _config = Common.m_Configs.GetConfig().changeZc;

                if (!m_RoleLogic.CheckCurrencyEnough((RewardType)_config.currencyType, _config.currencyValue))
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)_config.currencyType), _config.currencyValue));
                    return;
                }

                ClientSendProtocolMsg.SendNewPetAllegiance(PetIndex, 2, role.roleAttr.rid);
            }
        });

        m_Ctrl.btnGrowth.onClick.AddListener(()=>
        {
            if (Pet == null)
            {
                return;
            }

            // These two pet ids always open UIPetGrowScreen, whatever the config says.
            if (Pet.petId == 1479 || Pet.petId == 2545)
            {
                //葫芦娃换套界面
                GameUIManager.Instance.OpenUI<UIPetGrowScreen>(new UIPetGrowScreenParameter(Pet), true);
                return;
            }
            
            { 
                //开启界面
                UiManagerDefine _manager = Common.m_Configs.GetUiManagerByID("PetGrowWin");
                if (_manager != null)
                {
                    //判定新老界面
                    if (_manager.abname == "UINewPetGrowScreen")
                    {
                        GameUIManager.Instance.OpenUI(_manager.abname, new UINewPetGrowScreenParameter(Pet), true);
                    }
                    else
                    {
                        GameUIManager.Instance.OpenUI(_manager.abname, new UIPetGrowScreenParameter(Pet), true);
                    }
                }
                else
                {
                    GameUIManager.Instance.OpenUI<UIPetGrowScreen>(new UIPetGrowScreenParameter(Pet), true);
                }
            }
           
        });

        m_Ctrl.btnQuXiao.onClick.AddListener(()=> { OnPetSkillStartMove(false); });
        m_Ctrl.btnJiaoHuan.onClick.AddListener(()=> { OnPetSkillStartMove(true); });
    }

    /// <summary>
    /// A null pet clears every field and shows eight empty cells. petNum is kept as PetIndex for
    /// the server requests.
    /// </summary>
    private void ShowInfo(PetInfo pet = null, GameObject select = null,int petNum = 0)
    {
        // flg is true when the same pet (same petIndex) is shown again, which keeps swap mode and
        // refreshes cells in place. A different or null pet cancels swap mode first.
        bool flg = false;
        if (Pet != null && pet != null && Pet.petIndex == pet.petIndex)
        {
            flg = true;
        }
        else
        {
            OnPetSkillStartMove(false);
        }

        Pet = pet;
        PetIndex = petNum;

        if (pet != null)
        {
            long nextLevelExp = PetLogic.Instance.GetNextLevelExp((int)pet.level);
            // Multiplying by 1.0f forces float division, e.g. exp 300 over 1200 gives a bar at
            // 0.25.
            m_Ctrl.expBar.fillAmount = pet.exp / (nextLevelExp * 1.0f);

            int maxLevel = 140;
            //最大等级
            List<int> maxLevels = Common.m_Configs.GetConfig().petMaxLevel;

            // The level cap is looked up by trans count, and trans past the end of the list uses
            // the last entry, e.g. list [60, 80, 100] with trans 5 gives 100.
            if (pet.trans >= maxLevels.Count)
            {
                maxLevel = maxLevels[maxLevels.Count - 1];
            }
            else
            {
                maxLevel = maxLevels[(int)pet.trans];
            }

            // At the cap the text is hidden and the bar is shown full.
            if (pet.level == maxLevel)
            {
                m_Ctrl.expText.text = "";
                m_Ctrl.expBar.fillAmount = 1;
            }
            else
            {
                m_Ctrl.expText.text = string.Format("{0}/{1}", pet.exp, nextLevelExp);
            }
           
            m_Ctrl.hpBar.fillAmount = pet.hp / (pet.hpMax * 1.0f);
            m_Ctrl.hpText.text = string.Format("{0}/{1}", pet.hp, pet.hpMax);
            
            
            //扣除伙伴装备
            if (pet.HasPetNewZfSave)
            {
                long hp = 0;
                long atc = 0;
                long def = 0;
                long agi = 0;
                if (pet.petNewZfSave != null)
                {
                    foreach (var item in pet.petNewZfSave)
                    {
                        if (item.Value.hpMaxFix != 0)
                        {
                            hp += item.Value.hpMaxFix;
                        }
                        if (item.Value.physicalAttackFix != 0)
                        {
                            atc += item.Value.physicalAttackFix;
                        }
                        if (item.Value.physicalDefenseFix != 0)
                        {
                            def += item.Value.physicalDefenseFix;
                        }
                        if (item.Value.agileFix != 0)
                        {
                            agi += item.Value.agileFix;
                        }
                    }
                }

                var tempPetHp = pet.hpMax - hp;
                var tempPetAtc = pet.physicalAttack - atc;
                var tempPetDef = pet.physicalDefense - def;
                var tempPetAgi = pet.agile - agi;

                m_Ctrl.txtHp.text = tempPetHp + " + (<color=#ff0000>" + hp + "</color>)";
                m_Ctrl.txtAtc.text = tempPetAtc + " + (<color=#00D2FF>" + atc + "</color>)";
                m_Ctrl.txtDef.text = tempPetDef + " + (<color=#fcff01>" + def + "</color>)";
                m_Ctrl.txtAgi.text = tempPetAgi + " + (<color=#13fc13>" + agi + "</color>)";
            }
            else
            {
                // With no equipment the full stat is shown as base with a zero bonus.
                m_Ctrl.txtHp.text = pet.hpMax.ToString() + " + (<color=#ff0000>" + 0 + "</color>)";
                m_Ctrl.txtAtc.text = pet.physicalAttack.ToString() + " + (<color=#00D2FF>" + 0 + "</color>)";
                m_Ctrl.txtDef.text = pet.physicalDefense.ToString() + " + (<color=#fcff01>" + 0 + "</color>)";
                m_Ctrl.txtAgi.text = pet.agile.ToString() + " + (<color=#13fc13>" + 0 + "</color>)";
            }


            //忠诚度
            m_Ctrl.loyal.text = pet.allegiance.ToString();
            //成长
            m_Ctrl.property.SetProperty(pet);
            //融合次数
            m_Ctrl.melt.text = pet.reheatTimes.ToString();
            //总成长和战力
            string allGrow = string.Format("{0:F2}",m_PetLogic.CaclePetGrow(pet));
            m_Ctrl.allGrow.text = allGrow;

            //战力
            m_Ctrl.power.text = pet.score.ToString();

            // 技能列表 
            skillDefines.Clear();
            skilPoss.Clear();
            noskillPos.Clear();
            lockSkill = 0;
            if (pet.HasSkills)
            {
                //添加p
                var pSkillDefine = Common.m_Configs.GetSkillByID(8000);
                skillDefines.Add(pSkillDefine);
                skilPoss[1] = -1;

                //添加武功
                var pSkillDefine1 = Common.m_Configs.GetSkillByID(9000);
                skillDefines.Add(pSkillDefine1);
                skilPoss[2] = -1;

                var skillLeftNum = PetLogic.Instance.GetPetLeftStudySkillNum(Pet);
                //锁住的技能数量
                lockSkill = PetLogic.Instance.GetPetLockSkill(Pet);

                // Learned skills come first, followed by skillLeftNum null placeholders for skills
                // not yet learned.
                for (int i = 0; i < pet.skills.Count + skillLeftNum; i++)
                {    
                    if (i < pet.skills.Count)
                    {
                        var skillDefine = Common.m_Configs.GetSkillByID(pet.skills[i].skillId);
                        skillDefines.Add(skillDefine);
                        if (pet.skills[i].HasSkillPos)
                        {
                            if(pet.skills[i].skillPos > 0)
                            {
                                // Slots 1 and 2 are taken, so a saved position p maps to slot p +
                                // 2, e.g. position 1 goes to slot 3. A repeated position
                                // overwrites the earlier skill.
                                skilPoss[(int)pet.skills[i].skillPos + 2] = i;
                            }
                            else
                            {
                                //位置为0  保存之
                                noskillPos.Add(i);
                            }
                        }
                        else
                        {
                            // A skill with no position, or position 0, is placed later in the
                            // first free slot.
                            noskillPos.Add(i);
                        }
                    }
                    else
                    {
                        //没有学习的技能
                        skillDefines.Add(null);
                    }
                }
            }

            //从没有设置技能位置的技能里面根据技能排序给技能设置位置
            for (int i = 0; i < noskillPos.Count; i++)
            {
                // Each unplaced skill, in Pet.skills order, takes the lowest free slot from 1
                // upward. E.g. with slots 1 to 3 taken and unplaced skills 1 and 2, they take
                // slots 4 and 5.
                for (int j = 0; j < skillDefines.Count; j++)
                {
                    if (!skilPoss.ContainsKey(j + 1))
                    {
                        skilPoss[j + 1] = noskillPos[i];
                        break;
                    }    
                }
            }

            // The cell count is the two fixed entries plus the learned skills plus the unlearned
            // placeholders.
            m_Ctrl.reuseLayout.cellCount = skillDefines.Count;

            // A new pet rebuilds the layout. The same pet reruns OnUpdata on the existing cells,
            // using each cell's list position as its index.
            if (!flg)
            {
                m_Ctrl.reuseLayout.Rebuild(true,false,false);
            }
            else
            {
                for (int i = 0; i < m_Ctrl.reuseLayout.subScreenList.Count; i++)
                {
                    OnUpdata(m_Ctrl.reuseLayout.subScreenList[i],i);
                }
            }
        }
        else
        {
            m_Ctrl.expText.text = "";
            m_Ctrl.expBar.fillAmount = 0;
            m_Ctrl.hpText.text = "";
            m_Ctrl.hpBar.fillAmount = 0;
            m_Ctrl.txtHp.text = "";
            m_Ctrl.txtAtc.text = "";
            m_Ctrl.txtDef.text = "";
            m_Ctrl.txtAgi.text = "";
            m_Ctrl.loyal.text = "";
            m_Ctrl.property.SetProperty(null);
            m_Ctrl.melt.text = "";
            m_Ctrl.power.text = "";
            m_Ctrl.allGrow.text = "";

            skillDefines.Clear();
            skilPoss.Clear();
            // skilPoss is empty here, so OnUpdata leaves the first two cells alone and shows the
            // rest as empty.
            for (int i = 0; i <8; i++)
            {
                //没有学习的技能
                skillDefines.Add(null);
            }

            m_Ctrl.reuseLayout.cellCount = skillDefines.Count;
            m_Ctrl.reuseLayout.Rebuild(true,false,false);
        }
    }

    /// <summary>
    /// The cell at index shows whatever skilPoss maps to slot index + 1. The first two cells take
    /// their skillDefines entry directly, and only when that slot is mapped.
    /// </summary>
    private void OnUpdata(SubScreenBase subScreen,int index)
    {
        UIPetSkillItemScreen itemScreen = subScreen as UIPetSkillItemScreen;
        int skillLevel = 1;
        bool isShiny = false;

        //前面两个技能 玩家PP  宠物PP
        if (index<2)
        {
            if (skilPoss.ContainsKey(index + 1))
            {
                //显示玩家PP(顺序PP)角色P 
                if (index == 0)
                {
                    itemScreen.Updata(skillDefines[index], skillLevel, Pet, PetIndex, role, false, index);
                }
                else if (index == 1)
                {
                    itemScreen.Updata(skillDefines[index], skillLevel, Pet, PetIndex, role, false, index);
                } 
            }
        }
        //后面的技能 显示宠物技能
        else
        {
            //之前的lockskill会导致算出来的skillDefines比cellCount少锁住的技能单元
            if (index + lockSkill >= skillDefines.Count)
            {
                itemScreen.Updata(null, skillLevel, Pet, PetIndex, role, isShiny,index,-1,true);
                return;
            }

            if (skilPoss.ContainsKey(index + 1))
            {
                // Level and the shiny flag (skillType 1) come from the mapped Pet.skills entry;
                // otherwise they default to 1 and false.
                if (Pet != null && Pet.skills.Count > skilPoss[index + 1])
                {
                    skillLevel = (int) Pet.skills[skilPoss[index + 1]].skillLevel;
                    isShiny = Pet.skills[skilPoss[index + 1]].skillType == 1;
                }

                if (Pet.skills.Count > skilPoss[index + 1])
                {
                    // The definition is looked up by the mapped skill's id rather than read from
                    // skillDefines, because cells follow slot order while skillDefines follows
                    // Pet.skills order.
                    SkillDefine skillDefine = Common.m_Configs.GetSkillByID(Pet.skills[skilPoss[index + 1]].skillId);
                    if (skillDefine != null)
                    {
                        itemScreen.Updata(skillDefine, skillLevel, Pet, PetIndex, role, isShiny, index,
                            skilPoss[index + 1]);
                    }
                    else
                    {
                        itemScreen.Updata(null, skillLevel, Pet, PetIndex, role, isShiny,index,skilPoss[index + 1]);
                    }
                }
                else
                {
                    itemScreen.Updata(null, skillLevel, Pet, PetIndex, role, isShiny,index,skilPoss[index + 1]);
                }
            }
            else
            {
                // A slot with no mapping gets an empty cell with no skill index.
                itemScreen.Updata(null, skillLevel, Pet, PetIndex, role, isShiny, index);
            }
        }
    }

    private void FastTransPet(Other_FastTransPet.response response)
    {

    }
    /// <summary>
    /// Tells the parent UIPetPanelScreen and every cell whether swapping is active. Leaving the
    /// mode drops any pending pick.
    /// </summary>
    private void OnPetSkillStartMove(bool swapping)
    {
        m_Ctrl.imgSkill.SetActiveEx(swapping);
        m_Ctrl.btnQuXiao.SetActiveEx(swapping);
        m_Ctrl.btnJiaoHuan.SetActiveEx(!swapping);
        (ctrl.parentScreen as UIPetPanelScreen).skillJiaoHuan = swapping;

        if (!swapping)
        {
            moveSkill = -1;
            posIndex = -1;
        }

        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            (item as UIPetSkillItemScreen).QuXiao(swapping);
        }
    }

    /// <summary>
    /// Together with petIndex and selectimg, this records the first pick of a swap until the second
    /// OnPetSkillMove call.
    /// </summary>
    private int posIndex;

    private int petIndex;

    private Image selectimg;
    /// <summary>
    /// The first call with a skill index other than -1 records the pick and shows its image. The
    /// next call sends a request only when both the skill and the position differ, then clears the
    /// pick and both images.
    /// </summary>
    private void OnPetSkillMove(int _skilllist, int _posIndex,int _petIndex,Image _img)
    {
        if (moveSkill == -1)
        {
            if (_skilllist != -1)
            {
                moveSkill = _skilllist;
                posIndex = _posIndex;
                petIndex = _petIndex;
                selectimg = _img;
                _img.SetActiveEx(true);
            }
        }
        else
        {
            if (moveSkill != _skilllist && posIndex != _posIndex)
            {
                // The target position is sent minus 2 and the skill index plus 1, with the pet
                // index from the first pick, e.g. moveSkill 0 and _posIndex 5 send 3 and 1.
                ClientSendProtocolMsg.SendChangePetSkillPos(_posIndex - 2, moveSkill + 1, petIndex, role.roleAttr.rid);
            }
            moveSkill = -1;
            posIndex = -1;
            _img.SetActiveEx(false);
            if (selectimg != null)
            {
                selectimg.SetActiveEx(false);
            }
        }
    }

    /// <summary>
    /// Redraws the current pet with the new role; since it is the same pet, ShowInfo refreshes the
    /// cells in place.
    /// </summary>
    public void SetRid(Role _role)
    {
        role = _role;

        ShowInfo(Pet,null,PetIndex);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
        EventManager.UnRegSprotoEvent<Other_FastTransPet.response>(FastTransPet);
        EventManager.OnPetSkillMove.RemoveListener(OnPetSkillMove);
        EventManager.OnPetSkillStartMove.RemoveListener(OnPetSkillStartMove);
    }
}
