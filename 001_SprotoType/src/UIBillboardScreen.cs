/*
 * Runs a tabbed ranking window. Once its prefab is loaded, it casts the shared ctrl to
 * UIBillboardCtrl and swaps dozens of images to sprites pulled from asset bundles. On init it
 * wires the close button, the tab toggles and a tips button, then turns the first toggle on. Each
 * toggle that turns on calls SetMode with its own index, which builds that tab's down and right
 * sub-screens on first visit and shows only that tab's pair of ctrl objects. m_Ctrl and the
 * sub-screen fields are the shared state, and m_Ctrl must be set in OnLoadSuccessed before OnInit
 * or any toggle handler runs. Closing recycles the billboard sprite bundle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Holds one ctrl reference and ten sub-screens, two per tab. Once a sub-screen field is filled,
/// this class never sets it back to null, so later visits to the same tab reuse the object.
/// </summary>
public class UIBillboardScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base class's ctrl. It is null until OnLoadSuccessed assigns it, and every
    /// other method here reads it without a null check.
    /// </summary>
    private UIBillboardCtrl m_Ctrl;
    /// <summary>
    /// Sub-screen slots that SetMode fills on demand. Tab 0 uses the pet pair, 1 the manor pair, 2
    /// the luanDou pair, 3 the lucky pair and 4 the zhi pair, so the declaration order here does
    /// not follow the tab order. Each field stays null until its tab is first shown.
    /// </summary>
    private UIBillboardManorDownScreen manorDownScreen;
    private UIBillboardManorRightScreen manorRightScreen;
    private UIBillboardPetDownScreen petDownScreen;
    private UIBillboardPetRightScreen petRightScreen;
    private UIBillboardLuanDouDownScreen luanDouDownScreen;
    private UIBillboardLuanDouRightScreen luanDouRightScreen;
    private UIBillboardLuckyDownScreen luckyDownScreen;
    private UIBillboardLuckyRightScreen luckyRightScreen;
    /// <summary>
    /// The zhi pair is the only one whose ctrl objects SetMode checks for null before changing
    /// their visibility.
    /// </summary>
    private UIBillboardCongZhiDownScreen zhiDownScreen;
    private UIBillboardCongZhiRightScreen zhiRightScreen;
    /// <summary>
    /// Passes the fixed name "UIBillboard" and the caller's parameter straight to ScreenBase; all
    /// setup that touches m_Ctrl waits for OnLoadSuccessed and OnInit.
    /// </summary>
    public UIBillboardScreen(ScreenParameter parameter) : base("UIBillboard", parameter)
    {

    }

    /// <summary>
    /// Lets the base handler run first, then casts ctrl and reskins the images. The cast has to
    /// come before OnHuanpi, which reads m_Ctrl on every line.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The as-cast yields null instead of throwing when ctrl is some other type, so a mismatch
        // only surfaces afterwards as a NullReferenceException inside OnHuanpi.
        m_Ctrl = ctrl as UIBillboardCtrl;

        OnHuanpi();
    }

       /// <summary>
       /// Assigns a fixed sprite to each listed slot of m_Ctrl.huanPi.images. Every line first
       /// resolves a bundle name from one of three keys (uispr_billboard, uispr_public or
       /// uispr_battlehome) through GetABName, then loads the named sprite from that bundle. Slots
       /// are chosen by hard-coded index, so the images collection must have at least 141 entries
       /// in a matching order, since an index past the end throws. A slot not listed here, such as
       /// 19, 32 or 39, keeps whatever sprite it already had.
       /// </summary>
       private void OnHuanpi()
       {
           m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan_caizhi");
		// Slots 1 and 2 are skipped. Slots 3 to 10 alternate between two sprites: odd slots 3, 5,
		// 7 and 9 get btn_paihangbang, and even slots 4, 6, 8 and 10 get btn_paihangbang2.
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
		// Slot 11 is the first to load from uispr_public rather than uispr_billboard. GetABName is
		// called afresh on every line, so the key written in each call decides which bundle that
		// slot reads.
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
		// Slots 12 to 18 take a run of lineshitou24, zhuangshi_paihangbang1, zuzhan_dikuang,
		// changtiao-di2 and paiming-1, -2 and -3. The same run repeats at slots 78 to 84 and 107
		// to 113, and again at slots 40 to 45 without the leading lineshitou24.
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan_dikuang");
		m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_changtiao-di2");
		m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-1");
		m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-2");
		m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-3");
		m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi6");
		// Slot 23 gets img_touxiang from the public bundle; slot 37 further down gets the same
		// sprite.
		m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
		// Slots 24 to 29 alternate img_zhankuang_di2 and img_zhankuang_di, starting with di2 on
		// the even slot. Slots 51 to 60 repeat that alternation.
		m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		// Slot 32 is skipped, so slot 31 is followed directly by slot 33.
		m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_paihang");
		m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang3");
		// This renwutu is read from the uispr_battlehome bundle, while slots 87, 91, 115 and 119
		// load a sprite of the same name from uispr_billboard. The bundle key, not just the sprite
		// name, decides which asset each slot shows.
		m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "renwutu");
		// Slots 36 to 38 all come from uispr_public.
		m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
		m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
		m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
		m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan_dikuang");
		m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_changtiao-di2");
		m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-1");
		m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-2");
		m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-3");
		m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang2");
		// Slots 49 and 50 both receive img_shuxing_feng from the public bundle, and slots 46 and
		// 48 are not set.
		m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
		m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[52].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[53].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[54].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[55].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[56].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[57].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[58].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[59].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[60].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[62].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi2");
		// Slots 64 to 69 draw from all three bundles: slot 64 from uispr_battlehome, slot 65 from
		// uispr_billboard, and slots 66 to 69 from uispr_public.
		m_Ctrl.huanPi.images[64].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jineng-kuang");
		m_Ctrl.huanPi.images[65].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_chongwu_jinengkuang");
		m_Ctrl.huanPi.images[66].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
		m_Ctrl.huanPi.images[67].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_beidong");
		m_Ctrl.huanPi.images[68].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_bangdan");
		m_Ctrl.huanPi.images[69].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_longmen_lock");
		m_Ctrl.huanPi.images[70].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[71].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_paihang");
		// Slots 72 and 73 are skipped before this one, and slots 76 and 77 are skipped after slot
		// 75.
		m_Ctrl.huanPi.images[74].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi3");
		m_Ctrl.huanPi.images[75].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[78].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[79].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
		m_Ctrl.huanPi.images[80].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan_dikuang");
		m_Ctrl.huanPi.images[81].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_changtiao-di2");
		m_Ctrl.huanPi.images[82].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-1");
		m_Ctrl.huanPi.images[83].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-2");
		m_Ctrl.huanPi.images[84].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-3");
		m_Ctrl.huanPi.images[85].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangsh2");
		// Slots 87 to 94 and 115 to 122 load the same eight sprites in the same order: renwutu,
		// img_jiantou from the public bundle, img_xinkuang, img_tanchuang, renwutu, img_lock2 and
		// img_zuzhan__tuqi twice.
		m_Ctrl.huanPi.images[87].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "renwutu");
		m_Ctrl.huanPi.images[88].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
		m_Ctrl.huanPi.images[89].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_xinkuang");
		m_Ctrl.huanPi.images[90].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_tanchuang");
		m_Ctrl.huanPi.images[91].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "renwutu");
		m_Ctrl.huanPi.images[92].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lock2");
		m_Ctrl.huanPi.images[93].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan__tuqi");
		m_Ctrl.huanPi.images[94].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan__tuqi");
		// Slots 95 to 97 and 124 to 126 both start with two img_zhuangshi3 entries; they differ
		// only in the third sprite, paihangbang_zhuangshi4 here and paihangbang_zhuangshi5 there.
		m_Ctrl.huanPi.images[95].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[96].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[97].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi4");
		// Slots 98 to 105 and 127 to 134 both end with img_paihangbang_paihang, img_beibao-wuping
		// and img_lock. The earlier block places img_lineshitou24 between its two zhankuang pairs,
		// while the later block places it after them.
		m_Ctrl.huanPi.images[98].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[99].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[100].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[101].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[102].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[103].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_paihang");
		m_Ctrl.huanPi.images[104].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[105].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lock");
		m_Ctrl.huanPi.images[107].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[108].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
		m_Ctrl.huanPi.images[109].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan_dikuang");
		m_Ctrl.huanPi.images[110].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_changtiao-di2");
		m_Ctrl.huanPi.images[111].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-1");
		m_Ctrl.huanPi.images[112].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-2");
		m_Ctrl.huanPi.images[113].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paiming-3");
		m_Ctrl.huanPi.images[114].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangsh2");
		m_Ctrl.huanPi.images[115].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "renwutu");
		m_Ctrl.huanPi.images[116].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
		m_Ctrl.huanPi.images[117].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_xinkuang");
		m_Ctrl.huanPi.images[118].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_tanchuang");
		m_Ctrl.huanPi.images[119].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "renwutu");
		m_Ctrl.huanPi.images[120].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lock2");
		m_Ctrl.huanPi.images[121].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan__tuqi");
		m_Ctrl.huanPi.images[122].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zuzhan__tuqi");
		m_Ctrl.huanPi.images[124].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[125].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhuangshi3");
		m_Ctrl.huanPi.images[126].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi5");
		m_Ctrl.huanPi.images[127].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[128].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[129].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di2");
		m_Ctrl.huanPi.images[130].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhankuang_di");
		m_Ctrl.huanPi.images[131].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lineshitou24");
		m_Ctrl.huanPi.images[132].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_paihang");
		m_Ctrl.huanPi.images[133].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[134].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_lock");
		// These last four assignments, slots 136, 138, 139 and 140, make 140 the highest index
		// read, which is what fixes the minimum size of images.
		m_Ctrl.huanPi.images[136].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_zhuangshi");
		m_Ctrl.huanPi.images[138].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_zhanbao_dingbu");
		m_Ctrl.huanPi.images[139].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_12");
		m_Ctrl.huanPi.images[140].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"), "img_paihangbang_biaoti");
	}

	/// <summary>
	/// Relies on m_Ctrl already being set by OnLoadSuccessed. Handlers are wired before the first
	/// toggle is turned on, so if setting NewIsOn raises onValueChanged, the listener is already
	/// attached and SetMode(0) builds and shows the pet tab.
	/// </summary>
	protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        // Starts on tab 0. The toggles list needs at least one entry, or this indexing throws.
        m_Ctrl.toggles[0].NewIsOn = true;
    }

    void InitScreen()
    {


    }
    /// <summary>
    /// Registers the close button with the base class, one value-changed handler per toggle and one
    /// click handler on the tips button. UnityEvent.AddListener does not drop duplicates, so
    /// running this twice would make every toggle change call SetMode twice.
    /// </summary>
    private void InitEvent()
    {
        // btnClose is handed to ScreenBase.RegisterScreenClose; this class adds no click listener
        // of its own to it.
        RegisterScreenClose(m_Ctrl.btnClose);
        for (int i = 0; i < m_Ctrl.toggles.Count; i++)
        {
            // Copies the loop variable so each lambda keeps its own tab number. A C# for-loop
            // shares one i across iterations, so capturing i directly would give every handler the
            // value left after the loop. With five toggles that is 5, and SetMode(5) falls to the
            // default case and hides every pair.
            var index = i;
            m_Ctrl.toggles[i].onValueChanged.AddListener((v) =>
            {
                // Only a toggle turning on acts. False values are ignored, so turning a toggle off
                // changes nothing here, and the next toggle that turns on decides the tab.
                if (v)
                {
                    SetMode(index);
                }
            });
        }
        // Opens UIRefineryManualTipsScreen through GameUIManager, passing the fixed number 71289
        // in its parameter object and true as the second argument, both unchanged on each click.
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71289), true);
        });
    }
    /// <summary>
    /// Switches the visible tab in two passes. The switch creates the chosen tab's down and right
    /// sub-screens only while their fields are still null, so the first visit builds them and later
    /// visits reuse the same objects. The second pass sets each pair's visibility by comparing
    /// tabIndex with that pair's number. For tabIndex 2, only luanDouDownCtrl and luanDouRightCtrl
    /// end up active. An index outside 0 to 4 creates nothing and hides every pair it touches.
    /// </summary>
    private void SetMode(int tabIndex)
    {
        switch (tabIndex)
        {
            case 0:
                // Each null check limits creation to once per field. CreateSubScreen receives the
                // matching ctrl object taken from m_Ctrl.
                if (this.petDownScreen == null)
                    this.petDownScreen = this.CreateSubScreen<UIBillboardPetDownScreen>(m_Ctrl.petDownCtrl);
                if (this.petRightScreen == null)
                    this.petRightScreen = this.CreateSubScreen<UIBillboardPetRightScreen>(m_Ctrl.petRightCtrl);
                break;
            case 1:
                if (this.manorDownScreen == null)
                    this.manorDownScreen = this.CreateSubScreen<UIBillboardManorDownScreen>(m_Ctrl.manorDownCtrl);
                if (this.manorRightScreen == null)
                    this.manorRightScreen = this.CreateSubScreen<UIBillboardManorRightScreen>(m_Ctrl.manorRightCtrl);
                break;
            case 2:
                if (this.luanDouDownScreen == null)
                    this.luanDouDownScreen = this.CreateSubScreen<UIBillboardLuanDouDownScreen>(m_Ctrl.luanDouDownCtrl);
                if (this.luanDouRightScreen == null)
                    this.luanDouRightScreen = this.CreateSubScreen<UIBillboardLuanDouRightScreen>(m_Ctrl.luanDouRightCtrl);
                break;
            case 3:
                if (this.luckyDownScreen == null)
                    this.luckyDownScreen = this.CreateSubScreen<UIBillboardLuckyDownScreen>(m_Ctrl.luckyDownCtrl);
                if (this.luckyRightScreen == null)
                    this.luckyRightScreen = this.CreateSubScreen<UIBillboardLuckyRightScreen>(m_Ctrl.luckyRightCtrl);
                break;
            case 4:
                if (this.zhiDownScreen == null)
                    this.zhiDownScreen = this.CreateSubScreen<UIBillboardCongZhiDownScreen>(m_Ctrl.zhiDownCtrl);
                // The right zhi sub-screen is built on m_Ctrl.zhiDownItemCtrl, the object that is
                // shown and hidden together with zhiDownCtrl below.
                if (this.zhiRightScreen == null)
                    this.zhiRightScreen = this.CreateSubScreen<UIBillboardCongZhiRightScreen>(m_Ctrl.zhiDownItemCtrl);
                break;
            default:
                break;
        }

        // Visibility is set for every pair on every call, not only for the old and new tab, so no
        // record of the previously selected tab is kept or needed.
        m_Ctrl.petDownCtrl.SetActiveEx(tabIndex == 0);
        m_Ctrl.petRightCtrl.SetActiveEx(tabIndex == 0);
        m_Ctrl.manorDownCtrl.SetActiveEx(tabIndex == 1);
        m_Ctrl.manorRightCtrl.SetActiveEx(tabIndex == 1);
        m_Ctrl.luanDouDownCtrl.SetActiveEx(tabIndex == 2);
        m_Ctrl.luanDouRightCtrl.SetActiveEx(tabIndex == 2);
        m_Ctrl.luckyDownCtrl.SetActiveEx(tabIndex == 3);
        m_Ctrl.luckyRightCtrl.SetActiveEx(tabIndex == 3);
        // The zhi pair is touched only when zhiDownCtrl is not null. If it is null,
        // zhiDownItemCtrl is also left as it is, even when tabIndex is 4.
        if (m_Ctrl.zhiDownCtrl != null)
        {
            m_Ctrl.zhiDownCtrl.SetActiveEx(tabIndex == 4);
            m_Ctrl.zhiDownItemCtrl.SetActiveEx(tabIndex == 4);
        }


    }

    /// <summary>
    /// After the base close logic runs, passes the bundle name resolved from uispr_billboard to
    /// RecycleUIAssetBundle. Only that key is recycled here; the uispr_public and uispr_battlehome
    /// bundles that OnHuanpi also loads from are not passed to it.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_billboard"));
    }
}
