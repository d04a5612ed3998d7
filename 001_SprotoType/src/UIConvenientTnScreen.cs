/*
 * Alternative shortcut menu. After loading, it reskins twenty-one images, most of them from the
 * uispr_more bundle. On init it wires its buttons either to open other screens through
 * GameUIManager or to open config-supplied web addresses with Application.OpenURL. The link
 * addresses are fetched from config on each click rather than cached in a field. Closing the menu
 * recycles the uispr_more bundle. As in the other menus, InitEvent relies on m_Ctrl having been
 * assigned in OnLoadSuccessed.
 */
using UnityEngine.Events;
using UnityEngine;

public class UIConvenientTnScreen : ScreenBase
{
    private UIConvenientTn m_Ctrl;

    public UIConvenientTnScreen(ScreenParameter parameter)
        : base("UIConvenientTn", parameter)
    {

    }


    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIConvenientTn;
        OnHuanPi();
    }

    /// <summary>
    /// Slots are filled by fixed position, so huanPi.images must hold at least twenty-one entries
    /// in this order; every slot from 3 onward uses uispr_more.
    /// </summary>
    private void OnHuanPi()
    {
        // 替换皮肤
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_zhipiao");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_shequn");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_fangwen");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_chuansong");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_liping");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_gonggao");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_renwu");
        // Slots 17 and 18, and slots 19 and 20, are two pairs that reuse the same button
        // background with different link icons.
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "btn-95");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_waibulianjie2");

        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "btn-95");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_waibulianjie");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // transmit opens the map transfer screen.
        m_Ctrl.transmit.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIMapTransferScreen>();
        });
        m_Ctrl.log.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGameAnnouncementScreen>();
        });
        // chenque and exchange open the same cheque and redeem-code screens as the other shortcut
        // menu.
        m_Ctrl.chenque.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChequeScreen>();
        });
        m_Ctrl.exchange.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICDKEYScreen>();
        });
        // btnTask opens task details, the same screen btnRenWu opens in UIConvenientScreen.
        m_Ctrl.btnTask.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITaskDetailsScreen>();
        });
        // discord opens the config's GongLueURL through Application.OpenURL, fetching the address
        // at click time.
        m_Ctrl.discord.onClick.AddListener(delegate
        {
            UnityEngine.Application.OpenURL(Common.m_Configs.GetConfig().GongLueURL);
        });
        // btnLine likewise opens the config's LineURL.
        m_Ctrl.btnLine.onClick.AddListener(delegate
        {
            UnityEngine.Application.OpenURL(Common.m_Configs.GetConfig().LineURL);
        });
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Releases the uispr_more bundle that OnHuanPi loaded; the public bundles are not recycled
        // here.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"));
    }
}
