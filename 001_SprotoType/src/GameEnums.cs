/// <summary>
/// Declares top-level named integer codes and two callback delegate types, with no methods or
/// shared state. None of these types sits in a namespace, and two enums are internal, so only code
/// in the same assembly can name them. Several enums start above zero, so default(T) for them is 0,
/// which has no name and prints as "0". Many values are out of declaration order or leave gaps, so
/// read each member's number from its own line.
/// </summary>
public enum SoundEnum
{
    BUTTON_CLICK = 204,
    BUTTON_CLICK_1 = 217,
    WINDOWS_CLOSE = 203,
    WINDOWS_OPEN = 202,
    BATTLE_BEGIN = 215,
    ERROR = 213,
    ADD_BASEPOINT = 100,
    /// <summary>
    /// Values are unsorted: FLY_ONE 11 is the smallest and ATTACK 250 the largest.
    /// </summary>
    FLY_ONE = 11,
    FLY_TWO = 66,
    ATTACK = 250,
    HEAL = 102,
}

public enum SpriteFXType
{
    None = 0,
    Lightning = 1,
    LightningBolt = 2,
    Ice = 3,
    IcedFx = 4,
    GoldFx = 5,
    Fire = 6,
    FireAdd = 7,
    NewTeleportation = 8,
    Compression = 9,
    Destroyed = 10,
    GoldenFX = 11,
    Pixel = 12,
    Waterfall = 13,
    PlasmaRainbowColor = 14,
    PlasmaRainbow = 15,
    PlasmaShield = 16,
    ShinyReflect = 17,
}

public enum SpriteStoneAddType
{
    STAMINA = 1,
    VITALITY = 2,
    STRENGTH = 3,
    SPEED = 4,
    MAGIC = 5,
}

public enum StatusType
{
    operability = 0,
    noOperability = 1,
}

public enum SunType
{
    Normal = 0,
    Sun = 1,
    Night = 2,
}

public enum SystemNotify
{
    /// <summary>
    /// Members from 1 to 52 run without gaps; BATTLE_PVP_REQUEST stands apart at 9999.
    /// </summary>
    HEAL_FULL = 1,
    STONE_PET_GROW = 2,
    RIDE_LEVEL_LESS = 3,
    PET_TRANS_OK = 4,
    FETCH_EMAIL_FULL = 5,
    AIR_BUS_GO = 6,
    AIR_BUS_OVER = 7,
    MANOR_FIGHT_COUNT_DOWN = 8,
    MANOR_CALL = 9,
    MANOR_JOIN_OK = 10,
    MANOR_FIGHT_BEGIN_COUNT_DOWN = 11,
    MANOR_CALL_OK = 12,
    MANOR_EXIT_FIGHT = 13,
    RIDE_NOT_RULE = 14,
    PET_REHEATING_ITEM_NOT_ENOUGH = 15,
    ROLE_TRANS_ASK = 16,
    ROLE_REFUSE_TRANS = 17,
    ROLE_TRANS_PLACE_NOT_ENOUGH_ITEM = 18,
    ROLE_TRANS_PLACE_NOT_ENOUGH_PET = 19,
    ANSWER_ERROR = 20,
    GUILD_BUILD_LEVEL_UP = 21,
    GUILD_TASK_LIMIT_COUNT = 22,
    GUILD_BUILD_ADD_POINT = 23,
    GUILD_ADD_ACTIVEPOINT = 24,
    PET_FULL = 25,
    ITEM_FULL_TO_MAIL = 26,
    PET_FULL_TO_MAIL = 27,
    STUDY_RIDE_NOT_ENOUGH = 28,
    NPC_TALK_IN_TEAM = 29,
    PET_FUSION_ADD_TIME = 30,
    PET_FUSION_CAN_EAT = 31,
    PET_FUSION_GROW_MAX = 32,
    PET_FUSION_GROW_ADD = 33,
    HAD_HIGHT_LEVEL_BUFF = 34,
    EGG_HATCH_PET = 35,
    PET_NEW_SKILL = 36,
    EGG_EAT_WAIT_TIME = 37,
    MAP_MAX_TEAM_MEMBER = 38,
    MANOR_MATCH_WAIT = 39,
    NEED_ITEM_NUM = 40,
    NEED_HUOBI_NUM = 41,
    NEED_TASKID = 42,
    NEED_PET_NUM = 43,
    CREATE_ROLE_NUM = 44,
    BAG_FULL = 45,
    DEL_ITEM_NUM = 46,
    ADD_RIDE_RULE = 47,
    PET_BOOK_TIP = 48,
    LAN_ID_NORMAL = 49,
    FUBEN_TEAM_TIME = 50,
    FUBEN_FIGHT_TIME = 51,
    ROLE_TEACHER_ASK = 52,
    BATTLE_PVP_REQUEST = 9999,
}

public enum SystemPara
{
    None = 0,
    ItemName = 1,
    PetName = 2,
    NpcName = 3,
    ManorName = 4,
    CurrencyName = 5,
    TaskName = 6,
    MapName = 7,
    AruaName = 8,
    TileName = 9,
    TrailName = 10,
    SkinName = 11,
    SkillName = 12,
    PetNameByIndex = 13,
    AttackCityMonseterName = 14,
    TaskGroupName = 15,
    DateA = 16,
}

