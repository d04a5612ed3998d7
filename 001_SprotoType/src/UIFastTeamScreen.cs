/*
 * Lets the player choose a leader and member roles from the server's switch-role list, then sends
 * that choice and switches to the leader's role. OnInit wires the two reusable layouts, registers
 * the response handler and only then requests the list, so the reply cannot arrive before the
 * handler exists. The reply is sorted by pos and filtered to rids found in Role.hadLoginRid to
 * fill the leader list. Choosing a leader rebuilds the member list from the other candidates, and
 * member select and cancel events add to or remove from the join list. The create button packs the
 * leader and joined rids into one request, then changes state.
 */
using System.Collections.Generic;
using SprotoType;

public class UIFastTeamScreen : ScreenBase
{
    /// <summary>
    /// Assigned in OnLoadSuccessed; OnInit and InitScreen dereference it, so they rely on the load
    /// step having run first.
    /// </summary>
    private UIFastTeamCtrl m_Ctrl;
    /// <summary>
    /// The chosen leader; null until a leader cell is selected, and OnClickCreate does nothing
    /// while it is null.
    /// </summary>
    private RoleSwitchInfo leaderRoleInfo;
    private AreaList m_AreaList = Singleton<AreaList>.Instance;

    /// <summary>
    /// Response entries whose rid is in Role.hadLoginRid, in pos order; leader layout cells read it
    /// by index.
    /// </summary>
    private List<RoleSwitchInfo> leaderRoleInfos = new List<RoleSwitchInfo>();
    /// <summary>
    /// Every leader candidate except the chosen leader; the member layout's cells read it by index.
    /// </summary>
    private List<RoleSwitchInfo> memberRoleInfos = new List<RoleSwitchInfo>();
    /// <summary>
    /// Members the player has ticked, in the order they were ticked; that order is kept in the
    /// request string.
    /// </summary>
    private List<RoleSwitchInfo> memberJoinRoleInfos = new List<RoleSwitchInfo>();
    /// <summary>
    /// All entries of the latest response, sorted by pos before filtering.
    /// </summary>
    private List<RoleSwitchInfo> cmdInfos = new List<RoleSwitchInfo>();
    public UIFastTeamScreen(ScreenParameter parameter)
        : base("UIFastTeam", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFastTeamCtrl;
        OnHuanPi();
        
    }

    private void OnHuanPi()
    {
        // Each slot of huanPi.images gets a sprite by bundle and sprite name, so the indexes must
        // match the image order set up on the prefab.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "img_dikuang-mingzi");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "img_dikuang-2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-red");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "img_dikuang-mingzi");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "img_dikuang-2");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"), "renwutu");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_caidai-yellow");
    }

    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        // Item cells raise these two events with an isleader flag that says which layout the cell
        // belongs to.
        RegisterFEvent(EventManager.OnFastTeamSelectItem.Register(OnFastTeamSelectItem));
        RegisterFEvent(EventManager.OnFastTeamCancelSelectItem.Register(OnFastTeamCancelSelectItem));
        m_Ctrl.btnCreate.onClick.AddListener(OnClickCreate);

        // Registered by hand and undone in OnClose; InitScreen runs next so the layouts' update
        // callbacks are hooked before the response triggers a rebuild.
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        InitScreen();
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);
    }


    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        // Releases the fast-team sprite bundle that OnHuanPi loaded sprites from.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_fastteam"));
    }

    #region
    private void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        cmdInfos.Clear();
        cmdInfos.AddRange(response.cmdInfo.Values);
        // Ascending by pos; List.Sort is not stable, so entries with equal pos have no fixed
        // relative order.
        cmdInfos.Sort((RoleSwitchInfo a, RoleSwitchInfo b) =>
        {
            return a.pos.CompareTo(b.pos);
        });
        foreach (RoleSwitchInfo info in cmdInfos)
        {
            // Only entries whose rid is a key in Role.hadLoginRid become leader candidates.
            if (Role.hadLoginRid.ContainsKey(info.rid))
            {
                leaderRoleInfos.Add(info);
            }
        }
        // Setting the count and calling Rebuild(true) makes the layout call OnLeaderUpdateItem for
        // each index.
        m_Ctrl.leaderLayout.cellCount = leaderRoleInfos.Count;
        m_Ctrl.leaderLayout.Rebuild(true);

    }
    private void OnClickCreate()
    {
        if (leaderRoleInfo == null)
        {
            return;
        }
        // Example: leader 101 with members joined as 205 then 307 builds "101-205-307-", and
        // TrimEnd leaves "101-205-307"; with no members the result is "101".
        string roleStr = leaderRoleInfo.rid.ToString() + "-";
        foreach (RoleSwitchInfo info in memberJoinRoleInfos)
        {
            roleStr += info.rid.ToString() + "-";
        }
        roleStr = roleStr.TrimEnd('-');
        Common.SendProtocolMsg<Protocol.Role_NomalHandle>(new Role_NomalHandle.request
        {
            type = 12,
            str = roleStr
        });

        // Switches to the SwitchRole state, handing it the current state and the leader's rid.
        SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState, leaderRoleInfo.rid, false));
    }
    #endregion

    private void InitScreen()
    {
        m_Ctrl.leaderLayout.cellScreenBase = typeof(FastTeamItemScreen);
        m_Ctrl.leaderLayout.onUpdateCell += OnLeaderUpdateItem;
        // Still 0 at this point, because the list is only filled when the response arrives.
        m_Ctrl.leaderLayout.cellCount = leaderRoleInfos.Count;

        m_Ctrl.memberLayout.cellScreenBase = typeof(FastTeamItemScreen);
        m_Ctrl.memberLayout.onUpdateCell += OnMenberUpdateItem;
        // The member list stays empty until a leader is chosen.
        m_Ctrl.memberLayout.cellCount = 0;
    }

    /// <summary>
    /// Each refreshed leader cell is drawn unselected, so a rebuild clears any leader highlight.
    /// </summary>
    private void OnLeaderUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as FastTeamItemScreen).UpdateItem(leaderRoleInfos[index]);
        (subScreenBase as FastTeamItemScreen).SetSelect(false);
    }

    private void OnMenberUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as FastTeamItemScreen).UpdateItem(memberRoleInfos[index]);
    }

    #region
    /// <summary>
    /// Cancelling a leader cell is ignored; leaderRoleInfo keeps its last value.
    /// </summary>
    private void OnFastTeamCancelSelectItem(FastTeamItemScreen fastTeamItem, bool isleader)
    {
        if (!isleader)
        {

            // List.Remove drops the first matching entry and does nothing if the role was never
            // added.
            memberJoinRoleInfos.Remove(fastTeamItem.roleInfo);
        }
    }

    private void OnFastTeamSelectItem(FastTeamItemScreen fastTeamItem, bool isleader)
    {
        if (isleader)
        {
            // A new leader resets the member side: both member lists are cleared, and everyone
            // except this leader is listed again, all unjoined.
            leaderRoleInfo = fastTeamItem.roleInfo;
            memberRoleInfos.Clear();
            memberJoinRoleInfos.Clear();
            foreach (RoleSwitchInfo info in leaderRoleInfos)
            {
                if (info != fastTeamItem.roleInfo)
                {
                    memberRoleInfos.Add(info);
                }
            }
            m_Ctrl.memberLayout.cellCount = memberRoleInfos.Count;
            m_Ctrl.memberLayout.Rebuild(true);
        }
        else
        {
            // Appended in click order, which is the order the rids take in the create request.
            memberJoinRoleInfos.Add(fastTeamItem.roleInfo);
        }
    }
    #endregion
}
