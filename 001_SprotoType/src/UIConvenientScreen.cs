/*
 * Shortcut menu screen. After loading, it caches its control block and reskins fourteen images
 * from the public and more-menu sprite bundles. On init it binds each button to open another
 * screen through GameUIManager. Closing it recycles the uispr_more bundle its reskin loaded.
 * InitEvent and OnHuanPi both dereference m_Ctrl, so they depend on OnLoadSuccessed having
 * assigned it first.
 */
using UnityEngine.Events;

public class UIConvenientScreen : ScreenBase
{
    private UIConvenientCtrl m_Ctrl;

    /// <summary>
    /// Read from config once, when the screen object is created.
    /// </summary>
    string url = Common.m_Configs.GetConfig().qqGroupUrl;
    public UIConvenientScreen(ScreenParameter parameter)
        : base("UIConvenient", parameter)
    {

    }


    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIConvenientCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by fixed slot, so the prefab's huanPi.images list must hold at least
    /// fourteen entries in this order; slots 3 to 10 and slot 13 come from uispr_more.
    /// </summary>
    private void OnHuanPi()
    {
        // 替换皮肤
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_zhipiao");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_liping");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_gonggao");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_renwu");

        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "wechat");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // log opens the game announcement screen.
        m_Ctrl.log.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGameAnnouncementScreen>();
        });
        // Opens the cheque screen, which sends a make-cheque request for a chosen currency and
        // amount.
        m_Ctrl.chenque.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChequeScreen>();
        });
        // exchange opens the redeem-code screen.
        m_Ctrl.exchange.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICDKEYScreen>();
        });
        // btnRenWu opens the task details screen.
        m_Ctrl.btnRenWu.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITaskDetailsScreen>();
        });
        // The qq button opens UIWeChatScreen.
        m_Ctrl.qq.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIWeChatScreen>();
        });
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Releases the uispr_more bundle whose sprites OnHuanPi loaded; uispr_public and
        // uispr_public_big are not recycled here.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"));
    }
}
