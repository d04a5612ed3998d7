/*
 * Opens the replay window, restyles its images from atlas bundles, hooks up the close button and
 * hosts one replay sub-screen. OnLoadSuccessed takes the loaded control and applies the sprites.
 * OnInit then registers the close button and creates the sub-screen in the rerunCtrl slot. Both
 * OnInit steps read m_Ctrl, which only OnLoadSuccessed assigns.
 */
using Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

//ArtResources/UI/Atlas/uispr_melee/img_zuzhan_diban.png
//ArtResources/UI/Atlas/uispr_public/btn_3.png
//ArtResources/UI/Atlas/uispr_melee/renwutu.png
//ArtResources/UI/Atlas/uispr_melee/renwutu3.png
//ArtResources/UI/Atlas/uispr_melee/img_zuzhan_dikuang.png
//ArtResources/UI/Atlas/uispr_melee/img_zuzhan_dipan.png
//ArtResources/UI/Atlas/uispr_melee/img_zuzhan_dipan.png
//ArtResources/UI/Atlas/uispr_melee/img_zuzhan_qizhi2.png
//ArtResources/UI/Atlas/uispr_public/btn_6_big.png
//ArtResources/UI/Atlas/uispr_public/img_fanye.png
//ArtResources/UI/Atlas/uispr_public/cow_btn_quantity.png
//ArtResources/UI/Atlas/uispr_public/btn_wukaibianjie_jiantou.png
//ArtResources/UI/Atlas/uispr_public/cow_btn_quantity.png
//ArtResources/UI/Atlas/uispr_public/btn_wukaibianjie_jiantou.png

public class UILuanDouHuiFangScreen : ScreenBase
{
    private UILuanDouHuiFangCtrl m_Ctrl;
    /// <summary>
    /// Sub-screen created once on rerunCtrl. It is kept so a later InitScreen call reuses it.
    /// </summary>
    private UINewLuanDouRerunScreen rerunScreen;

    public UILuanDouHuiFangScreen(ScreenParameter parameter)
           : base("UILuanDouHuiFang", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UILuanDouHuiFangCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Each slot of huanPi.images gets a fixed sprite by index, 0 to 13, so the image order in
        // the control must match this list. GetABName's result for the atlas name is the bundle
        // the loader reads from.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_diban");
        
        // Slots 1 and 8 to 13 come from the public atlas. All other slots come from the melee
        // atlas.
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dikuang");
        // Slots 5 and 6 receive the same sprite.
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_qizhi2");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye");
        // Slots 10 and 12 share one sprite, and slots 11 and 13 share another.
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
    }

    private void InitEvent() {
        // The close button is handed to the base class to close this screen.
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    private void InitScreen() {
        // The null check keeps a second init from creating another sub-screen on the same control.
        if (rerunScreen == null) {
            rerunScreen = CreateSubScreen<UINewLuanDouRerunScreen>(m_Ctrl.rerunCtrl);
        }
    }
}
