/*
 * Team screen with three tabs: team, friend and find. OnLoadSuccessed stores the controller and
 * swaps sprites on its images from a fixed table. OnInit then relies on that controller to
 * register the close button, hook up the tabs and pick the starting tab. When a tab is turned on,
 * its panel is shown, the other two are hidden, and that panel's sub-screen is created the first
 * time only. On close, the uispr_uiteam asset bundle is recycled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 组队界面
/// </summary>
public class UITeamScreen : ScreenBase
{
    /// <summary>
    /// Cast from the base ctrl; it is null if the controller is not a UITeamCtrl, and every later
    /// member dereferences it.
    /// </summary>
    private UITeamCtrl m_Ctrl;
    /// <summary>
    /// Null when no UITeamScreenParam was passed; InitScreen then falls back to the team tab.
    /// </summary>
    private UITeamScreenParam m_Param;

    public UITeamScreen(ScreenParameter parameter) : base("UITeam", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Must be assigned before OnHuanPi, which indexes m_Ctrl.huanPi straight away.
        m_Ctrl = ctrl as UITeamCtrl;
        OnHuanPi();
    }

    #region 换皮

    /// <summary>
    /// 换皮图片：图集名，图片名（按下标对应）
    /// </summary>
    private static readonly string[,] s_HuanPiSprites =
    {
        { "uispr_uiteam", "btn_t_56" },
        { "uispr_uiteam", "btn_t_55" },
        { "uispr_uiteam", "btn_t_56" },
        { "uispr_uiteam", "btn_t_55" },
        { "uispr_uiteam", "btn_t_56" },
        { "uispr_uiteam", "btn_t_55" },
        { "uispr_public_big", "img_bg7" },
        { "uispr_public", "btn_3" },
        { "uispr_uiteam", "img_aoxian-zhongse1" },
        { "uispr_uiteam", "btn_85" },
        { "uispr_uiteam", "img_aoxian-green" },
        { "uispr_uiteam", "btn_85" },
        { "uispr_public", "btn_6_big1" },
        { "uispr_uiteam", "img_caizhi" },
        { "uispr_uiteam", "img_tongyongkuang" },
        { "uispr_uiteam", "img_zhuangshi-fuwen" },
        { "uispr_uiteam", "btn_5_add" },
        { "uispr_public", "img_touxiang_dibu" },
        { "uispr_public", "img_touxiang" },
        { "uispr_public", "btn_6_big2" },
        { "uispr_uiteam", "img_zudui-dikuang" },
        { "uispr_uiteam", "renwutu" },
        { "uispr_uiteam", "img_shousuo-xiala" },
        { "uispr_uiteam", "img_ditu-kuang" },
        { "uispr_uiteam", "btn_62" },
        { "uispr_uiteam", "img_dingwei" },
        { "uispr_uiteam", "img_bg-TONGYONG" },
        { "uispr_uiteam", "img_xuanzhedikuang" },
        { "uispr_public", "img_touxiang" },
        { "uispr_public", "img_caidai-red" },
        { "uispr_uiteam", "img_huoban_diban" },
        { "uispr_uiteam", "btn-91-2" },
        { "uispr_uiteam", "btn-91" },
        { "uispr_uiteam", "img_zudui-gongji-2" },
        { "uispr_uiteam", "img_zudui-gongji-1" },
        { "uispr_uiteam", "btn-91-2" },
        { "uispr_uiteam", "btn-91" },
        { "uispr_uiteam", "img_zudui-fangyu-2" },
        { "uispr_uiteam", "img_zudui-fangyu-1" },
        { "uispr_uiteam", "btn-91-2" },
        { "uispr_uiteam", "btn-91" },
        { "uispr_uiteam", "img_zudui-zhiyu-2" },
        { "uispr_uiteam", "img_zudui-zhiyu-1" },
        { "uispr_uiteam", "btn-91-2" },
        { "uispr_uiteam", "btn-91" },
        { "uispr_uiteam", "img_zudui-fuzhu-2" },
        { "uispr_uiteam", "img_zudui-fuzhu-1" },
        { "uispr_uiteam", "img_qingxuanzheyingxiong" },
        { "uispr_uiteam", "img_huawen" },
        { "uispr_uiteam", "img_huawen" },
        { "uispr_public", "btn_6_big1" },
        { "uispr_uiteam", "img_diwen" },
        { "uispr_uiteam", "img_xuanzhejineng" },
        { "uispr_uiteam", "img_jineng-kuang2" },
        { "uispr_uiteam", "img_jineng-kuang" },
        { "uispr_uiteam", "img_shuxxing-1" },
        { "uispr_uiteam", "img-shitoudiban" },
        { "uispr_uiteam", "img_gougou-dikuang" },
        { "uispr_public", "img_sy_gou" },
        { "uispr_uiteam", "img_gougou-dikuang" },
        { "uispr_public", "img_sy_gou" },
        { "uispr_public", "img_shuxing_di" },
        { "uispr_public", "img_jiadian_kong" },
        { "uispr_public", "img_jiadian_man" },
        { "uispr_public", "img_shuxing_huo" },
        { "uispr_public", "img_jiadian_kong" },
        { "uispr_public", "img_jiadian_man3" },
        { "uispr_public", "img_shuxing_feng" },
        { "uispr_public", "img_jiadian_kong" },
        { "uispr_public", "img_jiadian_man4" },
        { "uispr_public", "img_shuxing_shui" },
        { "uispr_public", "img_jiadian_kong" },
        { "uispr_public", "img_jiadian_man2" },
    };

    /// <summary>
    /// UI换皮
    /// </summary>
    private void OnHuanPi()
    {
        var atlas = SingletonTemplate<UIAtlasManager>.Instance;
        // GetLength(0) is the row count, so row i fills images[i]; the images list needs at least
        // that many entries. For example, row 0 loads btn_t_56 from the bundle for uispr_uiteam
        // into images[0].
        for (int i = 0; i < s_HuanPiSprites.GetLength(0); i++)
        {
            // GetABName turns the atlas name in column 0 into a bundle name, and column 1 is the
            // sprite name inside that bundle.
            m_Ctrl.huanPi.images[i].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(
                atlas.GetABName(s_HuanPiSprites[i, 0]), s_HuanPiSprites[i, 1]);
        }
    }

    #endregion


    protected override void OnInit()
    {
        base.OnInit();
        // An as-cast, so a parameter of another type yields null rather than throwing.
        m_Param = param as UITeamScreenParam;
        RegisterScreenClose(m_Ctrl.btnClose);
        // Listeners are added before InitScreen sets isOn, so that setting a tab on can reach
        // InitSubScreen.
        InitEvent();
        InitScreen();
    }

    void InitScreen()
    {
        // Exactly one tab is turned on, matching the requested mode; for example, teamMode Find
        // leaves only tabFind on.
        if (m_Param != null)
        {
            m_Ctrl.tabTeam.isOn = m_Param.teamMode == ETeamMode.Team;
            m_Ctrl.tabFriend.isOn = m_Param.teamMode == ETeamMode.Friend;
            m_Ctrl.tabFind.isOn = m_Param.teamMode == ETeamMode.Find;
        }
        else
        {
            m_Ctrl.tabTeam.isOn = true;
            m_Ctrl.tabFriend.isOn = false;
            m_Ctrl.tabFind.isOn = false;
        }
    }

    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        // Calls with v false are ignored, so only the tab being turned on switches panels.
        m_Ctrl.tabTeam.onValueChanged.AddListener((v) => { if (v) InitSubScreen(ETeamMode.Team); });
        m_Ctrl.tabFriend.onValueChanged.AddListener((v) => { if (v) InitSubScreen(ETeamMode.Friend); });
        m_Ctrl.tabFind.onValueChanged.AddListener((v) => { if (v) InitSubScreen(ETeamMode.Find); });
    }

    /// <summary>
    /// Each sub-screen stays null until its tab is first chosen and is then reused on later visits.
    /// </summary>
    private UICreateTeamScreen teamScreen;
    private UINewFindTeamScreen findTeamScreen;
    private UIFriendScreen friendScreen;

    /// <summary>
    /// 初始化子界面
    /// </summary>
    /// <param name="teamMode"></param>
    void InitSubScreen(ETeamMode teamMode)
    {
        // All three containers are set on every call, so only the chosen one stays visible.
        m_Ctrl.createTeamCtrl.SetActiveEx(teamMode == ETeamMode.Team);
        m_Ctrl.findTeamCtrl.SetActiveEx(teamMode == ETeamMode.Find);
        m_Ctrl.friendCtrl.SetActiveEx(teamMode == ETeamMode.Friend);
        switch (teamMode)
        {
            case ETeamMode.Team:
                // The null check keeps a second visit to a tab from building a new sub-screen over
                // the same container.
                if (teamScreen == null)
                    teamScreen = CreateSubScreen<UICreateTeamScreen>(m_Ctrl.createTeamCtrl);
                break;
            case ETeamMode.Friend:
                if (friendScreen == null)
                    friendScreen = CreateSubScreen<UIFriendScreen>(m_Ctrl.friendCtrl);
                break;
            case ETeamMode.Find:
                if (findTeamScreen == null)
                    findTeamScreen = CreateSubScreen<UINewFindTeamScreen>(m_Ctrl.findTeamCtrl);
                break;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the uispr_uiteam bundle that supplies most of the table's sprites and the one
        // UITeam_yh loads.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_uiteam"));
    }
}
