/*
 * Runs a tabbed pet panel. On load it swaps sprites onto a fixed, indexed list of images. It shows
 * one of two warehouse tabs according to a config flag, wires the tab toggles and switches on the
 * starting tab from the screen parameter. Every tab change goes through SetScreenMode, which shows
 * the matching containers and lazily builds one sub-screen per mode, keeping it in a field for
 * later visits. The viewed role is shared state: it starts as the Role singleton, is handed to
 * each sub-screen when that sub-screen is built, and is replaced and pushed to every built
 * sub-screen when a pet-type head message arrives. A head screen is opened on load and closed
 * again, together with the message listener, in OnClose.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

/// <summary>
/// Panel screen whose visible content is one of several sub-screens, chosen by the tab toggles on
/// its controller. Lifecycle order matters: OnLoadSuccessed must finish, with the controller cast
/// and listeners attached, before any toggle callback or head message can reach SetScreenMode or
/// OnMessageHead.
/// </summary>
public class UIPetPanelScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base class's ctrl, assigned at the top of OnLoadSuccessed. OnHuanPi,
    /// InitEvent and SetScreenMode all dereference it without a null check. They are reached only
    /// after that assignment, so moving any of them earlier would throw NullReferenceException.
    /// </summary>
    private UIPetPanelCtrl m_Ctrl;
    /// <summary>
    /// Optional opening parameter; null when the screen was opened without one. It is read for the
    /// starting mode in OnLoadSuccessed and for petid when a manual sub-screen is first built.
    /// Every read is guarded by a null check.
    /// </summary>
    private UIPetPanelScreenParam m_Param;
    /// <summary>
    /// Shared sub-screen living in baseCtrl. It is reused by the Pet, newPet, Warehouse and
    /// NewWarehouse modes, which only call Handover on it to change its HandoverType and flag
    /// instead of building a new one.
    /// </summary>
    private UIPetBaseScreen baseScreen;
    /// <summary>
    /// Each of these sub-screen fields stays null until its mode is first entered in SetScreenMode.
    /// Nothing in this class sets them back to null, so each is created at most once per panel
    /// instance. OnMessageHead null-checks every one of them before pushing a new role.
    /// </summary>
    private UIPetBoxScreen petBoxScreen;
    private UIPetNewBoxScreen newBoxScreen;
    private UIPetRespotiScreen petRespotiScreen;
    private UIPetNewRespotiScreen petNewRespotiScreen;
    private UIPetMapScreen petMapScreen;
    private UIPetNewMapScreen newMapScreen;
    private UIPetHuiShouScreen huiShouScreen;
    private List<Role> roles = new List<Role>();
    /// <summary>
    /// Role currently shown. It starts as the Role singleton, so sub-screens built before any head
    /// message see that instance. OnMessageHead overwrites it, and sub-screens built afterwards
    /// receive the replacement through their constructor parameters.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    public bool skillJiaoHuan = false;
    /// <summary>
    /// Passes the fixed name "UIPetPanel" and the caller's parameter to ScreenBase. All real setup
    /// waits for OnLoadSuccessed, because the controller does not exist yet at construction time.
    /// </summary>
    public UIPetPanelScreen(ScreenParameter parameter) : base("UIPetPanel", parameter)
	{
    }

    /// <summary>
    /// Load-complete hook, where setup happens in a required order. The controller cast comes
    /// first, because the sprite swap, the tab wiring and the starting-tab choice all go through
    /// m_Ctrl. The listeners are attached before any isOn is set, so setting the starting tab
    /// already routes through SetScreenMode.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetPanelCtrl;
        // The sprite swap runs before m_Param is read or the close button is registered. If any
        // slot index here is out of range, the resulting exception also stops the close
        // registration, the tab wiring and the head-screen opening below.
        OnHuanPi();
        m_Param = param as UIPetPanelScreenParam;
        // Hooks the controller's close button into the base class's close handling, which is
        // expected to end in OnClose, where the head screen and the message listener are released.
        RegisterScreenClose(m_Ctrl.btnClose);
        // Config flag choosing between the two warehouse implementations. Exactly one of
        // tabWarehouse and tabNewWarehouse is made visible, so the player only ever sees one
        // warehouse tab.
        bool openGrids = Common.m_Configs.GetConfig().openNewPetDepot;
        
        m_Ctrl.tabWarehouse.SetActiveEx(!openGrids);
        m_Ctrl.tabNewWarehouse.SetActiveEx(openGrids);

        // InitEvent must run before the isOn assignments below. A Unity Toggle invokes
        // onValueChanged when isOn changes, and those callbacks are what call SetScreenMode to
        // build the first sub-screen.
        InitEvent();
        // InitScreen has an empty body, so this call currently does nothing.
        InitScreen();
        // Maps the requested mode onto the tabs. With openGrids true and mode Warehouse,
        // tabWarehouse gets false and tabNewWarehouse gets true, so the listener enters
        // NewWarehouse. A mode none of these checks match, such as HuiShou, leaves every
        // assignment false, and no tab listener fires SetScreenMode from this block.
        if (m_Param != null)
        {
            // Turning tabPet on does not fix the mode to Pet: its listener calls
            // DataManager.NewPetManual and switches to newPet when that returns true. Example:
            // param mode Pet with NewPetManual true ends with the newBoxCtrl container visible and
            // boxCtrl hidden.
            m_Ctrl.tabPet.isOn = m_Param.mode == EUIPetMode.Pet;
            // The warehouse tabs are subject to the month-card check in their listeners. A
            // parameter asking for Warehouse can therefore end with a confirm box and a fall-back
            // to the pet tab rather than the warehouse view.
            m_Ctrl.tabWarehouse.isOn = !openGrids && m_Param.mode == EUIPetMode.Warehouse;
            m_Ctrl.tabNewWarehouse.isOn = openGrids && m_Param.mode == EUIPetMode.Warehouse;
            m_Ctrl.tabManual.isOn = m_Param.mode == EUIPetMode.Manual;
        }
        else
        {
            // Without a parameter the panel opens on the pet tab. The same NewPetManual check then
            // decides between Pet and newPet.
            m_Ctrl.tabPet.isOn = true;
        }
        // Opens the head screen only if none is already open, so reopening this panel does not
        // stack a second one. HeadType.pet is passed here, and OnMessageHead ignores every other
        // head type.
        if (GameUIManager.Instance.GetUI<UIWuKaiScreen>() == null)
        {
            GameUIManager.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.pet, null),true);
        }
    }
    //换皮换图换资源
    private void OnHuanPi()
    {
        // Each line writes one sprite into a fixed slot of huanPi.images. The numeric index is the
        // only link to the prefab image it changes. Inserting, removing or reordering entries in
        // that array on the prefab shifts every later slot onto the wrong image. Every call passes
        // the bundle-name string through GetABName before loading the sprite from the resolved
        // bundle.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_yezishu");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_56");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_55");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_56");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_55");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_56");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_55");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_56");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_t_55");
        // The bundle argument changes from line to line (uispr_uipet, uispr_public_big,
        // uispr_public, uispr_uiselectriding). A sprite's name alone does not fix where it is
        // loaded from. When adding a slot, copy both the bundle and the sprite name from a
        // matching line, not just the name.
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tuoban");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_yijianzhunchong");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_bianji");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_shengji");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_shengji");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_shengji");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_zhuangtaikuang");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_zhuangtaikuang");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu__zhuangtai");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_diuqi");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_suoding3");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_suoding3");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_suoding4");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_chongwu_mingwen");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_chongwu_huilu");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_chongwu_weiyang");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "bg_petxisui6");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_chongwu_kuaizhao");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_chongwu_shenjie");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_MMsee");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_paihangbang-bg3");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu-kuang4");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_shuzhi-xueliang");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_shuzhi-xueliang");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_bangding");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        // Slots 52 to 86 form five runs of seven. Each run starts with img_chongwu-kuang,
        // img_chongwu-kuang3, img_touxiang_zhujiemian and btn_16, then three img_caidai sprites.
        // The colour order of those last three differs between runs, for example blue, red, yellow
        // here but yellow, blue, red at slots 63 to 65. A loop replacing these lines would need a
        // per-run order table.
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang3");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-blue");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang3");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-blue");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang3");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-blue");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang3");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-blue");
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang3");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-blue");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        // Slots 88 to 91 (img_caizhi, img_xuetiaokuang1, img_renwushuxing-xueliang-3, img_exp2)
        // are mirrored at slots 226 to 229. Slots 100 to 103 are mirrored at 236 to 239. Changing
        // one copy without the other leaves the two layouts with different art.
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_caizhi");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-3");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_exp2");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-1");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "HP");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        // Slots 100 and 102 load btn_mutou from uispr_public, while the sprites between and after
        // them come from uispr_uipet. The bundle switches every line in this short run.
        m_Ctrl.huanPi.images[100].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[101].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jianshao");
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jiahao");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_fangda");
        // Slots 110 to 119 carry the same ten sprites, in the same order and from the same
        // bundles, as slots 247 to 256. Slots 359 to 362 and 442 to 445 repeat only the first four
        // sprites after img_weiyang_anse.
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_weiyang_anse");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_longmen_lock");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[120].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_lanse-kuang");
        m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        // Slots 127 to 134 load renwutu from uispr_uiselectriding, except slot 133, which takes
        // img_black_newto from uispr_uipet. Later renwutu slots (323, 369, 432 and others) load
        // that name from uispr_uipet instead, so the same sprite name is fetched from two
        // different bundles in this method.
        m_Ctrl.huanPi.images[125].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_black_newto");
        m_Ctrl.huanPi.images[126].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_black_newto");
        m_Ctrl.huanPi.images[127].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[128].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[129].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[130].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[131].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[132].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[133].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_black_newto");
        m_Ctrl.huanPi.images[134].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "renwutu");
        m_Ctrl.huanPi.images[135].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu-yanjing");
        m_Ctrl.huanPi.images[136].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu-kuang4");
        m_Ctrl.huanPi.images[137].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_shuzhi-xueliang");
        m_Ctrl.huanPi.images[138].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jiazaikuang");
        // Slot 139 is not written by this method, and neither are 216, 217 and 297. Those images
        // keep whatever sprite the prefab gives them. The count of assignments is therefore
        // smaller than the highest index plus one.
        m_Ctrl.huanPi.images[140].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        m_Ctrl.huanPi.images[141].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        m_Ctrl.huanPi.images[142].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        m_Ctrl.huanPi.images[143].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhuangshi_chang");
        // Slots 144 to 159 alternate by index parity: even indices get img_jineng-kuang2 and odd
        // indices get img_jineng-kuang. Example: 150 is even and gets kuang2, 151 is odd and gets
        // kuang.
        m_Ctrl.huanPi.images[144].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[145].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[146].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[147].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[148].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[149].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[150].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[151].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[152].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[153].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[154].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[155].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[156].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[157].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[158].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[159].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        // Slots 160 to 167 all get btn_jiahao3, and so do 172 and 173 further down.
        m_Ctrl.huanPi.images[160].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[161].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[162].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[163].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[164].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[165].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[166].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[167].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[168].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_qiehuanjuese_anniu");
        m_Ctrl.huanPi.images[169].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[170].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[171].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[172].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[173].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        // Slots 174 and 175 both get img_fanye-jiantou, and slots 176 to 179 get four different
        // img_renwushuxing sprites from uispr_public.
        m_Ctrl.huanPi.images[174].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[175].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[176].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[177].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[178].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[179].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        // Slots 180 to 215 are nine runs of four: img_chongwu_mingwen3 twice,
        // img_chongwu_mingwen1, then btn_jiahao3. Example: 184, 185, 186 and 187 follow that
        // pattern. Slots 169 to 171 hold the same first three sprites without a following
        // btn_jiahao3 at 172's position pattern.
        m_Ctrl.huanPi.images[180].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[181].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[182].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[183].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[184].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[185].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[186].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[187].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[188].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[189].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[190].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[191].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[192].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[193].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[194].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[195].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[196].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[197].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[198].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[199].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[200].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[201].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[202].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[203].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[204].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[205].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[206].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[207].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[208].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[209].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[210].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[211].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[212].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[213].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[214].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[215].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        // Slots 218 to 222 all get btn_6_big from uispr_public, the same sprite used at 47, 48,
        // 364, 365, 447 and 448.
        m_Ctrl.huanPi.images[218].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[219].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[220].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[221].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[222].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // The btn_chongwu_dikuang runs (223-224, 230-235, 240-242, 258-264) are separated by other
        // sprites. Their slot indices are not contiguous, so each line must stay in step with its
        // own image.
        m_Ctrl.huanPi.images[223].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[224].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[225].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_tongyongkuang");
        m_Ctrl.huanPi.images[226].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_caizhi");
        m_Ctrl.huanPi.images[227].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[228].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-3");
        m_Ctrl.huanPi.images[229].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_exp2");
        m_Ctrl.huanPi.images[230].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[231].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[232].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[233].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[234].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[235].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[236].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[237].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jianshao");
        m_Ctrl.huanPi.images[238].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[239].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jiahao");
        m_Ctrl.huanPi.images[240].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[241].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[242].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[243].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[244].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[245].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[246].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[247].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_weiyang_anse");
        m_Ctrl.huanPi.images[248].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[249].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[250].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[251].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[252].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[253].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        m_Ctrl.huanPi.images[254].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_longmen_lock");
        m_Ctrl.huanPi.images[255].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[256].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[257].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_lanse-kuang");
        m_Ctrl.huanPi.images[258].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[259].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[260].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[261].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[262].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[263].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[264].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        // Slots 265 to 284 are twenty consecutive img_zhankuang_di2 entries. Slot 285 breaks the
        // run with btn_chongwu_dikuang, and slot 286 takes img_zhankuang_di2 again.
        m_Ctrl.huanPi.images[265].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[266].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[267].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[268].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[269].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[270].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[271].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[272].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[273].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[274].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[275].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[276].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[277].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[278].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[279].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[280].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[281].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[282].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[283].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[284].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[285].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[286].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[287].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_tongyongkuang");
        m_Ctrl.huanPi.images[288].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[289].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[290].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[291].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[292].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        // Slots 293 to 305 and 310 to 321 carry the same twelve-sprite sequence: background,
        // img_beibaolan, the two touxiang sprites, btn_16, img_fanye, two btn_mutou/img_jiantou
        // pairs, brn_kuorong and img_lineshitou20. The first copy skips slot 297, so its indices
        // run one higher from btn_16 onward than a contiguous layout would give.
        m_Ctrl.huanPi.images[293].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[294].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_beibaolan");
        m_Ctrl.huanPi.images[295].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[296].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[298].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[299].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[300].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[301].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[302].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[303].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[304].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_kuorong");
        m_Ctrl.huanPi.images[305].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[306].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[307].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[308].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_63");
        m_Ctrl.huanPi.images[309].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_62");
        m_Ctrl.huanPi.images[310].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[311].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_beibaolan");
        m_Ctrl.huanPi.images[312].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[313].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[314].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[315].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[316].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[317].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[318].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[319].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[320].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "brn_kuorong");
        m_Ctrl.huanPi.images[321].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[322].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[323].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[324].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu-kuang");
        m_Ctrl.huanPi.images[325].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[326].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        // Slots 327 to 336 load sprites that appear nowhere else in the method. Slots 332 to 336
        // all get huise.
        m_Ctrl.huanPi.images[327].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbook");
        m_Ctrl.huanPi.images[328].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbiaoti3");
        m_Ctrl.huanPi.images[329].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbiaoti3");
        m_Ctrl.huanPi.images[330].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbiaoti3");
        m_Ctrl.huanPi.images[331].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "xialala");
        m_Ctrl.huanPi.images[332].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "huise");
        m_Ctrl.huanPi.images[333].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "huise");
        m_Ctrl.huanPi.images[334].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "huise");
        m_Ctrl.huanPi.images[335].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "huise");
        m_Ctrl.huanPi.images[336].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "huise");
        m_Ctrl.huanPi.images[337].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        // Slots 338 to 358 are seven triples: img_zanzhu_changtiao, then the same img_Leavel
        // sprite twice. The letters go D, C, B, A, S, SS, SSR as the index rises. Example: 347
        // gets the bar, and 348 and 349 both get img_Leavel_A.
        m_Ctrl.huanPi.images[338].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[339].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_D");
        m_Ctrl.huanPi.images[340].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_D");
        m_Ctrl.huanPi.images[341].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[342].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_C");
        m_Ctrl.huanPi.images[343].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_C");
        m_Ctrl.huanPi.images[344].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[345].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_B");
        m_Ctrl.huanPi.images[346].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_B");
        m_Ctrl.huanPi.images[347].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[348].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_A");
        m_Ctrl.huanPi.images[349].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_A");
        m_Ctrl.huanPi.images[350].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[351].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_S");
        m_Ctrl.huanPi.images[352].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_S");
        m_Ctrl.huanPi.images[353].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[354].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SS");
        m_Ctrl.huanPi.images[355].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SS");
        m_Ctrl.huanPi.images[356].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[357].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SSR");
        m_Ctrl.huanPi.images[358].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_SSR");
        m_Ctrl.huanPi.images[359].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[360].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[361].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[362].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[363].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jiazaikuang");
        m_Ctrl.huanPi.images[364].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[365].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slot 366 reuses img_Leavel_D outside the triple run. It is the only img_Leavel slot that
        // is not part of a triple.
        m_Ctrl.huanPi.images[366].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_Leavel_D");
        m_Ctrl.huanPi.images[367].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[368].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[369].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[370].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[371].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[372].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[373].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_book1");
        m_Ctrl.huanPi.images[374].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbiaoti3");
        m_Ctrl.huanPi.images[375].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "petbiaoti3");
        m_Ctrl.huanPi.images[376].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        m_Ctrl.huanPi.images[377].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        m_Ctrl.huanPi.images[378].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        m_Ctrl.huanPi.images[379].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        m_Ctrl.huanPi.images[380].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        m_Ctrl.huanPi.images[381].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_shuoming");
        // Slots 382 to 429 are forty-eight consecutive img_zhankuang_di2 entries, all from
        // uispr_uipet. Any image added to or removed from the matching prefab list shifts every
        // slot from 430 on.
        m_Ctrl.huanPi.images[382].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[383].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[384].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[385].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[386].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[387].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[388].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[389].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[390].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[391].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[392].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[393].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[394].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[395].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[396].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[397].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[398].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[399].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[400].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[401].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[402].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[403].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[404].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[405].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[406].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[407].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[408].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[409].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[410].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[411].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[412].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[413].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[414].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[415].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[416].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[417].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[418].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[419].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[420].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[421].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[422].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[423].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[424].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[425].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[426].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[427].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[428].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[429].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[430].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[431].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        // Slots 432 to 435 and 437 to 440 are two identical runs: renwutu, img_down2,
        // img_black_newto, img_chongwu-kuang4. Slots 436 and 441 each add one more renwutu after a
        // run.
        m_Ctrl.huanPi.images[432].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[433].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_down2");
        m_Ctrl.huanPi.images[434].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_black_newto");
        m_Ctrl.huanPi.images[435].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu-kuang4");
        m_Ctrl.huanPi.images[436].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[437].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[438].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_down2");
        m_Ctrl.huanPi.images[439].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_black_newto");
        m_Ctrl.huanPi.images[440].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu-kuang4");
        m_Ctrl.huanPi.images[441].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "renwutu");
        m_Ctrl.huanPi.images[442].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[443].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[444].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[445].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
        m_Ctrl.huanPi.images[446].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_biaoti");
        m_Ctrl.huanPi.images[447].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[448].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slot 449 is the highest index written here. huanPi.images must hold at least 450
        // entries, or this method throws before finishing and the rest of OnLoadSuccessed is
        // skipped.
        m_Ctrl.huanPi.images[449].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "tujian_diban");
    }
    /// <summary>
    /// Adds nothing to the base initialisation. All setup that needs the controller is in
    /// OnLoadSuccessed, since OnInit gives no guarantee that ctrl is ready.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
    }
    /// <summary>
    /// Attaches every listener the panel relies on. Each tab callback acts only when its toggle
    /// turns on, so the matching off event from a tab being left causes no mode change. Only
    /// onMessageHead is detached in OnClose; the toggle listeners stay on the controller's toggles.
    /// </summary>
    private void InitEvent()
    {
        // Removing before adding keeps exactly one OnMessageHead subscription even if InitEvent
        // runs more than once, so each head message updates the sub-screens once.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        // Pet tab callback. DataManager.NewPetManual is asked on every switch, not cached, so the
        // choice between newPet and Pet follows its current answer each time the tab is entered.
        m_Ctrl.tabPet.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                var manualIsOpen = SingletonTemplate<DataManager>.Instance.NewPetManual();
                if (manualIsOpen)
                {
                    SetScreenMode(EUIPetMode.newPet);
                }
                else SetScreenMode(EUIPetMode.Pet);
            }
        });
        // Old-warehouse tab callback. Entering Warehouse requires RoleLogic.isHaveMonthCard to be
        // true. Otherwise no mode change happens here, and the player gets a confirm box instead.
        m_Ctrl.tabWarehouse.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                bool isHaveZq = Singleton<RoleLogic>.Instance.isHaveMonthCard();
                if (!isHaveZq)
                {
                    // Message ID 80108 is looked up through LanguageUtil, so the prompt text comes
                    // from the language table, not from this file.
                    string Msg = LanguageUtil.GetLanguageMsgByID(80108);
                    GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(Msg, (result) =>
                    {
                        // Yes opens UINewStonePayScreen and makes no mode change, so the warehouse
                        // toggle stays on while the previously shown sub-screen remains visible.
                        // Any other result turns tabPet on, and its own callback then runs
                        // SetScreenMode for Pet or newPet.
                        if (result == EResult.Yes)
                        {
                            GameUIManager.Instance.OpenUI<UINewStonePayScreen>(null, true);
                        }
                        else
                        {
                            m_Ctrl.tabPet.isOn = true;
                        }
                    }
                     , true), true);

                }
                else
                    SetScreenMode(EUIPetMode.Warehouse);
            }
        });
        // New-warehouse tab callback. It repeats the month-card check and confirm-box handling of
        // the old warehouse tab, down to the same message ID and pay screen. On success it enters
        // NewWarehouse instead of Warehouse, so edits to the gating must be made in both
        // callbacks.
        m_Ctrl.tabNewWarehouse.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                bool isHaveZq = Singleton<RoleLogic>.Instance.isHaveMonthCard();
                if (!isHaveZq)
                {
                    string Msg = LanguageUtil.GetLanguageMsgByID(80108);
                    GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(Msg, (result) =>
                    {
                        if (result == EResult.Yes)
                        {
                            GameUIManager.Instance.OpenUI<UINewStonePayScreen>(null, true);
                        }
                        else
                        {
                            m_Ctrl.tabPet.isOn = true;
                        }
                    }
                     , true), true);

                }
                else
                    SetScreenMode(EUIPetMode.NewWarehouse);

            }
        });
        // Manual tab callback. Like the pet tab, it asks NewPetManual each time and enters
        // NewManual when that returns true, or Manual otherwise. No month-card check applies here.
        m_Ctrl.tabManual.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                var manualIsOpen = SingletonTemplate<DataManager>.Instance.NewPetManual();
                if (manualIsOpen)
                {
                    SetScreenMode(EUIPetMode.NewManual);

                }
                else
                    SetScreenMode(EUIPetMode.Manual);
            }
        });
        // The HuiShou tab and its container are optional on the controller. Both are null-checked,
        // so a prefab without them loads without error, and the HuiShou mode can only be reached
        // when the tab exists.
        if (m_Ctrl.tabHuishou != null)
        {
            m_Ctrl.tabHuishou.onValueChanged.AddListener(v =>
            {
                if (v)
                {
                    SetScreenMode(EUIPetMode.HuiShou);
                
                }
            });
        }

    }
    private void InitScreen()
    {
    }
    /// <summary>
    /// Switches the visible content to one mode. It first sets every container's active state from
    /// the mode, then builds or refreshes the sub-screens for that mode. Because each container's
    /// active flag is computed for every call, entering a mode hides all containers belonging to
    /// other modes.
    /// </summary>
    private void SetScreenMode(EUIPetMode mode)
    {
        m_Ctrl.boxCtrl.SetActiveEx(mode == EUIPetMode.Pet);
        m_Ctrl.newboxCtrl.SetActiveEx(mode == EUIPetMode.newPet);
        // baseCtrl stays visible across Pet, newPet, Warehouse and NewWarehouse, so the shared
        // base sub-screen keeps its state while moving among those four. Manual, NewManual and
        // HuiShou hide it.
        m_Ctrl.baseCtrl.SetActiveEx(mode == EUIPetMode.newPet || mode == EUIPetMode.Pet || mode == EUIPetMode.Warehouse || mode == EUIPetMode.NewWarehouse);
        m_Ctrl.petRespotiCtrl.SetActiveEx(mode == EUIPetMode.Warehouse);
        m_Ctrl.petNewRespotiCtrl.SetActiveEx(mode == EUIPetMode.NewWarehouse);
        m_Ctrl.petMapCtrl.SetActiveEx(mode == EUIPetMode.Manual);
        m_Ctrl.petNewMapCtrl.SetActiveEx(mode == EUIPetMode.NewManual);
        // huiShouCtrl is optional on the controller, hence the null check. Without it, HuiShou
        // mode still hides every other container.
        if (m_Ctrl.huiShouCtrl != null)
        {
            m_Ctrl.huiShouCtrl.SetActiveEx(mode == EUIPetMode.HuiShou);
        }
        // Each case builds its sub-screen on first entry through CreateSubScreen and keeps it in a
        // field. Later entries reuse it, either refreshing it with a call or leaving it as it is.
        switch (mode)
        {
            // Pet mode. The box sub-screen is built once with no parameter. The base sub-screen is
            // built if needed and is always switched to HandoverType.Base with false, whether it
            // is new or reused.
            case EUIPetMode.Pet:
                if (petBoxScreen == null)
                {
                    petBoxScreen = CreateSubScreen<UIPetBoxScreen>(m_Ctrl.boxCtrl);
                }
                if (baseScreen == null)
                {
                    baseScreen = CreateSubScreen<UIPetBaseScreen>(m_Ctrl.baseCtrl);
                    baseScreen.Handover(HandoverType.Base, false);
                }
                else
                {
                    baseScreen.Handover(HandoverType.Base, false);
                }
                break;
            // newPet mode mirrors Pet but uses newBoxCtrl and UIPetNewBoxScreen. The base
            // sub-screen gets the same HandoverType.Base/false handover, so it cannot tell which
            // of the two pet modes is active.
            case EUIPetMode.newPet:
                if (newBoxScreen == null)
                {
                    newBoxScreen = CreateSubScreen<UIPetNewBoxScreen>(m_Ctrl.newboxCtrl);
                }
                if (baseScreen == null)
                {
                    baseScreen = CreateSubScreen<UIPetBaseScreen>(m_Ctrl.baseCtrl);
                    baseScreen.Handover(HandoverType.Base, false);
                }
                else
                {
                    baseScreen.Handover(HandoverType.Base, false);
                }
                break;
            // Old warehouse. It is built with the Private respoti mode and the current role; on
            // later visits it is refreshed with SetP. The base sub-screen switches to
            // HandoverType.Warehouse with false, and the broadcast below sends false to
            // OnIsNewRespotiMode listeners.
            case EUIPetMode.Warehouse:
                if (petRespotiScreen == null)
                {
                    petRespotiScreen = CreateSubScreen<UIPetRespotiScreen>(m_Ctrl.petRespotiCtrl, new UIPetRespotiScreenParameter(EUIBagRespotiMode.Private, role));
                }
                else
                {
                    petRespotiScreen.SetP();
                }
                if (baseScreen == null)
                {
                    baseScreen = CreateSubScreen<UIPetBaseScreen>(m_Ctrl.baseCtrl);
                    baseScreen.Handover(HandoverType.Warehouse, false);
                }
                else
                {
                    baseScreen.Handover(HandoverType.Warehouse, false);

                }
                EventManager.OnIsNewRespotiMode.BroadcastMessage(false);
                break;
            // New warehouse. It follows the same steps as the old one but uses the new respoti
            // sub-screen and passes true both to Handover and to the OnIsNewRespotiMode broadcast.
            // The flag is the only thing telling listeners which warehouse is in use.
            case EUIPetMode.NewWarehouse:
                if (petNewRespotiScreen == null)
                {
                    petNewRespotiScreen = CreateSubScreen<UIPetNewRespotiScreen>(m_Ctrl.petNewRespotiCtrl, new UIPetNewRespotiScreenParameter(EUIBagRespotiMode.Private, role));
                }
                else
                {
                    petNewRespotiScreen.SetP();
                }
                if (baseScreen == null)
                {
                    baseScreen = CreateSubScreen<UIPetBaseScreen>(m_Ctrl.baseCtrl);
                    baseScreen.Handover(HandoverType.Warehouse, true);
                }
                else
                {
                    baseScreen.Handover(HandoverType.Warehouse, true);

                }
                EventManager.OnIsNewRespotiMode.BroadcastMessage(true);
                
                break;
            // Manual mode builds its sub-screen once, with petid from the parameter or -1 when
            // there is none. That id is only applied at creation, so returning to this tab later
            // does not reapply it or refresh the map.
            case EUIPetMode.Manual:
                if (petMapScreen == null)
                {
                    if (m_Param != null)
                    {
                        petMapScreen = CreateSubScreen<UIPetMapScreen>(m_Ctrl.petMapCtrl, new UIPetMapScreenParameter(m_Param.petid, role));
                    }
                    else
                    {
                        petMapScreen = CreateSubScreen<UIPetMapScreen>(m_Ctrl.petMapCtrl, new UIPetMapScreenParameter(-1, role));
                    }

                }
                    
                break;
            // NewManual mode follows the same build-once rule with the new map sub-screen and the
            // same petid or -1 choice. Nothing is refreshed on later visits.
            case EUIPetMode.NewManual:
                if (newMapScreen == null)
                {
                    if (m_Param != null)
                    {
                        newMapScreen = CreateSubScreen<UIPetNewMapScreen>(m_Ctrl.petNewMapCtrl, new UIPetNewMapScreenParameter(m_Param.petid, role));
                    }
                    else
                    {
                        newMapScreen = CreateSubScreen<UIPetNewMapScreen>(m_Ctrl.petNewMapCtrl, new UIPetNewMapScreenParameter(-1, role));
                    }

                }

                break;
            // HuiShou mode builds its sub-screen with the current role. On every later visit it
            // resets page to 1 and requests page 1 with 20 entries through GetHuiShouPet, so the
            // list always restarts from the first page.
            case EUIPetMode.HuiShou:
                if (huiShouScreen == null)
                {
                    huiShouScreen = CreateSubScreen<UIPetHuiShouScreen>(m_Ctrl.huiShouCtrl, new UIPetHuiShouScreenParameter(role));
                }
                else {
                    huiShouScreen.page = 1;
                    huiShouScreen.GetHuiShouPet(1, 20);
                }
                break;


        }
    }
    /// <summary>
    /// Head-message handler, reached through the listener attached in InitEvent. Messages whose
    /// head type is not pet are ignored. For pet messages it looks up the role by rid and pushes it
    /// to every sub-screen built so far. Sub-screens not yet built get the new role later through
    /// their constructor parameters, which read the updated field.
    /// </summary>
    private void OnMessageHead(long rid,GameObject obj,HeadType headType)
    {
        if (headType != HeadType.pet)
        {
            return;
        }
        // The shared role field is replaced before any sub-screen is updated. A mode entered after
        // this message builds its sub-screen with the new role, not the singleton.
        role = MultiDataMgr<Role>.GetEx(rid);
        if (baseScreen != null)
        {
            baseScreen.SetRole(role);
        }
        // The two box sub-screens take the role through SetRid, while the others use SetRole. Both
        // receive the same Role object.
        if (newBoxScreen != null)
        {
            newBoxScreen.SetRid(role);
        }
        if (petRespotiScreen != null)
        {
            petRespotiScreen.SetRole(role);
        }
        if (petNewRespotiScreen != null)
        {
            petNewRespotiScreen.SetRole(role);
        }
        if (petBoxScreen != null)
        {
            petBoxScreen.SetRid(role);
        }
        if (petMapScreen != null)
        {
            petMapScreen.SetRole(role);
        }
        if (newMapScreen != null)
        {
            newMapScreen.SetRole(role);
        }
        if (huiShouScreen != null)
        {
            huiShouScreen.SetRole(role);
        }
    }

    /// <summary>
    /// Runs the base close first, then closes the head screen opened in OnLoadSuccessed and
    /// detaches OnMessageHead. After this, head messages no longer reach sub-screens belonging to
    /// this panel.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        GameUIManager.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
    }
}
