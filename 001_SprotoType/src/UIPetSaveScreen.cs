/*
 * Shows a pet's saved stat slots and lets the player save the current pet into a slot, load a slot
 * back, or delete one. OnLoadSuccessed binds the control and reskins its images, then OnInit
 * builds the base info sub-screen, hooks the tab toggles and buttons, and draws the slots.
 * ShowSave decides from pet.saveInfo which save buttons and tabs are visible. Turning a tab on
 * calls SetSave to fill the property sub-screen with that slot's stats, and the shared index field
 * remembers the chosen slot for the load and delete buttons. Save, load and delete each ask for
 * confirmation before sending a request, and a matching OnFiveOpen event redraws the slots.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class UIPetSaveScreen : ScreenBase
{
    /// <summary>
    /// Cast from the loaded ctrl in OnLoadSuccessed; OnInit reads infoCtrl, close and the buttons
    /// from it, so OnInit relies on that step having run first.
    /// </summary>
    UIPetSaveCtrl m_Ctrl;

    /// <summary>
    /// Supplies the pet, its petIndex and the rid that every request and the OnFiveOpen filter use.
    /// </summary>
    UIPetSaveScreenParameter m_Param;

    /// <summary>
    /// The chosen slot, 0 to 2, matching tab1 to tab3 and btnTabs[0] to btnTabs[2]; -1 means none,
    /// which makes ShowSave pick a tab itself. Load and delete send it as index + 1, so slots are
    /// numbered from 1 in those requests.
    /// </summary>
    int index;

    /// <summary>
    /// Taken from the singleton when the screen object is built; used here only to build star text
    /// for the prompts.
    /// </summary>
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UIPetSaveScreen(ScreenParameter parameter) : base("UIPetSave", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIPetSaveCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Replaces the sprites of huanPi.images 0 to 26 by position, loading each from the named asset
    /// bundle and sprite name. The list must hold at least 27 entries, and each position must be
    /// the image meant to get that sprite, or an index throws or the wrong picture is shown.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),
                "img_bg15");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                "img_bg15-2");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_62");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_62");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_62");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_5_add");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_5_add");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "btn_63");

        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "btn_5_add");


        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "img_bg-TONGYONG");

        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                "img_touxiang_dibu");

        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                 "img_touxiang");

        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "img_touxiang_dikuang2");

        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "img_touxiang_dikuang2");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                "img_touxiang_dikuang2");


        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "img_bg-TONGYONG");

        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),
                "img_zhuangshi_renwu");

        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),
                 "renwutu5");


        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                "btn_6_big");

        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                 "btn_6_big");

        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),
                "btn_99");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIPetSaveScreenParameter;
        // The sub-screen reuses the ctrl's infoCtrl and gets the same pet object, so both screens
        // read one PetInfo.
        var infoScreen = new UIPetBaseInfoScreen(m_Ctrl.infoCtrl, new UIPetBaseInfoScreenParameter(m_Param.pet));
        infoScreen.Init();

        // Removed again in OnClose, so a closed screen does not keep handling redraw events.
        EventManager.OnFiveOpen.AddEventListener(OnFiveOpen);
        RegisterScreenClose(m_Ctrl.close);
        // Reset before InitEvent and ShowInfo so the first ShowSave picks the tab itself instead
        // of keeping a stale slot.
        index = -1;
        InitEvent();
        ShowInfo();
    }

    void InitEvent()
    {
        // Each tab reacts only to turning on: it fills the property panel from its slot, then
        // stores the slot in index for load and delete. Turning off does nothing.
        m_Ctrl.tab1.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                SetSave(0);
                index = 0;

            }
        });
        m_Ctrl.tab2.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                SetSave(1);
                index = 1;

            }
        });
        m_Ctrl.tab3.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                SetSave(2);
                index = 2;
            }
        });

        // The three save buttons differ only in slot: btnTabs[i] sets index to i and sends i + 1
        // as the first argument with 0 as the third. The pet needs a level of at least 140 and
        // trans of at least 1; otherwise a tip formatted with 1 and 140 is shown and nothing is
        // sent.
        m_Ctrl.btnTabs[0].onClick.AddListener(() =>
        {
            if (m_Param.pet.level < 140 || m_Param.pet.trans < 1)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31903), 1, 140), true);
                return;
            }
            var str = m_PetLogic.GetPetStarText(m_Param.pet.petStar, m_Param.pet.petId);
            // petSaveCost is read from config on each click, so the price shown in the prompt and
            // the amount passed to GetCurrency are the same value.
            var cost = Common.m_Configs.GetConfig().petSaveCost;
            string name = m_Param.pet.name;
            // An empty custom name falls back to the name looked up by petId.
            if (string.IsNullOrEmpty(name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(m_Param.pet.petId);
            }
            var value = string.Format(LanguageUtil.GetLanguageMsgByID(31902), name, cost, str);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(value, rest =>
            {
                if (rest == global::EResult.Yes)
                {
                    // The request is sent only when GetCurrency returns true for the diamond cost
                    // and this rid; otherwise a tip is shown.
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond,
                            cost, m_Param.rid))
                    {
                        // Set before sending so the redraw after OnFiveOpen selects the slot just
                        // saved.
                        index = 0;
                        ClientSendProtocolMsg.SendPetSaveInfo(1, m_Param.petIndex, 0, m_Param.rid);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                    }
                }
            }, null));
        });
        m_Ctrl.btnTabs[1].onClick.AddListener(() =>
        {
            if (m_Param.pet.level < 140 || m_Param.pet.trans < 1)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31903), 1, 140), true);
                return;
            }
            var str = m_PetLogic.GetPetStarText(m_Param.pet.petStar, m_Param.pet.petId);
            var cost = Common.m_Configs.GetConfig().petSaveCost;
            string name = m_Param.pet.name;
            if (string.IsNullOrEmpty(name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(m_Param.pet.petId);
            }
            var value = string.Format(LanguageUtil.GetLanguageMsgByID(31902), name, cost, str);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(value, rest =>
            {
                if (rest == global::EResult.Yes)
                {
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond,
                            cost, m_Param.rid))
                    {
                        index = 1;
                        ClientSendProtocolMsg.SendPetSaveInfo(2, m_Param.petIndex, 0, m_Param.rid);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                    }

                }
            }, null));
        });
        m_Ctrl.btnTabs[2].onClick.AddListener(() =>
        {
            if (m_Param.pet.level < 140 || m_Param.pet.trans < 1)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31903), 1, 140), true);
                return;
            }
            var str = m_PetLogic.GetPetStarText(m_Param.pet.petStar, m_Param.pet.petId);
            var cost = Common.m_Configs.GetConfig().petSaveCost;
            string name = m_Param.pet.name;
            if (string.IsNullOrEmpty(name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(m_Param.pet.petId);
            }
            var value = string.Format(LanguageUtil.GetLanguageMsgByID(31902), name, cost, str);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(value, rest =>
            {
                if (rest == global::EResult.Yes)
                {
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond,
                            cost, m_Param.rid))
                    {
                        index = 2;
                        ClientSendProtocolMsg.SendPetSaveInfo(3, m_Param.petIndex, 0, m_Param.rid);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                    }

                }
            }, null));
        });
        // Load uses the slot in index and shows its star text in the prompt. After Yes it refuses
        // when pet.status is 3; otherwise it sends -1 with slot index + 1 and closes this screen.
        m_Ctrl.load.onClick.AddListener(() =>
        {
            var str = m_PetLogic.GetPetStarText(m_Param.pet.saveInfo[index].petStar, m_Param.pet.petId);
            var cost = Common.m_Configs.GetConfig().petSaveCost;
            string name = m_Param.pet.name;
            if (string.IsNullOrEmpty(name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(m_Param.pet.petId);
            }
            var value =  string.Format(LanguageUtil.GetLanguageMsgByID(31905), name, str);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(value, rest =>
            {
                if (rest == global::EResult.Yes)
                {
                    if (m_Param.pet.status==3)
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33877), true);
                        return;
                    }
                    ClientSendProtocolMsg.SendPetSaveInfo(-1, m_Param.petIndex, index + 1, m_Param.rid);
                    CloseSelf();
                }
            }, null));

        });
        // Delete sends 0 with slot index + 1, then resets index to -1 so the next ShowSave picks a
        // tab again.
        m_Ctrl.del.onClick.AddListener(() =>
        {
            var str = m_PetLogic.GetPetStarText(m_Param.pet.saveInfo[index].petStar, m_Param.pet.petId);
            var cost = Common.m_Configs.GetConfig().petSaveCost;
            string name = m_Param.pet.name;
            if (string.IsNullOrEmpty(name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(m_Param.pet.petId);
            }
            var value = string.Format(LanguageUtil.GetLanguageMsgByID(31904), name, str);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(value, rest =>
            {
                if (rest == global::EResult.Yes)
                {
                    ClientSendProtocolMsg.SendPetSaveInfo(0, m_Param.petIndex, index + 1, m_Param.rid);
                    index = -1;
                }
            }, null));
        });
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(70888));
        });
    }

    /// <summary>
    /// Redraws only when the event's id equals this screen's rid. It re-reads m_Param.pet, so the
    /// view reflects whatever that same object holds at that moment.
    /// </summary>
    void OnFiveOpen(long _rid)
    {
        if (_rid == m_Param.rid)
        {
            ShowSave(m_Param.pet);
        }
    }

    void ShowInfo()
    {


        ShowSave(m_Param.pet);


    }

    /// <summary>
    /// Walks pet.saveInfo by position, so btnTabs needs at least as many entries. A slot counts as
    /// filled when it has a level above 0: its save button is hidden and a tab may be chosen, while
    /// an empty slot shows its save button. With no filled slot the no object is shown and the
    /// property panel is hidden.
    /// </summary>
    void ShowSave(SprotoType.PetInfo pet)
    {
        bool no = true;
        for (int i = 0; i < pet.saveInfo.Count; i++)
        {
            if (pet.saveInfo[i].HasLevel && pet.saveInfo[i].level > 0)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnTabs[i], false);
                no = false;
                // With index at -1 each filled slot turns its own tab on. Unity's Toggle fires
                // onValueChanged when isOn changes, so the tab listener runs SetSave and sets
                // index during this loop. For example, with slots 0 and 2 filled and tab1 off, i =
                // 0 turns tab1 on and sets index to 0, so at i = 2 the else branch applies and
                // tab1 stays selected.
                if (index == -1)
                {
                    m_Ctrl.tab1.isOn = i == 0;
                    m_Ctrl.tab2.isOn = i == 1;
                    m_Ctrl.tab3.isOn = i == 2;
                }
                else
                {
                    // With a slot already chosen, the tabs are reset only when the loop reaches
                    // that slot, so the chosen slot stays selected after a redraw.
                    if (index == i)
                    {
                        m_Ctrl.tab1.isOn = (i == 0);
                        m_Ctrl.tab2.isOn = (i == 1);
                        m_Ctrl.tab3.isOn = (i == 2);
                    }
                }
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnTabs[i], true);
            }
        }
        m_Ctrl.no.SetActive(no);
        GameObjectEx.SetActiveEx(m_Ctrl.petPropertyCtrl, !no);
    }

    /// <summary>
    /// Created on the first SetSave for a filled slot and reused afterwards through ShowInfo.
    /// </summary>
    UIPetPropertyScreen petPropertyScreen;

    /// <summary>
    /// Builds a new PetInfo from the live pet's id, image, aura, element, zfSave and lightEffectId
    /// fields. It then takes level, trans, the four Arg values, hpMax, attack, defense, agile,
    /// score, petStar and initInfo from the chosen slot, so the panel shows the saved stats on the
    /// current pet. An empty slot or slot -1 leaves the panel as it was, and slot must be below
    /// saveInfo.Count.
    /// </summary>
    void SetSave(int slot)
    {
        SprotoType.PetInfo petInfo = new SprotoType.PetInfo();
        if (slot > -1 && m_Param.pet.saveInfo[slot].HasLevel&& m_Param.pet.saveInfo[slot].level > 0)
        {
            petInfo.petId = m_Param.pet.petId;
            petInfo.imageId = m_Param.pet.imageId;
            petInfo.petUseAruaId = m_Param.pet.petUseAruaId;
            petInfo.earth = m_Param.pet.earth;
            petInfo.fire = m_Param.pet.fire;
            petInfo.water = m_Param.pet.water;
            petInfo.wind = m_Param.pet.wind;

           
            petInfo.level = m_Param.pet.level;
            petInfo.trans = m_Param.pet.trans;
            petInfo.vitArg = m_Param.pet.vitArg;
            petInfo.atkArg = m_Param.pet.atkArg;
            petInfo.defArg = m_Param.pet.defArg;
            petInfo.dexArg = m_Param.pet.dexArg;
            petInfo.hpMax = m_Param.pet.hpMax;
            petInfo.physicalAttack = m_Param.pet.physicalAttack;
            petInfo.physicalDefense = m_Param.pet.physicalDefense;
            petInfo.agile = m_Param.pet.agile;
            petInfo.score = m_Param.pet.score;
            petInfo.petStar = m_Param.pet.petStar;
            petInfo.initInfo = m_Param.pet.initInfo;
            petInfo.zfSave = m_Param.pet.zfSave;
            petInfo.lightEffectId = m_Param.pet.lightEffectId;


            petInfo.level = m_Param.pet.saveInfo[slot].level;
            petInfo.trans = m_Param.pet.saveInfo[slot].trans;
            petInfo.vitArg = m_Param.pet.saveInfo[slot].vitArg;
            petInfo.atkArg = m_Param.pet.saveInfo[slot].atkArg;
            petInfo.defArg = m_Param.pet.saveInfo[slot].defArg;
            petInfo.dexArg = m_Param.pet.saveInfo[slot].dexArg;
            petInfo.hpMax = m_Param.pet.saveInfo[slot].hpMax;
            petInfo.physicalAttack = m_Param.pet.saveInfo[slot].physicalAttack;
            petInfo.physicalDefense = m_Param.pet.saveInfo[slot].physicalDefense;
            petInfo.agile = m_Param.pet.saveInfo[slot].agile;
            petInfo.score = m_Param.pet.saveInfo[slot].score;
            petInfo.petStar = m_Param.pet.saveInfo[slot].petStar;
            petInfo.initInfo = m_Param.pet.saveInfo[slot].initInfo;
            if (petPropertyScreen == null)
            {
                petPropertyScreen = CreateSubScreen<UIPetPropertyScreen>(m_Ctrl.petPropertyCtrl, new UIPetPropertyScreenParameter(petInfo));
            }
            else
            {
                petPropertyScreen.ShowInfo(petInfo);
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnFiveOpen.RemoveListener(OnFiveOpen);
    }

}
