/// <summary>
/// Builds the item-combination screen in two stages. When the UI has loaded, OnLoadSuccessed stores
/// the controller and OnHuanPi walks the SkinSprites table, loading each listed sprite from its
/// atlas bundle into the matching image slot of m_Ctrl.huanPi. OnInit then casts the screen
/// parameter, wires the close button and creates four sub-screens, each bound to one of the
/// controller's sub-controllers. Only the left sub-screen receives data, the combinType from the
/// parameter. InitEvent and InitScreen read m_Ctrl, so they depend on OnLoadSuccessed having set it
/// before OnInit runs. On close, OnClose unloads a sound asset and recycles the item-combination
/// atlas bundle.
/// </summary>
public class UIItemCombinScreen : ScreenBase
{
    /// <summary>
    /// Atlas names used in the skin table. GetABName turns them into bundle names. ItemCombinAtlas
    /// is also the one bundle that OnClose recycles, so it must stay the same string in both
    /// places.
    /// </summary>
    private const string ItemCombinAtlas = "uispr_itemcombin";
    private const string PublicAtlas = "uispr_public";
    private const string PublicBigAtlas = "uispr_public_big";

    /// <summary>
    /// One entry of the skin table: the image slot to fill and the atlas and sprite name to fill it
    /// from. Its fields are readonly, so an entry cannot change after it is built.
    /// </summary>
    private struct SkinSprite
    {
        /// <summary>
        /// Slot position in m_Ctrl.huanPi.images, not the entry's position in SkinSprites. The
        /// table skips 98 and 99, so from entry 98 onward the two numbers differ by two, and slots
        /// 98 and 99 are never set here. It must be a valid slot in that collection, or the
        /// indexing in OnHuanPi fails and the entries after it are not applied.
        /// </summary>
        public readonly int Index;
        /// <summary>
        /// Logical atlas name, one of the three constants above. It is turned into a bundle name
        /// only at load time in OnHuanPi.
        /// </summary>
        public readonly string Atlas;
        /// <summary>
        /// Sprite name looked up inside the atlas bundle. Many entries reuse a name for different
        /// slots, so one sprite can end up on several images.
        /// </summary>
        public readonly string Name;

        public SkinSprite(int index, string atlas, string name)
        {
            Index = index;
            Atlas = atlas;
            Name = name;
        }
    }

