/*
 * Once the prefab loads, this screen points each entry of the control's sprite-slot list at a
 * named sprite from an asset bundle. On init it wires the close button and two toggles. When a
 * toggle turns on, it calls SetMode, which shows one of two sub-controls, hides the other, and
 * creates that side's sub-screen the first time it is chosen. m_Ctrl is set only in
 * OnLoadSuccessed but is read everywhere else, so OnInit and the toggle handlers depend on the
 * load callback having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItemQianghuaScreen : ScreenBase
{
    /// <summary>
    /// Filled by an "as" cast of the base class's ctrl, so it stays null if that object is not a
    /// UIItemQianghuaCtrl, and every later access would then throw.
    /// </summary>
    private UIItemQianghuaCtrl m_Ctrl;
    /// <summary>
    /// Created lazily by SetMode(1) and kept for every later switch back to mode 1.
    /// </summary>
    private UIItemQianghuaEquipScreen equipScreen;
    /// <summary>
    /// Created lazily by SetMode(2), with the same reuse rule as equipScreen.
    /// </summary>
    private UIItemQianghuaTuJianScreen tuJianScreen;
    /// <summary>
    /// Passes the resource name and parameter straight to ScreenBase.
    /// </summary>
    public UIItemQianghuaScreen(ScreenParameter parameter):base("UIItemQianghua",parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        // Base handling runs before ctrl is read here, and OnHuanPi dereferences m_Ctrl, so the
        // cast must come before that call.
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIItemQianghuaCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Fills slots 0 through 54 by hard-coded index. Each line resolves a bundle name with
    /// GetABName, loads the named sprite from that bundle and assigns it to the slot's Image. The
    /// huanPi list must therefore hold at least 55 entries, in exactly the order these lines
    /// assume, each with a non-null image. A shorter list throws ArgumentOutOfRangeException at the
    /// first missing index, and reordering the list in the prefab puts sprites on the wrong
    /// widgets.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_01");
        // Slots 1 and 3 share one sprite name and slots 2 and 4 another, yet each slot still makes
        // its own load call.
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_t_56");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_t_55");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_t_56");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_t_55");
        // Slot 5 reads from the "uispr_public" bundle instead, as do slots 37 and 41, so moving a
        // sprite between bundles means editing the key on that slot's line.
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_dikuang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_add");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu5");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu5");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou20");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_dikuang");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_beibao-wuping");
        // Uses the same sprite name as slots 9 and 10 but from the "uispr_tanchuang" bundle, so
        // slots 14 and 15 depend on a different bundle than that pair.
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou20");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_qh_shangxian");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_arrow");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_stone");
        // Slots 20 to 25 alternate "btn_62" and "img_zhankuang_di2" in three pairs, each slot
        // loading its sprite separately.
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_62");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_62");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_62");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou23");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou23");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_85");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "btn_85");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_diban2");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_dikuang");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_diban1");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_dikuang");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou23");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou23");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou20");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_down2");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_xinkuang");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu3");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "img_lineshitou20");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu5");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "renwutu");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_level");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_jiachengdiban");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_jiachengdiban");
        // Index 54 is the highest slot used; any entries past it keep whatever sprite the prefab
        // gave them.
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_add3");
    }

    /// <summary>
    /// Relies on m_Ctrl having been set by OnLoadSuccessed. Listeners are attached before tog1 is
    /// switched on, so if setting NewIsOn raises onValueChanged, the handler calls SetMode(1) and
    /// builds the first sub-screen. Swapping these steps would leave no listener for that first
    /// change.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        m_Ctrl.tog1.NewIsOn = true;
    }
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Each handler acts only when its toggle turns on; a toggle turning off calls nothing, so
        // mode changes come only from the toggle that became active.
        m_Ctrl.tog1.onValueChanged.AddListener(delegate (bool v) {
            if (v) { SetMode(1);}
        });
        m_Ctrl.tog2.onValueChanged.AddListener(delegate (bool v) {
            if (v) { SetMode(2); }
        });
    }
    private void InitScreen()
    {
    }

    /// <summary>
    /// In every case it sets visibility for both sub-controls, then builds the matching sub-screen
    /// only if its field is still null. Example: the first SetMode(2) hides equipCtrl, shows
    /// JianCtrl and creates tuJianScreen; a second SetMode(2) only repeats the visibility change.
    /// Any mode other than 1 or 2 hides both and creates nothing.
    /// </summary>
    private void SetMode(int mode)
    {
        // Visibility is set before any sub-screen is created, so the sub-control is already active
        // when CreateSubScreen receives it.
        m_Ctrl.equipCtrl.SetActiveEx(mode == 1);
        m_Ctrl.JianCtrl.SetActiveEx(mode == 2);
        switch (mode)
        {
            case 1:
                if (equipScreen == null)
                {
                    equipScreen = this.CreateSubScreen<UIItemQianghuaEquipScreen>(m_Ctrl.equipCtrl);
                }
                break;
            case 2:
                if (tuJianScreen == null)
                {
                    tuJianScreen = this.CreateSubScreen<UIItemQianghuaTuJianScreen>(m_Ctrl.JianCtrl);
                }
                break;

        }
    }
}
