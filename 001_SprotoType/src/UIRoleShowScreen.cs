/*
 * Builds a role-information screen. Once its UI has loaded, it assigns 239 sprites from named
 * atlas bundles to fixed slots of the controller's huanPi.images collection. On init it wires four
 * tab toggles to SetSubScreen, which switches SetActiveEx on for one of five containers and lazily
 * creates the matching sub-screen. A left panel and every sub-screen created so far share the role
 * field, which starts as Role.Instance and is replaced by OnMessageHead when a role-type head
 * event names a different rid. OnLoadSuccessed must run before OnInit, because OnInit, InitEvent
 * and SetSubScreen all read m_Ctrl, which is only assigned there; OnInit also opens a
 * UIWuKaiScreen with HeadType.role, which OnClose closes again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Derives from ScreenBase and overrides its OnLoadSuccessed, OnInit and OnClose hooks, each of
/// which calls the base version first; the sub-screens it makes through CreateSubScreen are kept in
/// the fields below and reused rather than rebuilt.
/// </summary>
public class UIRoleShowScreen : ScreenBase
{
    /// <summary>
    /// Typed view of the base class's ctrl, set in OnLoadSuccessed with an as-cast; it stays null
    /// if ctrl is not a UIRoleShowCtrl, and every method here that touches the UI dereferences it
    /// without a check.
    /// </summary>
    private UIRoleShowCtrl m_Ctrl;
    /// <summary>
    /// Set in OnInit from the base param; null when the screen was opened without a
    /// UIRoleShowScreenParam, in which case InitEvent falls back to turning on the base tab.
    /// </summary>
    private UIRoleShowScreenParam m_Param;
    /// <summary>
    /// Created once by InitLeftScreen and reused; it receives the current role on every
    /// InitLeftScreen call and on every accepted head event.
    /// </summary>
    private UIRoleShowLeftScreen leftScreen;
    /// <summary>
    /// Each sub-screen field stays null until SetSubScreen first shows its mode; OnMessageHead
    /// updates only the ones that are no longer null, so a mode that was never opened is never
    /// built.
    /// </summary>
    private UIRoleShowBaseScreen baseScreen;
    /// <summary>
    /// Used in place of baseScreen when DataManager.Instance.NewRoleInfo() returns true at the
    /// moment the base tab is turned on.
    /// </summary>
    private UIRoleShowNewBaseScreen newbaseScreen;
    /// <summary>
    /// Created on the first Skill selection; SetSubScreen passes it the current role every time
    /// that mode is shown.
    /// </summary>
    private UIRoleShowSkillScreen skillScreen;
    /// <summary>
    /// Same lazy pattern as the skill sub-screen, under the Ride mode and the rideCtrl container.
    /// </summary>
    private UIRoleShowRideScreen rideScreen;
    /// <summary>
    /// Same lazy pattern, under the Change mode and the changeCtrl container.
    /// </summary>
    private UIRoleShowChangeScreen changeScreen;

    /// <summary>
    /// Indexed only by OnUpdateHead, which reads roles[index]; any index passed there must lie
    /// within this list's count.
    /// </summary>
    private List<Role> roles = new List<Role>();
    /// <summary>
    /// The role every panel shows; it begins as the shared Role.Instance and is replaced by
    /// OnMessageHead, after which InitLeftScreen and SetSubScreen hand out the replacement instead.
    /// </summary>
    private Role role = Role.Instance;

    /// <summary>
    /// Passes the fixed name "UINewRole" and the caller's parameter to ScreenBase; the parameter is
    /// read back through param in OnInit.
    /// </summary>
    public UIRoleShowScreen(ScreenParameter parameter) : base("UINewRole", parameter)
    {
    }

    /// <summary>
    /// Base handling runs first so that ctrl is available, then the typed controller is cached and
    /// the images are reskinned; this order matters because OnHuanPi reads m_Ctrl.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // An as-cast, so a mismatched controller yields null here and the failure shows up in the
        // next call on m_Ctrl.huanPi rather than on this line.
        m_Ctrl = ctrl as UIRoleShowCtrl;
        // Must follow the cast above, since OnHuanPi indexes m_Ctrl.huanPi.images directly.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite to each listed slot of m_Ctrl.huanPi.images. Each line resolves a bundle
    /// name from one of four atlas keys through GetABName, then loads the named sprite from that
    /// bundle. Slots are addressed by position, so the collection must hold an entry at every index
    /// used here, and its order must match these assignments. Slots 21-23, 51, 100-101, 105, 153,
    /// 196, 200-202, 230 and 232 are not touched and keep whatever sprite they already had.
    /// </summary>
    private void OnHuanPi()
    {
        #region 图片
        // Slot 0 gets its own sprite; slots 1 to 8 then alternate, with odd slots getting btn_t_56
        // and even slots getting btn_t_55.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_yezishu");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_56");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_55");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_56");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_55");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_56");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_55");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_56");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_t_55");
        // Slot 9 is the only assignment from the "uispr_public_big" key; the line after it is the
        // first from "uispr_public".
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "tuoban");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhuangshi_juese");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_127");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_84");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jingyanzhi-kuang");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_exp1");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jinyanzhi-dikuang");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jinyanzhi-zhi");
        // Index 24 follows 20 directly, leaving slots 21 to 23 unassigned.
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_touxiang_dikuang2");
        // Slots 26 to 37 repeat a group of three four times: an img_shuxing_ sprite, then
        // img_jiadian_kong, then an img_jiadian_man variant; the same four groups appear again at
        // slots 112 to 123 in a different order.
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man2");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slots 39 to 44 form two matching runs of three: img_xuetiaokuang1, an
        // img_renwushuxing-xueliang sprite, then HP or MP; slots 106 to 111 repeat the same six.
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-xueliang-1");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "HP");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-xueliang-2");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "MP");
        // Slots 45 to 50 pair img_renwushuxing-shuzhikuang with three different img_renwushuxing_
        // icons loaded from the public key.
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        // Slot 51 is skipped; slots 52 and 53 reuse the two sprites already given to slots 24 and
        // 25.
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_touxiang_dikuang2");
        // Slots 54 to 77 repeat one block of six four times: an img_juese_ icon, btn_mutou with
        // cow_minussign, btn_mutou with cow_plus, then img_renwushuxing-shuzhikuang2.
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_tili");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang2");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_liliang");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang2");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_naili");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang2");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_sudu");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-shuzhikuang2");
        // Slots 78 to 80 all get btn_6_big.
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slots 81 to 89 are three identical triples of btn_83, img_lock2 from the public key, and
        // btn_5_add; slots 187 to 195 repeat the same nine.
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        // Slots 90 and 91 again reuse the sprites of slots 24 and 25.
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_99");
        // Slots 93 to 98 get six distinct img_juese_ sprites whose names reappear with an _x
        // suffix among slots 137 to 152.
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_jiukang");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_dukang");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_shikang");
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_shuikangh");
        m_Ctrl.huanPi.images[97].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_hunkang");
        m_Ctrl.huanPi.images[98].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_makang");
        m_Ctrl.huanPi.images[99].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu");
        // Slots 100 and 101 are skipped; slots 102 to 104 repeat the sprites of slots 18 to 20,
        // and slot 105 is skipped before the run at 106.
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_exp1");
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jinyanzhi-dikuang");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jinyanzhi-zhi");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-xueliang-1");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "HP");
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_renwushuxing-xueliang-2");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "MP");
        m_Ctrl.huanPi.images[112].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man");
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man2");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[120].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slot 125 gets btn_shuoming, then slots 126 to 152 are nine triples of img_zhankuang_di2,
        // btn_62 and an icon; the first three icons come from the public key, the remaining six
        // are the _x sprites from the new-role key.
        m_Ctrl.huanPi.images[125].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_shuoming");
        m_Ctrl.huanPi.images[126].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[127].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[128].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[129].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[130].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[131].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[132].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[133].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[134].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[135].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[136].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[137].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_shikang_x");
        m_Ctrl.huanPi.images[138].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[139].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[140].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_shuikangh_x");
        m_Ctrl.huanPi.images[141].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[142].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[143].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_jiukang_x");
        m_Ctrl.huanPi.images[144].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[145].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[146].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_dukang_x");
        m_Ctrl.huanPi.images[147].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[148].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[149].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_hunkang_x");
        m_Ctrl.huanPi.images[150].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[151].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[152].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_makang_x");
        // Slot 153 is skipped. From slot 155, the run up to 182 is four blocks of seven: btn_62,
        // an img_juese_ _x icon, btn_mutou with cow_minussign, btn_mutou with cow_plus, and
        // qiquan03.
        m_Ctrl.huanPi.images[154].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu");
        m_Ctrl.huanPi.images[155].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[156].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_tili_x");
        m_Ctrl.huanPi.images[157].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[158].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[159].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[160].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[161].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[162].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[163].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_liliang_x");
        m_Ctrl.huanPi.images[164].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[165].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[166].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[167].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[168].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[169].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[170].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_naili_x");
        m_Ctrl.huanPi.images[171].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[172].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[173].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[174].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[175].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[176].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[177].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_sudu_x");
        m_Ctrl.huanPi.images[178].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[179].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[180].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[181].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[182].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        // Slots 183 to 186 use btn_6_big twice, then btn_6_big2 and btn_6_big1.
        m_Ctrl.huanPi.images[183].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[184].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[185].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[186].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[187].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[188].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[189].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        m_Ctrl.huanPi.images[190].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[191].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[192].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        m_Ctrl.huanPi.images[193].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_83");
        m_Ctrl.huanPi.images[194].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[195].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_5_add");
        // Slot 196 is skipped; slots 197 to 199 are set, then 200 to 202 are skipped.
        m_Ctrl.huanPi.images[197].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu");
        m_Ctrl.huanPi.images[198].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_jinengkuang");
        m_Ctrl.huanPi.images[199].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_yellow-kuang2");
        // Slots 203 to 211 start with btn_62, then alternate four public img_renwushuxing_ icons
        // with qiquan03; slots 222 to 229 repeat that alternation without the leading btn_62.
        m_Ctrl.huanPi.images[203].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "btn_62");
        m_Ctrl.huanPi.images[204].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[205].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[206].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[207].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[208].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[209].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[210].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[211].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        // Slots 212 to 215 are two pairs of img_gougou-dikuang and img_gougou.
        m_Ctrl.huanPi.images[212].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_gougou-dikuang");
        m_Ctrl.huanPi.images[213].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_gougou");
        m_Ctrl.huanPi.images[214].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_gougou-dikuang");
        m_Ctrl.huanPi.images[215].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_gougou");
        m_Ctrl.huanPi.images[216].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu");
        m_Ctrl.huanPi.images[217].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "renwutu3");
        m_Ctrl.huanPi.images[218].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_changtiao-di");
        m_Ctrl.huanPi.images[219].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_changtiao-di2");
        m_Ctrl.huanPi.images[220].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[221].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[222].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[223].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[224].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[225].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[226].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[227].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");
        m_Ctrl.huanPi.images[228].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[229].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "qiquan03");

        // Slot 230 is skipped before this line and slot 232 after it, so 231 and 233 are the only
        // assignments in that range.
        m_Ctrl.huanPi.images[231].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_bg-zhuangban2");
        m_Ctrl.huanPi.images[233].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        // Slots 233 to 242 alternate btn_mutou and img_zuoyou, with img_zuoce-dikuang inserted at
        // slots 235 and 240.
        m_Ctrl.huanPi.images[234].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoyou");
        m_Ctrl.huanPi.images[235].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoce-dikuang");
        m_Ctrl.huanPi.images[236].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[237].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoyou");
        m_Ctrl.huanPi.images[238].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[239].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoyou");
        m_Ctrl.huanPi.images[240].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoce-dikuang");
        m_Ctrl.huanPi.images[241].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[242].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_zuoyou");
        // Slot 243 is the only sprite taken from the "uispr_animation" key; slots 243 to 248
        // alternate denar, gold and lockDenar with img_xuanzhon.
        m_Ctrl.huanPi.images[243].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[244].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuanzhon");
        m_Ctrl.huanPi.images[245].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[246].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuanzhon");
        m_Ctrl.huanPi.images[247].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[248].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_xuanzhon");
        m_Ctrl.huanPi.images[249].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "white");
        m_Ctrl.huanPi.images[250].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "white");
        m_Ctrl.huanPi.images[251].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // Slot 252 is the highest index written, so the images collection needs at least 253
        // entries for this method to finish.
        m_Ctrl.huanPi.images[252].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_guangshu");
        #endregion
    }

    /// <summary>
    /// Subscribes to head events, attaches the tab listeners, then selects the starting tab from
    /// m_Param. The listeners must be attached before the isOn assignments, because a Unity Toggle
    /// raises onValueChanged when isOn changes, and that callback is what calls SetSubScreen.
    /// </summary>
    public void InitEvent()
    {
        // Removing before adding keeps a single subscription for OnMessageHead even if InitEvent
        // runs more than once; OnClose removes it again.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        // The base tab maps to one of two modes: ERoleInfoMode.newBase when
        // DataManager.Instance.NewRoleInfo() returns true, otherwise ERoleInfoMode.Base; the check
        // runs on every switch-on, not once.
        m_Ctrl.tabBase.onValueChanged.AddListener((v) =>
        {
            // Reacts only to the switch-on event; when a tab turns off the listener does nothing,
            // so the containers change only when some tab turns on.
            if (v){
                if(DataManager.Instance.NewRoleInfo())
                {
                    SetSubScreen(ERoleInfoMode.newBase);
                }
                else
                {
                    SetSubScreen(ERoleInfoMode.Base);
                }
                
            }
        });

        // The Skill, Ride and Change tabs each map to one fixed mode and, like the base tab,
        // ignore being turned off.
        m_Ctrl.tabSkill.onValueChanged.AddListener((v) =>
        {
            if (v) SetSubScreen(ERoleInfoMode.Skill);
        });

        m_Ctrl.tabRide.onValueChanged.AddListener((v) =>
        {
            if (v) SetSubScreen(ERoleInfoMode.Ride);
        });

        m_Ctrl.tabChange.onValueChanged.AddListener((v) =>
        {
            if (v) SetSubScreen(ERoleInfoMode.Change);
        }); ;

        // Sets every tab from the requested mode. For roleInfoMode Ride, tabRide becomes true and
        // the other three become false, and only the change to true reaches SetSubScreen. For
        // newBase, or any mode without a tab, all four become false and the fallback in OnInit
        // turns tabBase on.
        if (m_Param != null)
        {
            m_Ctrl.tabBase.isOn = (m_Param.roleInfoMode == ERoleInfoMode.Base);
            m_Ctrl.tabSkill.isOn = (m_Param.roleInfoMode == ERoleInfoMode.Skill);
            m_Ctrl.tabRide.isOn = (m_Param.roleInfoMode == ERoleInfoMode.Ride);
            m_Ctrl.tabChange.isOn = (m_Param.roleInfoMode == ERoleInfoMode.Change);
        }
        else
        {
            // With no parameter the base tab is chosen, and its listener then picks Base or
            // newBase.
            m_Ctrl.tabBase.isOn = true;
        }


    }

    /// <summary>
    /// m_Param must be set before InitEvent reads it, and the tab listeners from InitEvent must
    /// exist before the fallback below sets tabBase. The method also relies on m_Ctrl having been
    /// set by OnLoadSuccessed.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRoleShowScreenParam;
        // Hands the controller's close button to the base class's close registration.
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
        InitEvent();
        // Runs after InitEvent, so if a tab switch already showed a sub-screen, the left panel is
        // created after it; both read the same role field.
        InitLeftScreen();
        // Fallback for when InitEvent left all three of these tabs off, such as a parameter asking
        // for newBase. Turning tabBase on fires its listener and shows a base sub-screen; if
        // tabBase is already on, the assignment leaves the value unchanged.
        if (!m_Ctrl.tabSkill.isOn && !m_Ctrl.tabRide.isOn && !m_Ctrl.tabChange.isOn)
        {
            m_Ctrl.tabBase.isOn = true;
        }
        // Opens the companion UIWuKaiScreen with HeadType.role only when GetUI finds none, so an
        // instance that is already open is left alone; OnClose closes it.
        if (GameUIManager.Instance.GetUI<UIWuKaiScreen>() == null)
        {
            GameUIManager.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.role), true);
        }
    }

    /// <summary>
    /// Creates the left panel through CreateSubScreen on leftCtrl the first time only, and gives it
    /// the current role on every call, so a repeat call refreshes the panel rather than creating a
    /// second one.
    /// </summary>
    public void InitLeftScreen()
    {
        if (leftScreen == null)
        {
            leftScreen = CreateSubScreen<UIRoleShowLeftScreen>(m_Ctrl.leftCtrl);
        }
        leftScreen.SetRole(role);
    }

    /// <summary>
    /// Passes true to SetActiveEx only for the container of infoMode and false for the other four,
    /// then creates that mode's sub-screen if it does not exist yet. For example,
    /// SetSubScreen(ERoleInfoMode.Skill) turns on only skillCtrl, creates skillScreen on the first
    /// call, and passes it role on every call.
    /// </summary>
    public void SetSubScreen(ERoleInfoMode infoMode)
    {
        // Exactly one of these five comparisons is true for any of the five listed modes; a value
        // outside them turns all five off, and the switch below creates nothing.
        m_Ctrl.baseCtrl.SetActiveEx(infoMode == ERoleInfoMode.Base);
        m_Ctrl.newbaseCtrl.SetActiveEx(infoMode == ERoleInfoMode.newBase);
        m_Ctrl.skillCtrl.SetActiveEx(infoMode == ERoleInfoMode.Skill);
        m_Ctrl.rideCtrl.SetActiveEx(infoMode == ERoleInfoMode.Ride);
        m_Ctrl.changeCtrl.SetActiveEx(infoMode == ERoleInfoMode.Change);

        switch (infoMode)
        {
            // The two base modes only create their sub-screens here; unlike Skill, Ride and Change
            // they get no SetRole call when shown and receive a role only from OnMessageHead.
            case ERoleInfoMode.newBase:
                if (newbaseScreen == null)
                {
                    newbaseScreen = CreateSubScreen<UIRoleShowNewBaseScreen>(m_Ctrl.newbaseCtrl);
                }
                break;
            case ERoleInfoMode.Base:
                if (baseScreen == null)
                {
                    baseScreen = CreateSubScreen<UIRoleShowBaseScreen>(m_Ctrl.baseCtrl);
                }
                break;
            case ERoleInfoMode.Skill:
                if (skillScreen == null)
                {
                    skillScreen = CreateSubScreen<UIRoleShowSkillScreen>(m_Ctrl.skillCtrl);
                }
                // Called on every show, not just on creation, so a role that changed while this
                // tab was hidden is applied again here.
                skillScreen.SetRole(role);
                break;

            case ERoleInfoMode.Ride:
                if (rideScreen == null)
                {
                    rideScreen = CreateSubScreen<UIRoleShowRideScreen>(m_Ctrl.rideCtrl);
                }
                rideScreen.SetRole(role);
                break;
            case ERoleInfoMode.Change:
                if (changeScreen == null)
                {
                    changeScreen = CreateSubScreen<UIRoleShowChangeScreen>(m_Ctrl.changeCtrl);
                }
                changeScreen.SetRole(role);
                break;

        }
    }

    /// <summary>
    /// Called by OnInit between close registration and InitEvent; its body is empty, so the call
    /// has no effect.
    /// </summary>
    private void InitScreen()
    {
    }

    /// <summary>
    /// Casts screenBase to UIMessageHeadScreen and refreshes it with roles[index], passing false
    /// and HeadType.role; the cast yields null for any other sub-screen type, and index must be
    /// valid for roles.
    /// </summary>
    private void OnUpdateHead(SubScreenBase screenBase, int index)
    {
        ((screenBase as UIMessageHeadScreen)).Updata(roles[index], false, HeadType.role);
    }

    /// <summary>
    /// Handles events from EventManager.OnMessageHead. Events for other head types are ignored, as
    /// is a rid that matches the role already shown. Otherwise it fetches the Role for rid from
    /// MultiDataMgr&lt;Role&gt; and pushes it to the left panel and to every sub-screen created so
    /// far, so switching role never creates a screen. Example: with role.roleAttr.rid at 1000, an
    /// event with rid 1000 returns at once, while rid 1001 replaces role and refreshes the panels.
    /// </summary>
    private void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        if (type != HeadType.role)
        {
            return;
        }
        // Reads role.roleAttr.rid, so role and its roleAttr must be non-null whenever a role-type
        // event arrives.
        if (rid == role.roleAttr.rid)
        {
            return;
        }
        // The field is replaced before the panels are updated; sub-screens created later pick it
        // up from InitLeftScreen or SetSubScreen.
        role = MultiDataMgr<Role>.GetEx(rid);
        //左侧
        if (leftScreen != null)
        {
            leftScreen.SetRole(role);
        }

        // Each check below skips a sub-screen whose mode has not been shown yet.
        if (baseScreen != null)
        {
            baseScreen.SetRole(role);
        }
        if (newbaseScreen != null)
        {
            newbaseScreen.SetRole(role);
        }
        if (skillScreen != null)
        {
            skillScreen.SetRole(role);
        }
        if (rideScreen != null)
        {
            rideScreen.SetRole(role);
        }
        if (changeScreen != null)
        {
            changeScreen.SetRole(role);
        }
    }

    /// <summary>
    /// Runs base handling, closes the UIWuKaiScreen opened in OnInit, and drops the head-event
    /// subscription so that later events no longer reach this screen's handler.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        GameUIManager.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
    }
}
