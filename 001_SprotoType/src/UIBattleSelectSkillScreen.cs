/*
 * Builds a battle skill picker for a role or a pet and turns the chosen skill into a battle
 * command. UIBattleSelectSkillScreenParam supplies the skill list, optional per-skill use limits,
 * the role type, the role id, and whether to preselect the last command. OnLoadSuccessed reskins
 * the panel. OnInit then sets up the fast-select toggle and the buttons, creates one item per
 * skill and may replay the stored last choice. Item clicks arrive through OnShowSkillItem.
 * SelectSkill then validates the skill, saves it as the last command and closes the screen, and
 * either sends a defense command or opens the command prompt.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBattleSelectSkillCtrl : UICtrlBase
{
    public ScrollRect scrollRect;
    public Button btnSelect;
    public Button btnClose;
    
    /// <summary>
    /// The template item; CreateItem clones it into the scroll content, and InitScreen hides it
    /// afterwards.
    /// </summary>
    public BattleSelectSkillItemCtrl skillItemCtrl;

    public Button btnKuaiSu;
    /// <summary>
    /// Two indicator images: index 0 shows when fast select is off, and index 1 shows when it is
    /// on.
    /// </summary>
    public List<Image> imgKS;

    public UIImgHuanPi huanPi;
}

public class UIBattleSelectSkillScreenParam : ScreenParameter
{
    public List<SkillInfo> skills;
    public RoleType roleType;

    /// <summary>
    /// Optional use counts, matched by skill id and level; when this is null or empty, every item
    /// gets a count of -1.
    /// </summary>
    public List<SkillLimitInfoEx> skillLimitInfos;
    /// <summary>
    /// When true, OnInit tries to preselect the command stored from the previous choice.
    /// </summary>
    public bool ShowLastSkill;

    public long m_rid;

    public UIBattleSelectSkillScreenParam(RoleType type, List<SkillInfo> _skills,
        List<SkillLimitInfoEx> _skillLimitInfos = null, bool _ShowLastSkill = false,long _rid = 0)
    {
        roleType = type;
        skills = _skills;
        skillLimitInfos = _skillLimitInfos;
        ShowLastSkill = _ShowLastSkill;
        m_rid = _rid;
    }
}

public class UIBattleSelectSkillScreen : ScreenBase
{
    private UIBattleSelectSkillCtrl m_Ctrl;
    private UIBattleSelectSkillScreenParam m_Param;

    /// <summary>
    /// The item clicked most recently; it stays null until the first click, and until then the
    /// select button does nothing.
    /// </summary>
    private BattleSelectSkillItemScreen selectScreen;

    /// <summary>
    /// Fast-select flag, persisted in LocalStore as 1 or 0; when it is set, clicking an item
    /// launches that item's skill at once.
    /// </summary>
    private bool btnKuaiSu;

    /// <summary>
    /// Every created item, used to clear the highlight on the others when one is clicked.
    /// </summary>
    private List<BattleSelectSkillItemScreen> itemSkillList = new List<BattleSelectSkillItemScreen>();

    public UIBattleSelectSkillScreen(ScreenParameter parameter) : base(UIConst.UIBattleSelectSkll, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // OnInit reads m_Ctrl straight away, so it depends on this assignment.
        m_Ctrl = this.ctrl as UIBattleSelectSkillCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns asset-bundle sprites to fixed slots 0–11 of huanPi.images, which must hold that many
    /// entries in this order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_duihua_xuanxiang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_qiehuan_xiala");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_aoxian-zhongse1");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "btn_85");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_aoxian-green");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "btn_85");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou"); 
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = this.param as UIBattleSelectSkillScreenParam;

        // Without a parameter, nothing is wired or created and the screen stays empty.
        if (m_Param == null)
        {
            Debug.LogError("m_Param is null");
            return;
        }

        // The fast-select button's parent is shown only when DataManager's isNewBattleSkillSelcet
        // check passes.
        m_Ctrl.btnKuaiSu.transform.parent.SetActiveEx(SingletonTemplate<DataManager>.Instance.isNewBattleSkillSelcet());

        // Reads the stored flag and applies it at once, so the toggle state carries over between
        // openings.
        btnKuaiSu = LocalStore.GetIntValue(LocalName.BattleSkillFastSelect, 0) == 1;
        SetKuaiSu();

        if (m_Param.roleType == RoleType.PET)
        {
            m_Ctrl.btnClose.SetActiveEx(false);
        }

        m_Ctrl.btnClose.onClick.AddListener(() => {
            CloseSelf();
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(EBattleCmdType.Skill);
        });

        RegisterFEvent(EventManager.OnShowSkillItem.Register(OnShowSkillItem));
        
        m_Ctrl.btnSelect.onClick.AddListener(OnClickSelect);

        m_Ctrl.btnKuaiSu.onClick.AddListener(() => {
            btnKuaiSu = !btnKuaiSu;
            SetKuaiSu();
        });

        InitScreen();
        ShowLastSkill();
    }

    private void SetKuaiSu()
    {
        // Writes the flag back on every call, including the first call from OnInit.
        LocalStore.SetIntValue(LocalName.BattleSkillFastSelect, btnKuaiSu ? 1 : 0);

        m_Ctrl.imgKS[0].SetActiveEx(!btnKuaiSu);
        m_Ctrl.imgKS[1].SetActiveEx(btnKuaiSu);
        // In fast mode the select button is hidden, because clicking an item already launches the
        // skill.
        m_Ctrl.btnSelect.SetActiveEx(!btnKuaiSu);
    }

    /// <summary>
    /// Reads the stored command, argument and level for either the pet branch or the role branch;
    /// an empty command string leaves battleCmd at NONE, so nothing is selected.
    /// </summary>
    private void ShowLastSkill()
    {
        if (m_Param.ShowLastSkill)
        {
            Debug.Log("ShowLastSkill rid:" + m_Param.m_rid);

            string skillIdStr, skillLevStr, battleCmdStr;
            BattleCmd battleCmd = BattleCmd.NONE;
            
            if (m_Param.roleType == RoleType.PET)
            {
                skillIdStr = LocalStore.GetStringValue(LocalName.LastPetCmdArg,m_Param.m_rid);
                skillLevStr = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx,m_Param.m_rid);
                battleCmdStr = LocalStore.GetStringValue(LocalName.LastPetCmd,m_Param.m_rid);

                if (!string.IsNullOrEmpty(battleCmdStr))
                {
                    battleCmd = (BattleCmd) Convert.ToInt64(battleCmdStr);
                }

                var skillId = Common.tonum64(skillIdStr);
                var battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_Param.m_rid, RoleType.PET);
                
                // For a pet, a stored ATTACK replays skill 8000 at level 1, whatever the stored
                // argument is.
                if (battleCmd == BattleCmd.ATTACK)
                {
                    //普通攻击
                    SelectSkill(8000, 1, RoleType.PET);
                }
                else if (battleCmd == BattleCmd.MAGIC)
                {
                    // A stored MAGIC is replayed only if the battle unit still has the skill, its
                    // config exists with a target other than 202, and the config's ID is also
                    // present.
                    if (Singleton<BattleLogic>.Instance.checkBattleSkillExsit(battleNo, skillId))
                    {
                        var config = Common.m_Configs.GetSkillByID(Common.tonum64(skillIdStr));
                        if (config != null && config.target != 202)
                        {
                            if (Singleton<BattleLogic>.Instance.checkBattleSkillExsit(battleNo, config.ID))
                            {
                                SelectSkill(config.ID, Common.tonum64(skillLevStr), RoleType.PET);
                            }
                        }
                    }
                }
            }
            else
            {
                Debug.Log("ShowLastSkill Role");
                
                skillIdStr = LocalStore.GetStringValue(LocalName.LastRoleCmdArg,m_Param.m_rid);
                skillLevStr = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx,m_Param.m_rid);
                battleCmdStr = LocalStore.GetStringValue(LocalName.LastRoleCmd,m_Param.m_rid);
                
                if (!string.IsNullOrEmpty(battleCmdStr))
                {
                    battleCmd = (BattleCmd) Convert.ToInt64(battleCmdStr);
                }

                var skillId = Common.tonum64(skillIdStr);
                var battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_Param.m_rid, RoleType.ROLE);

                // For a role only MAGIC is replayed; other stored commands do nothing.
                if (battleCmd == BattleCmd.MAGIC)
                {
                    if (Singleton<BattleLogic>.Instance.checkBattleSkillExsit(battleNo, skillId))
                    {
                        var config = Common.m_Configs.GetSkillByID(Common.tonum64(skillIdStr));
                        if (config != null && config.target != 202)
                        {
                            if (Singleton<BattleLogic>.Instance.checkBattleSkillExsit(battleNo, config.ID))
                            {
                                SelectSkill(config.ID, Common.tonum64(skillLevStr), RoleType.ROLE);
                            }
                        }
                    }
                }
            }
        }
    }

    //发出请求
    private void OnClickSelect()
    {
        if (selectScreen != null)
        {
            SelectSkill(selectScreen.skillId, selectScreen.skillLev, m_Param.roleType);
        }
    }

    /// <summary>
    /// Stops before any side effect if NetDataManager says the skill cannot be launched; otherwise
    /// it saves the skill as the last command, closes the screen and then acts.
    /// </summary>
    private void SelectSkill(long skillId, long skillLevel, RoleType roleType)
    {
        var battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_Param.m_rid, roleType);
        
        if (!SingletonTemplate<NetDataManager>.Instance.IsSkillCanLaunch(skillId, skillLevel, m_Param.m_rid, battleNo, roleType))
        {
            return;
        }
        
        LocalStoreUtil.SaveLastBattleCmd(roleType, skillId.ToString(), skillLevel.ToString(), m_Param.m_rid);
        
        CloseSelf();

        // Pet defense skips the prompt and sends a DEFENSE command directly.
        if (skillId == 9000 && roleType == RoleType.PET)
        {
            //宠物的防御
            SingletonTemplate<BattleHandler>.Instance.SendBattleCmdImpl(roleType, BattleCmd.DEFENSE, 0, "",false,"",false,"",m_Param.m_rid);
            return;
        }
        
        {
            var skillDfine = Common.m_Configs.GetSkillByID(skillId);
            //然后显示
            Data.SkillBattleDefine battleSkill = Common.m_Configs.GetSkillBattleByID(skillDfine.ID * 1000 + skillLevel);

            // Opens the command prompt screen, showing the name of the chosen battle skill.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleCmdSelectPromptScreen>(new UIBattleCmdSelectPromptScreenParam(roleType, EBattleCmdType.Skill, 
                SingletonTemplate<DataManager>.Instance.GetSkillName(battleSkill),m_Param.m_rid));

            // Skill 8000 is shown with an ATTACK tip, and any other skill with a MAGIC tip.
            if (skillId == 8000)
            {
                SingletonTemplate<BattleHandler>.Instance.ShowBattleCmdTip(BattleCmd.ATTACK, roleType, m_Param.m_rid);
            }
            else
            {
                SingletonTemplate<BattleHandler>.Instance.ShowBattleCmdTip(BattleCmd.MAGIC, roleType, m_Param.m_rid);
            }

            // Tells listeners which skill was chosen and for which role type.
            EventManager.OnSelectSkillComplate.BroadcastMessage(skillId, roleType);
        }
    }

    private void OnShowSkillItem(BattleSelectSkillItemScreen screen)
    {
        selectScreen = screen;

        // Fast mode launches the clicked item immediately and leaves the highlights untouched.
        if (btnKuaiSu)
        {
            OnClickSelect();
            return;
        }
        
        // Normal mode clears the highlight on every other item; the clicked item's own state is
        // left as it is.
        foreach (var item in itemSkillList)
        {
            if (item != screen)
            {
                item.SetState(false);
            }
        }
    }

    private void CreateItem(long skillId, long skillLevel, bool isCanShow)
    {
        {
            //找到一样的技能
            int times = -1;
            // Looks for a limit with the same id and level; no match leaves times at -1, and if
            // several entries match, the last one wins.
            if (m_Param.skillLimitInfos != null && m_Param.skillLimitInfos.Count > 0)
            {
                foreach (var item in m_Param.skillLimitInfos)
                {
                    if (item.skillId == skillId && item.skillLevel == skillLevel)
                    {
                        times = (int) item.times;
                    }
                }
            }

            // Instantiate copies the template's active state, which is why the template is hidden
            // only after all the items exist.
            var obj = GameObject.Instantiate(m_Ctrl.skillItemCtrl, m_Ctrl.scrollRect.content);
            
            var itemScreen = CreateSubScreen<BattleSelectSkillItemScreen>(obj);
            itemScreen.SetState(false);
            itemScreen.isCanShow = isCanShow;
            itemScreen.UpdateItem(skillId, skillLevel, times,m_Param.roleType);
            itemSkillList.Add(itemScreen);
        }
    }

    private void InitScreen()
    {
        var skillList = m_Param.skills;
       
        //排序：
        if (skillList != null && skillList.Count > 0 && skillList[0].HasSkillPos)
        {
            skillList.Sort((x, y) => { return x.skillPos.CompareTo(y.skillPos); });
        }

        var createID = false;
        // Pets get extra attack and defense items, unless their fight pet has an allegiance of 30
        // or below and the skill list is not empty.
        if (m_Param.roleType == RoleType.PET)
        {
            createID = true;
            var fightPetInfo = Singleton<PetLogic>.Instance.GetFightPetInfo(m_Param.m_rid);
            if (fightPetInfo != null && fightPetInfo.allegiance <= 30 && skillList.Count > 0)
            {
                createID = false;
            }
        }

        // The extra items are also skipped when the config enables newPetSkillRule.
        if (createID && !Common.m_Configs.GetConfig().newPetSkillRule)
        {
            //8000是普通攻击，9000是防御
            CreateItem(8000, 1, true);
            CreateItem(9000, 1, true);
        }

        if (skillList != null)
        {
            foreach (var info in skillList)
            {
                var pase = Common.m_Configs.GetSkillByID(info.skillId);
                // Skills without a config, or with skillClass 3, get no item.
                if (pase != null && pase.skillClass != 3)
                {
                    CreateItem(info.skillId, info.skillLevel, true);
                }
            }
        }

        // The template is hidden last so that the clones created above stay active.
        m_Ctrl.skillItemCtrl.SetActiveEx(false);
    }
}
