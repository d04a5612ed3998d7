/*
 * Shows the role list for one recommended server after account login. InitData scans the shared
 * AreaList for the most recently logged-in role and for the server with the latest open time. It
 * marks that server as recommended and makes it the current game server in Role. OpenRoleInfoList
 * sizes the list, and OnUpdateRoleInfo fills each cell in one of three ways depending on its
 * index. Role creation and deletion events rerun the scan and rebuild the list. Closing or
 * clicking the mask goes through logOut, and the one-key button passes role ids not yet logged in
 * to UIOneKeyLoginScreen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISvrPanelScreen : ScreenBase
{
    private UISvrPanelCtrl m_Ctrl;
    private AreaList m_AreaList = Singleton<AreaList>.Instance;
    /// <summary>
    /// recommendAreaInfo is a local holder that only ever contains the single recommended server.
    /// </summary>
    AreaList.AreaInfo recommendAreaInfo = new AreaList.AreaInfo();
    /// <summary>
    /// These bounds are fields and InitData never resets them, so a rerun compares against the
    /// maxima already found. Because of this, a role replaces the last role only if its login time
    /// is strictly newer.
    /// </summary>
    long lastOpenTime = 0;
    long lastRoleLoginTime = -1;
    long lastRoleId = -1;
    AreaList.ServreInfo referServerInfo;
    AreaList.ServreInfo lastServerInfo;
    AreaList.RoleInfo lastRoleInfo;
    /// <summary>
    /// Both limits are read from config once, when the screen object is constructed.
    /// </summary>
    int MaxRole = Common.m_Configs.GetConfig().maxRole;//角色个数限制
    int RoleNum = Common.m_Configs.GetConfig().initRoleNum;

    public UISvrPanelScreen(ScreenParameter parameter) : base("SvrPanel", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISvrPanelCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites by fixed index, so the order of huanPi.images must match these eleven
    /// entries. The uispr_svrpanel bundle loaded here is recycled in OnClose.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "img_bg4");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "renwutu");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "btn_5_add");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "btn_125");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "btn_11");

        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "img_baoshi3");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "img_baoshi4");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "img_denglu_ziti");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "btn_124");
    }

    private void InitData()
    {
        foreach (AreaList.AreaInfo item in m_AreaList.m_areaList)
        {
            foreach (AreaList.ServreInfo si in item.m_serverList)
            {
                if (null != si.m_roleList && si.m_roleList.Count > 0)//存在玩家
                {
                    foreach (AreaList.RoleInfo ri in si.m_roleList)
                    {
                        if (ri.m_lastLoginTime > lastRoleLoginTime)
                        {
                            lastServerInfo = si;
                            lastRoleLoginTime = ri.m_lastLoginTime;
                            lastRoleId = ri.m_rid;
                            lastRoleInfo = ri;
                        }
                    }
                }

                // The comparison is >=, so among servers with equal open times the last one
                // scanned wins. For open times 100, 200, 200, the third server becomes the
                // recommended one.
                if (si.m_openTime >= lastOpenTime)
                {
                    lastOpenTime = si.m_openTime;
                    referServerInfo = si;
                }
            }
        }
        // If there are no servers at all, nothing is recommended and recommendAreaInfo stays
        // empty. OnInit checks for this case, but the event handlers below do not.
        if (null != referServerInfo)
        {
            referServerInfo.m_refer = true;
            recommendAreaInfo.m_serverList.Clear();
            recommendAreaInfo.m_serverList.Add(referServerInfo);

            Role.gameServerName = referServerInfo.m_serverName;
            Role.gameServerNode = referServerInfo.m_serverNode;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Closes UINetMsgScreen before the panel is filled.
        SingletonMono<GameUIManager>.Instance.CloseUI<UINetMsgScreen>();

        InitData();

        m_Ctrl.mBtnClose.onClick.AddListener(OnClickClose);
       
        // OnDeleteRole goes through RegisterFEvent. OnCreateRoleSuccess is added by hand and
        // removed by hand in OnClose.
        RegisterFEvent(EventManager.OnDeleteRole.Register(OnDeleteRole));
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);

        m_Ctrl.mRoleInfoList.cellScreenBase = typeof(RoleInfoItemScreen);
        m_Ctrl.mRoleInfoList.onUpdateCell += OnUpdateRoleInfo;
        m_Ctrl.btnOneKey.onClick.AddListener(OnClickOneKey);

        // The list is opened only when a recommended server exists.
        if (recommendAreaInfo.m_serverList.Count > 0)
        {
            OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"));
        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
    }
    /// <summary>
    /// Both event handlers index m_serverList[0] directly, so they assume InitData has found a
    /// recommended server.
    /// </summary>
    private void OnCreateRoleSuccess(bool success)
    {
        Debug.Log("OnCreateRoleSuccess");
        InitData();
        OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
    }
    private void OnDeleteRole(long rid)
    {
        InitData();
        OpenRoleInfoList(recommendAreaInfo.m_serverList[0]);
    }

    //UI关闭
    private void OnClickClose()
    {
        CloseSelf();
        logOut();
    }

    //UI关闭
    protected override void OnClickMask()
    {
        base.OnClickMask();
        logOut();
    }

    /// <summary>
    /// Acts only when the state machine's current state is LoginOut. It then closes NewLoginScreen
    /// and calls LoginOutHandler(true).
    /// </summary>
    private void logOut()
    {
        if (SingletonTemplate<StateMachine>.Instance.CurrentState is LoginOut)
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<NewLoginScreen>();
            (SingletonTemplate<StateMachine>.Instance.CurrentState as LoginOut).LoginOutHandler(true);
        }
    }

    /// <summary>
    /// An index below the role count shows that role. An index below RoleNum uses the server-only
    /// overload, and any other index passes a null role and false. For example, with 3 roles,
    /// RoleNum 3 and MaxRole 5, cellCount is 4, so index 3 takes the last branch.
    /// </summary>
    private void OnUpdateRoleInfo(SubScreenBase screenBase,int index)
    {
        if (recommendAreaInfo.m_serverList.Count > 0)
        {
            RoleInfoItemScreen tmpScreen = screenBase as RoleInfoItemScreen;
            if (index < recommendAreaInfo.m_serverList[0].m_roleList.Count)
            {
                tmpScreen.UpdateItem(recommendAreaInfo.m_serverList[0], recommendAreaInfo.m_serverList[0].m_roleList[index]);
            }
            else if (index < this.RoleNum)
            {
                tmpScreen.UpdateItem(recommendAreaInfo.m_serverList[0]);
            }
            else
            {
                tmpScreen.UpdateItem(recommendAreaInfo.m_serverList[0], null,false);
            }
        }
    }

    /// <summary>
    /// The list has one cell per role plus one extra, capped at MaxRole. With MaxRole 5: 2 roles
    /// give 3 cells, 5 roles give 5, and 7 roles also give 5.
    /// </summary>
    private void OpenRoleInfoList(AreaList.ServreInfo servreInfo)
    {
        int cellCount = MaxRole;//角色个数限制
        if (servreInfo.m_roleList.Count < cellCount)
        {
            cellCount = servreInfo.m_roleList.Count + 1;
        }
        m_Ctrl.mRoleInfoList.cellCount = cellCount;
        m_Ctrl.mRoleInfoList.Rebuild(true, false, false, false);
    }

    /// <summary>
    /// Collects the ids of roles not yet in Role.hadLoginRid. It shows one message when the server
    /// has no roles and another when every role is already logged in. Only otherwise does it close
    /// the panel and open the one-key screen with the collected ids.
    /// </summary>
    void OnClickOneKey()
    {
        List<long> ridList = new List<long>();
        if (recommendAreaInfo.m_serverList[0].m_roleList.Count > 0)
        {
            foreach (AreaList.RoleInfo item in recommendAreaInfo.m_serverList[0].m_roleList)
            {
                if (!Role.hadLoginRid.ContainsKey(item.m_rid))
                {
                    ridList.Add(item.m_rid);
                }
            }
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70690), true);
            return;
        }
        if (ridList.Count == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70691), true);
            return;
        }
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(ridList));
    }
}
