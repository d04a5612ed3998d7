/// <summary>
/// 界面控制
/// </summary>
public class UILianCongHuoDongScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed. OnInit's helpers read it, so they depend on the load step having
    /// finished first.
    /// </summary>
    private UILianCongHuoDongCtrl m_Ctrl;

    /// <summary>
    /// Child screen for the pet panel, created once in InitScreen and reused afterwards.
    /// </summary>
    private UIActivityPetScreen petScreen;

    /// <summary>
    /// Passes the prefab name "UILianCongHuoDong" and the caller's parameter to ScreenBase.
    /// </summary>
    public UILianCongHuoDongScreen(ScreenParameter parameter) : base("UILianCongHuoDong",parameter)
    {
    }

    /// <summary>
    /// Runs the base load step first, then casts ctrl to this screen's controller type. A
    /// controller of another type leaves m_Ctrl null.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILianCongHuoDongCtrl;
        // Reskinning runs right after the cast, because it dereferences m_Ctrl.huanPi.
        OnHuanPi();
    }
    /// <summary>
    /// Assigns 25 sprites to huanPi.images by fixed index 0–24, so the prefab's image list must
    /// hold at least 25 entries in the matching order. A shorter list throws on the first missing
    /// index. Each call first turns an atlas name into a bundle name with GetABName, then loads the
    /// named sprite from that bundle.
    /// </summary>
    private void OnHuanPi()
    {
        // Index 0 is the only entry drawn from the large shared atlas. The rest come from the
        // shared atlas or the activity atlas.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_bg-TONGYONG");
        // Indices 3, 4 and 18 all take the same sprite, so changing the asset name on one line
        // does not update the others.
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "renwutu");
        // Indices 5, 6 and 7 take three distinct sprites in sequence. Their order must stay
        // aligned with the three images they fill.
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_paiming-1");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_paiming-2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_paiming-3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huodong_jieshu");
        // The same button sprite goes to indices 10, 11 and 13–16. Index 12, between them, uses a
        // different sprite from the activity atlas.
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "btn_99");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "renwutu");
        // Indices 19–22 alternate between two sprites, and indices 23 and 24 share one sprite.
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_fanye-jiantou");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_fanye-jiantou");

    }
    /// <summary>
    /// Wires the close button and builds the pet child screen. Both steps read m_Ctrl.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        //关闭按钮
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    /// <summary>
    /// Creates the pet child screen on m_Ctrl.petCtrl with no parameter. Because of the null check,
    /// a second call keeps the existing child instead of making another one.
    /// </summary>
    private void InitScreen()
    {
        if (petScreen == null)
        {
            petScreen = CreateSubScreen<UIActivityPetScreen>(m_Ctrl.petCtrl, null);
        }

    }

}
