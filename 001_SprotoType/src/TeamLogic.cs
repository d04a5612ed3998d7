/*
 * Handlers for team Sproto messages. Each one takes the decoded message as SprotoTypeBase plus a
 * role id and casts it to the expected type. It then updates the cached role data in MultiDataMgr
 * or Singleton and returns a MessageRouteArg for the router, or null. OnTeamInfoResponse either
 * merges a partial sync into the cached team members or replaces them, then broadcasts
 * OnUpdateTeamInfo. CleanTeamInfo and IsSameTeam work on the Singleton role rather than on a
 * per-rid role.
 */
using SprotoType;
using Sproto;
using UnityEngine;

public class TeamLogic
{
    /// <summary>
    /// 队伍信息数据交互
    /// </summary>
    public MessageRouteArg OnTeamInfoResponse(SprotoTypeBase _req, long rid)
    { 
        Team_TeamInfo.request request = _req as Team_TeamInfo.request;
        Role role;
        role = MultiDataMgr<Role>.GetEx(rid);
        // With syncFlag set, the message carries only changed fields, and each one is copied only
        // when its Has flag is true; otherwise the whole member map is replaced.
        if (request.syncFlag)
        {
            foreach (var item in request.teamMembers)
            {
             
                // Every incoming member is compared against every cached member.
                foreach (var cached in role.teamInfos)
                {
                    // A partner entry is matched by dictionary key, and only when the cached entry
                    // also has partner info; every other pairing is matched by the role rid.
                    if (item.Value.HasPartnerInfo && cached.Value.partnerInfo != null)
                    {
                        if (item.Key.Equals(cached.Key))
                        {
                            if (item.Value.partnerInfo.HasPartnerLevel)
                            {
                                cached.Value.partnerInfo.partnerLevel = item.Value.partnerInfo.partnerLevel;
                            }
                            if (item.Value.partnerInfo.HasIsBattle)
                            {
                                cached.Value.partnerInfo.isBattle = item.Value.partnerInfo.isBattle;
                            }
                        }
                    }
                    else
                    {
                        if (item.Value.roleAttr.rid == cached.Value.roleAttr.rid)
                        {
                            if (item.Value.roleAttr.HasHp)
                            {
                                cached.Value.roleAttr.hp = item.Value.roleAttr.hp;
                            }
                            if (item.Value.roleAttr.HasHpMax)
                            {
                                cached.Value.roleAttr.hpMax = item.Value.roleAttr.hpMax;
                            }
                            if (item.Value.roleAttr.HasImageId)
                            {
                                cached.Value.roleAttr.imageId = item.Value.roleAttr.imageId;
                            }
                            if (item.Value.roleAttr.HasLevel)
                            {
                                cached.Value.roleAttr.level = item.Value.roleAttr.level;
                            }
                            if (item.Value.roleAttr.HasTrans)
                            {
                                cached.Value.roleAttr.trans = item.Value.roleAttr.trans;
                            }
                            if (item.Value.roleAttr.HasTeamStatus)
                            {
                                cached.Value.roleAttr.teamStatus = item.Value.roleAttr.teamStatus;
                            }

                            if (item.Value.roleAttr.HasBattlePetImage)
                            {
                                cached.Value.roleAttr.battlePetImage = item.Value.roleAttr.battlePetImage;
                            }

                            if (item.Value.roleAttr.HasRidePetImage)
                            {
                                cached.Value.roleAttr.ridePetImage = item.Value.roleAttr.ridePetImage;
                            }
                            if (item.Value.roleAttr.HasMp)
                            {
                                cached.Value.roleAttr.mp = item.Value.roleAttr.mp;
                            }
                            if (item.Value.roleAttr.HasMpMax)
                            {
                                cached.Value.roleAttr.mpMax = item.Value.roleAttr.mpMax;
                            }
                        }
                    }
  
                }
            }
        }
        else
        {
            role.teamInfos = request.teamMembers;
        }
      // Listeners get the rid stored on the updated role.
      EventManager.OnUpdateTeamInfo.BroadcastMessage(role.roleAttr.rid);
      // Nothing is passed on to the router for this message.
      return null;
    }

