/*
 * Holds the server-selection data as a three-level tree: areas contain servers, and each server
 * contains the roles listed for it. The shared instance comes from Singleton<AreaList>, and
 * GetServerInfoByAreaName reads that instance rather than any object it is called on.
 */
using System;
using System.Collections.Generic;
using Data;
using UnityEngine;
using SprotoType;
using UnityEngine.Networking;
using DG.Tweening;

public class AreaList
{
    public long m_recommendInterval; //推荐服务器更新时间
    public long maxNoticeId;
    public long type;
    public class RoleInfo
    {
        public long m_headId;
        public long m_level;
        public string m_name;
        public long m_rid;
        public long m_trans;
        public long m_lastLoginTime;

        public long earth;
        public long water;
        public long fire;
        public long wind;
        public long physicalAttack;
        public long physicalDefense;
        public long hpMax;
        public long agile;
    }

    public class ServreInfo
    {
        public string m_serverName;
        public bool m_isMaintain;
        public long m_online;
        public long m_openTime;
        public bool m_refer;
        public string m_serverNode;
        public long m_maxRole;

        public List<RoleInfo> m_roleList = new List<RoleInfo>();
    }

    public class AreaInfo
    {
        public string m_areaName;
        public List<ServreInfo> m_serverList = new List<ServreInfo>();
    }

    public List<AreaInfo> m_areaList = new List<AreaInfo>();

    /// <summary>
    /// Scans areas in list order and returns the first whose name compares equal to _areaName. The
    /// result is the live m_serverList field, not a copy, and null means no area matched.
    /// </summary>
    public static List<ServreInfo> GetServerInfoByAreaName(string _areaName)
    {
        foreach (var info in Singleton<AreaList>.Instance.m_areaList)
        {
            if (info.m_areaName.CompareTo(_areaName) == 0)
            {
                return info.m_serverList;
            }
        }
        return null;
    }
}
