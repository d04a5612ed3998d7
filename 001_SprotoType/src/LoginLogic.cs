/*
 * Turns a server-list reply into the shared AreaList singleton that the rest of the client reads.
 * OnServerListResponse copies the notice id and extra type from the reply, then hands its areas to
 * UpdateAreaList, which rebuilds the area, server and role lists from scratch. The two
 * UpdateAreaList overloads take different area message types and differ only in how much of each
 * role they copy.
 */
using Sproto;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class LoginLogic
{
    /// <summary>
    /// Holds the singleton instance, so every LoginLogic writes into the same AreaList.
    /// </summary>
    private AreaList m_areaList = Singleton<AreaList>.Instance;

    /// <summary>
    /// Expects _resp to be a System_ServerList.response; rid is not read, and the method always
    /// returns null.
    /// </summary>
    public MessageRouteArg OnServerListResponse(SprotoTypeBase _resp, long rid)
    {
        m_areaList.m_areaList.Clear();
        System_ServerList.response response = _resp as System_ServerList.response;

        m_areaList.maxNoticeId = response.maxNoticeId;
        m_areaList.type = response.extra;
        // Replaces rather than merges the previous list, since UpdateAreaList clears it again
        // before adding.
        UpdateAreaList(response.areaList);
        return null;
    }

    /// <summary>
    /// Builds one AreaInfo per input area, in input order, each holding its servers and each server
    /// its roles. This overload also copies each role's element values (earth, water, fire, wind)
    /// and combat stats.
    /// </summary>
    public void UpdateAreaList(List<NewAreaList> areaList)
    {
        m_areaList.m_areaList.Clear();
        foreach (var area in areaList)
        {
            AreaList.AreaInfo areaInfo = new AreaList.AreaInfo();

            // An area with no server list is still added, just with an empty server list.
            if (area.serverList != null)
            {
                foreach (var item in area.serverList)
                {
                    AreaList.ServreInfo info = new AreaList.ServreInfo();
                    info.m_serverName = item.gameName;
                    // Optional fields missing from the message fall back to defaults: open time
                    // and online count become 0, and the maintenance flag becomes true, so a
                    // server that does not report its state is treated as under maintenance.
                    info.m_openTime = item.HasOpenTime ? item.openTime : 0;
                    info.m_online = item.HasOnline ? item.online : 0;
                    info.m_isMaintain = item.HasIsMaintain ? item.isMaintain : true;
                    info.m_serverNode = item.gameNode;
                    info.m_maxRole = item.maxRole;
                    // A null role list leaves the server with no roles instead of failing.
                    if (item.roleList != null)
                    {
                        foreach (var role in item.roleList)
                        {
                            AreaList.RoleInfo roleInfo = new AreaList.RoleInfo();
                            roleInfo.m_headId = role.headId;
                            roleInfo.m_level = role.level;
                            roleInfo.m_name = role.name;
                            roleInfo.m_trans = role.trans;
                            roleInfo.m_rid = role.rid;

                            roleInfo.earth = role.earth;
                            roleInfo.water = role.water;
                            roleInfo.fire = role.fire;
                            roleInfo.wind = role.wind;

                            roleInfo.physicalAttack = role.physicalAttack;
                            roleInfo.physicalDefense = role.physicalDefense;
                            roleInfo.hpMax = role.hpMax;
                            roleInfo.agile = role.agile;
                            roleInfo.m_lastLoginTime = role.lastLoginTime;
                            info.m_roleList.Add(roleInfo);
                        }
                    }
                    areaInfo.m_serverList.Add(info);
                }
            }
            areaInfo.m_areaName = area.areaName;
            m_areaList.m_areaList.Add(areaInfo);
        }
    }

    /// <summary>
    /// Same rebuild as the other overload, for the reply's own area type. Each role gets only head,
    /// level, name, trans, rid and last login time; the element and combat fields stay as RoleInfo
    /// constructs them.
    /// </summary>
    public void UpdateAreaList(List<System_ServerList.response.AreaList> areaList)
    {
        m_areaList.m_areaList.Clear();
        foreach (var area in areaList)
        {
            AreaList.AreaInfo areaInfo = new AreaList.AreaInfo();

            if (area.serverList != null)
            {
                foreach (var item in area.serverList)
                {
                    AreaList.ServreInfo info = new AreaList.ServreInfo();
                    info.m_serverName = item.gameName;
                    info.m_openTime = item.HasOpenTime ? item.openTime : 0;
                    info.m_online = item.HasOnline ? item.online : 0;
                    info.m_isMaintain = item.HasIsMaintain ? item.isMaintain : true;
                    info.m_serverNode = item.gameNode;
                    info.m_maxRole = item.maxRole;
                    if (item.roleList != null)
                    {
                        foreach (var role in item.roleList)
                        {
                            AreaList.RoleInfo roleInfo = new AreaList.RoleInfo();
                            roleInfo.m_headId = role.headId;
                            roleInfo.m_level = role.level;
                            roleInfo.m_name = role.name;
                            roleInfo.m_trans = role.trans;
                            roleInfo.m_rid = role.rid;
                            roleInfo.m_lastLoginTime = role.lastLoginTime;
                            info.m_roleList.Add(roleInfo);
                        }
                    }
                    areaInfo.m_serverList.Add(info);
                }
            }
            areaInfo.m_areaName = area.areaName;
            m_areaList.m_areaList.Add(areaInfo);
        }
    }

    /// <summary>
    /// Returns the constant 1 to every caller.
    /// </summary>
    public static int getSystem()
    {
        return 1;
    }
}
