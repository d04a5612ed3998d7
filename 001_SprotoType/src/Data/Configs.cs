using tabtoy;
namespace Data
{
    public partial class Configs
    {
        /// <summary>
        /// Handler for the root Configs type itself; the row-type handlers below sit beside it.
        /// Every field here is static, so one value is shared by all Configs instances. Every field
        /// is private by default, so only code inside Configs can read or set it. None is readonly
        /// or initialised at its declaration, so each stays null until something assigns it.
        /// </summary>
        static DeserializeHandler<Configs> _ConfigsDeserializeHandler;
        /// <summary>
        /// 坐标点
        /// </summary>
        static DeserializeHandler<Vec3> _Vec3DeserializeHandler;
        /// <summary>
        /// 坐标点地图
        /// </summary>
        static DeserializeHandler<vec2map> _vec2mapDeserializeHandler;
        /// <summary>
        /// 范围
        /// </summary>
        static DeserializeHandler<area> _areaDeserializeHandler;
        /// <summary>
        /// 消耗信息
        /// </summary>
        static DeserializeHandler<costItem> _costItemDeserializeHandler;
        /// <summary>
        /// 属性信息
        /// </summary>
        static DeserializeHandler<attr> _attrDeserializeHandler;
        /// <summary>
        /// 道具奖励
        /// </summary>
        static DeserializeHandler<reward> _rewardDeserializeHandler;
        /// <summary>
        /// 等级范围
        /// </summary>
        static DeserializeHandler<levRange> _levRangeDeserializeHandler;
        /// <summary>
        /// 范围
        /// </summary>
        static DeserializeHandler<range> _rangeDeserializeHandler;
        /// <summary>
        /// 时间
        /// </summary>
        static DeserializeHandler<keyRange> _keyRangeDeserializeHandler;
        /// <summary>
        /// 时间段
        /// </summary>
        static DeserializeHandler<timeArea> _timeAreaDeserializeHandler;
        /// <summary>
        /// 传送点
        /// </summary>
        static DeserializeHandler<transferPoint> _transferPointDeserializeHandler;
        /// <summary>
        /// 传送条件
        /// </summary>
        static DeserializeHandler<transferCondition> _transferConditionDeserializeHandler;
        /// <summary>
        /// 活动条件单条信息
        /// </summary>
        static DeserializeHandler<activityrequireInfo> _activityrequireInfoDeserializeHandler;
        /// <summary>
        /// 活动详情
        /// </summary>
        static DeserializeHandler<ActivityDefine> _ActivityDefineDeserializeHandler;
        /// <summary>
        /// 活动组单条
        /// </summary>
        static DeserializeHandler<activityGroupInfo> _activityGroupInfoDeserializeHandler;
        /// <summary>
        /// 活动组定义
        /// </summary>
        static DeserializeHandler<ActivityGroupDefine> _ActivityGroupDefineDeserializeHandler;
        /// <summary>
        /// 战力信息定义
        /// </summary>
        static DeserializeHandler<AddPowerInfo> _AddPowerInfoDeserializeHandler;
        /// <summary>
        /// 战力表结构定义
        /// </summary>
        static DeserializeHandler<AddPowerDefine> _AddPowerDefineDeserializeHandler;
        /// <summary>
        /// 公告列表
        /// </summary>
        static DeserializeHandler<AnnounceListDefine> _AnnounceListDefineDeserializeHandler;
        /// <summary>
        /// 答案详情
        /// </summary>
        static DeserializeHandler<answerInfo> _answerInfoDeserializeHandler;
        /// <summary>
        /// 答题活动
        /// </summary>
        static DeserializeHandler<AnswerDefine> _AnswerDefineDeserializeHandler;
        /// <summary>
        /// 活动详情
        /// </summary>
        static DeserializeHandler<AruaDefine> _AruaDefineDeserializeHandler;
        /// <summary>
        /// 占领开始时间
        /// </summary>
        static DeserializeHandler<attackCityTime> _attackCityTimeDeserializeHandler;
        /// <summary>
        /// 地图
        /// </summary>
        static DeserializeHandler<attackCityMap> _attackCityMapDeserializeHandler;
        /// <summary>
        /// 占领活动条件单条
        /// </summary>
        static DeserializeHandler<attackCityrequireInfo> _attackCityrequireInfoDeserializeHandler;
        /// <summary>
        /// 占领活动详情
        /// </summary>
        static DeserializeHandler<AttackCityDefine> _AttackCityDefineDeserializeHandler;
        /// <summary>
        /// 可占领
        /// </summary>
        static DeserializeHandler<NewattackCityMap> _NewattackCityMapDeserializeHandler;
        /// <summary>
        /// 新的占城
        /// </summary>
        static DeserializeHandler<AttackCityNewDefine> _AttackCityNewDefineDeserializeHandler;
        /// <summary>
        /// 被点击进入
        /// </summary>
        static DeserializeHandler<BattleMapInfo> _BattleMapInfoDeserializeHandler;
        /// <summary>
        /// 被点击进入
        /// </summary>
        static DeserializeHandler<BattleMapDefine> _BattleMapDefineDeserializeHandler;
        /// <summary>
        /// 单条
        /// </summary>
        static DeserializeHandler<BattleSelectSizeInfo> _BattleSelectSizeInfoDeserializeHandler;
        /// <summary>
        /// 被点击选宠物界面的排列尺寸
        /// </summary>
        static DeserializeHandler<BattleSelectSizeDefine> _BattleSelectSizeDefineDeserializeHandler;
        /// <summary>
        /// 捕宠技能捕宠几率表
        /// </summary>
        static DeserializeHandler<captureNeed> _captureNeedDeserializeHandler;
        //Sheet1
        static DeserializeHandler<CaptureDefine> _CaptureDefineDeserializeHandler;
        /// <summary>
        /// 聊天频道
        /// </summary>
        static DeserializeHandler<ChatChannelDefine> _ChatChannelDefineDeserializeHandler;
        /// <summary>
        /// 道具信息
        /// </summary>
        static DeserializeHandler<itemInfo> _itemInfoDeserializeHandler;
        /// <summary>
        /// 书
        /// </summary>
        static DeserializeHandler<unlockPlaceBag> _unlockPlaceBagDeserializeHandler;
        /// <summary>
        /// 时间段
        /// </summary>
        static DeserializeHandler<manorFightTime> _manorFightTimeDeserializeHandler;
        /// <summary>
        /// 地图信息
        /// </summary>
        static DeserializeHandler<manorFightMap> _manorFightMapDeserializeHandler;
        /// <summary>
        /// 指定种植
        /// </summary>
        static DeserializeHandler<manorItem> _manorItemDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<getGoldInfo> _getGoldInfoDeserializeHandler;
        /// <summary>
        /// 帮派战合作系列石奖励
        /// </summary>
        static DeserializeHandler<familyBattleReward> _familyBattleRewardDeserializeHandler;
        /// <summary>
        /// Handler for cardReward rows. It has no summary of its own, and the type name is the only
        /// label it carries. Like its neighbours, it stays null until assigned.
        /// </summary>
        static DeserializeHandler<cardReward> _cardRewardDeserializeHandler;
        /// <summary>
        /// 角色皮肤单条
        /// </summary>
        static DeserializeHandler<roleSkinInfo> _roleSkinInfoDeserializeHandler;
        /// <summary>
        /// 宠物星级信息
        /// </summary>
        static DeserializeHandler<petStarInfo> _petStarInfoDeserializeHandler;
        /// <summary>
        /// 抽奖信息
        /// </summary>
        static DeserializeHandler<luckDrawInfo> _luckDrawInfoDeserializeHandler;
        /// <summary>
        /// 登陆信息
        /// </summary>
        static DeserializeHandler<loginInfo> _loginInfoDeserializeHandler;
        /// <summary>
        /// 删除传送数据
        /// </summary>
        static DeserializeHandler<delTransInfo> _delTransInfoDeserializeHandler;
        /// <summary>
        /// 配置定义
        /// </summary>
        static DeserializeHandler<ConfigDefine> _ConfigDefineDeserializeHandler;
        /// <summary>
        /// 日期活动定义
        /// </summary>
        static DeserializeHandler<DateActivityDefine> _DateActivityDefineDeserializeHandler;
        /// <summary>
        /// 寻宝条件单条信息
        /// </summary>
        static DeserializeHandler<DigTreasurerequireInfo> _DigTreasurerequireInfoDeserializeHandler;
        /// <summary>
        /// 寻宝详情
        /// </summary>
        static DeserializeHandler<DigTreasureDefine> _DigTreasureDefineDeserializeHandler;
        /// <summary>
        /// 副本奖励
        /// </summary>
        static DeserializeHandler<dungeoReward> _dungeoRewardDeserializeHandler;
        /// <summary>
        /// 副本表
        /// </summary>
        static DeserializeHandler<DungeoDefine> _DungeoDefineDeserializeHandler;
        /// <summary>
        /// 副本怪物数据
        /// </summary>
        static DeserializeHandler<MonsterEffectData> _MonsterEffectDataDeserializeHandler;
        /// <summary>
        /// Handler for EffectMosterDefine rows. The type name is spelled as declared, and the field
        /// name repeats that spelling. The previous field handles MonsterEffectData, which is a
        /// separate type, so the two handlers cannot stand in for each other.
        /// </summary>
        static DeserializeHandler<EffectMosterDefine> _EffectMosterDefineDeserializeHandler;
        /// <summary>
        /// 遇怪
        /// </summary>
        static DeserializeHandler<EncountDefine> _EncountDefineDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<EquipEffectInfo> _EquipEffectInfoDeserializeHandler;
        /// <summary>
        /// Handler for EquipEffectDefine rows. The previous field holds the handler for the
        /// EquipEffectInfo row type.
        /// </summary>
        static DeserializeHandler<EquipEffectDefine> _EquipEffectDefineDeserializeHandler;
        /// <summary>
        /// 装备条件单条信息
        /// </summary>
        static DeserializeHandler<requireInfo> _requireInfoDeserializeHandler;
        /// <summary>
        /// 装备详情
        /// </summary>
        static DeserializeHandler<ExchangeItemDefine> _ExchangeItemDefineDeserializeHandler;
        /// <summary>
        /// 兑换道具
        /// </summary>
        static DeserializeHandler<ExchangeItemManageDefine> _ExchangeItemManageDefineDeserializeHandler;
        /// <summary>
        /// 经验奖励-角色
        /// </summary>
        static DeserializeHandler<expReward> _expRewardDeserializeHandler;
        /// <summary>
        /// 经验
        /// </summary>
        static DeserializeHandler<ExpDefine> _ExpDefineDeserializeHandler;
        /// <summary>
        /// 帮派表
        /// </summary>
        static DeserializeHandler<FamilyDefine> _FamilyDefineDeserializeHandler;
        /// <summary>
        /// Handler for FamilyManorDefine rows, with no summary of its own.
        /// </summary>
        static DeserializeHandler<FamilyManorDefine> _FamilyManorDefineDeserializeHandler;
        /// <summary>
        /// 黑市商品	
        /// </summary>
        static DeserializeHandler<FamilyShopDefine> _FamilyShopDefineDeserializeHandler;
        /// <summary>
        /// 战旗修炼精灵
        /// </summary>
        static DeserializeHandler<FamilySpriteDefine> _FamilySpriteDefineDeserializeHandler;
        /// <summary>
        /// 菜单
        /// </summary>
        static DeserializeHandler<menuInfo> _menuInfoDeserializeHandler;
        /// <summary>
        /// 战旗权限
        /// </summary>
        static DeserializeHandler<FamilyWatchDefine> _FamilyWatchDefineDeserializeHandler;
        /// <summary>
        /// 每层信息
        /// </summary>
        static DeserializeHandler<FixImageInfo> _FixImageInfoDeserializeHandler;
        /// <summary>
        /// 幻灵阵
        /// </summary>
        static DeserializeHandler<FixImageDefine> _FixImageDefineDeserializeHandler;
        /// <summary>
        /// 每层信息
        /// </summary>
        static DeserializeHandler<FixWingInfo> _FixWingInfoDeserializeHandler;
        /// <summary>
        /// Handler for FixWingDefine rows. The previous field holds the handler for FixWingInfo,
        /// the per-layer entry type.
        /// </summary>
        static DeserializeHandler<FixWingDefine> _FixWingDefineDeserializeHandler;
        /// <summary>
        /// Handler for FunctionsDefine rows, with no summary of its own.
        /// </summary>
        static DeserializeHandler<FunctionsDefine> _FunctionsDefineDeserializeHandler;
        /// <summary>
        /// 群组
        /// </summary>
        static DeserializeHandler<GroupDefine> _GroupDefineDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<huiluCost> _huiluCostDeserializeHandler;
        /// <summary>
        /// 幻甍表结构定义
        /// </summary>
        static DeserializeHandler<HuiluDefine> _HuiluDefineDeserializeHandler;
        /// <summary>
        /// 特效配置
        /// </summary>
        static DeserializeHandler<ImageEffectDefine> _ImageEffectDefineDeserializeHandler;
        /// <summary>
        /// 技能列表
        /// </summary>
        static DeserializeHandler<itemSkill> _itemSkillDeserializeHandler;
        /// <summary>
        /// 每个条件
        /// </summary>
        static DeserializeHandler<equipLimitInfo> _equipLimitInfoDeserializeHandler;
        /// <summary>
        /// 升级卡
        /// </summary>
        static DeserializeHandler<itemljcard> _itemljcardDeserializeHandler;
        /// <summary>
        /// 洗练单条信息
        /// </summary>
        static DeserializeHandler<petEquipLimitInfo> _petEquipLimitInfoDeserializeHandler;
        /// <summary>
        /// 宠物特殊洗练单条信息
        /// </summary>
        static DeserializeHandler<specilFixAddInfo> _specilFixAddInfoDeserializeHandler;
        /// <summary>
        /// 道具表
        /// </summary>
        static DeserializeHandler<ItemDefine> _ItemDefineDeserializeHandler;
        /// <summary>
        /// 历练书库
        /// </summary>
        static DeserializeHandler<ItemBookInfo> _ItemBookInfoDeserializeHandler;
        /// <summary>
        /// Handler for ItemBookDefine rows. The previous field holds the handler for ItemBookInfo.
        /// </summary>
        static DeserializeHandler<ItemBookDefine> _ItemBookDefineDeserializeHandler;
        /// <summary>
        /// 宝石类型表
        /// </summary>
        static DeserializeHandler<ItemGemTypeDefine> _ItemGemTypeDefineDeserializeHandler;
        /// <summary>
        /// 道具id转换表
        /// </summary>
        static DeserializeHandler<ItemIdChangeDefine> _ItemIdChangeDefineDeserializeHandler;
        /// <summary>
        /// 道具制作 单行
        /// </summary>
        static DeserializeHandler<itemMakeForNewInfo> _itemMakeForNewInfoDeserializeHandler;
        /// <summary>
        /// 道具是否叠加	ID
        /// </summary>
        static DeserializeHandler<ItemMakeForNewDefine> _ItemMakeForNewDefineDeserializeHandler;
        /// <summary>
        /// 道具覆盖设定
        /// </summary>
        static DeserializeHandler<ItemOverlaySetDefine> _ItemOverlaySetDefineDeserializeHandler;
        /// <summary>
        /// Handler for selectPetNewWinInfo rows. It sits among the Item* handlers but carries no
        /// summary.
        /// </summary>
        static DeserializeHandler<selectPetNewWinInfo> _selectPetNewWinInfoDeserializeHandler;
        /// <summary>
        /// 道具进度条配置表
        /// </summary>
        static DeserializeHandler<ItemScriptDefine> _ItemScriptDefineDeserializeHandler;
        /// <summary>
        /// 每层信息
        /// </summary>
        static DeserializeHandler<itemUpInfo> _itemUpInfoDeserializeHandler;
        /// <summary>
        /// 道具升级列表
        /// </summary>
        static DeserializeHandler<ItemUpDefine> _ItemUpDefineDeserializeHandler;
        /// <summary>
        /// 主角转职表
        /// </summary>
        static DeserializeHandler<JobDefine> _JobDefineDeserializeHandler;
        /// <summary>
        /// 每条信息
        /// </summary>
        static DeserializeHandler<KillItemInfo> _KillItemInfoDeserializeHandler;
        /// <summary>
        /// 斩妖道具列表
        /// </summary>
        static DeserializeHandler<KillItemDefine> _KillItemDefineDeserializeHandler;
        /// <summary>
        /// 每条信息
        /// </summary>
        static DeserializeHandler<KillPetInfo> _KillPetInfoDeserializeHandler;
        /// <summary>
        /// 斩妖宠物
        /// </summary>
        static DeserializeHandler<KillPetDefine> _KillPetDefineDeserializeHandler;
        /// <summary>
        /// 表结构定义
        /// </summary>
        static DeserializeHandler<LightEffectDefine> _LightEffectDefineDeserializeHandler;
        /// <summary>
        /// 抽奖单条信息
        /// </summary>
        static DeserializeHandler<lotteryInfo> _lotteryInfoDeserializeHandler;
        /// <summary>
        /// 充值抽奖单条信息
        /// </summary>
        static DeserializeHandler<rechargeLotteryInfo> _rechargeLotteryInfoDeserializeHandler;
        /// <summary>
        /// 抽奖表结构定义
        /// </summary>
        static DeserializeHandler<LotteryDefine> _LotteryDefineDeserializeHandler;
        /// <summary>
        /// 充值活动抽奖详情每天
        /// </summary>
        static DeserializeHandler<LotteryRechargeEveryDayInfo> _LotteryRechargeEveryDayInfoDeserializeHandler;
        /// <summary>
        /// 充值活动抽奖详情每天
        /// </summary>
        static DeserializeHandler<LotteryRechargeEveryDayDefine> _LotteryRechargeEveryDayDefineDeserializeHandler;
        /// <summary>
        /// 抽奖组
        /// </summary>
        static DeserializeHandler<LotterySetInfo> _LotterySetInfoDeserializeHandler;
        /// <summary>
        /// 抽奖组
        /// </summary>
        static DeserializeHandler<LotterySetDefine> _LotterySetDefineDeserializeHandler;
        /// <summary>
        /// 幸运星
        /// </summary>
        static DeserializeHandler<LuckyStarInfo> _LuckyStarInfoDeserializeHandler;
        /// <summary>
        /// Handler for LuckyStarDefine rows. The previous field holds the handler for
        /// LuckyStarInfo.
        /// </summary>
        static DeserializeHandler<LuckyStarDefine> _LuckyStarDefineDeserializeHandler;
        /// <summary>
        /// 寻怪信息单条
        /// </summary>
        static DeserializeHandler<MMWatchInfo> _MMWatchInfoDeserializeHandler;
        /// <summary>
        /// 寻怪表
        /// </summary>
        static DeserializeHandler<MMWatchDefine> _MMWatchDefineDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<manorsetInfo> _manorsetInfoDeserializeHandler;
        /// <summary>
        /// 牧场选宠物设置表
        /// </summary>
        static DeserializeHandler<ManorSetDefine> _ManorSetDefineDeserializeHandler;
        /// <summary>
        /// Handler for MapBattleOverDefine rows, with no summary of its own.
        /// </summary>
        static DeserializeHandler<MapBattleOverDefine> _MapBattleOverDefineDeserializeHandler;
        /// <summary>
        /// 地图切场景数据
        /// </summary>
        static DeserializeHandler<MapChangeDefine> _MapChangeDefineDeserializeHandler;
        /// <summary>
        /// 时间段天气列表
        /// </summary>
        static DeserializeHandler<weatherInfo> _weatherInfoDeserializeHandler;
        /// <summary>
        /// 地图名字
        /// </summary>
        static DeserializeHandler<MapNameDefine> _MapNameDefineDeserializeHandler;
        /// <summary>
        /// Handler for MapNpcTalkDefine rows, with no summary of its own.
        /// </summary>
        static DeserializeHandler<MapNpcTalkDefine> _MapNpcTalkDefineDeserializeHandler;
        /// <summary>
        /// 地图偏移表
        /// </summary>
        static DeserializeHandler<MapOffsetDefine> _MapOffsetDefineDeserializeHandler;
        /// <summary>
        /// 地图偏移
        /// </summary>
        static DeserializeHandler<MapOffsetNewDefine> _MapOffsetNewDefineDeserializeHandler;
        /// <summary>
        /// 地图随机群组
        /// </summary>
        static DeserializeHandler<MapRandGroupEnemyDefine> _MapRandGroupEnemyDefineDeserializeHandler;
        /// <summary>
        /// 组队战斗参加玩家随机创宠出现在地图中的单行信息
        /// </summary>
        static DeserializeHandler<MapTeamRandCreateInfo> _MapTeamRandCreateInfoDeserializeHandler;
        /// <summary>
        /// 组队战斗参加玩家随机创宠出现在地图中
        /// </summary>
        static DeserializeHandler<MapTeamRandCreateDefine> _MapTeamRandCreateDefineDeserializeHandler;
        /// <summary>
        /// 地图特效
        /// </summary>
        static DeserializeHandler<MapWarpDefine> _MapWarpDefineDeserializeHandler;
        /// <summary>
        /// 自动防卫设置宠物
        /// </summary>
        static DeserializeHandler<autoGuardMonster> _autoGuardMonsterDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<growArg> _growArgDeserializeHandler;
        /// <summary>
        /// 宠物技能
        /// </summary>
        static DeserializeHandler<skill> _skillDeserializeHandler;
        /// <summary>
        /// 宠物指定属性
        /// </summary>
        static DeserializeHandler<property> _propertyDeserializeHandler;
        /// <summary>
        /// 随机掉落装备
        /// </summary>
        static DeserializeHandler<enemyDrop> _enemyDropDeserializeHandler;
        /// <summary>
        /// 捕宠几率
        /// </summary>
        static DeserializeHandler<capture> _captureDeserializeHandler;
        /// <summary>
        /// 每个属性加的随机值
        /// </summary>
        static DeserializeHandler<realArg> _realArgDeserializeHandler;
        /// <summary>
        /// 宠物表
        /// </summary>
        static DeserializeHandler<MonsterDefine> _MonsterDefineDeserializeHandler;
        /// <summary>
        /// 参数
        /// </summary>
        static DeserializeHandler<commandParameter> _commandParameterDeserializeHandler;
        /// <summary>
        /// 参数
        /// </summary>
        static DeserializeHandler<conditionParameter> _conditionParameterDeserializeHandler;
        /// <summary>
        /// 参数
        /// </summary>
        static DeserializeHandler<MonsterAiDefine> _MonsterAiDefineDeserializeHandler;
        /// <summary>
        /// Handler for monsterattrtype rows. The type name is all lower case. It is a different
        /// type from MonsterAttrDefine, whose handler follows, so each type needs its own field.
        /// </summary>
        static DeserializeHandler<monsterattrtype> _monsterattrtypeDeserializeHandler;
        /// <summary>
        /// 宠物属性
        /// </summary>
        static DeserializeHandler<MonsterAttrDefine> _MonsterAttrDefineDeserializeHandler;
        /// <summary>
        /// 品级轮次信息
        /// </summary>
        static DeserializeHandler<gradeRound> _gradeRoundDeserializeHandler;
        /// <summary>
        /// 职业轮次信息
        /// </summary>
        static DeserializeHandler<jobRound> _jobRoundDeserializeHandler;
        /// <summary>
        /// 宠物品级
        /// </summary>
        static DeserializeHandler<MonsterBattleGradeDefine> _MonsterBattleGradeDefineDeserializeHandler;
        /// <summary>
        /// 宠物DNA
        /// </summary>
        static DeserializeHandler<MonsterDNADefine> _MonsterDNADefineDeserializeHandler;
        /// <summary>
        /// Handler for eventParameter rows. It has no summary, like the next three fields, which
        /// hold the handlers for MonsterEventDefine and its related types.
        /// </summary>
        static DeserializeHandler<eventParameter> _eventParameterDeserializeHandler;
        /// <summary>
        /// Handler for conditionParameter1 rows. This is a different type from conditionParameter,
        /// which is declared further up. DeserializeHandler&lt;conditionParameter&gt; and
        /// DeserializeHandler&lt;conditionParameter1&gt; are distinct closed generic types, so a
        /// value of one cannot be assigned to the other.
        /// </summary>
        static DeserializeHandler<conditionParameter1> _conditionParameter1DeserializeHandler;
        /// <summary>
        /// Handler for summonEventParameter rows. The nearest other summon-related handler is the
        /// one for summonType, declared further down.
        /// </summary>
        static DeserializeHandler<summonEventParameter> _summonEventParameterDeserializeHandler;
        /// <summary>
        /// Handler for MonsterEventDefine rows. It follows the three parameter handlers above it.
        /// </summary>
        static DeserializeHandler<MonsterEventDefine> _MonsterEventDefineDeserializeHandler;
        /// <summary>
        /// 技能
        /// </summary>
        static DeserializeHandler<MonsterExpDefine> _MonsterExpDefineDeserializeHandler;
        /// <summary>
        /// 宠物特殊等级
        /// </summary>
        static DeserializeHandler<MonsterLevelUpInfo> _MonsterLevelUpInfoDeserializeHandler;
        /// <summary>
        /// 宠物特殊等级
        /// </summary>
        static DeserializeHandler<MonsterLevelUpDefine> _MonsterLevelUpDefineDeserializeHandler;
        /// <summary>
        /// 宠物进化单条信息
        /// </summary>
        static DeserializeHandler<transLevelInfo> _transLevelInfoDeserializeHandler;
        /// <summary>
        /// 宠物进化表结构定义
        /// </summary>
        static DeserializeHandler<MonsterTransLevelDefine> _MonsterTransLevelDefineDeserializeHandler;
        /// <summary>
        /// 魔王副本 每层
        /// </summary>
        static DeserializeHandler<mowangFubenInfo> _mowangFubenInfoDeserializeHandler;
        /// <summary>
        /// 魔王副本表
        /// </summary>
        static DeserializeHandler<MowangFubenDefine> _MowangFubenDefineDeserializeHandler;
        /// <summary>
        /// Handler for MowangFubenSetInfo rows. The field after it holds the handler for
        /// MowangFubenSetDefine.
        /// </summary>
        static DeserializeHandler<MowangFubenSetInfo> _MowangFubenSetInfoDeserializeHandler;
        /// <summary>
        /// 副本值
        /// </summary>
        static DeserializeHandler<MowangFubenSetDefine> _MowangFubenSetDefineDeserializeHandler;
        /// <summary>
        /// 网络连接--表结构
        /// </summary>
        static DeserializeHandler<netRoadInfo> _netRoadInfoDeserializeHandler;
        /// <summary>
        /// Handler for NetRoadDefine rows. The previous field holds the handler for netRoadInfo.
        /// </summary>
        static DeserializeHandler<NetRoadDefine> _NetRoadDefineDeserializeHandler;
        /// <summary>
        /// 道具制作返回 单行
        /// </summary>
        static DeserializeHandler<NewItemMakerequireInfo> _NewItemMakerequireInfoDeserializeHandler;
        /// <summary>
        /// 道具制作返回 ID
        /// </summary>
        static DeserializeHandler<NewItemMakeDefine> _NewItemMakeDefineDeserializeHandler;
        /// <summary>
        /// 多语言
        /// </summary>
        static DeserializeHandler<NewLanguageDefine> _NewLanguageDefineDeserializeHandler;
        /// <summary>
        /// 多语言-公用部分
        /// </summary>
        static DeserializeHandler<NewLanguagePublicDefine> _NewLanguagePublicDefineDeserializeHandler;
        /// <summary>
        /// 物品包月/周/月卡单行信息
        /// </summary>
        static DeserializeHandler<NewReChargeNomalInfo> _NewReChargeNomalInfoDeserializeHandler;
        /// <summary>
        /// 物品包月/周/月卡
        /// </summary>
        static DeserializeHandler<NewReChargeNomalDefine> _NewReChargeNomalDefineDeserializeHandler;
        /// <summary>
        /// 消息
        /// </summary>
        static DeserializeHandler<NoticeDefine> _NoticeDefineDeserializeHandler;
        /// <summary>
        /// 单行
        /// </summary>
        static DeserializeHandler<taskBegin> _taskBeginDeserializeHandler;
        /// <summary>
        /// 参数
        /// </summary>
        static DeserializeHandler<npcArgs> _npcArgsDeserializeHandler;
        /// <summary>
        /// 参数
        /// </summary>
        static DeserializeHandler<airBusWay> _airBusWayDeserializeHandler;
        /// <summary>
        /// Handler for airBusArg rows. It is a separate type from airBusWay, whose handler comes
        /// just before it.
        /// </summary>
        static DeserializeHandler<airBusArg> _airBusArgDeserializeHandler;
        /// <summary>
        /// 行为
        /// </summary>
        static DeserializeHandler<npcAction> _npcActionDeserializeHandler;
        /// <summary>
        /// NPC表
        /// </summary>
        static DeserializeHandler<NpcDefine> _NpcDefineDeserializeHandler;
        /// <summary>
        /// npc脚本 单行
        /// </summary>
        static DeserializeHandler<npcScript> _npcScriptDeserializeHandler;
        /// <summary>
        /// 对话树。
        /// </summary>
        static DeserializeHandler<npcScriptType> _npcScriptTypeDeserializeHandler;
        /// <summary>
        /// ANSWER值
        /// </summary>
        static DeserializeHandler<anwserScript> _anwserScriptDeserializeHandler;
        /// <summary>
        /// npc出现条件
        /// </summary>
        static DeserializeHandler<npcNeedInfo> _npcNeedInfoDeserializeHandler;
        /// <summary>
        /// NPC脚本表
        /// </summary>
        static DeserializeHandler<NpcScriptDefine> _NpcScriptDefineDeserializeHandler;
        /// <summary>
        /// 定时开放功能单条信息
        /// </summary>
        static DeserializeHandler<NpcTimerFreeSetInfo> _NpcTimerFreeSetInfoDeserializeHandler;
        /// <summary>
        /// 定时开放功能表
        /// </summary>
        static DeserializeHandler<NpcTimerFreeSetDefine> _NpcTimerFreeSetDefineDeserializeHandler;
        /// <summary>
        /// 快速购物
        /// </summary>
        static DeserializeHandler<oneKeyInfo> _oneKeyInfoDeserializeHandler;
        /// <summary>
        /// 快速购物
        /// </summary>
        static DeserializeHandler<OneKeyBuyDefine> _OneKeyBuyDefineDeserializeHandler;
        /// <summary>
        /// 单行
        /// </summary>
        static DeserializeHandler<otransrequireInfo> _otransrequireInfoDeserializeHandler;
        /// <summary>
        /// 特殊传送
        /// </summary>
        static DeserializeHandler<OtherTransferDefine> _OtherTransferDefineDeserializeHandler;
        /// <summary>
        /// 粒子特效
        /// </summary>
        static DeserializeHandler<ParticleDefine> _ParticleDefineDeserializeHandler;
        /// <summary>
        /// 自动防卫设置伙伴
        /// </summary>
        static DeserializeHandler<autoGuardPartner> _autoGuardPartnerDeserializeHandler;
        /// <summary>
        /// 伙伴
        /// </summary>
        static DeserializeHandler<PartnerDefine> _PartnerDefineDeserializeHandler;
        /// <summary>
        /// 伙伴属性
        /// </summary>
        static DeserializeHandler<PartnerAttrDefine> _PartnerAttrDefineDeserializeHandler;
        /// <summary>
        /// 宠物属性种族随机加强-表结构单条
        /// </summary>
        static DeserializeHandler<PetAttrRandInfo> _PetAttrRandInfoDeserializeHandler;
        /// <summary>
        /// 宠物属性种族随机加强-表结构
        /// </summary>
        static DeserializeHandler<PetAttrRandDefine> _PetAttrRandDefineDeserializeHandler;
        /// <summary>
        /// 宠物进化单条信息
        /// </summary>
        static DeserializeHandler<petbabytransrequireInfo> _petbabytransrequireInfoDeserializeHandler;
        /// <summary>
        /// 宠物出王曾孙进化表结构定义
        /// </summary>
        static DeserializeHandler<PetBabyDefine> _PetBabyDefineDeserializeHandler;
        /// <summary>
        /// 宠物操作数据-行结构
        /// </summary>
        static DeserializeHandler<PetDataInfo> _PetDataInfoDeserializeHandler;
        /// <summary>
        /// 宠物操作数据-表结构
        /// </summary>
        static DeserializeHandler<PetDataDefine> _PetDataDefineDeserializeHandler;
        /// <summary>
        /// 宠物排行信息-每行
        /// </summary>
        static DeserializeHandler<PetRankDataInfo> _PetRankDataInfoDeserializeHandler;
        /// <summary>
        /// 宠物排行信息-表结构
        /// </summary>
        static DeserializeHandler<PetRankDataDefine> _PetRankDataDefineDeserializeHandler;
        /// <summary>
        /// 宠物皮肤显示 ID
        /// </summary>
        static DeserializeHandler<PetSkinConfigDefine> _PetSkinConfigDefineDeserializeHandler;
        /// <summary>
        /// 宠物皮肤数量 ID
        /// </summary>
        static DeserializeHandler<PetSkinNumberDefine> _PetSkinNumberDefineDeserializeHandler;
        /// <summary>
        /// 宠物上仙列表-单条
        /// </summary>
        static DeserializeHandler<PetUpListInfo> _PetUpListInfoDeserializeHandler;
        /// <summary>
        /// 宠物上仙列表
        /// </summary>
        static DeserializeHandler<PetUpListDefine> _PetUpListDefineDeserializeHandler;
        /// <summary>
        /// 特权
        /// </summary>
        static DeserializeHandler<PrivilegeDefine> _PrivilegeDefineDeserializeHandler;
        /// <summary>
        /// 子排行
        /// </summary>
        static DeserializeHandler<subRank> _subRankDeserializeHandler;
        /// <summary>
        /// 排行
        /// </summary>
        static DeserializeHandler<mainRank> _mainRankDeserializeHandler;
        /// <summary>
        /// 排行信息
        /// </summary>
        static DeserializeHandler<rankInfo> _rankInfoDeserializeHandler;
        /// <summary>
        /// 排行活动定义
        /// </summary>
        static DeserializeHandler<RankDefine> _RankDefineDeserializeHandler;
        /// <summary>
        /// 充值奖励
        /// </summary>
        static DeserializeHandler<ReChargeReward> _ReChargeRewardDeserializeHandler;
        /// <summary>
        /// 充值详情
        /// </summary>
        static DeserializeHandler<ReChargeDefine> _ReChargeDefineDeserializeHandler;
        /// <summary>
        /// 充值奖励
        /// </summary>
        static DeserializeHandler<ReChargeEReward> _ReChargeERewardDeserializeHandler;
        /// <summary>
        /// 充值活动每日表结构定义
        /// </summary>
        static DeserializeHandler<ReChargeEveryDayDefine> _ReChargeEveryDayDefineDeserializeHandler;
        /// <summary>
        /// 充值奖励
        /// </summary>
        static DeserializeHandler<GrowReward> _GrowRewardDeserializeHandler;
        /// <summary>
        /// 充值达人
        /// </summary>
        static DeserializeHandler<ReChargeGrowDefine> _ReChargeGrowDefineDeserializeHandler;
        /// <summary>
        /// 充值排行活动信息
        /// </summary>
        static DeserializeHandler<ReChargeRankInfo> _ReChargeRankInfoDeserializeHandler;
        /// <summary>
        /// 排行活动定义
        /// </summary>
        static DeserializeHandler<ReChargeRankDefine> _ReChargeRankDefineDeserializeHandler;
        /// <summary>
        /// 激活码
        /// </summary>
        static DeserializeHandler<RegCodeInfo> _RegCodeInfoDeserializeHandler;
        /// <summary>
        /// 激活码定义
        /// </summary>
        static DeserializeHandler<RegCodeDefine> _RegCodeDefineDeserializeHandler;
        /// <summary>
        /// Handler for RemoteSweepingDefine rows, with no summary of its own.
        /// </summary>
        static DeserializeHandler<RemoteSweepingDefine> _RemoteSweepingDefineDeserializeHandler;
        /// <summary>
        /// 骑乘状态
        /// </summary>
        static DeserializeHandler<rideType> _rideTypeDeserializeHandler;
        /// <summary>
        /// 骑乘详情
        /// </summary>
        static DeserializeHandler<rideInfo> _rideInfoDeserializeHandler;
        /// <summary>
        /// 骑乘详情
        /// </summary>
        static DeserializeHandler<RideDefine> _RideDefineDeserializeHandler;
        /// <summary>
        /// 角色
        /// </summary>
        static DeserializeHandler<RoleBuffInfo> _RoleBuffInfoDeserializeHandler;
        /// <summary>
        /// 角色详情
        /// </summary>
        static DeserializeHandler<RoleBuffDefine> _RoleBuffDefineDeserializeHandler;
        /// <summary>
        /// 角色个数活动信息
        /// </summary>
        static DeserializeHandler<RoleLevelActivityInfo> _RoleLevelActivityInfoDeserializeHandler;
        /// <summary>
        /// 角色个数活动定义
        /// </summary>
        static DeserializeHandler<RoleLevelActivityDefine> _RoleLevelActivityDefineDeserializeHandler;
        /// <summary>
        /// Npc摊位表
        /// </summary>
        static DeserializeHandler<ShopBoothDefine> _ShopBoothDefineDeserializeHandler;
        /// <summary>
        /// 组
        /// </summary>
        static DeserializeHandler<ShopBoothGroupDefine> _ShopBoothGroupDefineDeserializeHandler;
        /// <summary>
        /// 群组分类
        /// </summary>
        static DeserializeHandler<groupInfo> _groupInfoDeserializeHandler;
        /// <summary>
        /// Npc摊位
        /// </summary>
        static DeserializeHandler<ShopBoothNameDefine> _ShopBoothNameDefineDeserializeHandler;
        /// <summary>
        /// 商城商品表
        /// </summary>
        static DeserializeHandler<ShopMallDefine> _ShopMallDefineDeserializeHandler;
        /// <summary>
        /// 子群组分类
        /// </summary>
        static DeserializeHandler<shopMallSubGroup> _shopMallSubGroupDeserializeHandler;
        /// <summary>
        /// 商城商品名称
        /// </summary>
        static DeserializeHandler<ShopMallNameDefine> _ShopMallNameDefineDeserializeHandler;
        /// <summary>
        /// 光环菜单
        /// </summary>
        static DeserializeHandler<skillHalo> _skillHaloDeserializeHandler;
        /// <summary>
        /// 技能效果
        /// </summary>
        static DeserializeHandler<skillEffect> _skillEffectDeserializeHandler;
        /// <summary>
        /// 技能表
        /// </summary>
        static DeserializeHandler<SkillDefine> _SkillDefineDeserializeHandler;
        /// <summary>
        /// 效果限制
        /// </summary>
        static DeserializeHandler<effectLimit> _effectLimitDeserializeHandler;
        /// <summary>
        /// 技能属性
        /// </summary>
        static DeserializeHandler<SkillAttrDefine> _SkillAttrDefineDeserializeHandler;
        /// <summary>
        /// 消耗数量
        /// </summary>
        static DeserializeHandler<costNum> _costNumDeserializeHandler;
        /// <summary>
        /// 技能状态
        /// </summary>
        static DeserializeHandler<status> _statusDeserializeHandler;
        /// <summary>
        /// 附加规则
        /// </summary>
        static DeserializeHandler<extraValue> _extraValueDeserializeHandler;
        /// <summary>
        /// 附加规则
        /// </summary>
        static DeserializeHandler<extraRuleValue> _extraRuleValueDeserializeHandler;
        /// <summary>
        /// 召唤
        /// </summary>
        static DeserializeHandler<summonType> _summonTypeDeserializeHandler;
        /// <summary>
        /// 技能
        /// </summary>
        static DeserializeHandler<exRule> _exRuleDeserializeHandler;
        /// <summary>
        /// 效果限制
        /// </summary>
        static DeserializeHandler<limitInfo> _limitInfoDeserializeHandler;
        /// <summary>
        /// 前置条件
        /// </summary>
        static DeserializeHandler<turnBeforeInfo> _turnBeforeInfoDeserializeHandler;
        /// <summary>
        /// 技能属性
        /// </summary>
        static DeserializeHandler<SkillBattleDefine> _SkillBattleDefineDeserializeHandler;
        /// <summary>
        /// 附加规则
        /// </summary>
        static DeserializeHandler<incExtraRule> _incExtraRuleDeserializeHandler;
        /// <summary>
        /// 技能关联
        /// </summary>
        static DeserializeHandler<SkillRelevancyDefine> _SkillRelevancyDefineDeserializeHandler;
        /// <summary>
        /// 加成规则
        /// </summary>
        static DeserializeHandler<attrfix> _attrfixDeserializeHandler;
        /// <summary>
        /// 状态效果
        /// </summary>
        static DeserializeHandler<statusEffect> _statusEffectDeserializeHandler;
        /// <summary>
        /// 附加规则
        /// </summary>
        static DeserializeHandler<statusExtraRule> _statusExtraRuleDeserializeHandler;
        /// <summary>
        /// buff效果
        /// </summary>
        static DeserializeHandler<buffEffect> _buffEffectDeserializeHandler;
        /// <summary>
        /// 技能状态
        /// </summary>
        static DeserializeHandler<SkillStatusDefine> _SkillStatusDefineDeserializeHandler;
        /// <summary>
        /// 皮肤
        /// </summary>
        static DeserializeHandler<SkinDefine> _SkinDefineDeserializeHandler;
        /// <summary>
        /// spine角色定义
        /// </summary>
        static DeserializeHandler<SpineRoleDefine> _SpineRoleDefineDeserializeHandler;
        /// <summary>
        /// spine某个角色的换装
        /// </summary>
        static DeserializeHandler<SpineSkinDefine> _SpineSkinDefineDeserializeHandler;
        /// <summary>
        /// 套装效果
        /// </summary>
        static DeserializeHandler<suitEffect> _suitEffectDeserializeHandler;
        /// <summary>
        /// 套装
        /// </summary>
        static DeserializeHandler<SuitDefine> _SuitDefineDeserializeHandler;
        /// <summary>
        /// 系统buff类型
        /// </summary>
        static DeserializeHandler<systemBuffType> _systemBuffTypeDeserializeHandler;
        /// <summary>
        /// 系统buff定义
        /// </summary>
        static DeserializeHandler<SystemBuffDefine> _SystemBuffDefineDeserializeHandler;
        /// <summary>
        /// 任务条件单条信息
        /// </summary>
        static DeserializeHandler<taskCondition> _taskConditionDeserializeHandler;
        /// <summary>
        /// npc传送单条信息
        /// </summary>
        static DeserializeHandler<npcWarpInfo> _npcWarpInfoDeserializeHandler;
        /// <summary>
        /// 任务奖励单条信息
        /// </summary>
        static DeserializeHandler<taskReward> _taskRewardDeserializeHandler;
        /// <summary>
        /// 任务导航单条信息
        /// </summary>
        static DeserializeHandler<taskNavigate> _taskNavigateDeserializeHandler;
        /// <summary>
        /// 任务对战单条信息
        /// </summary>
        static DeserializeHandler<taskBattle> _taskBattleDeserializeHandler;
        /// <summary>
        /// 等待的单条列表
        /// </summary>
        static DeserializeHandler<waitInfo> _waitInfoDeserializeHandler;
        /// <summary>
        /// 单个信息
        /// </summary>
        static DeserializeHandler<waitPetInfo> _waitPetInfoDeserializeHandler;
        /// <summary>
        /// 任务表结构定义
        /// </summary>
        static DeserializeHandler<TaskDefine> _TaskDefineDeserializeHandler;
        /// <summary>
        /// 单条信息
        /// </summary>
        static DeserializeHandler<taskexinfo> _taskexinfoDeserializeHandler;
        /// <summary>
        /// 任务说明表
        /// </summary>
        static DeserializeHandler<TaskExplanDefine> _TaskExplanDefineDeserializeHandler;
        /// <summary>
        /// 组队活动参加单行
        /// </summary>
        static DeserializeHandler<TeamCountLimitInfo> _TeamCountLimitInfoDeserializeHandler;
        /// <summary>
        /// 组队活动参加表
        /// </summary>
        static DeserializeHandler<TeamCountLimitDefine> _TeamCountLimitDefineDeserializeHandler;
        /// <summary>
        /// 组队活动表结构定义
        /// </summary>
        static DeserializeHandler<TeamTargetDefine> _TeamTargetDefineDeserializeHandler;
        /// <summary>
        /// 图层技能
        /// </summary>
        static DeserializeHandler<TileSkillInfo> _TileSkillInfoDeserializeHandler;
        /// <summary>
        /// 图层
        /// </summary>
        static DeserializeHandler<TileDefine> _TileDefineDeserializeHandler;
        /// <summary>
        /// 充值奖励
        /// </summary>
        static DeserializeHandler<rechargeReward> _rechargeRewardDeserializeHandler;
        /// <summary>
        /// 充值详情
        /// </summary>
        static DeserializeHandler<TradeReChargeDefine> _TradeReChargeDefineDeserializeHandler;
        /// <summary>
        /// 充值订单url
        /// </summary>
        static DeserializeHandler<TradeReChargeUrlInfo> _TradeReChargeUrlInfoDeserializeHandler;
        /// <summary>
        /// 充值订单url生成
        /// </summary>
        static DeserializeHandler<TradeReChargeUrlDefine> _TradeReChargeUrlDefineDeserializeHandler;
        /// <summary>
        /// 传送特效
        /// </summary>
        static DeserializeHandler<TrailDefine> _TrailDefineDeserializeHandler;
        /// <summary>
        /// 传送条件
        /// </summary>
        static DeserializeHandler<transrequireInfo> _transrequireInfoDeserializeHandler;
        /// <summary>
        /// 传送点
        /// </summary>
        static DeserializeHandler<TransferDefine> _TransferDefineDeserializeHandler;
        /// <summary>
        /// 页面管理
        /// </summary>
        static DeserializeHandler<UiManagerDefine> _UiManagerDefineDeserializeHandler;
        /// <summary>
        /// 进阶单条
        /// </summary>
        static DeserializeHandler<stargrowArg> _stargrowArgDeserializeHandler;
        /// <summary>
        /// 宠物进阶信息
        /// </summary>
        static DeserializeHandler<UpStarDefine> _UpStarDefineDeserializeHandler;
        /// <summary>
        /// 视频
        /// </summary>
        static DeserializeHandler<VideosDefine> _VideosDefineDeserializeHandler;
        /// <summary>
        /// vip单条
        /// </summary>
        static DeserializeHandler<viprequireInfo> _viprequireInfoDeserializeHandler;
        /// <summary>
        /// VIP
        /// </summary>
        static DeserializeHandler<VipDefine> _VipDefineDeserializeHandler;
        /// <summary>
        /// 战令
        /// </summary>
        static DeserializeHandler<WarOrderDefine> _WarOrderDefineDeserializeHandler;
        /// <summary>
        /// 战令跳转
        /// </summary>
        static DeserializeHandler<WarOrderTaskDefine> _WarOrderTaskDefineDeserializeHandler;
        /// <summary>
        /// 武器加成
        /// </summary>
        static DeserializeHandler<WeaponSetInfo> _WeaponSetInfoDeserializeHandler;
        /// <summary>
        /// 武器
        /// </summary>
        static DeserializeHandler<WeaponSetDefine> _WeaponSetDefineDeserializeHandler;
        /// <summary>
        /// Handler for WingDefine rows, with no summary of its own. It is a different type from
        /// FixWingDefine and FixWingInfo, so it needs its own field.
        /// </summary>
        static DeserializeHandler<WingDefine> _WingDefineDeserializeHandler;
        /// <summary>
        /// 武器
        /// </summary>
        static DeserializeHandler<WtaskMarketSetDefine> _WtaskMarketSetDefineDeserializeHandler;
    }
}
