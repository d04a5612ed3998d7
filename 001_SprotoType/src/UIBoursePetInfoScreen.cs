/*
 * Shows a pet's details in a window opened with a UIBoursePetInfoScreenParameter. The window has a
 * model in a raw image, the name, level and properties, and three tabs whose sub-screens are
 * created on first selection. After loading, it swaps its huanPi sprites from atlas bundles.
 * OnInit then shows the info and wires the tabs before turning the property tab on. The glyph
 * sub-screen splits each stat into base plus summed bonus. The skill sub-screen maps two fixed
 * slots, learned skills and open study slots to cells. Skill cells report clicks back through
 * OnClickBoursePetInfoSkill.
 */
using Data;
using SprotoType;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Linq;
public class UIBoursePetInfoScreen : ScreenBase
{
    private UIBoursePetInfoCtrl m_Ctrl;
    UIBoursePetInfoScreenParameter m_Param;
    /// <summary>
    /// Each sub-screen stays null until its tab is first selected, and SetMode creates it at most
    /// once.
    /// </summary>
    UIPetPropertyScreen petPropertyScreen;
    UIBoursePetInfoGlyphScreen petInfoGlyphScreen;
    UIBoursePetInfoSkillScreen boursePetInfoSkillScreen;

    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    public UIBoursePetInfoScreen(ScreenParameter parameter) : base("UIBoursePetInfo", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl exists only after the prefab load, so the sprite swap runs here.
        m_Ctrl = ctrl as UIBoursePetInfoCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by fixed position, so the order of huanPi.images on the prefab must
    /// match these indexes. Each sprite is loaded from the uispr_public or uispr_boursepetinfo
    /// bundle. Index 17 is not assigned by this method.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu-dizuo");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_63");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_62");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu-yanjing");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "btn_jiahao4");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_longmen_lock");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // param must be a UIBoursePetInfoScreenParameter; otherwise m_Param is null and the next
        // line throws.
        m_Param = param as UIBoursePetInfoScreenParameter;

        MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.info.petId);

        // The glyph tab is visible only when the config's petEquipOpen is on and the pet's monster
        // config exists with showZf set.
        m_Ctrl.tabGlyph.SetActiveEx(Common.m_Configs.GetConfig().petEquipOpen && monster != null && monster.showZf);