    public void CleanTeamInfo()
    {
        if (Singleton<Role>.Instance.teamInfos != null)
            Singleton<Role>.Instance.teamInfos.Clear();

        // Leaving a team resets the team index to 0, which IsSameTeam treats as having no team.
        if (Singleton<Role>.Instance.roleAttr.teamIndex != 0)
            Singleton<Role>.Instance.roleAttr.teamIndex = 0;
    }

    public MessageRouteArg OnApplyListInfoRequest(SprotoTypeBase _req, long rid)
    {
        return null;
    }

    /// <summary>
    /// 获取远程队伍信息
    /// </summary>
    public MessageRouteArg OnTeamFarInfoResponse(SprotoTypeBase resp, long rid)
    {
       SprotoType.Team_TeamFarJoin.response response = resp as Team_TeamFarJoin.response;
        // Far-team results always go to the slot with key 0, whatever rid the message came for.
        var farTeamInfo = MultiDataMgr<FarTeamInfo>.GetEx(0);
        farTeamInfo.FarTeamInfoList = response.teamInfo;
        farTeamInfo.FarTeamType = response.type;
        return null;
    }

    /// <summary>
    /// 申请加入队伍
    /// </summary>
    public MessageRouteArg OnApplyJoinTeamResponse(SprotoTypeBase _req, long rid)
    {
        Team_ApplyJoinTeam.response request = _req as Team_ApplyJoinTeam.response;
        
      
        string targetName = request.targetName;
        // Only the target name from the response is routed on.
        return new MessageRouteArg { name = targetName };
    }
    /// <summary>
    /// 修改队伍目标
    /// </summary>
    public MessageRouteArg OnTeamModifyTargetResponse(SprotoTypeBase _req, long rid)
    {
        Team_ModifyTarget.response response = _req as Team_ModifyTarget.response;
        return new MessageRouteArg { teamTargetId = response.targetId };
    }
    /// <summary>
    /// 队伍通用消息
    /// </summary>
    public MessageRouteArg OnTeamNotifyResponse(SprotoTypeBase _req, long rid)
    {
        Team_TeamNotify.request request = _req as Team_TeamNotify.request;

        var back = new MessageRouteArg();
        back.notifyOperate = request.notifyOperate;
        back.result        = request.result;
        back.teamInfos     = request.teamInfos;
        back.rid           = rid;
        
        // Notify data is cached only for roles other than the logged-in one; the logged-in role
        // gets it only through the returned argument.
        if (Role.curLoginRid != rid)
        {
            var role = MultiDataMgr<Role>.GetEx(rid);
            role.notifyOperate   = back.notifyOperate;
            role.result          = back.result;
            role.notifyTeamInfos = back.teamInfos;

            // A notify with no team list empties that role's cached members.
            if (request.teamInfos == null)
            {
                role.teamInfos.Clear();
            }

            // Resets the stored last team position on that role's scene script, if the role is
            // tracked there.
            if (AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(rid))
            {
                AOIHandler.Instance.m_OtherRoleScriptMaps[rid].ClearLastTeamPos();
            }
        }
      
        Debug.Log("OnTeamNotifyResponse:" + rid);

        return back;
    }

    public bool IsSameTeam(long rid)
    {
        var teamInfos = Singleton<Role>.Instance.teamInfos;
        // A team index of 0 or less means the local role has no team, so the member list is not
        // checked.
        if (Singleton<Role>.Instance.roleAttr.teamIndex <= 0)
            return false;

        foreach (var item in teamInfos)
        {
            // Members whose roleAttr is null are skipped.
            if (item.Value.roleAttr != null && item.Value.roleAttr.rid == rid)
                return true;
        }
        return false;
    }
}
