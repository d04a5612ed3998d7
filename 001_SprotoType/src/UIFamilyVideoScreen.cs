/*
 * Top-level family video window with a live tab and a rerun tab. Once loading succeeds it grabs
 * the controller and assigns sprites from asset bundles to its huanPi image slots. It also puts an
 * animation object under slot 50. On init it hooks up the close button and the two toggles, then
 * switches one toggle on based on the parameter. Each toggle's listener goes through SetMode,
 * which creates the matching sub screen the first time it is needed and shows only that tab. On
 * close the bundle looked up for "uispr_clanwars" is recycled.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using Data;
using TMPro;
using static System.Net.Mime.MediaTypeNames;

public class UIFamilyVideoScreen : ScreenBase
{
    private UIFamilyVideoCtrl m_Ctrl;
    /// <summary>
    /// The screen parameter cast to UIFamilyVideoScreenParameter; it is null when another type or
    /// no parameter was passed, and OnInit handles that case.
    /// </summary>
    public UIFamilyVideoScreenParameter m_Param;

    /// <summary>
    /// Both sub screens are created lazily by SetMode and then kept for the life of this window.
    /// </summary>
    UIFamilyVideoLiveScreen videoLiveScreen;
    UIFamilyVideoRerunScreen videoRerunScreen;

    public UIFamilyVideoScreen(ScreenParameter parameter) : base("UIFamilyVideo", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // m_Ctrl is assigned here and not in OnInit, yet OnInit and InitEvent dereference it, so
        // they depend on this having already run.
        m_Ctrl = ctrl as UIFamilyVideoCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Each slot of huanPi.images gets a sprite by bundle name and sprite name. The slot indices
    /// must match the order of images in the controller's list, because a slot index past the end
    /// of that list would throw.
    /// </summary>
    private void OnHuanPi()
    {
        // The same bundle name is resolved through GetABName on every line, and the sprite is
        // loaded from the bundle that name gives.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "btn_t_56");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "btn_t_55");

        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "btn_t_56");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "btn_t_55");

        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_diban");
        // Slots 5, 19, 38, 42, 44, 46 to 49 and 53 are filled from the "uispr_public" bundle,
        // while the other filled slots use "uispr_clanwars".
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_changtiao");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_zhuangshi");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_zhuangshi");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_qizhi");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_VS");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu3");

        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu3");

        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu3");

        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu3");

        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_zhuangshi");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_zhuangshi");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_qizhi");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zuzhan_VS");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");

        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_down2");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_xinkuang");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "renwutu");

        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_shuru_kuang-2");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye-jiantou");

        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye-jiantou");

        // Slot 50 gets a sprite and also serves as the parent of the animation object created
        // below, so hiding this image in OnInit hides both.
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"), "img_zhanbao_icon");

        // The loaded prefab is cloned under slot 50's transform; the check below keeps a failed
        // load from reaching the transform calls.
        var obj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "spr_zhanbao_big"), m_Ctrl.huanPi.images[50].image.transform);
        // Unity's bool conversion treats a destroyed or null object as false.
        if (obj)
        {
            // The clone is reset to the parent's origin at unit scale, so where it sits comes only
            // from slot 50's layout.
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // As the first child it renders before its siblings under slot 50, so any of them draw
            // on top of it.
            obj.transform.SetAsFirstSibling();
            obj.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIFamilyVideoScreenParameter;

        // Listeners are registered before a toggle is turned on, so a change raised by NewIsOn can
        // reach SetMode.
        InitEvent();
        InitScreen();

        // With a parameter, num 1 opens the live tab and any other value opens rerun; without one,
        // rerun opens.
        if (m_Param != null)
        {
            if (m_Param.num == 1)
            { m_Ctrl.togLive.NewIsOn = true; }
            else
            { m_Ctrl.togRerun.NewIsOn = true; }

            // Slot 50 and its animation child are hidden only when a parameter was passed; with no
            // parameter they stay visible.
            m_Ctrl.huanPi.images[50].image.SetActiveEx(false);
        }
        else
        { m_Ctrl.togRerun.NewIsOn = true; }
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        // Only the switch to on calls SetMode; switching off does nothing, because the other
        // toggle's listener handles what gets shown.
        m_Ctrl.togLive.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(1);
        });

        m_Ctrl.togRerun.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(2);
        });
    }

    private void InitScreen()
    {

    }

    /// <summary>
    /// The mode picks which tab exists and shows: 1 is live, 2 is rerun. For example, the first
    /// SetMode(2) creates the rerun sub screen, shows videoRerunCtrl and hides videoLiveCtrl. A
    /// later SetMode(1) creates the live one and swaps visibility, and SetMode(2) after that reuses
    /// the cached rerun screen.
    /// </summary>
    void SetMode(int mode)
    {
        switch (mode)
        {
            case 1:
                // The null check creates each sub screen once, so its OnInit requests and event
                // registrations run only on its first display.
                if (videoLiveScreen == null)
                {
                    videoLiveScreen = CreateSubScreen<UIFamilyVideoLiveScreen>(m_Ctrl.videoLiveCtrl);
                }
                break;
            case 2:
                if (videoRerunScreen == null)
                {
                    videoRerunScreen = CreateSubScreen<UIFamilyVideoRerunScreen>(m_Ctrl.videoRerunCtrl);
                }
                break;
            default:
                break;
        }

        // Both tabs are set every call, so any mode other than 1 or 2 hides both.
        m_Ctrl.videoLiveCtrl.SetActiveEx(mode == 1);
        m_Ctrl.videoRerunCtrl.SetActiveEx(mode == 2);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the bundle looked up for "uispr_clanwars" is released here; the "uispr_public" and
        // "uispr_animation" lookups used in OnHuanPi are not released in this method.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_clanwars"));
    }

}
