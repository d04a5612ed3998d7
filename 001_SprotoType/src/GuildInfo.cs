/*
 * Plain data holders for guild and team state received through SprotoType messages; they contain
 * no logic. GuildInfo's lists and dictionaries have no initializers, so they stay null until
 * filled, while its two refresh flags start true.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

/// <summary>
/// Unlike FarTeamInfo, this class exposes no static Instance accessor.
/// </summary>
public class PKGameInfo : MultiSingleton
{
    public List<Guild_PkGameList.response.PkListInfoA> pkGameInfoList;
}

public class FarTeamInfo : MultiSingleton
{
    public static FarTeamInfo Instance { get { return Singleton<FarTeamInfo>.Instance; } }
    public List<Team_TeamFarJoin.response.TeamFarJoin> FarTeamInfoList;
    public long FarTeamType;
}

/// <summary>
/// 公会详细信息
/// </summary>
public class GuildInfo : MultiSingleton
{
    public long guildId;                //工会id              
    public string guildName;            //工会名字
    public  bool refreshGuildInfoFlag = true;  // 是否要刷新工会详细信息
    public string guildLeader;          //族长名字
    public long guildLevel;             //工会等级
    public long guildCreateTime;        //创建时间
    public long guildSprite;            //情绪
    public long guildSchedule;          //目标
    public long guildIcon;              //工会图标
    public long guildMemberCount;       //工会人数
    public long guildMaxMember;         //工会成员人数
    public string guildDeclar;          //工会宣言
    public long guildManor;             //占领庄园
    public List<GuildEventInfo> guildEvents;   //工会事件
    public Dictionary<long, GuildApplyInfo> guildApplyList; //申请列表
    public bool guildAutoRecive;        //工会是否自动批准加入
    /// <summary>
    /// Both manor-fight fields use types nested under the request side of
    /// Guild_ManorFightGuildList.
    /// </summary>
    public List<Guild_ManorFightGuildList.request.ManorFightGuildInfo> guildManorFightGuildInfo;
    public Guild_ManorFightGuildList.request.ManorOwnerInfo guildManorOwnerInfo;
    public long manorId;
    public bool refreshGuildMemberInfoFlag = true;//是否请求更新
    public List<GuildBuildInfo> guildBuildInfos;  //工会建设信息
    public long guildActivePoint;   //庄园活跃点
    public Dictionary<long, ManorGuildInfo> manorGuildInfo;// 庄园成员列表
}
