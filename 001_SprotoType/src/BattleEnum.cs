/// <summary>
/// 战斗状态
/// </summary>
public enum BattleMode{
	/// <summary>
	/// Starts at 1, so default(BattleMode) is 0 and matches no named phase.
	/// </summary>
	INIT = 1,	//初始化阶段
	PLAY = 2,	//播放阶段
	CMD = 3,	//发指令阶段
	END = 4,	//战斗结束阶段
}

/// <summary>
/// 战斗指令类型
/// </summary>
public enum BattleCmd
{
    NONE = -2,  //初始化没有指令
    CHANGECMD = -1, //改变目标
	/// <summary>
	/// STANDBY takes 0 after CHANGECMD = -1, so ATTACK through EQUIP are 1 to 10; reordering them
	/// changes their values.
	/// </summary>
	STANDBY,	//静止
	ATTACK,		//攻击
	DEFENSE,	//防御
    MAGIC,      //技能
    ITEM,       //物品
    TRICK,      //伪装
    TRUMP,      //法宝
    PROTECT,    //保护
    CALL,       //召唤
    ESCAPE,     //逃跑(战斗中是逃跑指令)
    CAPTURE,    //捕捉
    EQUIP,      //装备
    EVENT = 50, //事件
    DOT_HOT = 101,   //伤害值表现未定
    NONOESCAPE = 150, //不能逃跑
    TRANS_DEVIL = 200,//转轮魔
    /// <summary>
    /// SPURT through TRIP continue from TRANS_DEVIL as 201 to 204.
    /// </summary>
    SPURT,          //喷火
    REFLEX,		//反震
    BEATBACK,   //反击
    TRIP,       //绊倒
}

/// <summary>
/// 战斗指令图标
/// </summary>
public enum BattleCmdIcon
{
    ESCAPE = 7000,  //逃跑
    ATTACK = 8000,  //攻击
    DEFENSE = 9000, //防御
}

/// <summary>
/// 指令队列状态
/// </summary>
public enum BattleCmdStatus
{
	/// <summary>
	/// Starts at 1, so a default status of 0 matches no named member.
	/// </summary>
	WAIT = 1,	//等待指令
	CMD = 2,	//完成指令
	PLAY = 3,	//完成播放
}

/// <summary>
/// 战斗计算伤害类型
/// </summary>
public enum BattleDamage
{
	NONE,	    //无类型
	PHYSICAL,	//物伤
	MAGIC,		//法伤
	HEAL_HP,	//加血
	HEAL_MP,	//补蓝
    HEAL_SP,    //加怒气
    MPDAMAGE,   //MP伤害
    SPDAMAGE,   //怒气伤害
    DOT_PHYSICAL,//dot物理伤害
    DOT_MAGIC, //dot法术伤害
    REFLEX_DAMAGE,//反震伤害
}

/// <summary>
/// 战斗边框类型
/// </summary>
public enum BattleBorder
{
    NONE,       //无类型
    PHYSICAL,   //物理
    MAGIC,      //法术
}


public enum BattleStatuDeal
{
    ADD = 1,    //增加
    DELETE = 2, //删除
    MISS = 3,   //改变
}


public enum BattleFlag
{
	/// <summary>
	/// Each member is one bit, so flags combine with | and are tested with (flags &amp; X) != 0.
	/// </summary>
	NONE = 0,                                   //没有任何标识
	DEATH_BLOW = 1,                             //致命一击
	DIE = 2,                                    //死亡
	FLY = 4,                                    //飞行
	DODGE = 8,                                  //闪避
	CRIT = 16,                                  //暴击
	AFK = 32,                                   //gi暴
	RELIVE = 64,                                //复活状态
	PROTECT = 128,                              //保护
	DEFENSE  = 256,                             //防御
	INVINCIBLE = 512,                           //无敌
	BLOCK = 1024,                               //格档
	SHIELD = 2048,                              //护身
	PARRY = 4096,                               //招架
	SOUL_LINK = 8192,                           //心灵止水
	GEMINI = 16384,                             //连击
	ELEMENT = 32768,                            //伤害值是属性伤害
	SNEER = 65536,                              //嘲讽
	FINALHIT = 131072,                          //最后一击
	ROLE_DIE = 0x40000, //队伍全部死亡           //角色死亡（宝宝复活）
	ROLE_FLY = 0x80000, //队伍全部飞行           //角色飞行（宝宝飞行）
	ADD_ATTACK = 0x100000,						//加攻击值（不是加速）
	PHYSICAL_ABSORB = 0x200000,					//物理吸收
	MISS            = 0x400000,					//失手
	RABSORB_DIE     = 0x800000,					//坐骑吸收（死亡）
	RABSORB_FLY     = 0x1000000,				//坐骑吸收（飞行）
	ASSAULT			= 0x2000000,				//突击攻击，有buff效果伤害值结束后消除
	FALLHORSE		= 0x4000000,				//落马(丢货)
	NONO            = 0x8000000,				//招架反击
	MAGIC_DODGE     = 0x10000000,				//法术闪避
	PHYSICAL_REFLEX = 0x20000000,				//物理反伤
}


