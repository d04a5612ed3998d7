/*
 * Main feed window for one pet. After the layout loads it swaps in its sprites. On init it
 * registers the eat response handler and the close and exchange buttons, renders the pet model
 * into a raw image, shows the pet's level, and creates the left item panel and the bottom stat
 * panel. Both panels work from the PetInfo object passed in UIFeedMMScreenParameter. Each eat
 * response redraws the stat panel, and closing hides the model, unregisters the handler and
 * recycles the feed sprite bundle.
 */
using SprotoType;
using UnityEngine;

/// <summary>
/// Carries the pet whose stats and items the window shows; the same class also wraps that pet for
/// the left panel.
/// </summary>
public class UIFeedMMScreenParameter : ScreenParameter
{
    public PetInfo petInfo;
    public UIFeedMMScreenParameter(PetInfo _petInfo)
    {
        petInfo = _petInfo;
    }
}

public class UIFeedMMScreen : ScreenBase
{
    private UIFeedMMCtrl m_Ctrl;
    private UIFeedMMScreenParameter m_Param;

    /// <summary>
    /// Both sub screens are created once in InitScreen; the null checks keep later calls from
    /// making second copies.
    /// </summary>
    private UIFeedMMLeftScreen feedMMLeftScreen;
    private UIFeedMMDownScreen feedMMDownScreen;

    public UIFeedMMScreen(ScreenParameter parameter)
        : base("UIFeedMM", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set only here, while OnInit code reads its buttons and raw image, so this must
        // run before OnInit.
        m_Ctrl = ctrl as UIFeedMMCtrl;
        OnHuanPi();
    }


    /// <summary>
    /// Sprites are assigned by fixed index, so huanPi.images needs at least 25 entries in this
    /// order; entries 4 to 19 repeat one set of four sprites four times.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "btn_weiyang2");

        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "renwutu");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_lock");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "btn_weiyang2");

        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "renwutu");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_lock");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "btn_weiyang2");

        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "renwutu");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_lock");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "btn_weiyang2");

        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_hengtiao");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_weiyang_diwen");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "btn_weiyang");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_weiyang_zhuangshi");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "img_weiyang_zhuangshi");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIFeedMMScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Registered here and removed in OnClose; without that removal the handler would stay
        // attached after the window closes.
        EventManager.RegSprotoEvent<Other_eatMMItem.response>(OneatMMItem);
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnExchange.onClick.AddListener(() =>
        {
            // The exchange click sends the request; nothing in this window updates afterwards.
            ClientSendProtocolMsg.SendWarpToExChangeMMItem();
        });
    }

    private void InitScreen()
    {
        // Clears any model shown under the "MM" key, then renders a new one into m_Ctrl.raw from
        // the pet's image and light effect ids.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("MM");
        var shownRole = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("MM",
            m_Ctrl.raw,
            m_Param.petInfo.imageId,
            0,
            1,
            3,
            0,
            0,
            m_Param.petInfo.lightEffectId,
            true,
            2f, EUnityLayer.NewUiRole);
        m_Ctrl.raw.SetActiveEx(true);

        // The raw image's first child must carry a Button. Its click is passed to the shown model
        // as ClickRole(false), and old listeners are removed first so a rebuild doesn't add a
        // second one.
        var rawBtn = m_Ctrl.raw.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>();
        rawBtn.onClick.RemoveAllListeners();
        rawBtn.onClick.AddListener(()=> { shownRole.m_UIRole.ClickRole(false); });

        // Message 31007 is filled with the pet's trans value and level, in that order.
        m_Ctrl.txtLeval.text = LanguageUtil.GetLanguageMsgByID(31007, m_Param.petInfo.trans, m_Param.petInfo.level);


        if (feedMMLeftScreen == null)
        {
            // The left panel gets its own parameter object wrapping the same pet, so both screens
            // reference one PetInfo.
            feedMMLeftScreen= CreateSubScreen<UIFeedMMLeftScreen>(m_Ctrl.mMLeftCtrl, new UIFeedMMScreenParameter(m_Param.petInfo));
        }

        if (feedMMDownScreen == null)
        {
            feedMMDownScreen = CreateSubScreen<UIFeedMMDownScreen>(m_Ctrl.feedMMDownCtrl);
        }
        // The stat panel is redrawn on every InitScreen, even when it already existed.
        feedMMDownScreen.Updata(m_Param.petInfo);
    }


    /// <summary>
    /// Runs for every eat response, successful or not, and redraws from the same PetInfo object
    /// held in m_Param.
    /// </summary>
    private void OneatMMItem(Other_eatMMItem.response response)
    {
        feedMMDownScreen.Updata(m_Param.petInfo);
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("MM");
        EventManager.UnRegSprotoEvent<Other_eatMMItem.response>(OneatMMItem);
        // OnClose recycles just the uispr_feedmm bundle; the public bundles loaded in OnHuanPi
        // stay.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"));
    }
}
