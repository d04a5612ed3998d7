/*
 * Opens the UIMeiRiQianDao screen. Once the view has loaded, it takes the typed control and fills
 * its skin slots with sprites from asset bundles. On init it wires the close button and creates a
 * single UISigninScreen sub-screen on the sign-in control, which holds all sign-in behaviour; this
 * class only sets up the frame around it. OnInit reads m_Ctrl, so it depends on OnLoadSuccessed
 * having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMeiRiQianDaoScreen : ScreenBase
{
    /// <summary>
    /// Null until OnLoadSuccessed casts ctrl; a ctrl of any other type also leaves it null, because
    /// the cast uses as.
    /// </summary>
    UIMeiRiQianDaoCtrl m_Ctrl;

    /// <summary>
    /// Kept in this field so that later InitScreen calls reuse it instead of building another.
    /// </summary>
    UISigninScreen signinScreen;

    public UIMeiRiQianDaoScreen(ScreenParameter parameter) : base("UIMeiRiQianDao", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Assigned before OnHuanPi, which indexes into m_Ctrl.huanPi.
        m_Ctrl = ctrl as UIMeiRiQianDaoCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Loads each sprite by bundle name and sprite name and assigns it to a fixed slot, so the
    /// indices must match the order of huanPi.images, which needs at least 23 entries (0 to 22).
    /// Slots 0 and 1 come from the uispr_public_big and uispr_public bundles; the rest come from
    /// uispr_uiactivity.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_public_big"), "img_bg7");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_bg17");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_shengzi-lingjiang");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_tianshu-dikuang");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "btn_99");

        // Slots 6 to 17 repeat the same three sprites in four groups: img_texiao, img_baoxiang-1,
        // img_baoxiang-2.
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        // img_qiandao-dikuang is used twice, here and again in slot 21.
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_qiandao-dikuang");

        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_beibao-wuping");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_lock");

        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_qiandao-dikuang");

        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_gougou_qiandao");
    }

    /// <summary>
    /// Registers the close button first, then builds the sub-screen; both steps go through m_Ctrl.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    void InitScreen()
    {
        // The null check stops repeated InitScreen calls from creating a second UISigninScreen on
        // the same control.
        if (signinScreen == null)
        {
            // No parameter is passed, so the sub-screen gets only the sign-in control.
            signinScreen = CreateSubScreen<UISigninScreen>(m_Ctrl.signinCtrl, null);
        }
    }

}
