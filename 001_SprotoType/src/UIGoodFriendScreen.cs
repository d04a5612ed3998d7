/*
 * Shows the friend list and a chat pane for the selected friend. OnInit caches the control,
 * registers the list response, close and blacklist buttons and the friend-selection event, shows
 * the placeholder, then requests the list. Each response appends its entries and rebuilds the
 * recycling layout. Selecting a friend creates a UIGoodFriendChatScreen the first time and reuses
 * it afterwards, while deselecting shows the placeholder again.
 */
using System.Collections.Generic;
using SprotoType;

public class UIGoodFriendScreen : ScreenBase
{
    UIGoodFriendCtrl m_Ctrl;
    /// <summary>
    /// Created lazily on the first selection and reused for every later one.
    /// </summary>
    UIGoodFriendChatScreen chatScreen;

    /// <summary>
    /// Source for OnUpdateItem; cellCount is set from its Count after each append.
    /// </summary>
    List<Friend_GetFriendList.response.friendInfo> friendRoleAttrs = new List<Friend_GetFriendList.response.friendInfo>();

    public UIGoodFriendScreen(ScreenParameter parameter) : base(UIConst.UIGoodFriend, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIGoodFriendCtrl;
        InitEvent();
        InitScreen();
        // Sent after the handler is registered, so the response has a listener.
        ClientSendProtocolMsg.SendGetFriendList();
    }


    void InitEvent()
    {
        EventManager.RegSprotoEvent<Friend_GetFriendList.response>(GetFriendList);
        this.RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnBlacklist.onClick.AddListener(OnClickBlackList);

        RegisterFEvent(EventManager.OnSelectGoodFriend.Register(OnSelectGoodFriend));
    }
    void OnClickBlackList()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIGoodFriendBlacklistScreen>();
    }

    void OnSelectGoodFriend(Friend_GetFriendList.response.friendInfo info, bool isOn)
    {
        if (isOn)
        {
            InitChatScreen(info);
        }
        else
        {
            InitChatScreen(null);
        }
    }
    /// <summary>
    /// Null hides the chat pane and shows goNoInfo; a friend does the reverse and refreshes the
    /// chat screen.
    /// </summary>
    void InitChatScreen(Friend_GetFriendList.response.friendInfo info = null)
    {
        m_Ctrl.goNoInfo.SetActiveEx(info == null);
        m_Ctrl.chatCtrl.SetActiveEx(info != null);
        if (info != null)
        {
            if (chatScreen == null)
            {
                chatScreen = this.CreateSubScreen<UIGoodFriendChatScreen>(m_Ctrl.chatCtrl);
            }
            chatScreen.UpdateScreen(info);
        }
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIGoodFriendItemScreen);
        m_Ctrl.reuseLayout.cellCount = 0;
        // Called with no friend, so the screen opens on the placeholder.
        InitChatScreen();
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIGoodFriendItemScreen).UpdateScreen(friendRoleAttrs[index]);
    }



    void GetFriendList(Friend_GetFriendList.response response)
    {
        if (response != null)
        {
            // Appends to the existing entries rather than replacing them; a null response changes
            // nothing.
            friendRoleAttrs.AddRange(response.friendInfoList.Values);
            m_Ctrl.reuseLayout.cellCount = friendRoleAttrs.Count;
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the list handler that InitEvent registered.
        EventManager.UnRegSprotoEvent<Friend_GetFriendList.response>(GetFriendList);
    }

}
