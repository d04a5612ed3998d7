/*
 * Drives the left panel of the pet map. When a pet item is clicked, through
 * EventManager.OnClickPetItem or replayed by SetRole, it renders the pet model into the raw image
 * and fills properties, skills and name. It also decides whether the catch and synthesis buttons
 * show, and forwards the same pet to the right-hand UIPetNewMapSWInfoScreen it creates. The last
 * selection is kept in MonsterDefine and PetData so SetRole can redraw it. The catch and synthesis
 * handlers read those fields plus role and m_makeScId. OnDestroy must undo the event listener and
 * hide the model shown under the "PetNewMap" key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

/// <summary>
/// 造化星灵图 左侧信息界面
/// </summary>
public class UIPetNewMapInfoScreen : SubScreenBase
{
    private UIPetNewMapInfoCtrl m_Ctrl;
    private UIPetNewMapSWInfoScreen newMapSWInfoScreen;
    private int m_star;
    private Role role;
    /// <summary>
    /// Skills of the selected monster that exist in the skill config; the skill list cells read
    /// from this list by index.
    /// </summary>
    private List<skill> skillDefines;

    /// <summary>
    /// Last clicked monster and its pet data; they stay null until the first click with a monster,
    /// and SetRole replays them.
    /// </summary>
    private MonsterDefine MonsterDefine;
    private PetDataDefine PetData;
    /// <summary>
    /// Recipe id taken from the matching MakeInfo entry and passed on by OnSynthesis.
    /// </summary>
    private int m_makeScId;
    private List<requireInfo> requireInfos;
    private int level;

    public UIPetNewMapInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapInfoCtrl;
        //注册事件
        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
        skillDefines = new List<skill>();
        // Both buttons start hidden and only ShowArrestExchange turns them on, and only when
        // PetData is set, which is what lets OnArrest and OnSynthesis use PetData and m_makeScId
        // from a shown pet.
        GameObjectEx.SetActiveEx(m_Ctrl.btnArrest, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis, false);

        InitScreen();
        InitEvent();
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        // Clears the property display and hides the description, stat texts and name until a pet
        // is selected.
        m_Ctrl.property.SetMonsterProperty(null);
        GameObjectEx.SetActiveEx(m_Ctrl.txtJS.transform.parent, false);
        for (int i = 0; i < m_Ctrl.texts.Count; i++)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.texts[i], false);
        }
        m_Ctrl.nameObj.SetActive(false);
        //创建右边界面
        if (newMapSWInfoScreen == null)
        {
            // The right panel is created under the parent screen, not this one, and only once;
            // OnClickPetItem later pushes each selection to it.
            newMapSWInfoScreen = ctrl.parentScreen.CreateSubScreen<UIPetNewMapSWInfoScreen>(m_Ctrl.mapSWInfoCtrl);
        }
        m_Ctrl.skills.cellScreenBase = typeof(UIPetMapSkillItemScreen);
        m_Ctrl.skills.onUpdateCell += OnUpdateItem;
        // Zero cells until a pet is chosen; OnClickPetItem sets the real count and rebuilds.
        m_Ctrl.skills.cellCount = 0;
    }
    /// <summary>
    /// 注册事件
    /// </summary>
    private void InitEvent()
    {
        m_Ctrl.btnArrest.onClick.AddListener(OnArrest);
        m_Ctrl.btnSynthesis.onClick.AddListener(OnSynthesis);
    }

    /// <summary>
    /// 设置角色
    /// </summary>
    /// <param name="_role"></param>
    public void SetRole(Role _role)
    {
        role = _role;
        // Re-runs the click handler with the stored selection so a role change refreshes the
        // panel; before any click MonsterDefine is null and the call does nothing.
        OnClickPetItem(MonsterDefine, PetData, null);
    }
    /// <summary>
    /// 点击宠物按钮
    /// </summary>
    /// <param name="monsterDefine"></param>
    private void OnClickPetItem(MonsterDefine monsterDefine, PetDataDefine petData, GameObject itemSelect)
    {
        // Clicks without a monster are ignored, leaving the current display as it is.
        if (monsterDefine != null)
        {
            MonsterDefine = monsterDefine;
            PetData = petData;
            // ShowArrestExchange reads the fields just assigned, so they must be set first.
            ShowArrestExchange();
            // Drops the model shown under this key before the new pet's model is shown into the
            // same raw image.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetNewMap");
            UIRoleResult result = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
                             "PetNewMap",
                             m_Ctrl.raw,
                             monsterDefine.imageId,
                             0,
                             1,
                             3,
                             0,
                             0,
                             monsterDefine.lightEffectId,
                             true,
                             2,
                             EUnityLayer.NewUiRole);
            GameObjectEx.SetActiveEx(m_Ctrl.raw, true);

            //点击星灵触发对方说话
            Button btn = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
            // The raw image's first child carries the click button; clearing its listeners first
            // keeps a single handler, bound to the newest result, however many pets are clicked.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                result.m_UIRole.ClickRole(false);
            });

            m_Ctrl.property.SetMonsterProperty(monsterDefine);

            // Only skills whose id is found in the skill config are kept, so a monster with 4
            // skills of which 1 is unknown yields 3 entries.
            skillDefines.Clear();
            for (int i = 0; i < monsterDefine.skills.Count; i++)
            {
                skill _skill = monsterDefine.skills[i];
                if (Common.m_Configs.GetSkillByID((long)_skill.skillId) != null)
                {
                    skillDefines.Add(_skill);
                }
            }

            //设置技能控件
            m_Ctrl.skills.cellCount = skillDefines.Count + 2;
            // Rebuilding after the count change refreshes the cells through OnUpdateItem; with 3
            // valid skills the layout gets 3 + 2 = 5 cells.
            m_Ctrl.skills.Rebuild(true, false, false, false);
            //名字赋值
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterDefine.ID);
            m_Ctrl.nameObj.SetActive(true);
            if (newMapSWInfoScreen != null)
            {
                // The right panel gets the same pet so both halves show one selection.
                newMapSWInfoScreen.UpdataItem(monsterDefine, petData);
            }
        }
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIPetMapSkillItemScreen item = subScreenBase as UIPetMapSkillItemScreen;
        // Each cell receives the whole filtered list and its own index; indexes run from 0 to
        // skillDefines.Count + 1, so the last two are past the list's end.
        item.Updata(skillDefines, index);
    }

    private void ShowArrestExchange()
    {
        // Without PetData nothing here changes, so the buttons and description keep their previous
        // state.
        if (PetData != null)
        {
            // Hidden by default; the first CatchInfo entry for this monster decides, showing the
            // button only when its itemId is non-zero, so itemId 0 keeps it hidden.
            GameObjectEx.SetActiveEx(m_Ctrl.btnArrest, false);
            for (int i = 0; i < PetData.CatchInfo.Count; i++)
            {
                if (MonsterDefine.ID == PetData.CatchInfo[i].petId)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.btnArrest, PetData.CatchInfo[i].itemId != 0);
                    break;
                }
            }
            GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis, false);
            if (PetData.MakeInfo.Count > 0)
            {
                for (int i = 0; i < PetData.MakeInfo.Count; i++)
                {
                    // The first MakeInfo entry for this monster with a positive scId supplies the
                    // recipe id and shows the button; later matches are ignored.
                    if (MonsterDefine.ID == PetData.MakeInfo[i].petId && PetData.MakeInfo[i].scId > 0)
                    {
                        m_makeScId = PetData.MakeInfo[i].scId;
                        GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis, true);
                        break;
                    }
                }
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis, false);
            }

            // The description is hidden first and shown only if a text for this monster is found
            // in the list for the current language.
            GameObjectEx.SetActiveEx(m_Ctrl.txtJS.transform.parent, false);
            List<PetDataInfo> txtList = null;
            string language = LocalStore.GetStringValue(LocalName.Language, 0);
            // Only the language codes "scn" and "tcn" pick a text list; any other value leaves
            // txtList null and the description hidden.
            if (language == "scn")
            {
                txtList = PetData.TxtCn;
            }
            else if (language == "tcn")
            {
                txtList = PetData.TxtTn;
            }
            if (txtList != null && txtList.Count > 0)
            {
                for (int i = 0; i < txtList.Count; i++)
                {
                    if (txtList[i].petId == MonsterDefine.ID)
                    {
                        m_Ctrl.txtJS.text = txtList[i].aruaStr;
                        GameObjectEx.SetActiveEx(m_Ctrl.txtJS.transform.parent, true);
                        // Returning ends the search at the first matching text; nothing follows in
                        // the method.
                        return;
                    }
                }
            }
        }
    }

    private void OnArrest()
    {
        for (int i = 0; i < PetData.CatchInfo.Count; i++)
        {
            if (PetData.CatchInfo[i].petId == MonsterDefine.ID)
            {
                // Only the first CatchInfo entry for the current monster that needs an item or a
                // currency is used; entries needing neither are skipped and the search goes on.
                if (PetData.CatchInfo[i].itemId > 0 || (int)PetData.CatchInfo[i].currencyType > 0)
                {
                    string keyWord = "";
                    //是否绑定了 WgBag界面
                    UiManagerDefine uiManagerDef = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
                    // The red keyword is added only when the "wgFunctionOpen" UI config exists and
                    // its showFlg is set.
                    if (uiManagerDef != null && uiManagerDef.showFlg)
                    {
                        keyWord = $"<color=#FF0000>{LanguageUtil.GetLanguageMsgByID(40000000058)}</color>";
                    }
                    // The confirm box gets the item id and count, the keyword, a callback taking
                    // the player's choice, and the role id and item id.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UINeedConfirmMsgBoxScreen>(new UINeedConfirmMsgBoxScreenParameter(PetData.CatchInfo[i].itemId, PetData.CatchInfo[i].itemNum, keyWord, (b) =>
                    {
                        // A true answer starts the catch; false takes the one-key purchase path.
                        if (b)
                        {
                            // Catching is refused while the role has any team status or a positive
                            // team index, each case with its own tip.
                            if (role.roleAttr.teamStatus != (int)TeamStatus.NONE)
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33491));
                                return;
                            }
                            if (role.roleAttr.teamIndex > 0)
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33467));
                                return;
                            }
                            // Only the logged-in role may catch; viewing another role's map shows
                            // a tip instead.
                            if (role.roleAttr.rid == Role.curLoginRid)
                            {
                                // Auto battle is requested whenever the config entry exists, even
                                // with showFlg off, and it is sent before the catch request.
                                if (uiManagerDef != null)
                                {
                                    //点击之后一键开启自动战斗
                                    ClientSendProtocolMsg.SendFastBattleHandle(false, role.roleAttr.rid);
                                }
                                //跳转捕捉
                                ClientSendProtocolMsg.SendCatchPetByBook(MonsterDefine.ID,role.roleAttr.rid);
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71159));
                            }
                        }
                        else
                        {
                            //货币类型产出途径
                            Dictionary<int, int> itemInfo = SingletonTemplate<DataManager>.Instance.GetOneKeyBuyInfo(PetData.CatchInfo[i].itemId);
                            //货币提示
                            foreach (var item in itemInfo)
                            {
                                // Every currency in the one-key price must be affordable; the
                                // first short one shows its icon and amount in a tip and stops the
                                // purchase.
                                if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)item.Key, item.Value, role.roleAttr.rid))
                                {
                                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)item.Key), item.Value));
                                    return;
                                }
                            }

                            // Buys a single unit of the catch item for this role.
                            ClientSendProtocolMsg.SendOneKeyBuyItem(PetData.CatchInfo[i].itemId, 1, role.roleAttr.rid);
                        }
                    }, role.roleAttr.rid, PetData.CatchInfo[i].itemId), true);
                    // Returning right after opening the box also keeps the loop variable i, which
                    // the callback captured, at this entry's index.
                    return;
                }
            }
        }
    }

    private void OnSynthesis()
    {
        // Opens the synthesis screen with the recipe id from the last ShowArrestExchange match and
        // the current role.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetSynthesisScreen>(new UIPetSynthesisParameter(m_makeScId, role), true);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the listener added in OnInit so the event no longer calls into this destroyed
        // screen.
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetNewMap");
    }
}