        ShowInfo(m_Param.info);
        // The listeners are added before tabProperty.isOn is set, so turning the tab on can reach
        // SetMode(1).
        InitEvent();
        m_Ctrl.tabProperty.isOn = true;//默认打开精灵属性
    }

    void InitEvent()
    {
        m_Ctrl.tabProperty.onValueChanged.AddListener(delegate (bool v) { if (v) { SetMode(1); } });
        m_Ctrl.tabGlyph.onValueChanged.AddListener(delegate (bool v) { if (v) { SetMode(2); } });
        m_Ctrl.tabSkill.onValueChanged.AddListener(delegate (bool v) { if (v) { SetMode(3); } });
    }
    //信息展示
    private void ShowInfo(SprotoType.PetInfo info)
    {
        // Any model still shown under the "Pet" key is hidden before this pet's model is shown.
        // The new model uses the pet's image, aura and light effect IDs on the NewUiRole layer.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");
        var roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Pet", m_Ctrl.raw,
                   info.imageId, 0, 1, 3, info.petUseAruaId, 0, info.lightEffectId,true, 3f, EUnityLayer.NewUiRole);
        m_Ctrl.raw.SetActiveEx(true);
        // A Button is expected on the raw image's first child. Its old listeners are cleared, and
        // clicks go to the model's ClickRole(false).
        Button btn_raw = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
        btn_raw.onClick.RemoveAllListeners();
        btn_raw.onClick.AddListener(delegate ()
        {
            roleResult.m_UIRole.ClickRole(false);
        });

        // The pet's own name is used first; the config name is the fallback when it is null or
        // empty.
        if (!string.IsNullOrEmpty(info.name))
        {
            m_Ctrl._name.text = info.name;
        }
        else
        {
            m_Ctrl._name.text = StringUtil.GetPetNameById(info.petId);
        }

        // Message 71101 receives trans and level, in that order.
        m_Ctrl.lv.text = string.Format(LanguageUtil.GetLanguageMsgByID(71101), info.trans, info.level);
        m_Ctrl.property.SetProperty(info);
        m_Ctrl.txtMatl.text = info.reheatTimes.ToString();


        MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(info.petId);
        // petStar selects the level sprite, which is visible only while
        // DataManager.isOpenPetUpStar is set.
        m_Ctrl.level.sprite = UITool.GetLevelSprite(monsterDefine, (int) info.petStar );

        m_Ctrl.level.SetActiveEx(SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        
        // bangImg shows for any bind value above 0.
        m_Ctrl.bangImg.SetActive(info.bind > 0);
    }

    //模式切换
    private void SetMode(int tab)
    {
        // Tab 1, 2 or 3 shows only its own panel; any other value hides all three. The matching
        // sub-screen is created on first use with the same PetInfo, and later switches only toggle
        // visibility.
        m_Ctrl.petPropertyCtrl.SetActiveEx(tab == 1);
        m_Ctrl.boursePetInfoGlyphCtrl.SetActiveEx(tab == 2);
        m_Ctrl.boursePetInfoSkillCtrl.SetActiveEx(tab == 3);
        switch (tab)
        {
            case 1:
                if (petPropertyScreen == null)
                {
                    petPropertyScreen = CreateSubScreen<UIPetPropertyScreen>(m_Ctrl.petPropertyCtrl
                        , new UIPetPropertyScreenParameter(m_Param.info));
                }
                break;
            case 2:
                if (petInfoGlyphScreen == null)
                {
                    petInfoGlyphScreen = CreateSubScreen<UIBoursePetInfoGlyphScreen>(m_Ctrl.boursePetInfoGlyphCtrl
                        , new UIBoursePetInfoGlyphScreenParameter(m_Param.info));
                }
                break;
            case 3:
                if (boursePetInfoSkillScreen == null)
                {
                    boursePetInfoSkillScreen = CreateSubScreen<UIBoursePetInfoSkillScreen>(m_Ctrl.boursePetInfoSkillCtrl
                        , new UIBoursePetInfoSkillScreenParameter(m_Param.info));
                }
                break;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Hides the "Pet" model and recycles the uispr_boursepetinfo bundle that OnHuanPi loaded
        // from.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_boursepetinfo"));

    }
}

/// <summary>
/// The hp, atc, def and aig labels receive "base + (bonus)" text from UIBoursePetInfoGlyphScreen.
/// </summary>
public class UIBoursePetInfoGlyphCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public GameObject no;
    public TextMeshProUGUI hp;
    public TextMeshProUGUI atc;
    public TextMeshProUGUI def;
    public TextMeshProUGUI aig;
}

public class UIBoursePetInfoGlyphScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public UIBoursePetInfoGlyphScreenParameter(PetInfo _pet) {
        pet = _pet;
    }
}

