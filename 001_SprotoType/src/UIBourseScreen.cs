/*
 * Runs the bourse window. Once the prefab has loaded, OnHuanPi fills 198 image slots with sprites
 * from three asset bundles. OnInit then reads the screen parameter, wires events, builds four
 * currency widgets and switches on the first tab. Three toggles pick the buy, stall or record
 * panel through SetMode, which shows one panel and creates its sub screen only on first use, so
 * later visits reuse it. The currency widgets are kept in a fixed order so OnCurrencyChange can
 * refresh them by index, and OnClose removes the sproto handler and recycles the uispr_uibourse
 * bundle. OnInit relies on m_Ctrl, which only OnLoadSuccessed assigns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using DG.Tweening;


public class UIBourseScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl, assigned in OnLoadSuccessed. Every other method reaches its
    /// widgets through it, so it stays null until the load callback has run, and any method called
    /// before then would fail on its first widget access.
    /// </summary>
    private UIBourseCtrl m_Ctrl;
    /// <summary>
    /// Typed screen parameter, assigned in OnInit from param. Only its jysTiShi flag is read, and
    /// only once, to set the tip badge before any server push arrives.
    /// </summary>
    private UIBourseScreenParameter m_Param;

    /// <summary>
    /// Tab sub screens, each created by SetMode the first time its tab is chosen and then kept for
    /// the life of this screen. A panel therefore keeps its state while hidden. All three are null
    /// until their tab is first selected, and nothing in this class sets them back to null.
    /// </summary>
    private UIBourseBuyScreen bourseBuyScreen;
    private UIBourseStallScreen bourseStallScreen;
    private UIBourseRecordScreen bourseRecordScreen;
    /// <summary>
    /// Captured once when the screen object is built, because field initializers run at
    /// construction. Currency values are read through this reference, while the owner check in
    /// OnCurrencyChange compares against the static Role.curLoginRid instead.
    /// </summary>
    private Role role = Role.Instance;

    /// <summary>
    /// Holds the four currency widgets in the order diamond, medal, online, stone, matching
    /// currecies[0] to currecies[3]. OnCurrencyChange indexes into this list by that order and
    /// treats any count other than 4 as a reason to rebuild.
    /// </summary>
    private List<UISetCurrecyScreen> currecyScreens = new List<UISetCurrecyScreen>();



    /// <summary>
    /// Only passes the UIBourse id and the parameter to the base. The ctrl is cast later, in
    /// OnLoadSuccessed, so no widget work can happen here.
    /// </summary>
    public UIBourseScreen(ScreenParameter parameter) : base(UIConst.UIBourse, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The as cast gives null when ctrl is not a UIBourseCtrl, and OnHuanPi would then fail on
        // its first m_Ctrl access. The prefab's ctrl must therefore be of this type.
        m_Ctrl = ctrl as UIBourseCtrl;
        // Must stay after the cast, since OnHuanPi reads every slot through m_Ctrl.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns one sprite per slot by a fixed index into huanPi.images, so each index must match
    /// the prefab's slot order; reordering slots in the prefab changes which sprite lands where.
    /// Indices 3, 6, 40, 59, 71, 76, 77, 85, 126, 139, 176 and 188 are never set and keep whatever
    /// the prefab holds. The highest index is 209, so the array needs at least 210 entries, and
    /// each listed entry needs a non-null image.
    /// </summary>
    private void OnHuanPi()
    {
        // Each line resolves its bundle name through GetABName before loading the sprite. Three
        // bundles are used across the method: uispr_uibourse, uispr_public and uispr_animation.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zuzhan_caizhi");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_paihangbang");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_paihangbang2");
        // Index 3 is skipped just above this line, and 6 just below it. Both slots keep their
        // prefab sprite.
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu3");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_bg-TONGYONG");
        // Slot 8, like slots 10, 11 and 14 to 19, takes its sprite from uispr_public rather than
        // from the screen's own bundle.
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_kuang2");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        // Slots 14 to 18 and 31 to 35 use the same btn_mutou / img_jiantou pattern. They are set
        // separately, so changing one group does not affect the other.
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_kuang2");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_zhuangshi");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_renwushuxing-shuzhikuang3");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        // Slots 28 and 29 are the only ones using btn_130 and btn_131.
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_130");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_131");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_white");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        // Slots 37, 39, 45, 92, 163 and 164 load denar from uispr_animation, while slots 98 and
        // 100 load a sprite with the same name from uispr_public.
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        // Index 40 is skipped just before this line. Slots 41 to 54 hold img_jiaoyisuo_xuanxiang /
        // xuanxiang2 pairs, and each of the last four pairs is followed by one currency icon:
        // denar at 45, lockDenar at 48, gold at 51 and stone at 54.
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        // Slots 55 to 58 alternate btn_63 and btn_62, starting with btn_63.
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_63");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_62");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_63");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_62");
        // Index 59 is skipped just before this line. Indices 71, 76 and 77 are skipped further on.
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_sy_infor2_floor");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_white");
        // Slots 68 and 69 use btn_6_big2 then btn_6_big1, which differ from the btn_6_big used at
        // 119, 171 and 179.
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_kongwei");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zhuangshi_biankuang");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibaolan");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock3");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jingzhi");
        // Index 85 is left unset between the img_jingzhi slot at 84 and the heading at 86. The
        // same gap appears at 126 and 139 in the two later groups built the same way.
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_biaoti");
        // Slots 87 to 91, 93 to 97 and 158 to 162 each follow one layout: img_tanchuang, then
        // btn_mutou with cow_minussign, then btn_mutou with cow_plus.
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[100].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[101].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        // Slots 103 to 114, like 146 to 157 further down, repeat the run xuanxiang, xuanxiang2,
        // stone four times.
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        // Slots 115 to 119 and 167 to 171 share the same five sprites in the same order:
        // shezhi-kuang, shezhi-kuang2, btn_85 twice, then btn_6_big.
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_85");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_85");
        m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[120].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibaolan");
        m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[125].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jingzhi");
        m_Ctrl.huanPi.images[127].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[128].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[129].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[130].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        // Slots 131 and 133 pair btn_wukaibianjie_jiantou with the btn_mutou backgrounds at 130
        // and 132.
        m_Ctrl.huanPi.images[131].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[132].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[133].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[134].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibaolan");
        m_Ctrl.huanPi.images[135].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[136].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[137].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[138].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jingzhi");
        m_Ctrl.huanPi.images[140].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[141].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[142].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zhuangshi_biankuang");
        m_Ctrl.huanPi.images[143].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[144].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[145].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[146].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[147].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[148].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[149].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[150].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[151].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[152].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[153].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[154].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[155].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang");
        m_Ctrl.huanPi.images[156].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_xuanxiang2");
        m_Ctrl.huanPi.images[157].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[158].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[159].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[160].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[161].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[162].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[163].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[164].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[165].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[166].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[167].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_shezhi-kuang");
        m_Ctrl.huanPi.images[168].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_shezhi-kuang2");
        m_Ctrl.huanPi.images[169].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_85");
        m_Ctrl.huanPi.images[170].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_85");
        m_Ctrl.huanPi.images[171].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slots 172 to 175 alternate renwutu and renwutu3, repeating the pair already used at 4
        // and 5. Index 176 is left unset after them.
        m_Ctrl.huanPi.images[172].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[173].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu3");
        m_Ctrl.huanPi.images[174].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[175].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu3");
        m_Ctrl.huanPi.images[177].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[178].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[179].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[180].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zuzhan_changtiao");
        m_Ctrl.huanPi.images[181].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[182].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_down2");
        m_Ctrl.huanPi.images[183].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_xinkuang");
        m_Ctrl.huanPi.images[184].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[185].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "renwutu");
        m_Ctrl.huanPi.images[186].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock2");
        m_Ctrl.huanPi.images[187].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_paihangbang_zhuangshi");
        // Index 188 is skipped just before this line. It is the last gap in the sequence.
        m_Ctrl.huanPi.images[189].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zhanbao_dingbu");
        m_Ctrl.huanPi.images[190].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_12");
        m_Ctrl.huanPi.images[191].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_zuzhan_mutouban");
        // Slots 192 to 204 repeat a btn_jiaoyisuo / btn_jiaoyisuo2 pair, each followed by a
        // two-sprite pair: jishi, then chushou, then jilu. img_tishi at 200 sits between the
        // second and third groups.
        m_Ctrl.huanPi.images[192].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[193].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[194].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_jishi");
        m_Ctrl.huanPi.images[195].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_jishi2");
        m_Ctrl.huanPi.images[196].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[197].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[198].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_chushou");
        m_Ctrl.huanPi.images[199].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_chushou2");
        m_Ctrl.huanPi.images[200].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[201].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[202].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "btn_jiaoyisuo2");
        m_Ctrl.huanPi.images[203].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_jilu");
        m_Ctrl.huanPi.images[204].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_jilu2");
        m_Ctrl.huanPi.images[205].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_jiaoyisuo_aoxian");
        // The last four slots, 206 to 209, all take stone from uispr_public. Index 209 is the
        // highest one touched, which fixes the minimum array length.
        m_Ctrl.huanPi.images[206].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[207].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[208].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[209].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The as cast gives null if the parameter is of another type, and the next line would then
        // throw. This screen has to be opened with a UIBourseScreenParameter.
        m_Param = param as UIBourseScreenParameter;
        // Sets the initial tip badge state from the parameter. A later Other_NewShopSendRedTip
        // push overrides it.
        m_Ctrl.tishi.SetActiveEx(m_Param.jysTiShi);
        // Events must be wired before tog1 is turned on below. Otherwise the toggle's change would
        // reach no listener and no tab sub screen would be created.
        InitEvent();
        // Builds the four currency widgets once here. Later balance changes go through
        // OnCurrencyChange, which updates them in place or calls this method again.
        SetCurrecy();
        // Unity's Toggle raises onValueChanged only when the value actually changes. So this opens
        // the buy tab through SetMode(1) only if tog1 starts off. If the prefab already has tog1
        // on, no sub screen is created until another tab is chosen.
        m_Ctrl.tog1.isOn = true;
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The currency handler goes through RegisterFEvent, while the sproto handler on the next
        // line is registered directly. The direct registration is paired with the UnRegSprotoEvent
        // call in OnClose, so the two must be changed together.
        RegisterFEvent(EventManager.OnCurrencyChange.Register(OnCurrencyChange));
        EventManager.RegSprotoEvent<Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);

        // Each listener acts only when its toggle turns on. When one toggle turns off as another
        // turns on, the false callback is ignored, so a tab change leads to a single SetMode call
        // from the toggle that became on.
        m_Ctrl.tog1.onValueChanged.AddListener(delegate (bool v) {
            if (v) SetMode(1);
        });
        m_Ctrl.tog2.onValueChanged.AddListener(delegate (bool v) {
            if (v) SetMode(2);
        });
        m_Ctrl.tog3.onValueChanged.AddListener(delegate (bool v) {
            if (v) SetMode(3);
        });
    }

    //设置当前的模式
    private void SetMode(int tab)
    {
        // Panels are shown or hidden on every call, even when the sub screen already exists. A tab
        // number outside 1 to 3 hides all three panels and creates nothing.
        m_Ctrl.bourseBuyCtrl.SetActiveEx(tab == 1);
        m_Ctrl.bourseStallCtrl.SetActiveEx(tab == 2);
        m_Ctrl.bourseRecordCtrl.SetActiveEx(tab == 3);
        // For example, the first SetMode(2) shows bourseStallCtrl, hides the other two and creates
        // bourseStallScreen. A later SetMode(2) only shows the panel again and leaves through the
        // else branch, keeping the existing sub screen and its state.
        if (tab == 1)
        {
            // The null check means each tab's sub screen is created at most once for the life of
            // this screen, always inside the ctrl of its own panel.
            if (bourseBuyScreen == null)
                bourseBuyScreen = CreateSubScreen<UIBourseBuyScreen>(m_Ctrl.bourseBuyCtrl);
            else
                return;
        }
        else if (tab == 2)
        {
            if (bourseStallScreen == null)
                bourseStallScreen = CreateSubScreen<UIBourseStallScreen>(m_Ctrl.bourseStallCtrl);
            else
                return;
        }
        else if (tab == 3)
        {
            if (bourseRecordScreen == null)
                bourseRecordScreen = CreateSubScreen<UIBourseRecordScreen>(m_Ctrl.bourseRecordCtrl);
            else
                return;
        }
    }

    //设置货币
    private void SetCurrecy()
    {
        // Both the list and the existing currency sub screens are cleared before rebuilding. A
        // second call from OnCurrencyChange therefore neither leaves old widgets behind nor grows
        // the list past four.
        currecyScreens.Clear();
        ClearSubScreens<UISetCurrecyScreen>();

        // currecies must have at least four slots. Slot 0 shows denar under the Diamond type.
        var diamondScreen = CreateSubScreen<UISetCurrecyScreen>(m_Ctrl.currecies[0]);
        diamondScreen.SetCurrecy(ECurrecyType.Diamond, role.roleAttr.denar.ToString());
        currecyScreens.Add(diamondScreen);

        var medalScreen = CreateSubScreen<UISetCurrecyScreen>(m_Ctrl.currecies[1]);
        // Slot 1 shows lockDenar under the Medal type.
        medalScreen.SetCurrecy(ECurrecyType.Medal, role.roleAttr.lockDenar.ToString());
        currecyScreens.Add(medalScreen);

        var goldScreen = CreateSubScreen<UISetCurrecyScreen>(m_Ctrl.currecies[2]);
        // Slot 2 shows gold under the OnLine type. Values are passed as plain ToString text, with
        // no formatting applied here.
        goldScreen.SetCurrecy(ECurrecyType.OnLine, role.roleAttr.gold.ToString());
        currecyScreens.Add(goldScreen);

        var stoneScreen = CreateSubScreen<UISetCurrecyScreen>(m_Ctrl.currecies[3]);
        // Slot 3 shows stone under the Stone type.
        stoneScreen.SetCurrecy(ECurrecyType.Stone, role.roleAttr.stone.ToString());
        // The order of these four Add calls defines the indexes that OnCurrencyChange relies on.
        currecyScreens.Add(stoneScreen);
    }

    private void OnCurrencyChange(long rid)
    {
        // Changes for any role id other than the logged-in one are ignored. For example, rid 1002
        // while curLoginRid is 1001 returns without touching the widgets.
        if (Role.curLoginRid != rid)
        {
            return;
        }
        // With all four widgets present they are updated in place by index. Any other count, such
        // as 0 when the event arrives before SetCurrecy has run, triggers a full rebuild through
        // SetCurrecy instead.
        if (currecyScreens.Count == 4)
        {
            // Indexes 0 to 3 must keep matching the Diamond, Medal, OnLine, Stone order and the
            // value sources used in SetCurrecy, or a balance would be shown in the wrong widget.
            currecyScreens[0].SetCurrecy(ECurrecyType.Diamond, role.roleAttr.denar.ToString());
            currecyScreens[1].SetCurrecy(ECurrecyType.Medal, role.roleAttr.lockDenar.ToString());
            currecyScreens[2].SetCurrecy(ECurrecyType.OnLine, role.roleAttr.gold.ToString());
            currecyScreens[3].SetCurrecy(ECurrecyType.Stone, role.roleAttr.stone.ToString());
        }
        else
        {
            SetCurrecy();
        }
    }

    private void OnNewShopSendRedTip(Other_NewShopSendRedTip.request request)
    {
        // A null request is ignored and leaves the badge as it was. Otherwise hasTip alone decides
        // whether tishi is shown, replacing the value taken from the parameter in OnInit.
        if (request != null)
            m_Ctrl.tishi.SetActiveEx(request.hasTip);
    }

    protected override void OnClose()
    {
        // Runs the base close handling first. The sproto handler, registered directly in InitEvent
        // rather than through RegisterFEvent, is then removed explicitly on the next line.
        base.OnClose();
        EventManager.UnRegSprotoEvent<Other_NewShopSendRedTip.request>(OnNewShopSendRedTip);
        // Only the uispr_uibourse bundle is passed to RecycleUIAssetBundle. The uispr_public and
        // uispr_animation bundles that OnHuanPi also loads from are not recycled here.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"));
    }    
}
