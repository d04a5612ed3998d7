/*
 * Drives the bag panel window. On load it reskins the panel's images, then switches between the
 * bag, item map, new depot and old depot views through four tabs. A tab turning on calls
 * SetScreenMode, which shows the matching controls and creates that view's sub-screens the first
 * time, keeping them for later switches. The shown role starts as Role.Instance and can be
 * replaced by a head message event, which passes the new role to every sub-screen created so far.
 * Both depot tabs require a month card.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class UIBagPanelScreen : ScreenBase
{
    private UIBagPanelCtrl m_Ctrl;
    private UIBagPanelScreenParam m_Param;
    /// <summary>
    /// Each sub-screen is null until its mode is first chosen. SetScreenMode creates it once and
    /// reuses it after that.
    /// </summary>
    private UIBagMapScreen mapScreen;
    private UIBagBaseScreen baseScreen;
    private UIBagBoxScreen bagBoxScreen;
    private UIBagRespotiScreen respotiScreen;
    private UIBagOldRespotiScreen oldRespotiScreen;
    /// <summary>
    /// Read by UIBagOldRespotiScreen, which ignores item action events unless this is
    /// OldRepository. Only SetScreenMode changes it.
    /// </summary>
    public EUIBagMode mode { get; private set; }
    private List<Role> roles = new List<Role>();
    /// <summary>
    /// The role that every sub-screen shows. It starts as Role.Instance and is replaced in
    /// OnMessageHead.
    /// </summary>
    private Role role = Role.Instance;
    /// <summary>
    /// Loads the window named UIBagPanel. The parameter may be null or a UIBagPanelScreenParam.
    /// </summary>
    public UIBagPanelScreen(ScreenParameter parameter) : base("UIBagPanel", parameter)
    {
    }

    /// <summary>
    /// m_Ctrl is first assigned here, and OnHuanPi needs it. OnInit also reads m_Ctrl.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIBagPanelCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sets the sprite of fixed slots in huanPi.images, each from a named sprite in an atlas bundle
    /// whose name GetABName resolves. The list must hold at least 153 entries, because the highest
    /// slot written is 152. Slots 56 to 58, 73 to 77, 88, 97 to 101, 112, 120, 125, 128 and 129 are
    /// never touched and keep their current sprite. Each slot is written once, so reordering the
    /// list changes which image gets which sprite.
    /// </summary>
    private void OnHuanPi()
    {
        //Sprite
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_yezishu");
        // Slots 1 to 8 alternate between the same two sprites: odd slots get one and even slots
        // get the other.
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_56");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_55");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_56");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_55");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_56");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_55");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_56");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_t_55");
        // Slots 9 and 10 come from the two public atlases instead of the panel atlas.
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        // From slot 11 to 28, the odd slots share one sprite and each even slot gets its own.
        // Slots 12 and 20 use the same sprite.
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_xiangliang");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_toukui");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_gongji");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_shoutao");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_xiangliang");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_kuijia");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_fangyu");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_xieizi");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_kuang");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwudiwen_xianglian");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "tuoban");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_white");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_juese_dibu");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwushuxing-xueliang-1");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "HP");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_xuetiaokuang1");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwushuxing-xueliang-2");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "MP");
        // Slots 38, 40 and 42 share one sprite, and each is followed by a different sprite from
        // the public atlas.
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_renwushuxing-shuzhikuang");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        // Slots 45, 48, 51 and 54 share one sprite, and each is followed by its own sprite in
        // slots 46, 49, 52 and 55. Slots 44, 47, 50 and 53 come from the public atlas.
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_man");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_man2");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jiadian_man4");
        // The five slots 59 to 63 receive the same sprite sequence as slots 82 to 86 and slots 106
        // to 110.
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibaolan");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock3");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_shanchu-quan");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lanse-kuang");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lanse-kuang2");
        // Slots 67 to 72 all come from the public atlas, and slots 68, 69 and 72 share one sprite.
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big3");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        // Slots 78 to 81, like slots 102 to 105, alternate between the same two sprites.
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_63");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_62");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_63");
        m_Ctrl.huanPi.images[81].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_62");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibaolan");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock3");
        // Slots 87 to 95 receive the same sequence as slots 111 to 119, with slots 88 and 112
        // skipped. Slots 91 to 94 and 115 to 118 alternate between two public sprites.
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_gougou");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[92].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[93].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[94].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[95].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "brn_kuorong");
        // Slot 96 reuses the sprite of slot 65.
        m_Ctrl.huanPi.images[96].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lanse-kuang");
        m_Ctrl.huanPi.images[102].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_63");
        m_Ctrl.huanPi.images[103].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_62");
        m_Ctrl.huanPi.images[104].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_63");
        m_Ctrl.huanPi.images[105].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "btn_62");
        m_Ctrl.huanPi.images[106].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibaolan");
        m_Ctrl.huanPi.images[107].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[108].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock");
        m_Ctrl.huanPi.images[109].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[110].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock3");
        m_Ctrl.huanPi.images[111].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_gougou");
        m_Ctrl.huanPi.images[113].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[114].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[115].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[116].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[117].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[118].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[119].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "brn_kuorong");
        // Slots 122 to 124 repeat the sprites of slots 60 to 62, while slot 121 gets its own
        // sprite.
        m_Ctrl.huanPi.images[121].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "renwutu");
        m_Ctrl.huanPi.images[122].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[123].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_lock");
        m_Ctrl.huanPi.images[124].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[126].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "petbook2");
        m_Ctrl.huanPi.images[127].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[130].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "petbiaoti3");
        m_Ctrl.huanPi.images[131].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        // Slots 131 to 148 all receive one shared sprite.
        m_Ctrl.huanPi.images[132].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[133].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[134].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[135].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[136].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[137].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[138].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[139].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[140].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[141].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[142].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[143].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[144].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[145].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[146].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[147].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        m_Ctrl.huanPi.images[148].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_bg_synthesid_comfor2");
        // Slots 149 and 151 reuse the sprite of slot 130, with slot 150 between them getting its
        // own.
        m_Ctrl.huanPi.images[149].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "petbiaoti3");
        m_Ctrl.huanPi.images[150].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[151].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "petbiaoti3");
        // Slot 152 is the highest index written and sets the minimum length of the image list.
        m_Ctrl.huanPi.images[152].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibagpanel"), "img_sy_arrowyellow");
    }

    /// <summary>
    /// Reads the parameter, ties the close button to closing the window and attaches the tab
    /// listeners. It then picks the starting tab, shows or hides the depot tabs by config, sets the
    /// depot tab title and opens the head window. The tab listeners are attached before any isOn is
    /// set here.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        // A null parameter, or one of another type, leaves m_Param null, and the panel then starts
        // on the bag tab.
        m_Param = param as UIBagPanelScreenParam;

        RegisterScreenClose(m_Ctrl.btnClose);

        InitScreen();
        InitEvent();
        // Without a parameter, only the bag, map and new depot tabs are set; tabOldfRepository is
        // left as it is.
        if (m_Param == null)
        {
            m_Ctrl.tabBag.isOn = true;
            m_Ctrl.tabMap.isOn = false;
            m_Ctrl.tabRepository.isOn = false;
        }
        else
        {

            // Only Bag, ItemMap, Repository and OldRepository are mapped to tabs here. Any other
            // mode in the parameter turns all four of these tabs off.
            m_Ctrl.tabBag.isOn = m_Param.mode == EUIBagMode.Bag;
            m_Ctrl.tabMap.isOn = m_Param.mode == EUIBagMode.ItemMap;
            m_Ctrl.tabRepository.isOn = m_Param.mode == EUIBagMode.Repository;
            m_Ctrl.tabOldfRepository.isOn = m_Param.mode == EUIBagMode.OldRepository;
        }
        // The depot tabs are shown or hidden after isOn was set above, using the newItemDepotOpen
        // and oldItemDepotOpen config flags.
        m_Ctrl.tabRepository.SetActiveEx(Common.m_Configs.GetConfig().newItemDepotOpen);
        m_Ctrl.tabOldfRepository.SetActiveEx(Common.m_Configs.GetConfig().oldItemDepotOpen);
        // With both depots enabled the title uses one text; with only one, or none, it uses
        // another.
        if (Common.m_Configs.GetConfig().newItemDepotOpen && Common.m_Configs.GetConfig().oldItemDepotOpen)
        {
            m_Ctrl.txtChangku.text = LanguageUtil.GetLanguageMsgByID(80003);
        }
        else
        {
            m_Ctrl.txtChangku.text = LanguageUtil.GetLanguageMsgByID(70166);
        }
        // Opens the shared head window in bag mode only if it is not already open. OnClose closes
        // it again.
        if (GameUIManager.Instance.GetUI<UIWuKaiScreen>() == null) GameUIManager.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.bag, null), true);
    }

    private void InitEvent()
    {
        // Removing before adding keeps a single OnMessageHead registration even if InitEvent runs
        // more than once.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        m_Ctrl.tabBag.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetScreenMode(EUIBagMode.Bag);
            }
        });

        // Turning on the new depot tab first checks for a month card. Without one, a confirm box
        // opens: OK opens the payment screen, and any other result turns the bag tab on. In both
        // cases the depot view is not entered from here.
        m_Ctrl.tabRepository.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // SetScreenMode for the depot runs only when the card check passes.
                if (!RoleLogic.Instance.isHaveMonthCard())
                {
                    string msg = LanguageUtil.GetLanguageMsgByID(80107);
                    GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                   new UIConfirmMsgBoxScreenParam(msg, (EResult result) =>
                   {
                       if (result == EResult.OK)
                       {
                           GameUIManager.Instance.OpenUI<UINewStonePayScreen>(null, true);
                       }
                       else
                       {
                           m_Ctrl.tabBag.isOn = true;
                       }

                   }, true), true);
                }
                else
                {
                    SetScreenMode(EUIBagMode.Repository);
                }



            }
        });
        m_Ctrl.tabMap.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetScreenMode(EUIBagMode.ItemMap);
            }
        });
        // Uses the same month-card gate as the new depot tab, but leads to OldRepository when a
        // card is present.
        m_Ctrl.tabOldfRepository.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                if (!RoleLogic.Instance.isHaveMonthCard())
                {
                    string msg = LanguageUtil.GetLanguageMsgByID(80107);
                    GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                   new UIConfirmMsgBoxScreenParam(msg, (EResult result) =>
                   {
                       if (result == EResult.OK)
                       {
                           GameUIManager.Instance.OpenUI<UINewStonePayScreen>(null, true);
                       }
                       else
                       {
                           m_Ctrl.tabBag.isOn = true;

                       }

                   }, true), true);
                }
                else
                {
                    SetScreenMode(EUIBagMode.OldRepository);
                }



            }
        });
    }
    private void InitScreen()
    {
    }

    /// <summary>
    /// Stores the mode and sets which of the five controls are visible. It then makes sure the
    /// sub-screens of that mode exist and hands them the current role. Visibility is set before
    /// creation, so a new sub-screen is built on a control that is already active.
    /// </summary>
    private void SetScreenMode(EUIBagMode _mode)
    {
        mode = _mode;
        m_Ctrl.mapCtrl.SetActiveEx(mode == EUIBagMode.ItemMap);
        m_Ctrl.baseCtrl.SetActiveEx(mode == EUIBagMode.Bag);
        // The box control is shared by the bag and both depot views, and one UIBagBoxScreen
        // instance serves all three.
        m_Ctrl.boxCtrl.SetActiveEx(mode == EUIBagMode.Bag || mode == EUIBagMode.Repository || mode == EUIBagMode.OldRepository);
        m_Ctrl.respotiCtrl.SetActiveEx(mode == EUIBagMode.Repository);
        m_Ctrl.oldRespotiCtrl.SetActiveEx(mode == EUIBagMode.OldRepository);
        // Any mode not listed hides all five controls and creates nothing.
        switch (mode)
        {
            case EUIBagMode.Bag:
                if (baseScreen == null)
                {
                    baseScreen = this.CreateSubScreen<UIBagBaseScreen>(m_Ctrl.baseCtrl);
                }
                if (bagBoxScreen == null)
                {
                    bagBoxScreen = this.CreateSubScreen<UIBagBoxScreen>(m_Ctrl.boxCtrl);
                }
                // SetRole runs every time the mode is entered. For a box or base screen just
                // created without a role, this is where it first receives one.
                bagBoxScreen.SetRole(role);
                baseScreen.SetRole(role);
                break;
            case EUIBagMode.Repository:
                if (bagBoxScreen == null)
                {
                    bagBoxScreen = this.CreateSubScreen<UIBagBoxScreen>(m_Ctrl.boxCtrl);
                }
                if (respotiScreen == null)
                {
                    // The new depot screen always starts in Private mode with the current role.
                    respotiScreen = this.CreateSubScreen<UIBagRespotiScreen>(m_Ctrl.respotiCtrl, new UIBagRespotiScreenParam(EUIBagRespotiMode.Private, role));
                }
                bagBoxScreen.SetRole(role);
                respotiScreen.SetRole(role);
                break;
            case EUIBagMode.ItemMap:
                if (mapScreen == null)
                {
                    // The map screen receives the role here only through its parameter. Later role
                    // changes reach it through OnMessageHead.
                    mapScreen = this.CreateSubScreen<UIBagMapScreen>(m_Ctrl.mapCtrl, new UIBagMapScreenParameter(role));
                }
                break;
            case EUIBagMode.OldRepository:
                if (bagBoxScreen == null)
                {
                    bagBoxScreen = this.CreateSubScreen<UIBagBoxScreen>(m_Ctrl.boxCtrl);
                }
                if (oldRespotiScreen == null)
                {
                    // The old depot screen also starts in Private mode. The SetRole call just
                    // below passes the same rid, so UIBagOldRespotiScreen returns from it at once.
                    oldRespotiScreen = this.CreateSubScreen<UIBagOldRespotiScreen>(m_Ctrl.oldRespotiCtrl, new UIBagOldRespotiScreenParam(EUIBagRespotiMode.Private, role));
                }
                bagBoxScreen.SetRole(role);
                oldRespotiScreen.SetRole(role);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Switches to the item map by turning its tab on; the tab's listener then calls SetScreenMode.
    /// </summary>
    public void SetMode()
    {
        m_Ctrl.tabMap.isOn = true;
    }
    /// <summary>
    /// Casts the cell to UIMessageHeadScreen and fills it, in bag mode, from the role at the same
    /// index in roles.
    /// </summary>
    private void OnUpdateHead(SubScreenBase screenBase, int index)
    {
        (screenBase as UIMessageHeadScreen).Updata(roles[index], false, HeadType.bag);
    }
    /// <summary>
    /// Reacts only to bag head events for a rid other than the shown role's. The new role is looked
    /// up by rid and passed to each sub-screen already created. Sub-screens created later get it
    /// from the role field in SetScreenMode.
    /// </summary>
    private void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        if (type != HeadType.bag) return;
        if (role.roleAttr.rid == rid) return;
        role = MultiDataMgr<Role>.GetEx(rid);
        if (bagBoxScreen != null)
            bagBoxScreen.SetRole(role);
        if (baseScreen != null)
            baseScreen.SetRole(role);
        if (respotiScreen != null)
            respotiScreen.SetRole(role);
        if (mapScreen != null)
            mapScreen.SetRole(role);
        if (oldRespotiScreen != null)
            oldRespotiScreen.SetRole(role);
    }

    /// <summary>
    /// Closes the head window opened in OnInit and removes the head message handler added in
    /// InitEvent.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();


        GameUIManager.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
    }
}
