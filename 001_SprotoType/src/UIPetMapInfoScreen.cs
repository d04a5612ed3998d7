/*
 * Shows the details of a pet chosen in a catalogue view. A pet-item click event hands in a monster
 * definition and pet data, and the screen stores them, shows star tabs according to the monster's
 * quality, renders the model into a raw image, lists its skills and fills growth ranges for the
 * selected star. Picking a star goes through the tab listeners, which set m_star, broadcast
 * OnClickLevel and redraw the ranges, while OnClickLevel keeps the level index and the arrest and
 * synthesis buttons in step. SetRole must be called before the arrest or synthesis buttons are
 * used, since both read the role.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Data;
using SprotoType;
using TMPro;

public class UIPetMapInfoScreen : SubScreenBase
{
    private UIPetMapInfoCtrl m_Ctrl;

    /// <summary>
    /// Shared pet logic instance, used here only for the minimum and maximum growth values in
    /// ShowPetStar.
    /// </summary>
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    /// <summary>
    /// Star currently chosen, starting at zero; only the tab listeners change it, with tab i
    /// setting i + 1.
    /// </summary>
    private int m_star; 
    private Role role;
    /// <summary>
    /// Skills of the current monster whose ids resolve in the skill config; the list view shows two
    /// extra fixed cells ahead of them.
    /// </summary>
    private List<Data.skill> skillDefines;
    public UIPetMapInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    { }
    private Data.MonsterDefine MonsterDefine;
    private Data.PetDataDefine PetData; 
    /// <summary>
    /// Synthesis id from the first matching MakeInfo entry, kept for OnSynthesis; it is overwritten
    /// only when a match is found.
    /// </summary>
    private int m_makeScId;
    private List<Data.requireInfo> requireInfos;
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetMapInfoCtrl;

        EventManager.OnClickPetItem.AddEventListener(OnClickPetItem);
        skillDefines = new List<Data.skill>();
        // The three action buttons stay hidden until a selection decides their visibility.
        GameObjectEx.SetActiveEx(m_Ctrl.btnSelectLevel, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnArrest, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis, false);
        
        InitScreen();

        InitEvent();
    }

    void InitScreen()
    {
        m_Ctrl.property.SetMonsterProperty(null);
        for (int i = 0; i < m_Ctrl.symbols.Count; i++)
        {
            GameObjectEx.SetActiveEx( m_Ctrl.symbols[i], false);
        }
        for (int i = 0; i < m_Ctrl.texts.Count; i++)
        {
            GameObjectEx.SetActiveEx( m_Ctrl.texts[i], false);
        }
        m_Ctrl.nameObj.SetActive(false);
        m_Ctrl.imgLevel.SetActive(false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgLevelSpr, false); 
        foreach (Tab tab in m_Ctrl.level)
        {
            tab.GetComponentInChildren<UIGrey>().Apply();
        } 
        // Cells are built as UIPetMapSkillItemScreen and filled through OnUpdateItem; there are
        // zero cells until a pet is chosen.
        m_Ctrl.skills.cellScreenBase = typeof(UIPetMapSkillItemScreen);
        m_Ctrl.skills.onUpdateCell += OnUpdateItem;
        m_Ctrl.skills.cellCount = 0;
    }
    void InitEvent()
    {
        EventManager.OnClickLevel.AddEventListener(OnClickLevel);
        for (int i = 0; i < m_Ctrl.level.Count; i++)
        {
            // j is a per-iteration copy, so each lambda keeps its own star number; capturing the
            // shared loop variable i would give every listener the loop's final value. Tab 0 gives
            // star 1, and tab 6 gives star 7.
            int j = i + 1;
            m_Ctrl.level[i].onValueChanged.AddListener((bool v) =>
            {
                // Toggles also report false when switched off; only the tab being switched on
                // acts.
                if (v)
                {
                    m_star = j;
                    // The broadcast reaches this screen's own OnClickLevel listener registered
                    // above, which updates the level index, sprite and buttons; ShowPetStar then
                    // redraws the ranges for the new star.
                    EventManager.OnClickLevel.BroadcastMessage(m_star);
                    ShowPetStar();
                }
            });
            GameObjectEx.SetActiveEx( m_Ctrl.level[i], false);
        }
        // Shows or hides the star dropdown and switches on the tab at index level (star minus
        // one), so the current star appears selected.
        m_Ctrl.btnSelectLevel.onClick.AddListener(() =>
        {
            m_Ctrl.imgLevel.SetActive(!m_Ctrl.imgLevel.activeSelf);
            m_Ctrl.level[level].isOn = true;
        });
        m_Ctrl.btnArrest.onClick.AddListener(OnArrest);
        m_Ctrl.btnSynthesis.onClick.AddListener(OnSynthesis);
    }
    /// <summary>
    /// Stores the role and replays the last selection so the buttons and details refresh. Before
    /// any pet is chosen, MonsterDefine is null and the replay does nothing.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
        OnClickPetItem(MonsterDefine, PetData,null);
    }

    /// <summary>
    /// A null monster is ignored. Quality 0 shows tabs 0 to 4 and starts at star 1, quality 1 shows
    /// only tab 5 (star 6), and quality 2 shows only tab 6 (star 7). Any other quality leaves every
    /// tab hidden and the star unchanged, and the level list needs at least seven tabs.
    /// </summary>
    void OnClickPetItem(MonsterDefine monsterDefine, PetDataDefine petData, GameObject _select)
    {
        if (monsterDefine != null)
        {
            MonsterDefine = monsterDefine;
            PetData = petData;
            // Button visibility is computed here first; the OnClickLevel calls below hide both
            // buttons again for stars 2 to 5.
            ShowArrestExchange(); 
            for (int i = 0; i < m_Ctrl.level.Count; i++)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.level[i], false);
            }
            if (monsterDefine.quality == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObjectEx.SetActiveEx( m_Ctrl.level[i], true);
                }
                // Setting isOn fires the tab listener when the value actually changes;
                // OnClickLevel is still called directly, so the level index and buttons update
                // either way.
                m_Ctrl.level[0].isOn=true;
                OnClickLevel(1);
                // The dropdown button appears only for quality 0 pets, and only while
                // DataManager.isOpenPetUpStar is true.
                GameObjectEx.SetActiveEx( m_Ctrl.btnSelectLevel, SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
            }
            else if (monsterDefine.quality == 1)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.level[5], true);
                m_Ctrl.level[5].isOn = true;
                OnClickLevel(6);
                GameObjectEx.SetActiveEx( m_Ctrl.btnSelectLevel, false);
            }
            else if (monsterDefine.quality == 2)
            {
                GameObjectEx.SetActiveEx( m_Ctrl.level[6], true);
                m_Ctrl.level[6].isOn = true;
                OnClickLevel(7);
                GameObjectEx.SetActiveEx( m_Ctrl.btnSelectLevel, false);
            } 

            // A model shown earlier under the "PetMap" key is hidden before the new one is created
            // under the same key.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetMap");
            UIRoleResult roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("PetMap", m_Ctrl.raw, monsterDefine.imageId, 0, 1, 3, 0, 0, monsterDefine.lightEffectId, true, 2, EUnityLayer.NewUiRole, 0, 0, null, 0);
            GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
            // The raw image's first child holds the click button; its old listeners are removed so
            // each selection replaces, rather than stacks, the handler bound to the previous
            // model.
            Button btn = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
                {
                    roleResult.m_UIRole.ClickRole(false);
                });
            ShowPetStar();
            m_Ctrl.property.SetMonsterProperty(monsterDefine);
            skillDefines.Clear();
            for (int i = 0; i < monsterDefine.skills.Count; i++)
            {
                if (Common.m_Configs.GetSkillByID(monsterDefine.skills[i].skillId) != null)
                {
                    skillDefines.Add(monsterDefine.skills[i]);
                }
            }
            // Two extra cells hold the fixed skills drawn at indexes 0 and 1: with three valid
            // skills the view has five cells, and cell 2 shows skillDefines[0].
            m_Ctrl.skills.cellCount = skillDefines.Count + 2;
            m_Ctrl.skills.Rebuild(true);
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterDefine.ID);
            m_Ctrl.nameObj.SetActive(true); 
        }
    }

    void ShowPetStar()
    { 
        if (MonsterDefine != null)
        {
            for (int i = 0; i < m_Ctrl.symbols.Count; i++)
            {
                GameObjectEx.SetActiveEx( m_Ctrl.symbols[i], true);
            }
            for (int i = 0; i < m_Ctrl.texts.Count; i++)
            {
                GameObjectEx.SetActiveEx( m_Ctrl.texts[i], true);
            }
            float maxMDef, maxPDef, maxHp, maxMaxHp, minMDef, minPDef, minHp, minMaxHp;
            // Both calls fill their out values for the same monster id and m_star, giving the two
            // ends of each "min ~ max" label.
            m_PetLogic.CaclePetMaxGrow((int)MonsterDefine.ID, out maxMDef, out maxPDef, out maxHp, out maxMaxHp, null, m_star);
            m_PetLogic.CaclePetMinGrow((int)MonsterDefine.ID, out minMDef, out minPDef, out minHp, out minMaxHp, null, m_star);

            m_Ctrl.symbols[0].text = string.Format("{0:F2} ~ {1:F2}", minMDef, maxMDef);
            m_Ctrl.symbols[1].text = string.Format("{0:F2} ~ {1:F2}", minPDef, maxPDef);
            m_Ctrl.symbols[2].text = string.Format("{0:F2} ~ {1:F2}", minHp, maxHp);
            m_Ctrl.symbols[3].text = string.Format("{0:F2} ~ {1:F2}", minMaxHp, maxMaxHp);
            // The fifth label sums the PDef, Hp and MaxHp parts of each bound, so minimums of
            // 1.00, 2.00 and 3.00 print 6.00 on the left. The symbols list must hold at least five
            // labels.
            m_Ctrl.symbols[4].text = string.Format("{0:F2} ~ {1:F2}", minPDef + minHp + minMaxHp, maxPDef + maxHp + maxMaxHp); 
        }
    }

    /// <summary>
    /// Passes the whole filtered list; the cell subtracts the two fixed entries from its index
    /// itself.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        
        (subScreenBase as UIPetMapSkillItemScreen).Updata(skillDefines, index);
    }

    /// <summary>
    /// With no PetData nothing changes. For arrest, the first CatchInfo entry with this pet's id
    /// decides, showing the button when its itemId is non-zero; with no matching entry the button
    /// keeps its previous state.
    /// </summary>
    void ShowArrestExchange()
    {
        if (PetData != null)
        {
            
            for (int i = 0; i < PetData.CatchInfo.Count; i++)
            {
                if (MonsterDefine.ID == PetData.CatchInfo[i].petId)
                {
                    GameObjectEx.SetActiveEx( m_Ctrl.btnArrest, PetData.CatchInfo[i].itemId != 0);
                    break;
                }
            }
           

            // Synthesis starts hidden and is shown, with m_makeScId stored, only for the first
            // MakeInfo entry that matches this pet with a positive scId.
            GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis,false);
            if (PetData.MakeInfo.Count > 0)
            {
                for (int i = 0; i < PetData.MakeInfo.Count; i++)
                {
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
                GameObjectEx.SetActiveEx( m_Ctrl.btnSynthesis,false);
            }
        }
    }
    /// <summary>
    /// Uses the first CatchInfo entry for this pet with a positive item id or currency type and
    /// opens a confirm box with its item cost; if none qualifies, nothing opens. The red tip is
    /// added only when the "wgFunctionOpen" UI config exists with showFlg set.
    /// </summary>
    void OnArrest()
    {
        for (int i = 0; i < PetData.CatchInfo.Count; i++)
        {
            if (PetData.CatchInfo[i].petId == MonsterDefine.ID)
            {
                if (PetData.CatchInfo[i].itemId > 0 || (int)PetData.CatchInfo[i].currencyType > 0)
                {
                    var tip = "";
                    Data.UiManagerDefine uiManagerDef = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
                    if (uiManagerDef != null && uiManagerDef.showFlg)
                    {
                        tip = string.Format("<color=#FF0000>{0}</color>", LanguageUtil.GetLanguageMsgByID(40000000058));
                    }

                    SingletonMono<GameUIManager>.Instance.OpenUI<UINeedConfirmMsgBoxScreen>(new UINeedConfirmMsgBoxScreenParameter(PetData.CatchInfo[i].itemId, PetData.CatchInfo[i].itemNum, tip,
                        (bool confirmed) =>
                        {
                            if (confirmed)
                            {
                                // A confirmed catch is blocked, each case with its own message,
                                // while the role's team status is not NONE or its team index is
                                // positive.
                                if (role.roleAttr.teamStatus != (int)TeamStatus.NONE)
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33491), true);
                                    return;
                                }
                                else if (role.roleAttr.teamIndex > 0)
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33467), true);
                                    return;
                                }

                                // Only the logged-in role sends the catch request, preceded by a
                                // fast-battle message when the UI config was found; any other role
                                // gets message 71159.
                                if (role.roleAttr.rid == Role.curLoginRid)
                                {
                                    if (uiManagerDef != null)
                                    {
                                        ClientSendProtocolMsg.SendFastBattleHandle(false, role.roleAttr.rid);
                                    }

                                    ClientSendProtocolMsg.SendCatchPetByBook(MonsterDefine.ID, role.roleAttr.rid);
                                }
                                else
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71159), true);
                                }

                                return;
                            }

                            
                            // A false result goes to the one-key purchase for id 70653. Each
                            // currency cost is checked in turn; the first shortfall shows its icon
                            // and amount and stops, and one unit is bought only when all are
                            // covered.
                            foreach (var kvp in SingletonTemplate<DataManager>.Instance.GetOneKeyBuyInfo(70653))
                            {
                                if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType) kvp.Key, kvp.Value, role.roleAttr.rid))
                                {
                                    UITool.ShowRollTipMsgBox(
                                        string.Format(LanguageUtil.GetLanguageMsgByID(31920),Common.GetCurrencyTypeImage((RewardType) kvp.Key), kvp.Value),true);
                                    return;
                                }
                            }

                            ClientSendProtocolMsg.SendOneKeyBuyItem(70653, 1, role.roleAttr.rid);
                        }, role.roleAttr.rid, 70653),
                        true);
                    break;
                }
            }
        }
    }
    void OnSynthesis()
    {
        // Uses the id stored by the latest ShowArrestExchange and the role from SetRole.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetSynthesisScreen>(new UIPetSynthesisParameter(m_makeScId, role),true); 
    }
    /// <summary>
    /// Zero-based tab index of the chosen star, read by the dropdown button.
    /// </summary>
    int level;
    /// <summary>
    /// Refreshes the buttons, then hides both for stars 2 to 5; stars 1, 6 and 7 keep what
    /// ShowArrestExchange set. The level sprite shows only while DataManager.isOpenPetUpStar is
    /// true.
    /// </summary>
    void OnClickLevel(int star)
    {
        ShowArrestExchange();
        level = star - 1;
        m_Ctrl.imgLevelSpr.sprite = UITool.GetLevelSprite(MonsterDefine, star);
        GameObjectEx.SetActiveEx(m_Ctrl.imgLevelSpr,SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        if (star > 1 && star < 6)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.btnArrest,false);
            GameObjectEx.SetActiveEx(m_Ctrl.btnSynthesis,false);
        }
    }

    /// <summary>
    /// Removes both event listeners and hides the rendered model.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickPetItem.RemoveListener(OnClickPetItem); 
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetMap");
        EventManager.OnClickLevel.RemoveListener(OnClickLevel);
    }

   
}
