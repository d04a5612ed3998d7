/*
 * Builds and drives a tabbed activity window on top of ScreenBase. When the layout has loaded,
 * OnLoadSuccessed stores the controller as UIActivityCtrl, and OnFuanPi assigns sprites from asset
 * bundles to a fixed set of slots in its huanPi image list. OnInit then wires the tab toggles to
 * SetSubScreen and sets their starting state. SetSubScreen creates each child screen the first
 * time its tab is chosen and shows only that tab's container. Every step reads the shared m_Ctrl,
 * so it must be assigned before OnInit runs, and OnClose returns the uispr_uiactivity bundle to
 * UIAtlasManager.
 */
using UnityEngine;

public class UIActivityScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base class's ctrl, assigned in OnLoadSuccessed. Every other method reads
    /// the toggles, tab containers and image slots through it, so it stays null until loading has
    /// succeeded.
    /// </summary>
    UIActivityCtrl m_Ctrl;
    /// <summary>
    /// Tab identifiers passed to SetSubScreen. Only Question, Signin, Active, Entrust and Pet
    /// create a child screen there. Any other value leaves all five tab containers hidden,
    /// including Stage and PK, which do have toggles.
    /// </summary>
    enum UIActivityShowMode
    {
        Stage,
        Entrust,
        Question,
        Signin,
        Active,
        ExchangeConvert,
        GoldCash,
        Pet,
        Maze,
        PK,
        XgPanel,
    }
    /// <summary>
    /// Hands the fixed name UIActivity and the caller's parameter to ScreenBase and does nothing
    /// else. Nothing here can touch widgets, because m_Ctrl is only assigned later in
    /// OnLoadSuccessed.
    /// </summary>
    public UIActivityScreen(ScreenParameter parameter) : base("UIActivity", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The as cast yields null when ctrl is not a UIActivityCtrl. In that case the OnFuanPi
        // call below and every later m_Ctrl access throw a NullReferenceException, so the loaded
        // controller must be of this type.
        m_Ctrl = ctrl as UIActivityCtrl;
        // Sprites are applied once per successful load, immediately after m_Ctrl is set, because
        // OnFuanPi reaches every image through it.
        OnFuanPi();
    }

    /// <summary>
    /// Each line follows the same two steps. GetABName maps a logical atlas key (uispr_public_big,
    /// uispr_public or uispr_uiactivity) to a bundle name, then LoadUISpriteFromAbAssetBundle
    /// fetches the named sprite from that bundle and it is written into one slot of
    /// m_Ctrl.huanPi.images. Slots not listed, such as 12 to 15 or 34 to 38, are left with whatever
    /// sprite they already had. The highest index written is 184, so images must hold at least 185
    /// entries, each with a non-null image, or the assignment throws.
    /// </summary>
    void OnFuanPi()
    {
        // Slot 0 is the only one taken from the uispr_public_big atlas; all later slots come from
        // uispr_public or uispr_uiactivity.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        // Slots 2 through 11 alternate by parity: even indices get renwutu and odd ones get
        // renwutu3. For example, slot 6 gets renwutu and slot 9 gets renwutu3.
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu3");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu3");
        // The index jumps from 11 to 16 here, so slots 12 to 15 are not assigned by this method.
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_touming");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_zuoce");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_zhuangshi");
        // Slots 19 to 28 form five identical pairs: 19/20, 21/22, 23/24, 25/26 and 27/28. In each
        // pair the odd slot gets img_beibao-wuping from uispr_uiactivity and the following even
        // slot gets img_lock from uispr_public.
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        // Slots 29 to 33 all receive the same uispr_public sprite, img_yilingqu, with a separate
        // load call for each slot.
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_yilingqu");
        // After slots 34 to 38, which are not assigned, slots 39 to 43 all get uispr_public's
        // active sprite. Slot 58 further down gets the same one.
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_changtiao2");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_changtiao");
        // Slots 46 to 55 alternate like slots 2 to 11: even indices get img_huoyue_dianliang2 and
        // odd ones img_huoyue_dianliang. For example, slot 50 gets the 2 variant and slot 51 the
        // plain one.
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huoyue_shitou");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "active");
        // Slots 59 to 62 are not assigned. This block draws mostly on img_meiriweituo sprites,
        // with uispr_public's btn_6_big at slots 66 and 75 to 77.
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_fengmian");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        // Here img_lock comes from uispr_uiactivity, while slots 20 to 28 take it from
        // uispr_public, so both atlases must contain a sprite of that name. Slots 70, 115, 141,
        // 143 and 169 also use the uispr_uiactivity one.
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_dikuang");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_zhuangshi_quanquan");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_zhuangshi");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitou");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitou_2");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitoubian");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_xinshou_renwu2");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang3");
        // Slots 80 to 83 are not assigned. Slots 84 to 87 each get a single sprite before the
        // repeating groups start at 88.
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dikuang");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_aoxian");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_wenzidi");
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_tishi_3");
        // Slots 88 to 111 are four six-slot groups, each ordered dakuang, dakuang4, cuo, dakuang2,
        // dui and then a letter sprite. Group g (0 to 3) starts at 88 + 6g, and its last slot gets
        // letter A, B, C or D. For example, g = 2 gives slots 100 to 105, and slot 105 gets
        // img_meiridadi_C.
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang4");
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_cuo");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang2");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dui");
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_A");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang4");
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_cuo");
        m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang2");
        m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dui");
        m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_B");
        m_Ctrl.huanPi.images[100].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang");
        m_Ctrl.huanPi.images[101].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang4");
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_cuo");
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang2");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dui");
        m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_C");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang4");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_cuo");
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang2");
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dui");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_D");
        // Slots 112 to 118 echo the earlier layout: btn_6_big, a cover image, the
        // img_beibao-wuping and img_lock pair, and another btn_6_big. They end with
        // img_xinshou_renwu2 and img_meiridadi_dakuang3, the same two sprites used at slots 78 and
        // 79.
        m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_fengmian");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_xinshou_renwu2");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang3");
        // Slots 119 to 122 are not assigned. From 123 the list mixes backgrounds, the three
        // numbered img_paiming sprites at 126 to 128, and uispr_public's btn_6_big at 131, 132 and
        // 134 to 137, with uispr_uiactivity's btn_99 at 133.
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[125].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[126].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_paiming-1");
        m_Ctrl.huanPi.images[127].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_paiming-2");
        m_Ctrl.huanPi.images[128].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_paiming-3");
        m_Ctrl.huanPi.images[129].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[130].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_huodong_jieshu");
        m_Ctrl.huanPi.images[131].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[132].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[133].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "btn_99");
        m_Ctrl.huanPi.images[134].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[135].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[136].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[137].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[138].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[139].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[140].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[141].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[142].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[143].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        // Slots 144 and 145 share img_fanye-jiantou. Slots 146 to 150 are not assigned before the
        // next block starts at 151.
        m_Ctrl.huanPi.images[144].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[145].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[151].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_bg17");
        m_Ctrl.huanPi.images[152].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_shengzi-lingjiang");
        m_Ctrl.huanPi.images[153].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_tianshu-dikuang");
        m_Ctrl.huanPi.images[154].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "btn_99");
        // Slots 155 to 166 are four triples, each ordered img_texiao, img_baoxiang-1,
        // img_baoxiang-2, starting at 155, 158, 161 and 164. For n from 0 to 3, slot 155 + 3n + 1
        // gets img_baoxiang-1; for example, n = 2 gives slot 162.
        m_Ctrl.huanPi.images[155].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_texiao");
        m_Ctrl.huanPi.images[156].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-1");
        m_Ctrl.huanPi.images[157].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-2");
        m_Ctrl.huanPi.images[158].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_texiao");
        m_Ctrl.huanPi.images[159].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-1");
        m_Ctrl.huanPi.images[160].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-2");
        m_Ctrl.huanPi.images[161].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_texiao");
        m_Ctrl.huanPi.images[162].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-1");
        m_Ctrl.huanPi.images[163].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-2");
        m_Ctrl.huanPi.images[164].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_texiao");
        m_Ctrl.huanPi.images[165].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-1");
        m_Ctrl.huanPi.images[166].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_baoxiang-2");
        // Slots 167 and 170 both get img_qiandao-dikuang, with the img_beibao-wuping and img_lock
        // pair at 168 and 169 between them.
        m_Ctrl.huanPi.images[167].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_qiandao-dikuang");
        m_Ctrl.huanPi.images[168].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[169].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[170].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_qiandao-dikuang");
        m_Ctrl.huanPi.images[171].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_gougou_qiandao");
        // Slots 172 to 176 are not assigned. The final block mixes uispr_uiactivity sprites with
        // uispr_public's btn_6_big at 180 and 181 and two img_touxiang sprites at 183 and 184.
        // Slot 184 is the highest index this method needs.
        m_Ctrl.huanPi.images[177].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_bg14");
        m_Ctrl.huanPi.images[178].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_zhuangshi-long");
        m_Ctrl.huanPi.images[179].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "btn_99");
        m_Ctrl.huanPi.images[180].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[181].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[182].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_guanzhan-kuang");
        m_Ctrl.huanPi.images[183].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[184].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
    }
    /// <summary>
    /// Listeners are attached before InitScreen changes toggle states. If setting NewIsOn raises
    /// onValueChanged, the Entrust tab is therefore already routed to SetSubScreen. Both steps read
    /// m_Ctrl and rely on OnLoadSuccessed having assigned it.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
    }

    

    /// <summary>
    /// Connects the close button and seven tab toggles. Each listener acts only when the new value
    /// is true, so turning a toggle off changes nothing; the tab shown is decided by whichever
    /// toggle is turned on.
    /// </summary>
    void InitEvent()
    {
        // The close button is handed to ScreenBase through RegisterScreenClose rather than given
        // its own listener here.
        RegisterScreenClose(m_Ctrl.btnClose);
        // The listener on togPet is attached even though InitScreen hides that toggle afterwards.
        m_Ctrl.togPet.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // On the first such call, SetSubScreen creates UIActivityPetScreen inside
                // m_Ctrl.Pet.
                SetSubScreen(UIActivityShowMode.Pet);
            }
        });
        m_Ctrl.togStage.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // Stage has no case in SetSubScreen, so choosing it creates nothing and hides all
                // five tab containers.
                SetSubScreen(UIActivityShowMode.Stage);
            }
        });
        m_Ctrl.togSignin.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetSubScreen(UIActivityShowMode.Signin);
            }
        });
        m_Ctrl.togEntrust.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetSubScreen(UIActivityShowMode.Entrust);
            }
        });
        m_Ctrl.togActive.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetSubScreen(UIActivityShowMode.Active);
            }
        });
        m_Ctrl.togQuestion.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetSubScreen(UIActivityShowMode.Question);
            }
        });
        m_Ctrl.togPK.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // PK has an empty case in SetSubScreen, so, like Stage, it ends with every tab
                // container hidden.
                SetSubScreen(UIActivityShowMode.PK);
            }
        });
    }

    /// <summary>
    /// Sets the starting selection. togEntrust is the only toggle set on, so Entrust is the initial
    /// tab. togPK is not set here.
    /// </summary>
    void InitScreen()
    {
        m_Ctrl.togPet.NewIsOn = false;
        m_Ctrl.togStage.NewIsOn = false;
        m_Ctrl.togSignin.NewIsOn = false;
        m_Ctrl.togEntrust.NewIsOn = true;
        m_Ctrl.togActive.NewIsOn = false;
        m_Ctrl.togQuestion.NewIsOn = false;

        // togActive and togPet are set off above and then hidden with SetActiveEx(false), so
        // neither tab is offered when the window opens.
        m_Ctrl.togActive.SetActiveEx(false);
        m_Ctrl.togPet.SetActiveEx(false);
    }

    /// <summary>
    /// Cached child screens, one per tab that has one. Each stays null until its tab is first
    /// selected and is reused afterwards, so a tab's child screen is built at most once per
    /// UIActivityScreen instance.
    /// </summary>
    UIDayEntrustScreen entrustScreen;
    UIDayQuestionScreen questionScreen;
    UISigninScreen signinScreen;
    UIDayActiveScreen activeScreen;
    UIActivityPetScreen activityPetScreen;


    /// <summary>
    /// Switches the visible tab in two stages. First, the switch lazily creates the child screen
    /// for the mode, passing that mode's container from m_Ctrl and a null parameter. Then five
    /// SetActiveEx calls show the matching container and hide the rest. For example, choosing
    /// Question, then Signin, then Question creates questionScreen and signinScreen once each; the
    /// third call skips creation and just reactivates DayQuestion.
    /// </summary>
    void SetSubScreen(UIActivityShowMode showMode)
    {
        switch (showMode)
        {
            case UIActivityShowMode.Question:
                if (questionScreen == null)
                {
                    questionScreen = CreateSubScreen<UIDayQuestionScreen>(m_Ctrl.DayQuestion, null);
                }
                break;
            case UIActivityShowMode.Signin:
                if (signinScreen == null)
                {
                    signinScreen = CreateSubScreen<UISigninScreen>(m_Ctrl.Signin, null);
                }
                break;
            case UIActivityShowMode.Active:
                if (activeScreen == null)
                {
                    activeScreen = CreateSubScreen<UIDayActiveScreen>(m_Ctrl.DayActive, null);
                }
                break;
            case UIActivityShowMode.Entrust:
                if (entrustScreen == null)
                {
                    entrustScreen = CreateSubScreen<UIDayEntrustScreen>(m_Ctrl.DayEntrust, null);
                }
                break;
            case UIActivityShowMode.Pet:
                if (activityPetScreen == null)
                {
                    activityPetScreen= CreateSubScreen<UIActivityPetScreen>(m_Ctrl.Pet, null);
                }
                break;
            case UIActivityShowMode.PK:
                break;
        }
        // Visibility is set after creation, so a newly created child screen's container is shown
        // in the same call. Each call sets all five containers: exactly one is active for
        // Question, Signin, Active, Entrust or Pet, and none for any other mode.
        m_Ctrl.DayEntrust.SetActiveEx(showMode == UIActivityShowMode.Entrust);
        m_Ctrl.DayQuestion.SetActiveEx(showMode == UIActivityShowMode.Question);
        m_Ctrl.Signin.SetActiveEx(showMode == UIActivityShowMode.Signin);
        m_Ctrl.DayActive.SetActiveEx(showMode == UIActivityShowMode.Active);
        m_Ctrl.Pet.SetActiveEx(showMode == UIActivityShowMode.Pet);
    }

    /// <summary>
    /// After the base class's close handling, releases the asset bundle that most of OnFuanPi's
    /// sprites were loaded from.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        // GetABName resolves the same uispr_uiactivity key that OnFuanPi used, so the bundle
        // recycled is the one those sprites came from.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"));
    }
}
