/*
 * Shows a team-invite picker and sends an invite for the selected row. The list holds either
 * online guild members not yet in a team, or friends not already in the team. OnInit runs
 * InitEvent before InitScreen. SetMode either fills roleList from GuildMemberInfo at once or
 * requests the friend list, and InitScreen then sizes the reusable layout from roleList. Friend
 * rows arrive later in GetFriendList, which filters them against the parameter's teamInfos and
 * rebuilds the layout. Row toggles broadcast OnSelectItem, which stores selectRid for
 * OnClickInvita.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UITeamInvitaScreen : ScreenBase
{
    private UITeamInvitaCtrl m_Ctrl;

    private List<RoleAttr> roleList = new List<RoleAttr>();

    private List<Friend_GetFriendList.response.friendInfo> friendRoleAttrs = new List<Friend_GetFriendList.response.friendInfo>();

    private UITeamInvitaScreenParam m_Param;

    /// <summary>
    /// Role id of the most recently toggled-on row; it stays 0 until a row is selected, and
    /// OnClickInvita sends whatever value it holds.
    /// </summary>
    private long selectRid;

    public UITeamInvitaScreen(ScreenParameter parameter)
        : base("UITeamInvita", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITeamInvitaCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Assigns 13 sprites to fixed slots 0 to 12 of huanPi.images, so the control must expose
        // at least 13 entries in this order; each call resolves the bundle name before loading the
        // named sprite from it.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_63");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_62");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_63");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_62");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "renwutu3");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_zhuangshi_renwu");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Param is null when the screen gets another parameter type; SetMode then falls back to
        // Friend mode and isInvita accepts every friend.
        m_Param = param as UITeamInvitaScreenParam;
        RegisterScreenClose(m_Ctrl.btnClose);
        // InitEvent must run before InitScreen because SetMode fills roleList, whose count
        // InitScreen uses as the first cell count.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // The response handler is registered before SetMode sends the friend-list request, so it
        // is in place when the reply arrives; OnClose removes it.
        EventManager.RegSprotoEvent<Friend_GetFriendList.response>(GetFriendList);
        RegisterFEvent(EventManager.OnSelectItem.Register(OnSelectItem));
        SetMode(m_Param != null ? m_Param.mode : ETeamInvitaMode.Friend);
        m_Ctrl.btnInvita.onClick.AddListener(OnClickInvita);
    }

    private void OnSelectItem(long id, long index)
    {
        selectRid = id;
    }

    private void SetMode(ETeamInvitaMode mode)
    {
        // Famly mode keeps only guild members that are online and have teamJoinFlag false, and
        // clears friendRoleAttrs so no earlier friend rows remain; Friend mode leaves roleList
        // empty and waits for GetFriendList.
        roleList.Clear();
        switch (mode)
        {
            case ETeamInvitaMode.Famly:
                friendRoleAttrs.Clear();
                foreach (var item in Singleton<GuildMemberInfo>.Instance.m_GuildMemberInfos)
                {
                    if (item.Value.memberOnline && !item.Value.memberAttr.teamJoinFlag)
                    {
                        roleList.Add(item.Value.memberAttr);
                    }
                }
                break;
            case ETeamInvitaMode.Friend:
                roleList.Clear();
                ClientSendProtocolMsg.SendGetFriendList();
                break;
        }
        // In Friend mode roleList is empty here, so the empty marker shows until GetFriendList
        // updates it.
        m_Ctrl.goEmpty.SetActive(roleList.Count == 0);
    }

    private void OnClickInvita()
    {
        // Sends selectRid as it stands and closes the screen without waiting for a reply.
        ClientSendProtocolMsg.SendTeamInvite(selectRid);
        CloseSelf();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UITeamInvitaItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateItem;
        // Guild rows are already in roleList. Friend rows arrive later in GetFriendList.
        m_Ctrl.reuseLayout.cellCount = roleList.Count;
        if (m_Param != null)
        {
            // Both tabs follow the parameter's mode; without a parameter the tabs keep their scene
            // state.
            m_Ctrl.tabFamly.isOn = m_Param.mode == ETeamInvitaMode.Famly;
            m_Ctrl.tabFriend.isOn = m_Param.mode == ETeamInvitaMode.Friend;
        }
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UITeamInvitaItemScreen itemScreen = screenBase as UITeamInvitaItemScreen;
        // roleList rows take the lower indices. In Friend mode roleList is empty, so index 0 maps
        // to friendRoleAttrs[0]. In Famly mode with 3 guild members, indices 0 to 2 read roleList.
        // An index past both lists leaves the row as it was.
        if (index < roleList.Count)
        {
            itemScreen.UpdateScreen(roleList[index]);
            return;
        }
        if (index < friendRoleAttrs.Count)
        {
            itemScreen.UpdateScreen(friendRoleAttrs[index]);
        }
    }

    private void GetFriendList(Friend_GetFriendList.response response)
    {
        // Each reply replaces the whole friend list; a null response leaves it empty and shows the
        // empty marker without rebuilding the layout.
        friendRoleAttrs.Clear();
        if (response != null)
        {
            foreach (KeyValuePair<long, Friend_GetFriendList.response.friendInfo> pair in response.friendInfoList)
            {
                Friend_GetFriendList.response.friendInfo value = pair.Value;
                // Friends whose rid matches a current team member are skipped; with teamInfos
                // holding rids 5 and 9, a friend with rid 9 is left out.
                if (isInvita(value.rid))
                {
                    friendRoleAttrs.Add(value);
                }
            }
            // The cell count covers only friend rows, which lines up with OnUpdateItem's fallback
            // when roleList is empty.
            m_Ctrl.reuseLayout.cellCount = friendRoleAttrs.Count;
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
        m_Ctrl.goEmpty.SetActive(friendRoleAttrs.Count == 0);
    }

    /// <summary>
    /// Returns false when the role id already belongs to a team member. Without m_Param every role
    /// id counts as invitable; otherwise its teamInfos must be non-null.
    /// </summary>
    private bool isInvita(long rid)
    {
        if (m_Param == null)
        {
            return true;
        }
        foreach (TeamInfo teamInfo in m_Param.teamInfos)
        {
            if (teamInfo.roleAttr.rid == rid)
            {
                return false;
            }
        }
        return true;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the handler added in InitEvent so later friend-list replies no longer reach this
        // closed screen.
        EventManager.UnRegSprotoEvent<Friend_GetFriendList.response>(GetFriendList);
    }
}
