/*
 * Role-selection screen for the current account. It scans every area and server in the AreaList
 * singleton and picks the most recently opened server as the recommended one, which also becomes
 * Role's game server. That server's roles are shown in a reusable scroll list whose cells are
 * UISelectRoleItemScreen instances. The list holds the role count plus one empty slot, capped at
 * the configured maximum, and is rebuilt after a role is created or deleted. Loading the screen
 * drops every earlier login. Closing it hands over to the logout state, and the one-key button
 * logs in every role on the server not yet logged in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 角色选择界面
/// </summary>
public class UISelectRoleScreen : ScreenBase
{
    private UISelectRoleCtrl m_Ctrl;

    /// <summary>
    /// Highest server open time seen by InitData. It starts at 0 and is not reset between calls, so
    /// a later call only selects a server whose open time is at least this value.
    /// </summary>
    private long lastOpenTime = 0;

    private AreaList.ServreInfo referServerInfo = null;//推荐区服务器

    private AreaList.ServreInfo lastServerInfo = null;//最近登录区服务器

    private AreaList.RoleInfo lastRoleInfo = null;//最近登录角色信息

    private AreaList m_AreaList = Singleton<AreaList>.Instance;//当前账号区服列表

    /// <summary>
    /// Holds at most one server, the recommended one. The list callback, the rebuild handlers and
    /// the one-key button all read m_serverList[0].
    /// </summary>
    private AreaList.AreaInfo recommendAreaInfo = new AreaList.AreaInfo();//展示区服数据

    /// <summary>
    /// Starts at -1, so any role with a non-negative last login time wins on the first scan.
    /// </summary>
    private long lastRoleLoginTime = -1;//最近登录角色最后登录时间

    private long lastRoleId = -1;//最近推荐服角色

    /// <summary>
    /// Upper bound on list cells, read from config when the screen object is constructed.
    /// </summary>
    private int MaxRole = Common.m_Configs.GetConfig().maxRole;

    /// <summary>
    /// Number of leading slots that allow creating a role. Empty slots at or past this index are
    /// shown, but clicks on them are ignored.
    /// </summary>
    private int RoleNum = Common.m_Configs.GetConfig().initRoleNum;

    #region base
    public UISelectRoleScreen(ScreenParameter parameter) : base("UISelectRole", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectRoleCtrl;
        OnHuanPi();
        // Resets curLoginRid, clears hadLoginRid and stops every role thread, so no earlier role
        // login carries into this screen.
        ClearAllLoginInfo();
    }

    private void OnHuanPi()
    {
        // Each images entry is matched by position to a sprite name in the uispr_svrpanel or
        // uispr_public atlas bundle. The images list must hold at least 17 entries.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "img_bg4");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "img_denglu_ziti_di");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "denglujiemian1");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "btn_125");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "btn_11");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_kong");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_man");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_kong");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_man2");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_kong");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_man3");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_kong");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "img_jiadian_man4");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "denglujiemian2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "img_denglu_ziti");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "btn_3");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_svrpanel")), "btn_124");
    }
    protected override void OnClose()
    {
        base.OnClose();

        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
        EventManager.OnSystemKickConnect.RemoveListener(OnSystemKickConnect);
        EventManager.OnDeleteRole.RemoveListener(OnDeleteRole);
        m_Ctrl.btnClose.onClick.RemoveListener(OnClickClose);
        m_Ctrl.btnOne.onClick.RemoveListener(OnClickOneKey);
    }

    protected override void OnInit()
    {
        base.OnInit();
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();

        // InitData fills recommendAreaInfo before the list is opened below. If no server is found
        // at all, the list is never opened.
        InitData();

        //btns
        m_Ctrl.btnClose.onClick.AddListener(OnClickClose);
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);
        EventManager.OnSystemKickConnect.AddEventListener(OnSystemKickConnect);
        EventManager.OnDeleteRole.AddEventListener(OnDeleteRole);
        // Cells are created as UISelectRoleItemScreen and receive their content through
        // OnUpdateRoleInfo whenever the reuse list refreshes a cell.
        m_Ctrl.reuse.cellScreenBase = typeof(UISelectRoleItemScreen);
        m_Ctrl.reuse.onUpdateCell += OnUpdateRoleInfo;
        m_Ctrl.btnOne.onClick.AddListener(OnClickOneKey);

        if (recommendAreaInfo.m_serverList.Count > 0)
        {
            OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
        }
    }

    /// <summary>
    /// 被踢下线
    /// </summary>
    private void OnSystemKickConnect()
    {
        CloseSelf();
    }

    private void ClearAllLoginInfo()
    {
        Role.curLoginRid = 0;
        Role.hadLoginRid.Clear();
        Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
    }

    private void InitData()
    {
        foreach (var item in m_AreaList.m_areaList)
        {
            foreach (var serverInfo in item.m_serverList)
            {
                if (serverInfo.m_roleList != null && serverInfo.m_roleList.Count > 0)
                {
                    foreach (var roleInfo in serverInfo.m_roleList)
                    {
                        // The comparison is strictly greater, so when two roles share the same
                        // last login time the first one scanned is kept.
                        if (roleInfo.m_lastLoginTime > lastRoleLoginTime)
                        {
                            lastServerInfo = serverInfo;
                            lastRoleLoginTime = roleInfo.m_lastLoginTime;
                            lastRoleId = roleInfo.m_rid;
                            lastRoleInfo = roleInfo;
                        }
                    }
                }

                // Because the test is >=, the last-iterated server wins among servers with the
                // same open time. For example, open times 100, 200, 200 select the third server.
                if (serverInfo.m_openTime >= lastOpenTime)
                {
                    lastOpenTime = serverInfo.m_openTime;
                    referServerInfo = serverInfo;
                }
            }
        }


        // The chosen server is flagged m_refer, becomes the only entry of recommendAreaInfo, and
        // sets Role.gameServerName and Role.gameServerNode.
        if (referServerInfo != null)
        {
            referServerInfo.m_refer = true;
            recommendAreaInfo.m_serverList.Clear();
            recommendAreaInfo.m_serverList.Add(referServerInfo);
            Role.gameServerName = referServerInfo.m_serverName;
            Role.gameServerNode = referServerInfo.m_serverNode;
        }
    }
    #endregion
    /// <summary>
    /// Recomputes the recommendation from AreaList and rebuilds the list. It indexes
    /// m_serverList[0], so a recommended server must exist when this event arrives.
    /// </summary>
    private void OnCreateRoleSuccess(bool success)
    {
        InitData();
        OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
    }
    /// <summary>
    /// Same refresh as after creation. The deleted role disappears here only if AreaList no longer
    /// lists it when the event fires.
    /// </summary>
    private void OnDeleteRole(long rid)
    {
        InitData();
        OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
    }
    private void OnClickClose()
    {
        CloseSelf();
        // CloseSelf runs first; logOut then decides which logout path, if any, applies.
        logOut();
    }

    void logOut()
    {
        // When the state machine is already in LoginOut, the login screen is closed and that
        // state's handler is called directly with a full logout, instead of entering the state
        // again.
        if (SingletonTemplate<StateMachine>.Instance.CurrentState is LoginOut)
        {
            //【注销】当已经显示登录界面时
            SingletonMono<GameUIManager>.Instance.CloseUI<NewLoginScreen>();

            LoginOut loginOutView = SingletonTemplate<StateMachine>.Instance.CurrentState as LoginOut;
            loginOutView.LoginOutHandler(true);
            return;
        }

        //注销（账号注销）→ 登录页面，登录游戏（需要先去掉已经在游戏角色） → 弹出第二个页面，选择角色页面，点击关闭 → 登录页面
        //重连
        if (Role.hadLoginRid.Count > 0)
        {
            //存在已经登录角色
            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true), null);
        }
    }

    private void OnUpdateRoleInfo(SubScreenBase screenBase, int index)
    {
        if (recommendAreaInfo.m_serverList.Count > 0)
        {
            UISelectRoleItemScreen subScreen = screenBase as UISelectRoleItemScreen;
            // Each cell index falls into one of three cases. For example, with 2 roles and RoleNum
            // 3, indices 0–1 are role slots, index 2 is an empty creatable slot, and any index of
            // 3 or more is an empty slot that ignores clicks.
            if (index < recommendAreaInfo.m_serverList[0].m_roleList.Count)
            {
                subScreen.UpdateItem(recommendAreaInfo.m_serverList[0],
                    recommendAreaInfo.m_serverList[0].m_roleList[index], true);
            }
            else if (index < RoleNum)
            {
                subScreen.UpdateItem(recommendAreaInfo.m_serverList[0], null, true);
            }
            else
            {
                subScreen.UpdateItem(recommendAreaInfo.m_serverList[0], null, false);
            }
        }
    }
    /// <summary>
    /// 初始化角色列表
    /// </summary>
    private void OpenRoleInfoList(AreaList.ServreInfo servreInfo)
    {
        // The cell count is the role count plus one, capped at MaxRole. With MaxRole 5, two roles
        // give 3 cells, and five or more roles give 5 cells.
        int roleNum = MaxRole;
        if (servreInfo.m_roleList.Count < MaxRole)
        {
            roleNum = servreInfo.m_roleList.Count + 1;
        }
        Debug.Log("roleNum:" + roleNum.ToString());
        m_Ctrl.reuse.cellCount = roleNum;
        m_Ctrl.reuse.Rebuild(true, false);
    }

    public void OnClickOneKey()
    {
        List<long> rids = new List<long>();
        // Collects every role on the recommended server that is not already in hadLoginRid.
        if (recommendAreaInfo.m_serverList[0].m_roleList.Count > 0)
        {
            foreach (AreaList.RoleInfo roleInfo in
             recommendAreaInfo.m_serverList[0].m_roleList)
            {
                if (!Role.hadLoginRid.ContainsKey(roleInfo.m_rid))
                {
                    rids.Add(roleInfo.m_rid);
                }
            }

        }
        else
        {
            // A server with no roles shows message 70690, and a server whose roles are all logged
            // in shows 70691. In both cases the screen stays open.
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70690), true);
            return;
        }

        if (rids.Count == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70691), true);
            return;
        }
        // The screen closes before the one-key login screen opens with the collected ids.
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(rids, true), true);
    }


}