public enum TaskGroupType
{
    /// <summary>
    /// MIN shares 1 with MAIN_LINE, so ToString on 1 may return either name. MAX is 12, one past
    /// GUILD_TASK_3, so a loop from MIN while below MAX visits 1 to 11.
    /// </summary>
    MIN = 1,
    MAIN_LINE = 1,
    SIDE_LINE = 2,
    GUIDE = 3,
    DAILY = 4,
    DUNGEO = 5,
    ASSAULT = 6,
    JOB = 7,
    NEW = 8,
    GUILD_TASK_1 = 9,
    GUILD_TASK_2 = 10,
    GUILD_TASK_3 = 11,
    MAX = 12,
}

public enum TaskStatus
{
    /// <summary>
    /// The only negative value; NOFINISH at 100 leaves 6 to 99 unnamed.
    /// </summary>
    WAIT = -1,
    NONE = 0,
    ACCEPT = 1,
    FINISH = 2,
    GIVEUP = 3,
    UPDATE = 4,
    ACCEPT_CONDITON = 5,
    NOFINISH = 100,
}

public enum TaskType
{
    TALK = 1,
    MONSTER = 2,
    PATROL = 3,
    BATTLE = 4,
    TASK_ITEM = 5,
    ITEM = 6,
    PET = 7,
    USEITEM = 8,
    ANSWER = 9,
    Daily = 10,
    Guide = 11,
    CODE = 12,
    PutInPet = 13,
    NewRandAnwser = 14,
}

public enum TeamNotify
{
    LEADER_DEAL_RESULT = 1,
    INVITED_DEAL_RESULT = 2,
    MEMBER_KICK = 3,
    MEMBER_LEAVE = 4,
    DISBAND_TEAM = 5,
    LEAVE_NEW_LEADER = 6,
    NEW_LEADER = 7,
    JOIN_TEAM = 8,
    /// <summary>
    /// Value 9 has no member.
    /// </summary>
    APPLY_JOIN_REFUSE = 10,
    TEAM_FULL = 11,
    APPLY_INVALID = 12,
    APPLY_NOT_LEADER = 13,
    INVITE_JOIN_TEAM = 14,
    TRANSFER_LEADER = 15,
    RECALL_MEMBER_BATTLE = 16,
    RETURN_CALL = 17,
    RECALL_REFUSE = 18,
    OTHER_APPLY_LEADER = 19,
    APPLY_LEADER = 20,
    APPLY_LEADER_NOT_TEAM = 21,
    APPLY_LEADER_REFUSE = 22,
    MEMBER_RETURN = 23,
    LEADER_CAN_NOT_AFK = 24,
    TRANSFER_LEADER_REFUSE = 25,
}

public enum TeamStatus
{
    NONE = 0,
    LEADER = 1,
    MEMBER = 2,
    AFK = 3,
    PRE_RETURN = 4,
    PRE_LEAVE = 5,
    LOGOUT = 6,
}

/// <summary>
/// Any method with one BattleScene.DamgeInfo parameter and a void return can be assigned to this
/// delegate type.
/// </summary>
public delegate void TrajectoryOverCallback(BattleScene.DamgeInfo damageInfo);

public delegate void TripOverCallback();

public enum UIActivityShowMode
{
    Pet = 0,
    Stage = 1,
    Signin = 2,
    Entrust = 3,
    Active = 4,
    Question = 5,
    PK = 6,
}

public enum UIPayPlatformType
{
    /// <summary>
    /// Lowest value is 2 (ATM), so 0 and 1 have no name, and declaration order does not follow
    /// value.
    /// </summary>
    ELEVEN = 4,
    FLAMY = 5,
    MILIFE = 6,
    OKMART = 3,
    ATM = 2,
    HKPAY = 7,
    TWPAY = 8,
    WeiXin = 9,
    ZFB = 10,
}

/// <summary>
/// Values rise in declaration order with wide gaps, so comparing two members as ints orders them:
/// Warning 1000 compares greater than HeightLevel 600.
/// </summary>
public enum UIPriority
{
    LowLevel = 0,
    Normal = 100,
    Resident = 200,
    MidLevel = 500,
    HeightLevel = 600,
    Warning = 1000,
    HighestLevel = 1500,
}

public enum UISelectItemType
{
    Item = 0,
    Equip = 1,
    All = 2,
    Other = 3,
}

public enum UIStonePayShowMode
{
    Pay = 0,
    Power = 1,
    Fund = 2,
    Frist = 3,
    War = 4,
    Day = 5,
    TopUp = 6,
}

internal enum UIType
{
    Open = 0,
    New = 1,
    Edit = 2,
    Preview = 3,
}

public enum WeatherType
{
    None = 0,
    Rain = 1,
    Snow = 2,
    Sleet = 3,
    Hail = 4,
    RainAndLightning = 5,
    /// <summary>
    /// Value 6 has no member.
    /// </summary>
    RainAndCloud = 7,
    RainAndCloudAndLightning = 8,
}

public enum WuQiType
{
    GJian = 0,
    HXBiao = 1,
    STou = 2,
    FTou = 3,
}

public enum XiaLaType
{
    ChangDu1 = 0,
    ChangDu2 = 1,
    ChangDu3 = 2,
    Yanse = 3,
    Yanse2 = 4,
    DuoKuang1 = 5,
}

internal enum lotteyType
{
    start = 0,
    lottery = 1,
    Double = 2,
    bigSmall = 3,
    shaizi = 4,
}

public enum propertyType
{
    None = 0,
    earth = 1,
    water = 2,
    fire = 3,
    wind = 4,
}
