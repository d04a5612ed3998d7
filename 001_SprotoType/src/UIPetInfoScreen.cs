/*
 * Shows one pet's details in a popup: a model rendered into a RawImage, name, level, stats, a star
 * sprite, a bind mark, and three tabs for property, glyph and skill panels. OnLoadSuccessed caches
 * the ctrl and reskins its fixed image slots. OnInit depends on that cached ctrl: it reads the
 * PetInfo from the parameter, decides whether the glyph tab exists, fills the header, wires the
 * tabs and then selects the property tab. Each tab's sub-screen is created lazily through SetMode.
 * OnClose hides the model shown under the "Pet" key and recycles the panel's own sprite bundle.
 */
using Data;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPetInfoScreen : ScreenBase
{
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    private UIPetInfoCtrl m_Ctrl;
    private UIPetInfoScreenParameter m_Param;

    /// <summary>
    /// Tab sub-screens, each null until its tab is first selected; SetMode creates each one once
    /// and nothing in this class resets them afterwards.
    /// </summary>
    private UIPetInfoPropertyScreen petPropertyScreen;
    private UIPetInfoGlyphScreen petInfoGlyphScreen;
    private UIPetInfoSkillScreen boursePetInfoSkillScreen;

    public UIPetInfoScreen(ScreenParameter parameter) : base("UIPetInfo", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned only here; OnHuanPi below and OnInit both dereference it, so this
        // must run before either of them.
        m_Ctrl = (ctrl as UIPetInfoCtrl);

        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite to each of the 61 slots huanPi.images[0..60] by fixed index, so the
    /// prefab's UIImgHuanPi slot order must match this list and the list must hold at least 61
    /// entries or the indexing throws. Slots 0, 53 and 56–60 come from the uispr_public bundle and
    /// every other slot from uispr_boursepetinfo, which is the only bundle OnClose recycles. Many
    /// slots share a sprite, for example slots 3, 5 and 7 get btn_63 while 4, 6 and 8 get btn_62.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu-dizuo");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_longmen_lock");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // param is expected to be a UIPetInfoScreenParameter; any other type leaves m_Param null
        // and the following m_Param.info access throws.
        m_Param = (param as UIPetInfoScreenParameter);

        // The glyph tab is shown only when the global petEquipOpen switch is on and the pet's
        // monster config exists with showZf set; a petId with no config hides the tab instead of
        // failing.
        Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.info.petId);
        GameObjectEx.SetActiveEx(m_Ctrl.tabGlyph, Common.m_Configs.GetConfig().petEquipOpen && monster != null && monster.showZf);

        // ShowInfo and InitEvent run before the tab is switched on, so the header is already
        // filled and the tab listeners already exist when isOn changes.
        ShowInfo(m_Param.info);
        InitEvent();

        // If setting isOn raises onValueChanged, the listener added in InitEvent calls SetMode(1),
        // which shows the property panel and creates its sub-screen on this first call.
        m_Ctrl.tabProperty.isOn = true;
    }

    /// <summary>
    /// Maps the three tabs to SetMode 1, 2 and 3. Only the true edge acts, so a tab being switched
    /// off does nothing and the newly selected tab's own true event drives the change.
    /// </summary>
    void InitEvent()
    {
        m_Ctrl.tabProperty.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(1);
        });

        m_Ctrl.tabGlyph.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(2);
        });

        m_Ctrl.tabSkill.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(3);
        });
    }

    /// <summary>
    /// Fills the header from info and config only; the tab sub-screens do not read from here and
    /// keep the PetInfo they were created with.
    /// </summary>
    void ShowInfo(PetInfo info)
    {
        // Any model already shown under the "Pet" key is hidden before a new one is rendered into
        // m_Ctrl.raw; OnClose hides the same key.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");
        UIRoleResult roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Pet", m_Ctrl.raw, info.imageId, 0, 1, 3, info.petUseAruaId, 0, info.lightEffectId);

        GameObjectEx.SetActiveEx(m_Ctrl.raw, true);

        // The raw image's first child must carry a Button. Listeners are cleared before adding, so
        // repeated calls leave a single click handler, which calls ClickRole(false) on the role
        // just rendered.
        Button btn = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            roleResult.m_UIRole.ClickRole(false);
        });

        // A null or empty server-side name falls back to the name looked up from petId.
        if (!string.IsNullOrEmpty(info.name))
        {
            m_Ctrl._name.text = info.name;
        }
        else
        {
            m_Ctrl._name.text = StringUtil.GetPetNameById(info.petId);
        }
        // Language message 71101 is the format string: {0} receives info.trans and {1} receives
        // info.level.
        m_Ctrl.lv.text = string.Format(LanguageUtil.GetLanguageMsgByID(71101), info.trans, info.level);

        m_Ctrl.property.SetProperty(info);
        m_Ctrl.txtMatl.text = info.reheatTimes.ToString();

        // Same monster lookup as OnInit; the star sprite is chosen from it and petStar, but the
        // image is visible only while DataManager.isOpenPetUpStar is set.
        MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(info.petId);
        m_Ctrl.level.sprite = UITool.GetLevelSprite(monsterDefine, (int)info.petStar);
        GameObjectEx.SetActiveEx(m_Ctrl.level, SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);

        // Any bind value above zero shows the bind mark; zero or a negative value hides it.
        m_Ctrl.bangImg.SetActive(info.bind > 0);
    }

    /// <summary>
    /// Shows only the panel that matches mode; any other value hides all three. A sub-screen is
    /// created on its first visit and kept afterwards, so later visits reuse it with the PetInfo it
    /// was built from.
    /// </summary>
    private void SetMode(int mode)
    {
        // The matching panel is activated before the switch below creates its sub-screen, so on a
        // first visit CreateSubScreen receives a ctrl that is already active.
        GameObjectEx.SetActiveEx(m_Ctrl.petPropertyCtrl, mode == 1);
        GameObjectEx.SetActiveEx(m_Ctrl.boursePetInfoGlyphCtrl, mode == 2);
        GameObjectEx.SetActiveEx(m_Ctrl.boursePetInfoSkillCtrl, mode == 3);

        switch (mode)
        {
            case 1:
                // The null check limits creation to once per tab; the new parameter wraps the same
                // m_Param.info that the header shows.
                if (petPropertyScreen == null)
                    petPropertyScreen = CreateSubScreen<UIPetInfoPropertyScreen>(m_Ctrl.petPropertyCtrl, new UIPetInfoPropertyScreenParameter(m_Param.info));
                break;
            case 2:
                if (petInfoGlyphScreen == null)
                    petInfoGlyphScreen = CreateSubScreen<UIPetInfoGlyphScreen>(m_Ctrl.boursePetInfoGlyphCtrl, new UIPetInfoGlyphScreenParameter(m_Param.info));
                break;
            case 3:
                if (boursePetInfoSkillScreen == null)
                    boursePetInfoSkillScreen = CreateSubScreen<UIPetInfoSkillScreen>(m_Ctrl.boursePetInfoSkillCtrl, new UIPetInfoSkillScreenParameter(m_Param.info));
                break;

        }
    }

    protected override void OnClose()
    {
        // Releases the "Pet" model and the uispr_boursepetinfo bundle; the uispr_public bundle
        // used by a few reskinned slots is not recycled here.
        base.OnClose();

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");

        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_boursepetinfo"));
    }
}
