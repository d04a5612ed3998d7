/*
 * Turns pushed chat messages into ChatMsgInfo records and stores them. Messages are dropped if
 * they belong to another login, come from a blacklisted sender or arrive on a channel the player
 * switched off. SaveChatMsg is the single sink: public channels go into a per-channel list and a
 * combined list on NetDataManager, and private messages go into a per-peer list on the Role for
 * the given rid. Each store is trimmed once it passes its cap, and events are broadcast only when
 * rid is the current login. After storing a public message it may show a speech bubble over the
 * speaker, using the world or battle path according to the state machine's current state. Static
 * helpers build local or system-tip records and feed them through the same sink for the current
 * login.
 */
using SprotoType;
using System.Collections.Generic;

public class ChatLogic
{
    private static ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    /// <summary>
    /// Once a list holds more than 100 entries, RemoveRange(0, DelChatItemCount - 1) drops the
    /// oldest 29. For example, 101 entries become 72.
    /// </summary>
    public const int MaxChatItemCount = 100;
    public const int DelChatItemCount = 30;
    public const int MaxPrivateChatItemCount = 100;
    public const int DelPrivateChatItemCount = 30;

    public MessageRouteArg OnChatHeartResponse(Sproto.SprotoTypeBase _req)
    {
        // A heartbeat produces no route, so callers get null.
        return null;
    }

    public MessageRouteArg OnChatPushMessageResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        Chat_PushMsg.request request = _req as Chat_PushMsg.request;
        // Pushes addressed to any login other than the current one are ignored without being
        // stored.
        if (rid != Role.curLoginRid) return null;
        // The blacklist is checked only when the push carries role attributes.
        if (request.HasRoleAttr && Role.blackRid.Contains(request.roleAttr.rid)) return null;

        bool process = true;
        // A channel counts as enabled only when its stored int is exactly 1. Any other stored
        // value switches it off.
        bool teamSetting = LocalStore.GetIntValue(LocalName.TeamChannel) == 1;
        bool systemSetting = LocalStore.GetIntValue(LocalName.SystemChannel) == 1;
        bool worldSetting = LocalStore.GetIntValue(LocalName.WorldChannel) == 1;
        bool guildSetting = LocalStore.GetIntValue(LocalName.GuildChannel) == 1;
        bool mapSetting = LocalStore.GetIntValue(LocalName.MapChannel) == 1;

        // Channel types without a case here, such as PRIVATE and Local, keep process true and
        // always pass.
        switch (request.channelType)
        {
            case (long)ChannelType.TEAM:
                if (teamSetting) { process = true; }
                else { process = false; }
                break;
            case (long)ChannelType.GUILD:
                if (guildSetting) { process = true; }
                else { process = false; }
                break;
            case (long)ChannelType.WORLD:
                if (worldSetting) { process = true; }
                else { process = false; }
                break;
            case (long)ChannelType.SYSTEM:
                if (systemSetting) { process = true; }
                else { process = false; }
                break;
            case (long)ChannelType.MAP:
                if (mapSetting) { process = true; }
                else { process = false; }
                break;
        }

        if (process == false) return null;

        MessageRouteArg msgRoute = new MessageRouteArg();
        ChatMsgInfo chatMsgInfo = new ChatMsgInfo();
        chatMsgInfo.targetRid = request.toRid;
        // A push carrying systemMsg is discarded entirely, even after passing the channel filter.
        // System text that is kept comes from newMsg, which is stored as systemInfo.
        if (request.HasSystemMsg) return null;
        if (request.HasNewMsg)
        {
            chatMsgInfo.systemInfo = request.newMsg;
        }

        if (request.HasMsg)
        {
            // Only the free-text message goes through the content filter. System parameters in
            // newMsg are stored unfiltered.
            chatMsgInfo.msg = StringUtil.FilterContent(request.msg);
        }

        if (request.HasTimeStamp)
        {
            chatMsgInfo.timeStamp = request.timeStamp;
        }

        if (request.HasRoleAttr)
        {
            chatMsgInfo.roleAttr = request.roleAttr;
        }

        if (request.HasChannelType)
        {
            chatMsgInfo.channelType = (ChannelType)(int)request.channelType;
        }

