/*
 * Represents a game character. Per-role state such as attributes, buffs, items, pets, partners,
 * mail, team and task data lives in instance fields, while account, login and server details are
 * static and shared by every Role object. The shared instance comes from Singleton<Role> through
 * Instance, and other characters can be kept as separate Role objects in otherRoles. Whether any
 * Role is the player's own is decided by comparing its roleAttr.rid with the static curLoginRid,
 * so isMainRole only means something once curLoginRid has been set.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using SprotoType;

public class Role : MultiSingleton
{
    public static Role Instance { get { return Singleton<Role>.Instance; } }
    public static string account = string.Empty;
    public static string qnum = string.Empty;
    public static string password = string.Empty;
    public static string newPassword = string.Empty;
    public static string phone = string.Empty;
    public static string icode = string.Empty;
    public static string pcId;
    public static string clientVer;
    public static string pcIp = "";
    public static string wxId;
    public static string gameServerName;
    public static string gameServerNode;
    public static string tRid = string.Empty;
    public static Dictionary<long, bool> hadLoginRid = new Dictionary<long, bool>();    //已登陆过的角色

    public static List<BlackListData> blackRidList = new List<BlackListData>();      //黑名单列表
    public static List<long> blackRid = new List<long>();

    public class RoleBuffInfo
    {
        public long buffType;
        public long buffTurn;
        public long overlay;
        public long level;
    }

    public RoleAttr roleAttr = new RoleAttr();
    /// <summary>
    /// Buffs keyed by a long id, each holding its type, turn count, overlay count and level.
    /// </summary>
    public Dictionary<long, RoleBuffInfo> buffInfos = new Dictionary<long, RoleBuffInfo>();
    public Dictionary<long, TeamInfo> teamInfos = new Dictionary<long, TeamInfo>();
    public Dictionary<long, TaskInfo> taskInfos = new Dictionary<long, TaskInfo>();

    public bool logoutFlag;
    public long m_rawImage = 0;//record_client对应的代理原始角色id
    public long shieldAbsorb;
    public bool SelfRever;
    public bool loginOk;
    public bool forbidWalk;

    public Vector3 battleNowPos;
    public Vector3 battleTargetPos;

    public Dictionary<long, ItemInfo> itemInfos = new Dictionary<long, ItemInfo>();
    public Dictionary<long, PetInfo> petInfos = new Dictionary<long, PetInfo>();
    public Dictionary<long, PartnerInfo> partnerInfos = new Dictionary<long, PartnerInfo>();
    public Dictionary<long, EmailInfo> emailInfo = new Dictionary<long, EmailInfo>();

    public bool isMainRole
    {
        get
        {
            // Reads roleAttr without a null check; the field starts as a new RoleAttr, so it only
            // fails if replaced with null.
            return roleAttr.rid == curLoginRid;
        }
    }
    /// <summary>
    /// Other characters as full Role objects; they share every static field with the main role.
    /// </summary>
    public Dictionary<long, Role> otherRoles = new Dictionary<long, Role>();
    public Dictionary<long, List<ChatMsgInfo>> m_FriendMsg = new Dictionary<long, List<ChatMsgInfo>>();
    public bool isBattleDie;
    public bool isTransfering;
    public RoleAttr rideAttr;
    public static long serverTime;
    public bool IsWhether(long map, long x, long y)
    {
        // True only when the map and both coordinates equal roleAttr's map and nowPos exactly,
        // with nowPos components compared directly against the long arguments.
        if (roleAttr.map == map && roleAttr.nowPos.x == x && roleAttr.nowPos.y == y)
        {
            return true;
        }
        return false;
    }
    public bool isStaticNpc;

    private static long realCurLoginRid;

    //保存角色修改外观前的原始数据
    public Role m_BeforeRole = null;

    //当前宠物仓库的页数下标
    public long curPetDepotPage;
    //当前公共宠物仓库的页数下标
    public long curPetPublicDepotPage;

    /// <summary>
    /// 重复设置无变化
    /// </summary>
    public bool isRepeat;

    public GameObject UIRoleGo;

    /// <summary>
    /// 是否自动导航
    /// </summary>
    public bool isNavigate;

    public long roleBattlePos;
    public long readyStatus;

    /// <summary>
    /// 是否是第二层
    /// </summary>
    public bool earthRound;

    /// <summary>
    /// 角色技能使用次数信息
    /// </summary>
    public List<SkillUseTimesInfoEx> skillRoleUseTimesInfo;

    /// <summary>
    /// Static wrapper over realCurLoginRid with no checks, so changing it changes isMainRole for
    /// every Role at once.
    /// </summary>
    public static long curLoginRid
    {
        get { return realCurLoginRid; }
        set
        {
            realCurLoginRid = value;
        }
    }

    public float netDelay = 0f;
    public int TeamPos
    {
        get
        {
            // Converts the 1-based roleAttr.teamPos to a 0-based index: teamPos 1 gives 0 and
            // teamPos 3 gives 2, while teamPos 0 yields -1.
            return (int)roleAttr.teamPos - 1;
        }
    }

    /// <summary>
    /// 保护仓库和背包的标记
    /// </summary>
    public bool toProtectFlag;

    public TeamStatus FTeamStatus
    { 
        // Casts the long teamStatus through int to TeamStatus with no range check, so an unknown
        // number becomes an enum value with no named member.
        get { return (TeamStatus)(int)roleAttr.teamStatus; }
    }

    /// <summary>
    /// 服务器通知动作
    /// </summary>
    public long notifyType;
    public CommonNotifyArg notifyArg;
    public long notifyOperate;
    public bool result;
    public List<RoleAttr> notifyTeamInfos;//队伍信息

    public long waitRid;
}