/// <summary>
/// Lists the entries of the pet's petNewZfSave in a reusable layout and shows how much of each stat
/// they contribute.
/// </summary>
public class UIBoursePetInfoGlyphScreen : SubScreenBase
{
    UIBoursePetInfoGlyphCtrl m_Ctrl;
    UIBoursePetInfoGlyphScreenParameter m_Param;
    public UIBoursePetInfoGlyphScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBoursePetInfoGlyphCtrl;
        m_Param = param as UIBoursePetInfoGlyphScreenParameter;
        InitScreen();
        ShowInfo(m_Param.pet);
    }

    private void ShowInfo(PetInfo pet)
    {
        // When the optional petNewZfSave field is absent, the layout keeps cellCount 0 from
        // InitScreen and the stat labels are not written.
        if (pet.HasPetNewZfSave)
        {
            int count = pet.petNewZfSave.Count;
            // no shows only when the field is present but holds no entries.
            m_Ctrl.no.SetActive(count == 0);
            m_Ctrl.reuseLayout.cellCount = count;
            m_Ctrl.reuseLayout.Rebuild(true);

            // Each Fix field is totalled over every saved entry, giving one bonus per stat.
            long hpSet = 0;
            long atcSet = 0;
            long defSet = 0;
            long aigSet = 0;
            if (pet.petNewZfSave != null)
            {
                foreach (KeyValuePair<long, ItemInfo> kv in pet.petNewZfSave)
                {
                    if (kv.Value.hpMaxFix != 0)
                    {
                        hpSet += kv.Value.hpMaxFix;
                    }

                    if (kv.Value.physicalAttackFix != 0)
                    {
                        atcSet += kv.Value.physicalAttackFix;
                    }

                    if (kv.Value.physicalDefenseFix != 0)
                    {
                        defSet += kv.Value.physicalDefenseFix;
                    }

                    if (kv.Value.agileFix != 0)
                    {
                        aigSet += kv.Value.agileFix;
                    }
                }
            }

            // Subtracting the bonus from the pet's total stat gives the base shown first. For
            // example, hpMax 1200 with entries fixing 150 and 50 shows "1000 + (200)".
            long hptemp = pet.hpMax - hpSet;
            long atctemp = pet.physicalAttack - atcSet;
            long deftemp = pet.physicalDefense - defSet;
            long aigtemp = pet.agile - aigSet;

            // The color tags are TextMeshPro rich text, and each stat's bonus uses its own color.
            m_Ctrl.hp.text = hptemp + " + (<color=#00d8ff>" + hpSet + "</color>)";
            m_Ctrl.atc.text = atctemp + " + (<color=#ff0000>" + atcSet + "</color>)";
            m_Ctrl.def.text = deftemp + " + (<color=#36ff00>" + defSet + " </color>)";
            m_Ctrl.aig.text = aigtemp + " + (<color=#fff000>" + aigSet + "</color>)";
        }
    }
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetInscriptionScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIPetInscriptionScreen screen = subScreenBase as UIPetInscriptionScreen;
        // Every cell receives the whole pet, its row index and the Role singleton.
        screen.Updata(m_Param.pet, index, Singleton<Role>.Instance);
    }



}


public class UIBoursePetInfoSkillCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI info;
}

public class UIBoursePetInfoSkillScreenParameter : ScreenParameter {
    public PetInfo pet;
    public UIBoursePetInfoSkillScreenParameter(PetInfo _pet) {
        pet = _pet;
    }
}

public class UIBoursePetInfoSkillScreen : SubScreenBase
{
    UIBoursePetInfoSkillCtrl m_Ctrl;
    UIBoursePetInfoSkillScreenParameter m_Param;
    /// <summary>
    /// Select is the highlight object of the last clicked cell. It is turned off when another cell
    /// is clicked.
    /// </summary>
    GameObject Select;
    /// <summary>
    /// lockSkill is the number of trailing cells drawn locked, taken from PetLogic.GetPetLockSkill.
    /// </summary>
    int lockSkill;
    private List<SkillInfo> skillInfos = new List<SkillInfo>();
    private List<SkillDefine> skillDefines = new List<SkillDefine>();
    /// <summary>
    /// skilPoss maps a 1-based slot number to the index of a skill in pet.skills.
    /// </summary>
    private Dictionary<int, int> skilPoss = new Dictionary<int, int>();
    /// <summary>
    /// noskillPos collects indexes of learned skills with no positive skillPos. These fill the
    /// lowest free slots after the pinned ones.
    /// </summary>
    private List<int> noskillPos = new List<int>();


