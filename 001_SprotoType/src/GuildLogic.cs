/*
 * Handles decoded guild and manor messages from the server. Each handler casts the incoming Sproto
 * object to its concrete response or pushed request type, then either writes the fields into
 * shared data objects from MultiDataMgr<T>.GetEx(0) and returns null, or packs them into a new
 * MessageRouteArg for the caller. Full snapshots replace stored data, while incremental pushes
 * patch it using the Has* presence flags. Several patches rely on collections that a snapshot must
 * already have set. Helpers at the end check the role's post, map job values to localized text and
 * count online members.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildLogic
{
    public MessageRouteArg OnGuildCreateResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        return null;
    }

    public MessageRouteArg OnPkGameInfoResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        // resp must really be a Guild_PkGameList.response; otherwise the as cast yields null and
        // the next line throws. The whole pkListInfo replaces the stored list.
        SprotoType.Guild_PkGameList.response castResp = resp as SprotoType.Guild_PkGameList.response;
        MultiDataMgr<PKGameInfo>.GetEx(0).pkGameInfoList = castResp.pkListInfo;
        return null;
    }
    /// <summary>
    /// Stores nothing; the family battle info reaches the caller only through the returned
    /// MessageRouteArg.
    /// </summary>
    public MessageRouteArg OngetFamilyBattleInfo(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Other_getFamilyBattleInfo.response castResp = resp as SprotoType.Other_getFamilyBattleInfo.response;
        MessageRouteArg arg = new MessageRouteArg();
        arg.FamilyBattleType = castResp.familyBattleInfo;
        return arg;
    }
    /// <summary>
    /// Applies a pushed guild info request as a partial update. Each field is written only when its
    /// Has flag is set, so absent fields keep their previous values. For example, a message
    /// carrying only guildLevel changes the level and leaves the name, member count and lists
    /// untouched.
    /// </summary>
    public MessageRouteArg OnGuildInfoResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_GuildInfo.request castResp = resp as SprotoType.Guild_GuildInfo.request;
        GuildInfo guildInfo = MultiDataMgr<GuildInfo>.GetEx(0);
        if (castResp.HasGuildId)
        {
            guildInfo.guildId = castResp.guildId;
        }
        if (castResp.HasGuildName)
        {
            guildInfo.guildName = castResp.guildName;
        }
        if (castResp.HasGuildLeader)
        {
            guildInfo.guildLeader = castResp.guildLeader;
        }
        if (castResp.HasGuildLevel)
        {
            guildInfo.guildLevel = castResp.guildLevel;
        }
        if (castResp.HasGuildCreateTime)
        {
            guildInfo.guildCreateTime = castResp.guildCreateTime;
        }
        if (castResp.HasGuildSprite)
        {
            guildInfo.guildSprite = castResp.guildSprite;
        }
        if (castResp.HasGuildSchedule)
        {
            guildInfo.guildSchedule = castResp.guildSchedule;
        }
        if (castResp.HasGuildIcon)
        {
            guildInfo.guildIcon = castResp.guildIcon;
        }
        if (castResp.HasGuildMemberCount)
        {
            guildInfo.guildMemberCount = castResp.guildMemberCount;
        }
        if (castResp.HasGuildDeclar)
        {
            guildInfo.guildDeclar = castResp.guildDeclar;
        }
        // The event and apply lists set here are the ones that OnGuildUpdateEventResponse and
        // OnGuildUpdateApplyListResponse later change in place.
        if (castResp.HasGuildEventInfos)
        {
            guildInfo.guildEvents = castResp.guildEventInfos;
        }
        if (castResp.HasGuildApplyList)
        {
            guildInfo.guildApplyList = castResp.guildApplyList;
        }
        if (castResp.HasGuildAutoRecive)
        {
            guildInfo.guildAutoRecive = castResp.guildAutoRecive;
        }
        if (castResp.HasGuildMaxMember)
        {
            guildInfo.guildMaxMember = castResp.guildMaxMember;
        }
        if (castResp.HasGuildActivePoint)
        {
            guildInfo.guildActivePoint = castResp.guildActivePoint;
        }
        if (castResp.HasGuildBuildInfos)
        {
            guildInfo.guildBuildInfos = castResp.guildBuildInfos;
        }

        return null;
    }
    /// <summary>
    /// Replaces the member map with one full page of members keyed by memberRid, records the page
    /// count, reorders the map by job and then resets the guild's refreshGuildMemberInfoFlag.
    /// </summary>
    public MessageRouteArg OnGuildMemberInfoResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_GuildMemberInfo.response castResp = resp as SprotoType.Guild_GuildMemberInfo.response;
        GuildMemberInfo guildMemInfo = MultiDataMgr<GuildMemberInfo>.GetEx(0);

        // Clearing first keeps members from a previously loaded page out of this one.
        guildMemInfo.m_GuildMemberInfos.Clear();
        for (int i = 0; i < castResp.guildMemberInfos.Count; ++i)
        {
            long memRid = castResp.guildMemberInfos[i].memberRid;
            guildMemInfo.m_GuildMemberInfos.Add(memRid, castResp.guildMemberInfos[i]);
        }
        guildMemInfo.m_GuildMemberMaxPage = castResp.maxPage;

        // The map cannot be sorted in place. Its entries are copied to a list, sorted and
        // re-inserted in that order.
        List<KeyValuePair<long, SprotoType.GuildMemberInfo>> list = new List<KeyValuePair<long, SprotoType.GuildMemberInfo>>(guildMemInfo.m_GuildMemberInfos);
        list.Sort(delegate (KeyValuePair<long, SprotoType.GuildMemberInfo> v1, KeyValuePair<long, SprotoType.GuildMemberInfo> v2)
        {
            // Orders entries by ascending memberGuildJob. For example, jobs 3, 1, 2 are
            // re-inserted in the order 1, 2, 3, so lower job values come first.
            return v1.Value.memberGuildJob >= v2.Value.memberGuildJob ? 1 : -1;
        });
        guildMemInfo.m_GuildMemberInfos.Clear();
        foreach (KeyValuePair<long, SprotoType.GuildMemberInfo> item in list)
        {
            guildMemInfo.m_GuildMemberInfos.Add(item.Key, item.Value);
        }

        MultiDataMgr<GuildInfo>.GetEx(0).refreshGuildMemberInfoFlag = false;

        return null;
    }
    /// <summary>
    /// Replaces the stored guild list page with the server's list, and casts curPage and allPage to
    /// int.
    /// </summary>
    public MessageRouteArg OnGuildListResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_GuildList.response castResp = resp as SprotoType.Guild_GuildList.response;
        GuildList guildList = MultiDataMgr<GuildList>.GetEx(0);

        guildList.m_GuildListInfo = castResp.guildLists;
        guildList.m_CurGuildPage = (int)castResp.curPage;
        guildList.m_MaxGuildPage = (int)castResp.allPage;

        return null;
    }
    /// <summary>
    /// Same storage as OnGuildListResponse, but for the server-pushed request form of the list, so
    /// both paths leave GuildList in the same shape.
    /// </summary>
    public MessageRouteArg OnSendGuildListResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_SendGuildList.request castResp = resp as SprotoType.Guild_SendGuildList.request;
        GuildList guildList = MultiDataMgr<GuildList>.GetEx(0);

        guildList.m_GuildListInfo = castResp.guildLists;
        guildList.m_CurGuildPage = (int)castResp.curPage;
        guildList.m_MaxGuildPage = (int)castResp.allPage;

        return null;
    }
    /// <summary>
    /// Prepends the pushed event, so index 0 holds the newest one received. If guildEvents was
    /// never set by OnGuildInfoResponse, the event is dropped and no new list is started.
    /// </summary>
    public MessageRouteArg OnGuildUpdateEventResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_UpdateGuildEvent.request castResp = resp as SprotoType.Guild_UpdateGuildEvent.request;
        GuildInfo guildInfo = MultiDataMgr<GuildInfo>.GetEx(0);
        if (guildInfo.guildEvents != null)
        {
            guildInfo.guildEvents.Insert(0, castResp.guildEventInfo);
        }

        return null;
    }
    /// <summary>
    /// An opType of 1 adds the applicant keyed by applyRid; any other value removes that applyRid.
    /// guildApplyList must already have been set by OnGuildInfoResponse, because it is used here
    /// without a null check.
    /// </summary>
    public MessageRouteArg OnGuildUpdateApplyListResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_UpdateGuildApply.request castResp = resp as SprotoType.Guild_UpdateGuildApply.request;
        GuildInfo guildInfo = MultiDataMgr<GuildInfo>.GetEx(0);
        if (castResp.opType == 1)
        {
            guildInfo.guildApplyList.Add(castResp.guildApplyInfo.applyRid, castResp.guildApplyInfo);
        }
        else
        {
            guildInfo.guildApplyList.Remove(castResp.guildApplyInfo.applyRid);
        }

        return null;
    }
    /// <summary>
    /// Applies one pushed member change. If the job is present and equal to 0, the member is
    /// removed. A known member gets only its present fields patched, including those in the nested
    /// memberAttr. An unknown member is stored whole. Nothing is re-sorted here, so a job change
    /// does not restore the order built by OnGuildMemberInfoResponse.
    /// </summary>
    public MessageRouteArg OnGuildUpdateGuildMemberResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_UpdateGuildMember.request castResp = resp as SprotoType.Guild_UpdateGuildMember.request;
        long memRid = castResp.guildMemberInfo.memberRid;
        var guildMemInfo = MultiDataMgr<GuildMemberInfo>.GetEx(0);
        // The job must be present for the removal test. A message without a job never removes a
        // member, even if memberGuildJob reads 0.
        if (castResp.guildMemberInfo.HasMemberGuildJob && castResp.guildMemberInfo.memberGuildJob == 0)
        {
            guildMemInfo.m_GuildMemberInfos.Remove(memRid);
        }
        else
        {
            if (guildMemInfo.m_GuildMemberInfos.ContainsKey(memRid))
            {
                if (castResp.guildMemberInfo.HasMemberOnline)
                {
                    guildMemInfo.m_GuildMemberInfos[memRid].memberOnline = castResp.guildMemberInfo.memberOnline;
                }
                if (castResp.guildMemberInfo.HasMemberGuildJob)
                {
                    guildMemInfo.m_GuildMemberInfos[memRid].memberGuildJob = castResp.guildMemberInfo.memberGuildJob;
                }
                if (castResp.guildMemberInfo.HasMemberLogout)
                {
                    guildMemInfo.m_GuildMemberInfos[memRid].memberLogout = castResp.guildMemberInfo.memberLogout;
                }
                if (castResp.guildMemberInfo.HasMemberJoinTime)
                {
                    guildMemInfo.m_GuildMemberInfos[memRid].memberJoinTime = castResp.guildMemberInfo.memberJoinTime;
                }
                // Attribute fields are copied one by one into the existing memberAttr, so the
                // stored object keeps any attributes the push leaves out.
                if (castResp.guildMemberInfo.HasMemberAttr)
                {
                    if (castResp.guildMemberInfo.memberAttr.HasName)
                    {
                        guildMemInfo.m_GuildMemberInfos[memRid].memberAttr.name = castResp.guildMemberInfo.memberAttr.name;
                    }
                    if (castResp.guildMemberInfo.memberAttr.HasLevel)
                    {
                        guildMemInfo.m_GuildMemberInfos[memRid].memberAttr.level = castResp.guildMemberInfo.memberAttr.level;
                    }
                    if (castResp.guildMemberInfo.memberAttr.HasTrans)
                    {
                        guildMemInfo.m_GuildMemberInfos[memRid].memberAttr.trans = castResp.guildMemberInfo.memberAttr.trans;
                    }
                    if (castResp.guildMemberInfo.memberAttr.HasHeadId)
                    {
                        guildMemInfo.m_GuildMemberInfos[memRid].memberAttr.headId = castResp.guildMemberInfo.memberAttr.headId;
                    }
                    if (castResp.guildMemberInfo.memberAttr.HasJob)
                    {
                        guildMemInfo.m_GuildMemberInfos[memRid].memberAttr.job = castResp.guildMemberInfo.memberAttr.job;
                    }
                }
            }
            else
            {
                // For an unseen rid, the incoming object is stored as is, even if it carries only
                // a few fields.
                guildMemInfo.m_GuildMemberInfos[memRid] = castResp.guildMemberInfo;
            }
        }

        return null;
    }
    public MessageRouteArg OnGuildNotifyResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_GuildNotify.request castResp = resp as SprotoType.Guild_GuildNotify.request;
        switch ((GuildNotify)castResp.operate)
        {
            case GuildNotify.GUILD_DISBAND:
            {
                break;
            }
            case GuildNotify.ADD_GUILD:
            {
                break;
            }
            case GuildNotify.INVITE_GUILD:
            {
                break;
            }
            case GuildNotify.REFUSE_INVITE_GUILD:
            {
                break;
            }
            case GuildNotify.EXIT_GUILD:
            {
                break;
            }
        }
        return null;
    }
    /// <summary>
    /// Overwrites the manor id, the fighting guilds and the owner info together, so all three come
    /// from the same push.
    /// </summary>
    public MessageRouteArg OnManorFightGuildListResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_ManorFightGuildList.request castResp = resp as SprotoType.Guild_ManorFightGuildList.request;
        GuildInfo guildInfo = MultiDataMgr<GuildInfo>.GetEx(0);
        guildInfo.manorId = castResp.manorId;
        guildInfo.guildManorFightGuildInfo = castResp.manorFightGuildInfo;
        guildInfo.guildManorOwnerInfo = castResp.manorOwnerInfo;
        return null;
    }
    public MessageRouteArg OnExitManorFightResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        return null;
    }
    /// <summary>
    /// Nothing is stored. The battle list and its page count go back to the caller in the returned
    /// MessageRouteArg, with videosMaxPage cast to int.
    /// </summary>
    public MessageRouteArg OnGetFamilyBattleListResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        MessageRouteArg arg = new MessageRouteArg();
        SprotoType.Guild_GetFamilyBattleList.response castResp = resp as SprotoType.Guild_GetFamilyBattleList.response;
        arg.familyBattleLists = castResp.familyBattleLists;
        arg.videosMaxPage = (int)castResp.videosMaxPage;
        return arg;
    }
    public MessageRouteArg OnGetFamilyBattleInfoResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        MessageRouteArg arg = new MessageRouteArg();
        SprotoType.Guild_GetFamilyBattleInfo.response castResp = resp as SprotoType.Guild_GetFamilyBattleInfo.response;
        arg.familyBattleInfos = castResp.familyBattleInfos;
        return arg;
    }

    /// <summary>
    /// Replaces the stored manor guild list as a whole.
    /// </summary>
    public MessageRouteArg OnGetAllManorGuildResponse(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_GetAllManorGuild.response castResp = resp as SprotoType.Guild_GetAllManorGuild.response;
        GuildInfo guildInfo = MultiDataMgr<GuildInfo>.GetEx(0);
        guildInfo.manorGuildInfo = castResp.manorGuildInfos;
        return null;
    }
    /// <summary>
    /// Forwards the pushed fight details to the caller in the returned MessageRouteArg without
    /// storing them.
    /// </summary>
    public MessageRouteArg OnManorFightDetailRequest(Sproto.SprotoTypeBase resp, long rid)
    {
        SprotoType.Guild_ManorFightDetail.request castResp = resp as SprotoType.Guild_ManorFightDetail.request;
        MessageRouteArg arg = new MessageRouteArg();
        arg.manorFightDetails = castResp.manorFightDetail;
        return arg;
    }
    /// <summary>
    /// Passes the boolean result and its data unchanged to
    /// ClientSendProtocolMsg.SendGuildInviteGuild.
    /// </summary>
    void InviteGuildResponseCallback(bool result, object data)
    {
        ClientSendProtocolMsg.SendGuildInviteGuild(result, data);
    }

    #region 自定义辅助函数
    /// <summary>
    /// 检查自身职位是否为权限符合值（军团长or脚色团长）
    /// </summary>
    public bool CheckIsLeaderOrElder(bool checkLeader = true, bool checkElder = true)
    {
        // A role with no guild, meaning guildId 0 or below, fails every check.
        if (Singleton<Role>.Instance.roleAttr.guildId <= 0)
        {
            return false;
        }
        // The post is read from roleAttr.manorPost and cast to int.
        int job = (int)Singleton<Role>.Instance.roleAttr.manorPost;
        // Both tests apply when both flags are set, so the defaults pass only post 1: post 2 fails
        // the leader test. With checkLeader false and checkElder true, posts up to 2 pass. With
        // both false, any post passes as long as the role is in a guild.
        if (checkLeader && job != 1)
        {
            return false;
        }
        if (checkElder && job > 2)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 根据军团职位获取职位名称
    /// </summary>
    public string GetGuildJobNameByType(GuildJob job)
    {
        switch (job)
        {
            case GuildJob.LEADER:
                return LanguageUtil.GetLanguageMsgByID(71031);
            case GuildJob.ELDER:
                return LanguageUtil.GetLanguageMsgByID(71032);
            case GuildJob.NORMAL:
                return LanguageUtil.GetLanguageMsgByID(71033);
            // Any job value not listed above falls back to message 71034 instead of failing.
            default:
                return LanguageUtil.GetLanguageMsgByID(71034);
        }
    }

    /// <summary>
    /// Counts members flagged online and returns 0 for an empty map. The map is read through
    /// Singleton&lt;GuildMemberInfo&gt;.Instance, whereas the handlers above write to
    /// MultiDataMgr&lt;GuildMemberInfo&gt;.GetEx(0).
    /// </summary>
    public int GetOnlineCount()
    {
        int count = 0;
        foreach (var item in Singleton<GuildMemberInfo>.Instance.m_GuildMemberInfos)
        {
            if (item.Value.memberOnline)
            {
                count++;
            }
        }
        return count;
    }
    #endregion
}