public enum BattlePos
{
    /// <summary>
    /// Down slots run 0 to 13 and up slots 20 to 33, inside the 20-slot sides set by
    /// BattleNum.SIDE_MAX.
    /// </summary>
    SIDE_DOWN_BEGIN = 0,
    SIDE_DOWN_END = 13,					//					0 - 13,  加第8个怪位为隐藏位置
    SIDE_UP_BEGIN = 20,
    SIDE_UP_END = 33,					//					20 - 33  加第28个怪位为隐藏位置
}

//自己方向还是敌人方向
public enum BattleSide
{
    SIDE_NONE = -1,
    SIDE_DOWN = 0,		//下边的（自己方位）
    SIDE_UP = 1,		//上边的（敌人方位）
    /// <summary>
    /// With SIDE_MAX = 20 these give 0, 19, 20 and 39. SIDE_DOWN_BEGIN equals SIDE_DOWN (0), so
    /// ToString on 0 may return either name.
    /// </summary>
    SIDE_DOWN_BEGIN = SIDE_DOWN * (int)BattleNum.SIDE_MAX,
    SIDE_DOWN_END = SIDE_DOWN_BEGIN + (int)BattleNum.SIDE_MAX - 1,
    SIDE_UP_BEGIN = SIDE_UP * (int)BattleNum.SIDE_MAX,
    SIDE_UP_END = SIDE_UP_BEGIN + (int)BattleNum.SIDE_MAX - 1,
}

//自己方向还是敌人方向
public enum BattleSidePos
{
    SIDE_DOWN = 0,						//下边的（自己方向）
    SIDE_UP = 1,						//上边的（敌人方向）
    SIDE_DOWN_BEGIN = SIDE_DOWN * (int)BattleNum.SIDE_MAX,
    /// <summary>
    /// MID is BEGIN + 4: 4 on the down side, 24 on the up side.
    /// </summary>
    SIDE_DOWN_MID = SIDE_DOWN_BEGIN + 4,
    SIDE_DOWN_END = SIDE_DOWN_BEGIN + (int)BattleNum.SIDE_MAX - 1,
    SIDE_UP_BEGIN = SIDE_UP * (int)BattleNum.SIDE_MAX,
    SIDE_UP_MID = SIDE_UP_BEGIN + 4,
    SIDE_UP_END = SIDE_UP_BEGIN + (int)BattleNum.SIDE_MAX - 1,
}

/// <summary>
/// 战斗最大人数
/// </summary>
public enum BattleNum
{
	/// <summary>
	/// MAX is both sides combined, 2 × SIDE_MAX = 40. BattleSide and BattleSidePos derive their
	/// ranges from SIDE_MAX, so changing it moves them too.
	/// </summary>
	MAX = 40,
    SIDE_MAX=20,//每边一半 0-19 20-39
}

public interface BattlePassiveEvent
{

	void TriggerEvent(EPassiveEventType eventType, BattleEventData eventData);
}

