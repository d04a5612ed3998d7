/*
 * Holds one role's social data: friends, friend applications and recent chat partners as role
 * attributes keyed by a long id, plus chat message lists under the same kind of key. Instance
 * reads the shared Singleton<Friend>.
 */
using System;
using System.Collections.Generic;
using SprotoType;
[Serializable]
public class Friend : MultiSingleton
{
    public static Friend Instance { get { return Singleton<Friend>.Instance; } }
    public Dictionary<long, RoleAttr> m_FirendList = new Dictionary<long, RoleAttr>();       //好友
    public Dictionary<long, RoleAttr> m_FirendApplyList = new Dictionary<long, RoleAttr>();     //好友申请列表
    public Dictionary<long, RoleAttr> m_FirendRecentList = new Dictionary<long, RoleAttr>();    //最近聊天
    public Dictionary<long, List<ChatMsgInfo>> m_FriendChatList = new Dictionary<long, List<ChatMsgInfo>>();    //聊天记录列表
}
