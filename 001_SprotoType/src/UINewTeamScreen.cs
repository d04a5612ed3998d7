/*
 * Runs a team window with three tabs (team, friend, find), each backed by a sub-screen that is
 * built only when its tab is first switched on. Loading sets m_Ctrl, assigns the window's sprites
 * and adds two arrow objects. Initialization then reads the optional UITeamScreenParam, wires the
 * tab listeners and picks the starting tab. Tab changes flow through InitSubScreen, which shows
 * one sub-control, hides the other two and caches the created sub-screen in a field so later
 * switches reuse it. Closing hands the team atlas bundle back to UIAtlasManager.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINewTeamScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed by casting the base ctrl. Every later method dereferences it without
    /// a null check, so it must be set before OnInit or any tab event runs.
    /// </summary>
    private UINewTeamCtrl m_Ctrl;
    /// <summary>
    /// Null when no parameter was given or the parameter is not a UITeamScreenParam, because OnInit
    /// uses an as-cast. InitScreen treats both cases as a request for the team tab.
    /// </summary>
    private UITeamScreenParam m_Param;
    /// <summary>
    /// The three sub-screen fields start null. InitSubScreen assigns each one once, the first time
    /// its tab turns on, and after that the same instance is reused rather than rebuilt.
    /// </summary>
    private UICreateTeamScreen teamScreen;
    private UINewFindTeamScreen findTeamScreen;
    private UIFriendScreen friendScreen;

    /// <summary>
    /// Passes the fixed screen name "UINewTeam" and the caller's parameter straight to ScreenBase.
    /// Nothing else happens here, because m_Ctrl is only filled in by OnLoadSuccessed.
    /// </summary>
    public UINewTeamScreen(ScreenParameter parameter)
        : base("UINewTeam", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The as-cast leaves m_Ctrl null if the loaded control is of another type. The very next
        // call, OnHuanPi, would then fail on m_Ctrl.huanPi.
        m_Ctrl = ctrl as UINewTeamCtrl;
        // Sprites and arrows are applied here, once per successful load, rather than on each tab
        // switch.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a fixed sprite to each of the 78 slots images[0] through images[77] of huanPi, then
    /// places two arrow objects. Each index is bound to one sprite name, so the control's images
    /// collection must keep this exact order and hold at least 78 entries. A shorter collection
    /// throws at the first missing index and leaves the later slots and both arrows unset.
    /// Reordering that collection without changing these lines puts the wrong art on each image.
    /// </summary>
    private void OnHuanPi()
    {
        // Each line resolves the bundle name through GetABName and then loads the named sprite
        // from that bundle. Here the names alternate, so slots 0, 2 and 4 get btn_t_56 and slots
        // 1, 3 and 5 get btn_t_55.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_56");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_55");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_56");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_55");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_56");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_t_55");
        // Slots draw from three bundles: uispr_uiteam, uispr_public and uispr_public_big.
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_aoxian-zhongse1");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_85");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_aoxian-green");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_85");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_caizhi");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_tongyongkuang");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zhuangshi-fuwen");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn_5_add");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "find_0001_bg_chooseteam");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "renwutu");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "renwutu3");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "find_0002_bg_findteam");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "find_0000_btn_findteam");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_3");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        // Repeated names give paired slots the same art: btn_mutou and btn_wukaibianjie_jiantou
        // appear at 27–28 and again at 29–30, and btn_85 at both 9 and 11.
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_xuanzhedikuang");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_huoban_diban");
        // From slot 36 to slot 51 the names repeat in blocks of four: btn-91-2, btn-91, then a -2
        // and a -1 image with the same stem. There is one block each for gongji, fangyu, zhiyu and
        // fuzhu, in that order.
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91-2");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-gongji-2");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-gongji-1");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91-2");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-fangyu-2");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-fangyu-1");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91-2");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-zhiyu-2");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-zhiyu-1");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91-2");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "btn-91");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-fuzhu-2");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_zudui-fuzhu-1");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_qingxuanzheyingxiong");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_huawen");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_huawen");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_diwen");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_xuanzhejineng");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_jineng-kuang2");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_shuxxing-1");
        m_Ctrl.huanPi.images[61].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img-shitoudiban");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_gougou-dikuang");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"), "img_gougou-dikuang");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_sy_gou");
        // Slots 66 to 77 form four groups of three: an img_shuxing_ sprite, img_jiadian_kong, then
        // an img_jiadian_man variant. The groups run for di, huo, feng and shui in that order.
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man2");

        // Instantiates the uispr_jiantou1 prefab from the uispr_animation bundle as a child of
        // m_Ctrl.up. A second copy goes under m_Ctrl.down below.
        var jiantou = Object.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
        // Unity's bool conversion on the clone skips positioning when the instance is null or
        // already destroyed.
        if (jiantou)
        {
            jiantou.transform.localPosition = Vector3.zero;
            // Centers the arrow on its parent and mirrors it vertically with a y scale of -1. It
            // therefore points the opposite way from the copy under down, which keeps scale (1, 1,
            // 1).
            jiantou.transform.localScale = new Vector3(1, -1, 1);
        }

        var jiantou1 = Object.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
        if (jiantou1)
        {
            jiantou1.transform.localPosition = Vector3.zero;
            // Scale is set explicitly to one, so this copy stays unflipped whatever scale the
            // prefab carries.
            jiantou1.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Relies on m_Ctrl from OnLoadSuccessed. The steps run in a fixed order: read the parameter,
    /// register the close button, attach the tab listeners, then choose the starting tab.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UITeamScreenParam;

        RegisterScreenClose(m_Ctrl.btnClose);

        // InitEvent must come before InitScreen, because the listeners are what build and show a
        // sub-screen. If setting isOn raises onValueChanged, attaching the listeners afterwards
        // would leave the starting tab with no sub-screen shown.
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// Turns on exactly one tab when teamMode is Team, Friend or Find. For example, teamMode Friend
    /// sets tabTeam false, tabFriend true and tabFind false. Any other teamMode value leaves all
    /// three off.
    /// </summary>
    private void InitScreen()
    {
        if (m_Param != null)
        {
            m_Ctrl.tabTeam.isOn   = m_Param.teamMode == ETeamMode.Team;
            m_Ctrl.tabFriend.isOn = m_Param.teamMode == ETeamMode.Friend;
            m_Ctrl.tabFind.isOn   = m_Param.teamMode == ETeamMode.Find;
        }
        else
        {
            // Without a usable parameter the window opens on the team tab.
            m_Ctrl.tabTeam.isOn   = true;
            m_Ctrl.tabFriend.isOn = false;
            m_Ctrl.tabFind.isOn   = false;
        }
    }

    /// <summary>
    /// Each listener acts only when v is true, so the event from the tab being switched off is
    /// ignored. Hiding the other sub-controls is left to InitSubScreen for the tab being switched
    /// on.
    /// </summary>
    private void InitEvent()
    {
        m_Ctrl.tabTeam.onValueChanged.AddListener(v =>
                                                  {
                                                      if (v) InitSubScreen(ETeamMode.Team);
                                                  });
        m_Ctrl.tabFriend.onValueChanged.AddListener(v =>
                                                    {
                                                        if (v) InitSubScreen(ETeamMode.Friend);
                                                    });
        m_Ctrl.tabFind.onValueChanged.AddListener(v =>
                                                  {
                                                      if (v) InitSubScreen(ETeamMode.Find);
                                                  });
    }

    /// <summary>
    /// Shows the control for teamMode and hides the other two, then creates that mode's sub-screen
    /// if its field is still null.
    /// </summary>
    private void InitSubScreen(ETeamMode teamMode)
    {
        // The three comparisons pass true to at most one control. For example, Find passes true
        // only for findTeamCtrl and false for createTeamCtrl and friendCtrl.
        m_Ctrl.createTeamCtrl.SetActiveEx(teamMode == ETeamMode.Team);
        m_Ctrl.findTeamCtrl.SetActiveEx(teamMode == ETeamMode.Find);
        m_Ctrl.friendCtrl.SetActiveEx(teamMode == ETeamMode.Friend);

        // A mode other than the three creates nothing, after the calls above passed false to all
        // three controls.
        switch (teamMode)
        {
            case ETeamMode.Team:
                // The ??= calls CreateSubScreen only while teamScreen is null. The first Team
                // selection builds the sub-screen on createTeamCtrl, and later selections reuse
                // that same instance.
                teamScreen ??= CreateSubScreen<UICreateTeamScreen>(m_Ctrl.createTeamCtrl);
                break;
            case ETeamMode.Friend:
                friendScreen ??= CreateSubScreen<UIFriendScreen>(m_Ctrl.friendCtrl);
                break;
            case ETeamMode.Find:
                findTeamScreen ??= CreateSubScreen<UINewFindTeamScreen>(m_Ctrl.findTeamCtrl);
                break;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Only uispr_uiteam is recycled here. The uispr_public, uispr_public_big and
        // uispr_animation bundles loaded in OnHuanPi are not recycled by this screen.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiteam"));
    }
}