/// <summary>
/// 战斗指令都会用到的信息
/// </summary>
public enum BattleTarget
{
    /// <summary>
    /// Values group by hundreds: 1xx enemy, 2xx own side, 3xx either side, 5xx and 6xx pets and
    /// rows. RANDOM stands apart at 99999.
    /// </summary>
    RANDOM = 99999,     //随机目标
    ANY_ENEMY = 101,    //任意单体敌人
    ANY_ENEMY_LIVE =102,//任意单体活着的敌人
    ANY_SELF = 201,     //任意单体自己
    ONLY_SELF = 202,
	WITHOUT_SELF = 203, // 除自己外友方任意单体
    ANY_SELF_LIVE =204,//任意单体活着的自己
    SELF_WITHOUT_WATER = 205,//只能对自己使用（水润术），无需选择目标
    ANY_SELF_DIE = 208,//任意一个死亡的自己
    WITHOUT_SELF_LIVE = 210, // 除自己外活着的友方任意单体
	ANY_LIVE = 301,				//活着的任意单体，1玩家，2宠物		只能中立类或攻击类使用
	ALL_LIVE = 302,				//双方所有活着的单位
	//501-599 单体类宠物
    ANY_ENEMY_LIVE_PET = 503,        //敌方活着的宠物
    //600-699 怪物阵法
    EMEMY_ONE_ROW = 602, // 敌方排
    ENEMY_BEHIND_BACK = 603,  //敌方后排
    ENEMY_LEFT_RIGHT = 604, // 敌方左右列
    ONLY_SELF_LIVE_PET = 606,        //活着的自己方宠物
	ONLY_SELF_FOR_PET = 607,		//自己，必须宠物
    ANY_ENEMY_DIE_PET = 608,        //死亡的任意一个宠物
    ANY_LIVE_NOT_SELF = 609,        //除了自己的活着双方单体
    ANY_SELF_DIE_PET = 610,         //自方死亡宠物
    ANY_SELF_PET = 611,            //任意一方宠物
    ANY_ENEMY_PET = 612,        //任意一方宠物
	SELF_ONE_ROW = 613,		//双方指定排
}

/// <summary>
/// 战斗类型
/// </summary>
public enum BattleTeamType
{
    None = 0,
    Atc = 1,
    Die = 2,
    Select = 3
}

/// <summary>
///战斗光环背景
/// </summary>
enum BgType
{
    Bg1,
    Bg2,
    Bg3,
    Bg4,
    /// <summary>
    /// Count is 4, the number of backgrounds above it, usable as an array length or loop bound.
    /// </summary>
    Count
}

/// <summary>
/// 战斗中小菜单状态
/// </summary>
public enum BattleReady
{
	YES = 1,
	NO = 2
}

/// <summary>
/// 飞行视效枚举
/// </summary>
public enum BattleFlyEffect
{
	/// <summary>
	/// FLY_MIN and FLY_MAX bound the range, with FLY_ONE and FLY_TWO between them.
	/// </summary>
	FLY_MIN = 0,
	FLY_ONE = 1,
	FLY_TWO = 2,
	FLY_MAX = 3,
}

public enum BattleField
{
	NONE  = 0,	//混沌，什么也不是
	EARTH = 1,	//地
	WATER = 2,	//水
	FIRE  = 3,	//火
	WIND  = 4,	//风
}

public enum BattleEffectType
{
    BEHIND = 0,  //背后效果
    FRONT = 1,//前段效果
    DOWN = 2,//脚下地面
}

//异常状态显示名称
public enum BattleBuffType
{
	BUFF = 1,				//增益效果
	DEBUFF = 2,				//减益效果
	SUPER = 3,				//免疫效果
}


public enum BattleDeBuffAssetName
{
    /// <summary>
    /// Values are sparse, so an arbitrary int cast to this type may match no name.
    /// </summary>
    none = 0,//无
    zhongdu = 4,//中毒
    hunluan = 6,//混乱
    xuruo = 7,//虚弱
    shuidi = 9,//睡眠
    wuyu = 10,//无鱼
    shuxingzhuanhuan = 11,//属性转换
    leidian = 19,//雷电
    xunyun = 20, //昏迷
    zhizhuwang = 22,//蜘蛛王
    judu = 24,     //剧毒
}

//召唤兽出战和召唤兽收回
public enum BattleMonsterCall
{
    CALLUP = 1,     //出战
    CALLDOWN = 2,   //收回
}

/// <summary>
/// 指令参数目标规则
/// </summary>
public enum CmdArgTargetRule
{
    NONE = 0,           //无
    SELF_ROLE = 1,      //自己角色
    SELF_PET = 2,       //自己宠物
    RANDOM_ENEMY = 3,   //随机敌人
    RANDOM_TEAMER = 4,  //随机队友
}