        if (request.HasUniqueIndex)
        {
            chatMsgInfo.uniqueIndex = request.uniqueIndex;
        }

        if (request.HasIsRoll)
        {
            chatMsgInfo.isRoll = request.isRoll;
        }

        if (request.HasColor)
        {
            chatMsgInfo.colorIndex = (int)request.color;
        }

        msgRoute.chatMsgInfo = chatMsgInfo;
        // The record is stored before it is returned, so listeners and trimming have already run
        // when the route reaches the caller.
        SaveChatMsg(chatMsgInfo, rid);
        return msgRoute;
    }
    /// <summary>
    /// Builds a system-styled local notice with a fixed head, level and a name from the language
    /// table. Because rid is 0, handlePlayChatTip returns early and no bubble is shown.
    /// </summary>
    public static void SendToSubChatTip(ChannelType _channelType, string msg)
    {
        ChatMsgInfo chatMsgInfo = new ChatMsgInfo();
        chatMsgInfo.channelType = _channelType;
        chatMsgInfo.msg = msg;
        chatMsgInfo.roleAttr = new SprotoType.RoleAttr();
        chatMsgInfo.roleAttr.headId = 16300;
        chatMsgInfo.roleAttr.rid = 0;
        chatMsgInfo.roleAttr.name = LanguageUtil.GetLanguageMsgByID(10000301);
        chatMsgInfo.roleAttr.level = 999;
        Singleton<ChatLogic>.Instance.SaveChatMsg(chatMsgInfo,Role.curLoginRid);
    }
    public static string GetFinalMsg(ChatMsgInfo chatMsgInfo)
    {
        // SYSTEM records prefer the parsed language template from systemInfo and fall back to raw
        // msg. Other listed channels return msg unchanged, and any unlisted channel yields null.
        switch (chatMsgInfo.channelType)
        {
            case ChannelType.MAP:
            case ChannelType.TEAM:
            case ChannelType.GUILD:
            case ChannelType.WORLD:
            case ChannelType.PRIVATE:
            case ChannelType.Local:
                return chatMsgInfo.msg;
            case ChannelType.SYSTEM:
                string str = "";
                if(chatMsgInfo.systemInfo != null)
                {
                    str = StringUtil.PareSystemTip(chatMsgInfo.systemInfo.languageId, chatMsgInfo.systemInfo.paraList);
                }
                else
                {
                    str = chatMsgInfo.msg;
                }
                return str;
        }
        return null;
    }

    private void handlePlayChatTip(ChatMsgInfo chatMsgInfo)
    {
        bool isOK = false;
        // Records without a speaker or with rid 0 or below, such as local and sub-chat notices,
        // never produce a bubble.
        if (chatMsgInfo == null) return;
        if (chatMsgInfo.roleAttr == null) return;
        if (chatMsgInfo.roleAttr.rid <= 0) return;
        //看下该rid 的RoleNormalEvent 是否存在
        if (chatMsgInfo.roleAttr.rid != Role.curLoginRid && Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(chatMsgInfo.roleAttr.rid) == false) return;

        // Membership in the other-role map was checked just above, so the dictionary lookup cannot
        // miss. The local player uses the main role script instead.
        RoleNormalEvent chatRoleNormalEvent = null;
        if (chatMsgInfo.roleAttr.rid != Role.curLoginRid)//其他玩家
        {
            chatRoleNormalEvent = Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[chatMsgInfo.roleAttr.rid];
        }
        else//当前玩家
        {
            chatRoleNormalEvent = Singleton<MainLogic>.Instance.m_MainRoleScript;
        }
        if (chatRoleNormalEvent == null || chatRoleNormalEvent.enabled == false) return;

        // WORLD and MAP bubbles always show. TEAM and GUILD bubbles show only when the speaker's
        // teamIndex or guildId equals the local role's. SYSTEM, PRIVATE and Local never show.
        if (chatMsgInfo.channelType == ChannelType.WORLD)
        {
            isOK = true;
        }
        else if(chatMsgInfo.channelType == ChannelType.MAP)
        {
            isOK = true;
        }
        else if (chatMsgInfo.channelType == ChannelType.TEAM)
        {
            if (Singleton<Role>.Instance.roleAttr.teamIndex == chatRoleNormalEvent.m_Role.roleAttr.teamIndex)
            {
                isOK = true;
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.GUILD)
        {
            if (Singleton<Role>.Instance.roleAttr.guildId == chatRoleNormalEvent.m_Role.roleAttr.guildId)
            {
                isOK = true;
            }
        }
        if(isOK)
        {
            chatRoleNormalEvent.ShowNewChatTip(chatMsgInfo.msg);
        }
    }
    private void handlePlayChatTipOnBattle(ChatMsgInfo chatMsgInfo)
    {
        bool isOK = false;
        if (chatMsgInfo == null) return;
        if (chatMsgInfo.roleAttr == null) return;
        if (chatMsgInfo.roleAttr.rid <= 0) return;
        //看下该rid 的RoleBattleEvent 是否存在
        RoleBattleEvent chatRoleNormalEvent = Singleton<BattleLogic>.Instance.GetRoleBattleEvent(chatMsgInfo.roleAttr.rid);
        // The speaker's battle actor is looked up by rid. A missing or disabled actor ends the
        // call before any channel rule is checked.
        if (chatRoleNormalEvent == null || chatRoleNormalEvent.enabled == false) return;


        // Uses the same channel rules as handlePlayChatTip, but plays a battle tip passing 2f
        // instead of a world bubble.
        if (chatMsgInfo.channelType == ChannelType.WORLD)
        {
            isOK = true;
        }
        else if (chatMsgInfo.channelType == ChannelType.MAP)
        {
            isOK = true;
        }
        else if (chatMsgInfo.channelType == ChannelType.TEAM)
        {
            if (Singleton<Role>.Instance.roleAttr.teamIndex == chatRoleNormalEvent.m_Role.roleAttr.teamIndex)
            {
                isOK = true;
            }
        }
        else if (chatMsgInfo.channelType == ChannelType.GUILD)
        {
            if (Singleton<Role>.Instance.roleAttr.guildId == chatRoleNormalEvent.m_Role.roleAttr.guildId)
            {
                isOK = true;
            }
        }
        if (isOK)
        {
            chatRoleNormalEvent.PlayBattleDTip(chatMsgInfo.msg, 2f);
        }
    }
    public void SaveChatMsg(ChatMsgInfo chatMsgInfo,long rid = 0)
    {
        // Every non-private channel, including Local, must already have a list in m_ChatListData,
        // because it is indexed here directly.
        if (chatMsgInfo.channelType != ChannelType.PRIVATE)
        {
            SingletonTemplate<NetDataManager>.Instance.m_ChatListData[chatMsgInfo.channelType].Add(chatMsgInfo);
            SingletonTemplate<NetDataManager>.Instance.m_ChatList.Add(chatMsgInfo);
            // Records stored for another login are kept silently, with no UI event.
            if (rid == Role.curLoginRid)
            {
                EventManager.OnGetChatMsg.BroadcastMessage(chatMsgInfo);
            }
            // Trimming runs before the bubble, so a recycle event can be broadcast ahead of the
            // bubble for the same message.
            CheckChatItemCountOverMax(chatMsgInfo.channelType,rid);
            // Bubbles appear only in the Gaming or Battle state. In any other state the message is
            // just stored.
            if ((SingletonTemplate<StateMachine>.Instance.CurrentState as Gaming) != null)
            {
                handlePlayChatTip(chatMsgInfo);
            }
            else if((SingletonTemplate<StateMachine>.Instance.CurrentState as Battle) != null)
            {
                handlePlayChatTipOnBattle(chatMsgInfo);
            }
        }
        else
        {
            long tRid;
            // Picks the peer that keys the conversation. If login 5 sends to 9, targetRid 9
            // differs from rid 5, so the key is 9. If 9 sends to 5, targetRid equals rid, so the
            // key is the sender, 9.
            if (rid != chatMsgInfo.targetRid)
            {
                tRid = chatMsgInfo.targetRid;
            }
            else
            {
                tRid = chatMsgInfo.roleAttr.rid;
            }
            // The per-peer list is created on the first message with that peer.
            if (MultiDataMgr<Role>.GetEx(rid).m_FriendMsg.ContainsKey(tRid) == false)
            {
                MultiDataMgr<Role>.GetEx(rid).m_FriendMsg[tRid] = new List<ChatMsgInfo>();
            }
            MultiDataMgr<Role>.GetEx(rid).m_FriendMsg[tRid].Add(chatMsgInfo);
            if (rid == Role.curLoginRid)
            {
                EventManager.OnGetPrivateChatMsg.BroadcastMessage(chatMsgInfo);
            }
            CheckPrivateChatItemCountOverMax(tRid,rid);
        }
    }
    private void CheckPrivateChatItemCountOverMax(long tRid, long rid)
    {
        if (MultiDataMgr<Role>.GetEx(rid).m_FriendMsg[tRid].Count > MaxPrivateChatItemCount)
        {
            // Like the public lists, this drops the 29 oldest entries once the count passes 100,
            // then tells the current login's UI with the PRIVATE channel id.
            MultiDataMgr<Role>.GetEx(rid).m_FriendMsg[tRid].RemoveRange(0, DelPrivateChatItemCount - 1);
            if (rid == Role.curLoginRid)
            {
                EventManager.OnGetChatRecyle.BroadcastMessage((int)ChannelType.PRIVATE);
            }
        }
    }
    private void CheckChatItemCountOverMax(ChannelType channelType, long rid)
    {
        if (channelType != ChannelType.PRIVATE)
        {
            // The per-channel list and the combined list have independent caps, so either can be
            // trimmed without the other.
            if (SingletonTemplate<NetDataManager>.Instance.m_ChatListData[channelType].Count > MaxChatItemCount)
            {
                SingletonTemplate<NetDataManager>.Instance.m_ChatListData[channelType].RemoveRange(0, DelChatItemCount - 1);
                if (rid == Role.curLoginRid)
                {
                    EventManager.OnGetChatRecyle.BroadcastMessage((int)channelType);
                }
            }
            if (SingletonTemplate<NetDataManager>.Instance.m_ChatList.Count > MaxChatItemCount)
            {
                SingletonTemplate<NetDataManager>.Instance.m_ChatList.RemoveRange(0, DelChatItemCount - 1);
                if (rid == Role.curLoginRid)
                {
                    // A recycle on the combined list is broadcast with channel id 0, not with a
                    // ChannelType value.
                    EventManager.OnGetChatRecyle.BroadcastMessage(0);
                }
            }
        }
    }
    /// <summary>
    /// The str argument is a format string: {0} receives the link markup built from rid, type,
    /// index and id with empty display text, and {1} receives num. The record has no roleAttr, so
    /// both bubble helpers return immediately.
    /// </summary>
    public static void SendToChatMsg(string str, int type, long rid,int index,long id,int num)
    {
        ChatMsgInfo chatMsgInfo = new ChatMsgInfo();
        chatMsgInfo.channelType = ChannelType.Local;
        TMPLinkSet set = new TMPLinkSet(rid,type, index, id,"");
        chatMsgInfo.msg = string.Format(str, TMPUtils.TMPLinkData(set,"",false),num);
        Singleton<ChatLogic>.Instance.SaveChatMsg(chatMsgInfo,Role.curLoginRid);
    }
    /// <summary>
    /// Same as the overload above, but with a caller-built link set.
    /// </summary>
    public static void SendToChatMsg(string str, TMPLinkSet linkSet, int num)
    {
        ChatMsgInfo chatMsgInfo = new ChatMsgInfo();
        chatMsgInfo.channelType = ChannelType.Local;
        chatMsgInfo.msg = string.Format(str, TMPUtils.TMPLinkData(linkSet, "", false), num);
        Singleton<ChatLogic>.Instance.SaveChatMsg(chatMsgInfo,Role.curLoginRid);
    }
    /// <summary>
    /// Stores the text as-is on the Local channel for the current login, without formatting.
    /// </summary>
    public static void SendToChatMsg(string str)
    {
        ChatMsgInfo chatMsgInfo = new ChatMsgInfo();
        chatMsgInfo.channelType = ChannelType.Local;
        chatMsgInfo.msg = str;
        Singleton<ChatLogic>.Instance.SaveChatMsg(chatMsgInfo,Role.curLoginRid);
    }
}