    public UIBoursePetInfoSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBoursePetInfoSkillCtrl;
        m_Param = param as UIBoursePetInfoSkillScreenParameter;
        m_Ctrl._name.text = "";
        m_Ctrl.info.text = "";
        // The subscription is removed in OnDestroy.
        EventManager.OnClickBoursePetInfoSkill.AddEventListener(OnClickBoursePetInfoSkill);
        InitScreen();
        ShowInfo(m_Param.pet);
    }

    private void ShowInfo(PetInfo pet)
    {
        skillDefines.Clear();
        // Without the optional skills field, skillDefines stays empty and the layout gets zero
        // cells.
        if (pet.HasSkills)
        {

            skillDefines.Add(Common.m_Configs.GetSkillByID(8000));
            // Slots 1 and 2 always hold the two fixed skills and map to -1, not to an index in
            // pet.skills. Learned skills go in slot 3 onward, so skillDefines has 2 + skills.Count
            // + leftStudySkillNum entries.
            skilPoss[1] = -1;

            skillDefines.Add(Common.m_Configs.GetSkillByID(9000));
            skilPoss[2] = -1;
            // leftStudySkillNum adds that many null entries after the learned skills, shown as
            // open slots.
            int leftStudySkillNum = Singleton<PetLogic>.Instance.GetPetLeftStudySkillNum(pet);
            lockSkill = Singleton<PetLogic>.Instance.GetPetLockSkill(pet);
            // For example, 3 learned skills and 2 left to study run i from 0 to 4. i 0..2 add
            // skill defines and i 3..4 add null, so skillDefines ends with 7 entries.
            for (int i = 0; i < pet.skills.Count + leftStudySkillNum; i++)
            {
                if (i < pet.skills.Count)
                {
                    skillDefines.Add(Common.m_Configs.GetSkillByID(pet.skills[i].skillId));
                    if (pet.skills[i].HasSkillPos)
                    {
                        if (pet.skills[i].skillPos > 0)
                        {
                            // A positive skillPos p pins the skill to slot p + 2, after the two
                            // fixed slots. For example, skillPos 1 maps slot 3 to that skill's
                            // index.
                            skilPoss[(int)pet.skills[i].skillPos + 2] = i;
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
                else
                {
                    skillDefines.Add(null);
                }

            }
        }

        // Each unpinned skill takes the lowest slot number from 1 up to skillDefines.Count that is
        // still free. For example, with slots 1, 2 and 4 taken, the first unpinned skill goes to
        // slot 3 and the next to slot 5.
        for (int j = 0; j < noskillPos.Count; j++)
        {
            for (int i = 0; i < skillDefines.Count; i++)
            {
                if (skilPoss.ContainsKey(i + 1) == false)
                {

                    skilPoss[i + 1] = noskillPos[j];
                    break;
                }
            }
        }
        // The cell count equals skillDefines.Count, which covers fixed, learned and open slots.
        m_Ctrl.reuseLayout.cellCount = skillDefines.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    /// <summary>
    /// Moves the highlight from the previous cell to the clicked one, then shows the clicked battle
    /// define's name and description.
    /// </summary>
    private void OnClickBoursePetInfoSkill(SkillBattleDefine skill, int index, GameObject select)
    {
        if (Select)
        {
            Select.SetActive(false);
        }

        Select = select;
        Select.SetActive(true);

        m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetSkillName(skill);
        m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(skill);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBoursePetInfoSkillItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIBoursePetInfoSkillItemScreen screen = subScreenBase as UIBoursePetInfoSkillItemScreen;
        // Cell indexes are 0-based and slot numbers 1-based, so cell i reads slot i + 1.
        int level = 1;
        // The first two cells show the fixed skills from skillDefines at level 1.
        if (index < 2)
        {

            if (skilPoss.ContainsKey(index + 1))
                screen.Updata(skillDefines[index], level, m_Param.pet, (int)m_Param.pet.petIndex, index);

        }
        else
        {
            // The last lockSkill cells are drawn locked and empty. For example, 7 entries with
            // lockSkill 2 lock cells 5 and 6.
            if (index + lockSkill >= skillDefines.Count)
            {
                screen.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index,true);
            }
            else
            {
                if (skilPoss.ContainsKey(index + 1))
                {
                    // The level comes from the mapped learned skill. The skill is looked up from
                    // config by that skill's skillId, not taken from skillDefines, so cells follow
                    // slot order rather than list order.
                    if (m_Param.pet != null && m_Param.pet.skills.Count > skilPoss[index + 1])
                    {
                        level = (int)m_Param.pet.skills[skilPoss[index + 1]].skillLevel;
                    }
                    var skill = Common.m_Configs.GetSkillByID(m_Param.pet.skills[skilPoss[index + 1]].skillId);
                    if (skill != null)
                    {
                        screen.Updata(skill, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                    }
                    else
                    {
                        screen.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                    }
                }
                else
                {
                    // A slot with no mapped skill, such as an open study slot, renders as an
                    // empty, unlocked cell.
                    screen.Updata(null, level, m_Param.pet, (int)m_Param.pet.petIndex, index);
                }
            }


        }

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickBoursePetInfoSkill.RemoveListener(OnClickBoursePetInfoSkill);
    }

}

public class UIBoursePetInfoSkillItemCtrl : UISubCtrlBase
{
    public Button btn;
    public Image icon;
    public List<Image> imgs;
    public Image imgLock;//未领悟
    public GameObject select;
}

/// <summary>
/// One skill cell shows the icon and class markers and resolves the battle define for the given
/// level. On click it broadcasts that define with the cell index and its select highlight.
/// </summary>
public class UIBoursePetInfoSkillItemScreen : SubScreenBase
{
    UIBoursePetInfoSkillItemCtrl m_Ctrl;
    SkillDefine skill;
    SkillBattleDefine skillBattleDef;
    int index;
    bool isLock;
    public UIBoursePetInfoSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBoursePetInfoSkillItemCtrl;
        m_Ctrl.select.SetActive(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void Updata(SkillDefine _skill, int level, PetInfo Pet, int PetIndex, int _index, bool _isLock=false)
    {
        skill = _skill;
        index = _index;
        isLock = _isLock;
        if (skill != null)
        {
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            //SkillID * 1000 + skillLevel
            skillBattleDef = Common.m_Configs.GetSkillBattleByID(skill.ID * 1000 + level) ;
            // imgs[0] marks skillClass 1 and imgs[1] every other class, so exactly one of the two
            // shows. imgs[2] shows only for PetActiveSkill.
            m_Ctrl.imgs[0].SetActiveEx(skill.skillClass == 1);
            m_Ctrl.imgs[1].SetActiveEx(skill.skillClass != 1);
            m_Ctrl.imgs[2].SetActiveEx(skill.skillClass == (int)SkillClassEnum.PetActiveSkill);
            m_Ctrl.icon.SetActiveEx(true);
        }
        else {
            m_Ctrl.imgs[0].SetActiveEx(false);
            m_Ctrl.imgs[1].SetActiveEx(false);
            m_Ctrl.imgs[2].SetActiveEx(false);
            skillBattleDef = null;
            m_Ctrl.icon.SetActiveEx(false);
        }

        // The lock marker depends only on _isLock, not on whether a skill is present.
        m_Ctrl.imgLock.SetActiveEx(isLock);
    }

    public void OnClick()
    {
        // Cells without a battle define ignore clicks, so empty slots and unknown levels broadcast
        // nothing.
        if (skillBattleDef != null)
        {
            EventManager.OnClickBoursePetInfoSkill.BroadcastMessage(skillBattleDef, index, m_Ctrl.select);
        }
    }
}




/// <summary>
/// References for the record panel: pet and item toggles, a reusable list layout and a drop-down.
/// </summary>
public class UIBourseRecordCtrl : UISubCtrlBase {
    public ToggleBase togPet;
    public ToggleBase togItem;
    public ReuseLayout reuseLayout;
    public CommonDropDown dropDown;
}