    /// <summary>
    /// Fixed table of 227 entries, slots 0 to 97 and 100 to 228, shared by every instance because
    /// it is static. OnHuanPi applies it in array order, so if a slot index ever appeared twice,
    /// the later entry's sprite would be the one left on the image. Slots 101 to 135 (odd) all take
    /// img_touxiang_dikuang2, and 102 to 136 (even) take img_bg_synthesid_comfor2, in alternating
    /// pairs.
    /// </summary>
    private static readonly SkinSprite[] SkinSprites =
    {
        new SkinSprite(0, ItemCombinAtlas, "renwutu6"),
        new SkinSprite(1, ItemCombinAtlas, "img_bg_synthesid_item2"),
        new SkinSprite(2, ItemCombinAtlas, "renwutu6"),
        new SkinSprite(3, ItemCombinAtlas, "img_bg_kill_item3"),
        new SkinSprite(4, ItemCombinAtlas, "img_bg_synthesid_group"),
        new SkinSprite(5, ItemCombinAtlas, "img_bg_kill_item"),
        new SkinSprite(6, ItemCombinAtlas, "img_lineshitou21"),
        new SkinSprite(7, ItemCombinAtlas, "img_lineshitou22"),
        new SkinSprite(8, ItemCombinAtlas, "img_sy_woodtitle"),
        new SkinSprite(9, ItemCombinAtlas, "img_lineshitou21"),
        new SkinSprite(10, ItemCombinAtlas, "img_sy_ironplate4"),
        new SkinSprite(11, ItemCombinAtlas, "img_sy_rattan4"),
        new SkinSprite(12, ItemCombinAtlas, "img_sy_wood2"),
        new SkinSprite(13, ItemCombinAtlas, "img_lineshitou22"),
        new SkinSprite(14, ItemCombinAtlas, "img_sy_woodtitle"),
        new SkinSprite(15, ItemCombinAtlas, "img_sy_rattan5"),
        new SkinSprite(16, ItemCombinAtlas, "img_sy_rattan6"),
        new SkinSprite(17, ItemCombinAtlas, "img_sy_ironplate5"),
        new SkinSprite(18, ItemCombinAtlas, "img_sy_rattan3"),
        new SkinSprite(19, ItemCombinAtlas, "img_bg_sy_getfloor"),
        new SkinSprite(20, ItemCombinAtlas, "img_lineshitou21"),
        new SkinSprite(21, ItemCombinAtlas, "img_sy_rattan2"),
        new SkinSprite(22, ItemCombinAtlas, "img_sy_rattan1"),
        new SkinSprite(23, PublicAtlas, "stone"),
        new SkinSprite(24, PublicAtlas, "btn_jiahao3"),
        new SkinSprite(25, PublicAtlas, "denar"),
        new SkinSprite(26, PublicAtlas, "btn_jiahao3"),
        new SkinSprite(27, PublicAtlas, "gold"),
        new SkinSprite(28, PublicAtlas, "btn_jiahao3"),
        new SkinSprite(29, PublicAtlas, "lockDenar"),
        new SkinSprite(30, PublicAtlas, "btn_jiahao3"),
        new SkinSprite(31, PublicAtlas, "btn_12"),
        new SkinSprite(32, ItemCombinAtlas, "btn_sy_synthesis"),
        new SkinSprite(33, ItemCombinAtlas, "btn_sy_synthesis_light"),
        new SkinSprite(34, ItemCombinAtlas, "btn_sy_refine"),
        new SkinSprite(35, ItemCombinAtlas, "btn_sy_refine_light"),
        new SkinSprite(36, ItemCombinAtlas, "btn_sy_killpet"),
        new SkinSprite(37, ItemCombinAtlas, "btn_sy_killpet_light"),
        new SkinSprite(38, ItemCombinAtlas, "btn_sy_killprop"),
        new SkinSprite(39, ItemCombinAtlas, "btn_sy_killprop_light"),
        new SkinSprite(40, ItemCombinAtlas, "btn_sy_stone"),
        new SkinSprite(41, ItemCombinAtlas, "img_sy_hammer"),
        new SkinSprite(42, ItemCombinAtlas, "btn_sy_stone_light"),
        new SkinSprite(43, ItemCombinAtlas, "img_sy_hammer_light"),
        new SkinSprite(44, ItemCombinAtlas, "btn_sy_stone"),
        new SkinSprite(45, ItemCombinAtlas, "img_sy_prop"),
        new SkinSprite(46, ItemCombinAtlas, "btn_sy_stone_light"),
        new SkinSprite(47, ItemCombinAtlas, "img_sy_prop_light"),
        new SkinSprite(48, ItemCombinAtlas, "btn_sy_stone"),
        new SkinSprite(49, ItemCombinAtlas, "img_sy_inscription"),
        new SkinSprite(50, ItemCombinAtlas, "btn_sy_stone_light"),
        new SkinSprite(51, ItemCombinAtlas, "img_sy_inscription_light"),
        new SkinSprite(52, ItemCombinAtlas, "btn_sy_stone"),
        new SkinSprite(53, ItemCombinAtlas, "img_sy_pet"),
        new SkinSprite(54, ItemCombinAtlas, "btn_sy_stone_light"),
        new SkinSprite(55, ItemCombinAtlas, "img_sy_pet_light"),
        new SkinSprite(56, ItemCombinAtlas, "img_sy_blackgroupst"),
        new SkinSprite(57, ItemCombinAtlas, "btn_96_2"),
        new SkinSprite(58, ItemCombinAtlas, "img_sy_yel_triangle"),
        new SkinSprite(59, ItemCombinAtlas, "renwutu"),
        new SkinSprite(60, ItemCombinAtlas, "renwutu3"),
        new SkinSprite(61, ItemCombinAtlas, "img_sy_blackgroupst"),
        new SkinSprite(62, ItemCombinAtlas, "renwutu"),
        new SkinSprite(63, ItemCombinAtlas, "renwutu3"),
        new SkinSprite(64, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(65, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(66, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(67, ItemCombinAtlas, "img_sy_item_floor"),
        new SkinSprite(68, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(69, PublicAtlas, "img_lock"),
        new SkinSprite(70, ItemCombinAtlas, "img_sy_item_floor"),
        new SkinSprite(71, PublicAtlas, "img_touxiang"),
        new SkinSprite(72, ItemCombinAtlas, "img_sy_item2_floor"),
        new SkinSprite(73, ItemCombinAtlas, "img_jiahao5"),
        new SkinSprite(74, ItemCombinAtlas, "img_sy_item_yes"),
        new SkinSprite(75, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(76, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(77, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(78, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(79, ItemCombinAtlas, "img_jiahao5"),
        new SkinSprite(80, ItemCombinAtlas, "img_sy_cailiao3"),
        new SkinSprite(81, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(82, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(83, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(84, ItemCombinAtlas, "btn_sy_cailiao2"),
        new SkinSprite(85, ItemCombinAtlas, "img_sy_cailiao3"),
        new SkinSprite(86, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(87, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(88, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(89, ItemCombinAtlas, "img_sy_lucky"),
        new SkinSprite(90, ItemCombinAtlas, "img_sy_xinyunshi2"),
        new SkinSprite(91, ItemCombinAtlas, "img_sy_cailiao3"),
        new SkinSprite(92, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(93, PublicAtlas, "btn_6_big"),
        new SkinSprite(94, PublicAtlas, "btn_6_big"),
        new SkinSprite(95, ItemCombinAtlas, "img_mudland"),
        new SkinSprite(96, ItemCombinAtlas, "btn_tl_tujian"),
        new SkinSprite(97, ItemCombinAtlas, "img_bg_synthesid_comfor3"),
        new SkinSprite(100, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(101, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(102, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(103, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(104, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(105, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(106, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(107, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(108, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(109, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(110, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(111, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(112, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(113, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(114, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(115, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(116, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(117, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(118, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(119, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(120, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(121, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(122, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(123, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(124, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(125, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(126, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(127, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(128, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(129, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(130, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(131, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(132, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(133, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(134, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(135, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(136, ItemCombinAtlas, "img_bg_synthesid_comfor2"),
        new SkinSprite(137, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(138, ItemCombinAtlas, "img-fuwen-1"),
        new SkinSprite(139, ItemCombinAtlas, "img_lock4"),
        new SkinSprite(140, ItemCombinAtlas, "img-fuwen-1"),
        new SkinSprite(141, ItemCombinAtlas, "img_lock4"),
        new SkinSprite(142, ItemCombinAtlas, "img-fuwen-1"),
        new SkinSprite(143, ItemCombinAtlas, "img_lock4"),
        new SkinSprite(144, ItemCombinAtlas, "img-fuwen-1"),
        new SkinSprite(145, ItemCombinAtlas, "img_lock4"),
        new SkinSprite(146, ItemCombinAtlas, "img-fuwen-1"),
        new SkinSprite(147, ItemCombinAtlas, "img_lock4"),
        new SkinSprite(148, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(149, ItemCombinAtlas, "img_jineng-kuang"),
        new SkinSprite(150, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(151, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(152, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(153, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(154, PublicAtlas, "img_touxiang"),
        new SkinSprite(155, ItemCombinAtlas, "renwutu5"),
        new SkinSprite(156, ItemCombinAtlas, "img_sy_arrowyellow"),
        new SkinSprite(157, PublicAtlas, "btn_6_big1"),
        new SkinSprite(158, ItemCombinAtlas, "btn_sy_killpropbook"),
        new SkinSprite(159, ItemCombinAtlas, "img_sy_xjbook1"),
        new SkinSprite(160, ItemCombinAtlas, "img_sy_xjbook2"),
        new SkinSprite(161, ItemCombinAtlas, "img_sy_xjbook3"),
        new SkinSprite(162, ItemCombinAtlas, "img_sy_wenbenxianji"),
        new SkinSprite(163, PublicBigAtlas, "img_lineshitou23"),
        new SkinSprite(164, ItemCombinAtlas, "img_sy_circlefloor2"),
        new SkinSprite(165, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(166, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(167, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(168, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(169, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(170, ItemCombinAtlas, "img_lock"),
        new SkinSprite(171, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(172, PublicAtlas, "img_touxiang"),
        new SkinSprite(173, PublicAtlas, "btn_3"),
        new SkinSprite(174, ItemCombinAtlas, "img_sy_circlefloor2"),
        new SkinSprite(175, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(176, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(177, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(178, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(179, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(180, ItemCombinAtlas, "img_lock"),
        new SkinSprite(181, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(182, PublicAtlas, "img_touxiang"),
        new SkinSprite(183, PublicAtlas, "btn_3"),
        new SkinSprite(184, ItemCombinAtlas, "img_sy_circlefloor2"),
        new SkinSprite(185, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(186, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(187, ItemCombinAtlas, "img_sy_item_floor2"),
        new SkinSprite(188, ItemCombinAtlas, "img_sy_item_lock"),
        new SkinSprite(189, ItemCombinAtlas, "img_beibao-wuping"),
        new SkinSprite(190, ItemCombinAtlas, "img_lock"),
        new SkinSprite(191, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(192, PublicAtlas, "img_touxiang"),
        new SkinSprite(193, PublicAtlas, "btn_3"),
        new SkinSprite(194, ItemCombinAtlas, "img_sy_item_floor4"),
        new SkinSprite(195, PublicAtlas, "btn_6_big"),
        new SkinSprite(196, ItemCombinAtlas, "img_sy_baggetfloor"),
        new SkinSprite(197, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(198, PublicAtlas, "img_lock"),
        new SkinSprite(199, PublicAtlas, "img_touxiang"),
        new SkinSprite(200, ItemCombinAtlas, "img_suoding"),
        new SkinSprite(201, ItemCombinAtlas, "img_jingzhi"),
        new SkinSprite(202, ItemCombinAtlas, "img_sy_gou"),
        new SkinSprite(203, ItemCombinAtlas, "img_white"),
        new SkinSprite(204, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(205, ItemCombinAtlas, "img_sy_baggetfloor"),
        new SkinSprite(206, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(207, PublicAtlas, "img_touxiang"),
        new SkinSprite(208, PublicAtlas, "img_Leavel_SSR"),
        new SkinSprite(209, ItemCombinAtlas, "img_jingzhi"),
        new SkinSprite(210, ItemCombinAtlas, "img_sy_gou"),
        new SkinSprite(211, ItemCombinAtlas, "img_caidai-blue"),
        new SkinSprite(212, ItemCombinAtlas, "img_caidai-red"),
        new SkinSprite(213, ItemCombinAtlas, "img_caidai-yellow"),
        new SkinSprite(214, ItemCombinAtlas, "img_white"),
        new SkinSprite(215, ItemCombinAtlas, "img_touxiang_dikuang2"),
        new SkinSprite(216, ItemCombinAtlas, "img_sy_baggetfloor"),
        new SkinSprite(217, PublicAtlas, "img_touxiang_dibu"),
        new SkinSprite(218, PublicAtlas, "img_touxiang"),
        new SkinSprite(219, PublicAtlas, "img_Leavel_SSR"),
        new SkinSprite(220, ItemCombinAtlas, "img_suoding"),
        new SkinSprite(221, ItemCombinAtlas, "img_sy_gou"),
        new SkinSprite(222, ItemCombinAtlas, "img_white"),
        new SkinSprite(223, ItemCombinAtlas, "btn_96"),
        new SkinSprite(224, ItemCombinAtlas, "img_down2"),
        new SkinSprite(225, PublicAtlas, "img_tanchuang"),
        new SkinSprite(226, PublicAtlas, "img_tanchuang"),
        new SkinSprite(227, ItemCombinAtlas, "renwutu"),
        new SkinSprite(228, PublicAtlas, "img_lock2"),
    };

    /// <summary>
    /// Set by an "as" cast in OnLoadSuccessed. If the loaded controller is not a UIItemCombinCtrl,
    /// this is null and the first member access in OnHuanPi, InitEvent or InitScreen throws.
    /// </summary>
    private UIItemCombinCtrl m_Ctrl;
    /// <summary>
    /// Set by an "as" cast in OnInit. Its only use is combinType, passed to the left sub-screen. A
    /// parameter of another type leaves this null, and InitScreen then throws on that read.
    /// </summary>
    private UIItemCombinScreenParameter m_Param;

    /// <summary>
    /// Passes the fixed name "UIItemCombin" and the caller's parameter to ScreenBase. The parameter
    /// comes back as param in OnInit.
    /// </summary>
    public UIItemCombinScreen(ScreenParameter parameter) : base("UIItemCombin", parameter)
    {
    }

    /// <summary>
    /// The base handler runs first so that ctrl is available for the cast. m_Ctrl has to be
    /// assigned before OnHuanPi, which indexes into m_Ctrl.huanPi for every table entry.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIItemCombinCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// For each table entry, the atlas name is mapped to a bundle name, the named sprite is loaded
    /// from that bundle and assigned to the slot's image. For example, entry (23, PublicAtlas,
    /// "stone") calls GetABName("uispr_public"), loads "stone" from the result and sets
    /// images[23].image.sprite to it. All 227 loads run one after another inside this one call, so
    /// a throw on any entry stops the rest from being applied.
    /// </summary>
    private void OnHuanPi()
    {
        // The manager singleton is read once here rather than on each of the 227 iterations.
        UIAtlasManager atlasManager = SingletonTemplate<UIAtlasManager>.Instance;
        foreach (SkinSprite skin in SkinSprites)
        {
            m_Ctrl.huanPi.images[skin.Index].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName(skin.Atlas), skin.Name);
        }
    }

    /// <summary>
    /// Runs the base setup, then takes the screen parameter before InitScreen, which reads
    /// m_Param.combinType. Events are wired before the sub-screens are created.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIItemCombinScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Hands the controller's close button to the base class's close registration. No other
        // events are wired on this screen itself.
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    /// <summary>
    /// Creates the four sub-screens in a fixed order: background, left, right, currency. Each is
    /// bound to its own sub-controller from m_Ctrl. Only the left one gets a parameter, a new
    /// UIItemCombinLeftScreenParam built from combinType; the other three get null.
    /// </summary>
    private void InitScreen()
    {
        this.CreateSubScreen<UIItemCombinBgScreen>(m_Ctrl.bgCtrl, null);
        this.CreateSubScreen<UIItemCombinLeftScreen>(m_Ctrl.leftCtrl, new UIItemCombinLeftScreenParam(m_Param.combinType));
        this.CreateSubScreen<UIItemCombinRightScreen>(m_Ctrl.rightCtrl, null);
        this.CreateSubScreen<UIItemCombinCurrencyScreen>(m_Ctrl.currencyCtrl, null);
    }

    /// <summary>
    /// Runs the base close first, then releases this screen's extra resources. Only the bundle for
    /// ItemCombinAtlas is recycled; the bundles for PublicAtlas and PublicBigAtlas, which OnHuanPi
    /// also loads sprites from, are not recycled here.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        // The manager's UnloadSynSoundSoundAsset is called on every close, with no check of
        // whether this screen played that sound.
        SingletonTemplate<SoundBgmManager>.Instance.UnloadSynSoundSoundAsset();
        // The bundle name is computed with the same GetABName call OnHuanPi used, so the bundle
        // recycled here is the one the item-combination sprites were loaded from.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName(ItemCombinAtlas));
    }
}
