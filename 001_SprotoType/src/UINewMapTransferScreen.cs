/*
 * Three-tab map-transfer screen. OnLoadSuccessed takes the controller and fills the sprite slots;
 * OnInit then wires the close button and three tab listeners, creates one sub-screen per panel and
 * turns the first tab on. A tab turning on calls SetMode, which shows that tab's panel and hides
 * the other two, while the sub-screens own the buttons that send transfer requests. OnInit reads
 * m_Ctrl, so it depends on OnLoadSuccessed having already run.
 */
using UnityEngine;

public class UINewMapTransferScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed; every other method reads it.
    /// </summary>
    private UINewMapTransferCtrl m_Ctrl;
    /// <summary>
    /// Sub-screens for the three panels, created once by InitScreen; nothing in this class clears
    /// them.
    /// </summary>
    private UINewMapTransferItem1Screen item1Screen;
    private UINewMapTransferItem2Screen item2Screen;
    private UINewMapTransferItem3Screen item3Screen;
    public UINewMapTransferScreen(ScreenParameter parameter) : base("UINewMapTransfer", parameter) { }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The cast gives null if ctrl is of another type, and every later use of m_Ctrl would then
        // throw.
        m_Ctrl = ctrl as UINewMapTransferCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Needs at least 41 entries in huanPi.images, since slots 0 to 40 are all set. Slots 0 and 1
    /// come from shared bundles, slots 2 to 7 alternate two map-transfer sprites, slots 8, 23 and
    /// 32 each take their own sprite, and the runs 9 to 22, 24 to 31 and 33 to 40 all take btn.
    /// </summary>
    private void OnHuanPi()
    {
        // Each call resolves the bundle name with GetABName, then loads the named sprite from that
        // bundle.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "1");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "2");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "3");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "btn");

    }

    /// <summary>
    /// Order matters: listeners are attached before tog1 is turned on, and the sub-screens exist
    /// before any panel is shown.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        // Set last, after the listeners exist, so that if it raises tog1's onValueChanged,
        // SetMode(1) shows panel 1 and hides panels 2 and 3.
        m_Ctrl.tog1.NewIsOn = true;


    }
    /// <summary>
    /// Called once from OnInit; a second call would add another listener to each toggle and run
    /// SetMode twice per change.
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Each tab acts only when it turns on; its off event is ignored because the tab that turns
        // on sets all three panels anyway.
        m_Ctrl.tog1.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.tog3.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(3);
            }
        });
    }

    /// <summary>
    /// mode is 1 to 3. The matching panel is shown and the others hidden, and any other value hides
    /// all three.
    /// </summary>
    private void SetMode(int mode)
    {
        // Example: SetMode(2) passes false, true, false, so only item2Ctrl is active; the three
        // calls are independent and can run in any order.
        m_Ctrl.item1Ctrl.SetActiveEx(mode == 1);
        m_Ctrl.item2Ctrl.SetActiveEx(mode == 2);
        m_Ctrl.item3Ctrl.SetActiveEx(mode == 3);
    }

    /// <summary>
    /// Creates each sub-screen only when its field is null, so a repeat call does not build a
    /// second sub-screen for the same panel.
    /// </summary>
    void InitScreen()
    {
        if (item1Screen == null)
        {
            // Each panel ctrl goes to its matching screen class with no parameter;
            // UINewMapTransferItem1Screen casts ctrl back to UINewMapTransferItem1Ctrl in its
            // OnInit, so the pairing must match.
            item1Screen = CreateSubScreen<UINewMapTransferItem1Screen>(m_Ctrl.item1Ctrl,null);
        }

        if (item2Screen == null)
        {
            item2Screen = CreateSubScreen<UINewMapTransferItem2Screen>(m_Ctrl.item2Ctrl, null);
        }

        if (item3Screen == null)
        {
            item3Screen = CreateSubScreen<UINewMapTransferItem3Screen>(m_Ctrl.item3Ctrl, null);
        }
    }

}
