/*
 * Applies server friend data to the Friend object stored in MultiDataMgr under the owner's rid.
 * The info handler upserts friend entries, and the apply handler clears, removes or adds pending
 * applications. Both return null, so they hand no arg back for routing.
 */
using UnityEngine;

public class FriendLogic
{
    /// <summary>
    /// 获得好友信息
    /// </summary>
    /// <param name="_resp"></param>
    /// <returns></returns>
    public MessageRouteArg OnFriendInfoResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        SprotoType.Friend_FriendInfo.request friendInfo = _resp as SprotoType.Friend_FriendInfo.request;

        Friend friend = MultiDataMgr<Friend>.GetEx(rid);

        // Entries are inserted or overwritten by key; friends that are absent from the message are
        // kept.
        foreach (var kv in friendInfo.friendInfos)
        {
            if (friend.m_FirendList.ContainsKey(kv.Key))
            {
                friend.m_FirendList[kv.Key] = kv.Value;
            }
            else
            {
                friend.m_FirendList.Add(kv.Key, kv.Value);
            }
        }
        return null;
    }
    /// <summary>
    /// 处理好友申请信息
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public MessageRouteArg OnFriendAddApplyResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        SprotoType.Friend_FriendAddApply.request friendApply = _resp as SprotoType.Friend_FriendAddApply.request;

        Friend friend = MultiDataMgr<Friend>.GetEx(rid);
        // Modes are checked in priority order: clear all, then delete the listed keys, then add.
        // The Has flags keep an unsent field from counting as true.
        if (friendApply.HasIsCleanAll && friendApply.isCleanAll)
        {
            friend.m_FirendApplyList.Clear();
        }
        else if (friendApply.HasIsDelete && friendApply.isDelete)
        {
            foreach (var kv in friendApply.friendApplys)
            {
                if (friend.m_FirendApplyList.ContainsKey(kv.Key))
                {
                    friend.m_FirendApplyList.Remove(kv.Key);
                }
            }
        }
        else
        {
            foreach (var kv in friendApply.friendApplys)
            {
                // Unlike the friend list, an existing application is not overwritten.
                if (!friend.m_FirendApplyList.ContainsKey(kv.Key))
                {
                    friend.m_FirendApplyList.Add(kv.Key, kv.Value);
                }
            }
        }

        return null;
    }


    /// <summary>
    /// 判断某玩家是不是好友
    /// </summary>
    /// <param name="rid"></param>
    /// <returns></returns>
    public bool IsFriend(long rid)
    {
        // Reads through Singleton<Friend>.Instance, not the rid-keyed store the handlers write to;
        // here rid is the player being checked, not the owner.
        return Singleton<Friend>.Instance.m_FirendList.ContainsKey(rid);
    }
}
