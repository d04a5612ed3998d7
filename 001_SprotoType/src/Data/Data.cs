/*
 * Plain data classes with no methods that hold configuration records: each ...Define class carries
 * an ID (int or long) and gathers smaller info classes as single fields, lists or arrays. Most
 * classes are marked [Serializable] so a serializer that honours that attribute can fill them from
 * stored data. Most list and nested-object fields start as new empty instances, so a freshly built
 * record yields empty collections rather than null. A few reference fields have no initialiser and
 * stay null until assigned. No class here modifies another or shares state, so records are only
 * filled and then read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;



namespace Data
{
	/// <summary>
	/// Three float coordinates with no initialisers, so a new instance sits at 0, 0, 0; unlike most
	/// classes below it has no [Serializable] mark.
	/// </summary>
	public class Vec3
	{

		public float X;
		public float Y;
		public float Z;
	}
	/// <summary>
	/// Holds a map id plus three float coordinates; DungeoDefine uses it for its enter and leave
	/// positions.
	/// </summary>
	public class vec2map
	{

		public int mapID;
		public float X;
		public float Y;
		public float Z;
	}
	/// <summary>
	/// A map id plus two float triples, all defaulting to 0; nothing here checks their signs or
	/// sizes.
	/// </summary>
	public class area
	{

		public int mapID;
		public float boundX;
		public float boundY;
		public float boundZ;
		public float boundCx;
		public float boundCy;
		public float boundCz;
	}
	/// <summary>
	/// An item id with a count, both defaulting to 0.
	/// </summary>
	public class costItem
	{

		public int itemID;
		public int num;
	}
	public class attr
	{

		public int vitality;
		public int magic;
		public int strength;
		public int stamina;
		public int agile;
		public int allPoint;
		public int randomPoint;
	}
	/// <summary>
	/// The type string starts empty rather than null, so it can be compared without a null check;
	/// odds and the numbers default to 0.
	/// </summary>
	public class reward
	{

		public int num;
		public string type = "";
		public int odds;
		public int itemID;
	}
	/// <summary>
	/// Nothing enforces min &lt;= max; a record with min 5 and max 3 is stored as given.
	/// </summary>
	public class levRange
	{

		public int min;
		public int max;
	}
	/// <summary>
	/// Same shape as levRange but a separate type, so the two are not interchangeable.
	/// </summary>
	public class range
	{

		public int min;
		public int max;
	}
	public class keyRange
	{

		public float time;
		public float range;
	}
	/// <summary>
	/// Start and end are each split into week, hour and minute ints, and no range check is applied
	/// to any of them.
	/// </summary>
	public class timeArea
	{

		public int StartWeek;
		public int StartHour;
		public int StartMinute;
		public int EndWeek;
		public int EndHour;
		public int EndMinute;
	}
	/// <summary>
	/// Coordinates here are ints, unlike the float coordinates in vec2map.
	/// </summary>
	public class transferPoint
	{

		public int map;
		public int x;
		public int y;
	}

	public class transferCondition
	{

		public int level;
	}



	/// <summary>
	/// One flat record shape shared by all three lists in ActivityDefine: every entry has all of
	/// these fields whichever list holds it, so an unset field reads as 0 or the enum's zero value.
	/// </summary>
	[Serializable]
	public class activityrequireInfo
	{

		public long itemId;
		public int extraRewardRightTimes;
		public int levela;
		public int levelb;
		public long extraItemId;
		public int extraItemNum;
		public int floor;
		public int groupId;
		public int x;
		public int y;
		public int needActive;
		public int map;
		public int maxRoleNum;
		public int itemNum;
		public long petId;
		public int petNum;
		public int petLevel;
		public int petTrans;
		public int petImage;
		public int rankNum;
		public int petPoint;
		public long lanId;
		public activityrequirecurrencyEnumA currencyType;
		public int hour;
		public int min;
		public int year;
		public int month;
		public int week;
		public int day;
		public int allTime;
		public int waitFightTime;
		public int ranTime;
		public int currencyValue;
		public int currencyValue1;
		public long buffId;
		public int buffTime;
		public int roleTrans;
	}
	/// <summary>
	/// The name field is a long, so it holds a number rather than text; the three lists start
	/// empty, so a record with no entries iterates zero times instead of throwing.
	/// </summary>
	[Serializable]
	public class ActivityDefine
	{

		public long ID;
		public long name;

		public int type;
		public bool isClose;
		public List<activityrequireInfo> reward = new List<activityrequireInfo>();
		public List<activityrequireInfo> petNeed = new List<activityrequireInfo>();
		public List<activityrequireInfo> need = new List<activityrequireInfo>();
	}

	/// <summary>
	/// Repeats most activityrequireInfo fields but uses a different enum for currencyType; the two
	/// classes share no base type, so copying between them has to go field by field.
	/// </summary>
	[Serializable]
	public class activityGroupInfo
	{
		public int groupId;
		public long itemId;
		public int floor;
		public int map;
		public int maxRoleNum;
		public int itemNum;
		public long petId;
		public int petNum;
		public int petLevel;
		public int petTrans;
		public int petImage;
		public int rankNum;
		public int petPoint;
		public long lanId;
		public activityGroupInfoEnum currencyType;
		public int hour;
		public int min;
		public int year;
		public int month;
		public int week;
		public int day;
		public int allTime;
		public int waitFightTime;
		public int ranTime;
		public int currencyValue;
	}

	[Serializable]
	public class ActivityGroupDefine
	{

		public long ID;
	}



	/// <summary>
	/// Every modifier is stored as a string defaulting to the empty string, so any numeric parse of
	/// an unset modifier has to allow for that empty value.
	/// </summary>
	[Serializable]
	public class AddPowerInfo
	{

		public int skillId;
		public int skillLevel;
		public string hpMaxFix = "";
		public string physicalAttackFix = "";
		public string physicalDefenseFix = "";
		public string agileFix = "";
		public string hpMaxMultiFix = "";
		public string physicalAttackMultiFix = "";
		public string physicalDefenseMultiiFix = "";
		public string agileMultiFix = "";
		public string physicalDamgeDefesnePerFix = "";
		public string physicalDamgeAttackPerFix = "";
		public string MagicDamgeDefesnePerFix = "";
		public string MagicDamgeAttackPerFix = "";
		public string allDamgeDefesnePerFix = "";
		public string allDamgeAttackPerFix = "";
		public string poisonResistFix = "";
		public string paralysisResistFix = "";
		public string sleepResistFix = "";
		public string stoneResistFix = "";
		public string drunkResistFix = "";
		public string chaosResistFix = "";
		public string dizzinessResistFix = "";
		public string barrierResistFix = "";
		public string silenceResistFix = "";
		public string physicalDodgeFix = "";
		public string physicalBeatbackFix = "";
		public string physicalHitFix = "";
	}

	/// <summary>
	/// All five groups use AddPowerInfo, so skillId and skillLevel exist even on the four non-skill
	/// groups; those four start as fresh instances and skillAttr starts empty.
	/// </summary>
	[Serializable]
	public class AddPowerDefine
	{

		public long ID;
		public AddPowerInfo fourAttr = new AddPowerInfo();
		public AddPowerInfo fourAttrMulti = new AddPowerInfo();
		public AddPowerInfo damageAttr = new AddPowerInfo();
		public AddPowerInfo resistAttr = new AddPowerInfo();
		public List<AddPowerInfo> skillAttr = new List<AddPowerInfo>();
	}

	/// <summary>
	/// Two message variants, both empty strings until filled.
	/// </summary>
	[Serializable]
	public class AnnounceListDefine
	{

		public int ID;
		public string msgCN = "";
		public string msgTCN = "";
	}

	/// <summary>
	/// Both fields are long numbers, not text or image data.
	/// </summary>
	[Serializable]
	public class answerInfo
	{

		public long txt;
		public long img;
	}
	/// <summary>
	/// The title is a long number, and the answer list starts empty.
	/// </summary>
	[Serializable]
	public class AnswerDefine
	{

		public int ID;
		public long title;
		public List<answerInfo> answerInfo = new List<answerInfo>();
	}

	/// <summary>
	/// Particle references mix int fields and a long field, and useful defaults to false.
	/// </summary>
	[Serializable]
	public class AruaDefine
	{

		public long ID;
		public long name;
		public string des = "";
		public string destn = "";
		public int frontparticleName;
		public int particleName;
		public long particleId;
		public long frontImageId;
		public long imageId;
		public long iconId;
		public long attrId;
		public bool useful;
	}

	[Serializable]
	public class attackCityTime
	{

		public int week;
		public int hour;
		public int min;
		public int allTime;
	}
	[Serializable]
	public class attackCityMap
	{

		public int map;
		public int x;
		public int y;
		public int npcId;
		public int teamCount;
		public int cdkey;
	}

	[Serializable]
	public class attackCityrequireInfo
	{

		public long itemId;
		public int itemNum;
		public long petId;
		public int petNum;
		public int petLevel;
		public int petTrans;
		public int petImage;
		public int petPoint;
		public long lanId;
		public currencyEnumA currencyType;
		public int currencyValue;
	}

	/// <summary>
	/// attackTime and hustNeed have no initialiser, so unlike the lists they are null until
	/// assigned or filled by deserialisation.
	/// </summary>
	[Serializable]
	public class AttackCityDefine
	{

		public long ID;
		public long npcScId;
		public List<attackCityMap> isSpeceil = new List<attackCityMap>();
		public List<int> npcImage = new List<int>();
		public List<long> npcName = new List<long>();
		public attackCityTime attackTime;
		public attackCityrequireInfo hustNeed;
	}




	/// <summary>
	/// Merges the time fields of attackCityTime and the place fields of attackCityMap into one
	/// record.
	/// </summary>
	[Serializable]
	public class NewattackCityMap
	{

		public int week;
		public int hour;
		public int min;
		public int allTime;
		public int map;
		public int x;
		public int y;
		public int npcId;
		public int teamCount;
		public int cdkey;
	}

	/// <summary>
	/// The attackCity array has no initialiser and stays null until set, and npcImage is a single
	/// int here rather than a list.
	/// </summary>
	[Serializable]
	public class AttackCityNewDefine
	{

		public long ID;
		public long npcScId;
		public string npcNameCn = "";
		public string npcNameTn = "";
		public NewattackCityMap[] attackCity;
		public int npcImage;
		public long npcName;
		public long petId;
		public int petNum;
	}


	/// <summary>
	/// The turn value is a string defaulting to empty; the two percentage fields are ints.
	/// </summary>
	[Serializable]
	public class BattleMapInfo
	{

		public int physicalDamgeDefesnePer;
		public int MagicDamgeDefesnePer;
		public string turn = "";
	}

	[Serializable]
	public class BattleMapDefine
	{

		public long ID;
	}
	[Serializable]
	public class BattleSelectSizeInfo
	{

		public float x;
		public float y;
	}

	/// <summary>
	/// Both size records start as fresh instances, so their x and y read 0 rather than failing on
	/// null.
	/// </summary>
	[Serializable]
	public class BattleSelectSizeDefine
	{

		public long ID;
		public BattleSelectSizeInfo size = new BattleSelectSizeInfo();
		public BattleSelectSizeInfo fixSize = new BattleSelectSizeInfo();
	}
	/// <summary>
	/// itemNum defaults to 1, so a freshly built entry counts one item, not zero.
	/// </summary>
	[Serializable]
	public class captureNeed
	{

		public int itemId;
		public int itemNum = 1;
	}

	/// <summary>
	/// needItems starts empty, so a record with no entries lists no required items.
	/// </summary>
	[Serializable]
	public class CaptureDefine
	{

		public int ID;
		public List<captureNeed> needItems = new List<captureNeed>();
	}
	/// <summary>
	/// receive starts as an empty int list.
	/// </summary>
	[Serializable]
	public class ChatChannelDefine
	{

		public int ID;
		public List<int> receive = new List<int>();
	}
	/// <summary>
	/// Same shape and same default of 1 as captureNeed, but a separate type.
	/// </summary>
	[Serializable]
	public class itemInfo
	{

		public int itemId;
		public int itemNum = 1;
	}
	[Serializable]
	public class unlockPlaceBag
	{

		public int num;
		public int price;
	}

	/// <summary>
	/// Carries two hour and minute pairs beside one week value.
	/// </summary>
	[Serializable]
	public class manorFightTime
	{

		public int week;
		public int hour;
		public int min;
		public int manorId;
		public int hour1;
		public int min1;
	}
	[Serializable]
	public class manorFightMap
	{

		public int manorId;
		public int map;
		public int x;
		public int y;
		public int outmap;
		public int outx;
		public int cdkeySameNum;
		public int outy;
	}
	[Serializable]
	public class manorItem
	{

		public int manorId;
		public long rideImage;
		public int itemId;
	}

	[Serializable]
	public class getGoldInfo
	{

		public int trans;
		public int level;
		public int value;
		public int task;
		public int interval;
	}
	/// <summary>
	/// currencyType is a plain int here, while other classes use enums, and currencyValue is a
	/// long.
	/// </summary>
	[Serializable]
	public class cardReward
	{

		public int currencyType;
		public long currencyValue;
		public int itemId;
		public int itemNum;
		public long buffId;
	}
	/// <summary>
	/// A general cost-or-reward record that ConfigDefine reuses for many single fields and lists;
	/// every flag defaults to false and every number to 0.
	/// </summary>
	[Serializable]
	public class familyBattleReward
	{

		public int itemId;
		public int itemNum;
		public long petId;
		public int petNum;
		public int currencyType;
		public long currencyValue;
		public long serverTime;
		public int vipExp;
		public bool cleanZhanling;
		public bool cleanleiji;
		public bool cleanEr;
		public bool cleanLjCard;
		public int oneExp;
		public int needExp;
		public int star;
		public int manorId;
		public int rate;
		public int cdkeyGet;
		public bool cleanRecharge;
	}
	[Serializable]
	public class roleSkinInfo
	{

		public long rideId;
		public long attrId;
		public long lanId;
	}
	[Serializable]
	public class petStarInfo
	{

		public int pointa;
		public int pointb;
		public int starNum;
		public int currencyType;
		public long currencyValue;
	}
	/// <summary>
	/// itemString starts empty rather than null.
	/// </summary>
	[Serializable]
	public class luckDrawInfo
	{

		public int ran;
		public int manorId;
		public int drawNum;
		public string itemString = "";
	}
	[Serializable]
	public class loginInfo
	{

		public bool mustEqual;
		public string system = "";
		public string ver = "";
	}
	/// <summary>
	/// Every string field starts empty, and the ints default to 0.
	/// </summary>
	[Serializable]
	public class delTransInfo
	{

		public int trans;
		public int beginTask;
		public int hlevel;
		public string finishTask = "";
		public string initfour = "";
		public string giveItemStr = "";
		public string givePetStr = "";
	}

	/// <summary>
	/// One settings record: numbers default to 0, flags to false, strings to empty, and every list
	/// or nested record starts as a fresh empty instance, so missing entries never appear as null
	/// on a newly built object.
	/// </summary>
	[Serializable]
	public class ConfigDefine
	{

		public int maxRole;
		public int initRoleNum;
		public int petSkillMax;
		public int maxItemPlace;
		public int initItemPlace;
		public int guildShowPerPage;
		public int dungeoOverTime;
		public int shopBoothPlaceNum;
		public int shopBoothPlaceType;
		public int shopBoothPlaceCost;
		public int shopBoothSellTax;
		public int multiUseScript;
		public int dropItemScript;
		public int eatSpriteStoneMaxLevel;
		public float perCritAgile;
		public float perDodgeAgile;
		public float perHitAgile;
		public int maxItemDepotPlace;
		public int perItemDepotNum;
		public int unlockItemDepotPrice;
		public int maxPetDepotPlace;
		public int perPetDepotNum;
		public int unlockPetDepotPrice;
		public int pickupPet;
		public int pickupPetTip;
		public int initWeight;
		public int eggEatCount;
		public bool swapEquipFlag;
		public bool showSkillName;
		public long firstRechargePet;
		public long autoPlayOverTimeout;
		public int AutoCountTime;
		public int pcSpeed;
		public int adSpeed;
		public int apSpeed;
		public int changeRoleTime;
		public long springCount;
		public long denarToSpring;
		public long lockDenarToSpring;
		public float reHeatFiveDiscount;
		public float reHeatTenDiscount;
		public float battleSpeed;
		public float normalSpeed;
		public int codeTime;
		public int itemRecycleScNum;
		public long itemRecycleLReward;
		public int baseExp;
		public int weekExp;
		/// <summary>
		/// The P_-prefixed fields are stored separately from the unprefixed ones of the same name,
		/// and nothing here links their values.
		/// </summary>
		public int P_maxItemDepotPlace;
		public int P_perItemDepotNum;
		public int P_unlockItemDepotPrice;
		public int P_maxPetDepotPlace;
		public int P_perPetDepotNum;
		public int P_unlockPetDepotPrice;
		public bool fullArgOpen;
		public int maxActive;
		public bool isTradeLimit;
		public long announceTextId;
		public long luckDrawNeedItemNum;
		public int luckDraw5;
		public int luckDraw10;
		public int ridePetTranLimit;
		public int rolePointSaveCost;
		public int petSaveMaxCount;
		public int petSaveCost;
		public int randTaskCost;
		public int makeJpCost;
		public bool btServer;
		public int petZfMaxNum;
		public bool fireWall;
		public int newEmailPageNum;
		public bool isTaiwanServer;
		public int studentMaxNum;
		public int unlockPetTransVip;
		public long yearMonthCardExtraTime;
		public bool phoneCodeReg;
		public int mmBoxUnlockDenar;
		public int petBoxUnlockDenar;
		public int petBoxUnlockTime;
		public int petBoxMaxNum;
		public int mmBoxEatTime;
		public bool chrismaOpen;
		public bool vipSystemOpen;
		public bool petUpstarOldSystem;
		public bool petUpstarNewSystem;
		public bool petRankOpenTwoTran;
		public bool cardTimeSystem;
		public int monthCardAfkTime;
		public int jiCardAfkTime;
		public bool lcShopSystem;
		public bool openUnderSuit;
		public bool openBuildingTransparent;
		public bool oldAhFlg;
		public int changeName;
		public int familyMaxMemberCount;
		public bool isOpenPetUpStar;
		public bool roleFaceUpFlg;
		public int randomPkMap;
		public int newShopBoothUpItemMaxNum;
		public int newShopBoothUpPetMaxNum;
		public bool newItemDepotOpen;
		public bool oldItemDepotOpen;
		public bool randomPkOpen;
		public bool petEquipOpen;
		public float recycleReheatPetSnum;
		public bool openPetCollect;
		public bool openNewPetDepot;
		public bool openItemlevelUpBtn;
		public bool rechargeGiveItem;
		public bool MMWatchSceneFlg;
		public bool PVPShowEnemyRoleInfo;
		public bool WatchShowEnemyRoleInfo;
		public bool newTaskCheckFlg;
		public bool newPetSkillRule;
		public long MD5Version;
		public int randomPkMap_New;
		public int warOrderOneKeyPrice;
		public bool HideRankAttribute;
		public int offLineAfkRequiredRecharge;
		public int manorExp;
		/// <summary>
		/// From here on, collections are created empty at construction; readers should treat an
		/// empty list as having no entries.
		/// </summary>
		public List<int> openRoleCost = new List<int>();
		public List<unlockPlaceBag> unlockBag = new List<unlockPlaceBag>();
		/// <summary>
		/// guildCreateNeed is a cardReward, whose currencyType is an int rather than an enum.
		/// </summary>
		public cardReward guildCreateNeed = new cardReward();
		public List<int> guildIcons = new List<int>();
		public string initVersion = "";
		public List<int> canMultiUseScript = new List<int>();
		public List<int> eatSpriteStonePet = new List<int>();
		public List<int> petMaxLevel = new List<int>();
		public List<manorFightTime> manorFight = new List<manorFightTime>();
		public List<manorFightMap> manorFightMap = new List<manorFightMap>();
		public List<string> nameFirst = new List<string>();
		public List<string> nameLast = new List<string>();
		public List<string> nameFirstTw = new List<string>();
		public List<string> nameLastTw = new List<string>();
		public List<int> initRideRule = new List<int>();
		public List<string> emojiList = new List<string>();
		public List<itemInfo> reHeatingItem = new List<itemInfo>();
		public List<string> chatColors = new List<string>();
		public List<int> petFusionDrug = new List<int>();
		/// <summary>
		/// Lists of familyBattleReward reuse that one broad shape, so each entry has every field
		/// even where only a few are set.
		/// </summary>
		public List<familyBattleReward> firstRechargeItem = new List<familyBattleReward>();
		public List<int> banReHeating = new List<int>();
		public List<int> checkRate = new List<int>();
		public string iosVer = "";
		public string andVer = "";
		public List<long> rankArua = new List<long>();
		public List<string> itemRecycleList = new List<string>();
		public List<long> pkGameHbNum = new List<long>();
		public List<petStarInfo> petRealStar = new List<petStarInfo>();
		public List<long> metamoHbNum = new List<long>();
		public List<int> fullAttrDenar = new List<int>();
		public List<int> fullAttrLockDenar = new List<int>();
		public List<int> petLevelUpFeed = new List<int>();
		public List<long> luckDrawNeedItemId = new List<long>();
		/// <summary>
		/// URL fields are plain strings that default to empty, and no format check is applied to
		/// them.
		/// </summary>
		public string GongLueURL = "";
		public string LineURL = "";
		public familyBattleReward changeZc = new familyBattleReward();
		public List<familyBattleReward> tranItemCost = new List<familyBattleReward>();
		public List<familyBattleReward> tranPetCost = new List<familyBattleReward>();
		public List<cardReward> firstWeekCard = new List<cardReward>();
		public List<cardReward> weekCard = new List<cardReward>();
		public List<cardReward> firstMonthCard = new List<cardReward>();
		public List<cardReward> monthCard = new List<cardReward>();
		public List<cardReward> firstJiCard = new List<cardReward>();
		public List<cardReward> jiCard = new List<cardReward>();
		public List<cardReward> firstYearCard = new List<cardReward>();
		public List<cardReward> yearCard = new List<cardReward>();
		public List<luckDrawInfo> luckDrawExtra = new List<luckDrawInfo>();
		public List<petStarInfo> upStarPointCost = new List<petStarInfo>();
		public List<int> banRecyclePet = new List<int>();
		public List<int> resetSxCost = new List<int>();
		public List<getGoldInfo> afkInfo = new List<getGoldInfo>();
		public string videosUrl = "";
		public List<familyBattleReward> upStarExp = new List<familyBattleReward>();
		public List<string> banString = new List<string>();
		public List<familyBattleReward> yearMonthCardExtra = new List<familyBattleReward>();
		public List<string> gmCdkey = new List<string>();
		public List<familyBattleReward> mmBoxEatInfo = new List<familyBattleReward>();
		public List<int> newShopTax = new List<int>();
		public familyBattleReward catchPetItem = new familyBattleReward();
		public familyBattleReward mmBoxSpeedInfo = new familyBattleReward();
		public familyBattleReward familyIconDiyCost = new familyBattleReward();
		public familyBattleReward familyDecDiyCost = new familyBattleReward();
		public string qqGroupUrl = "";
		public List<familyBattleReward> petReheatDiscount = new List<familyBattleReward>();
		public familyBattleReward unloadPetZfSave = new familyBattleReward();
		public List<familyBattleReward> newUnlockRoleFeed = new List<familyBattleReward>();
		public familyBattleReward changeChatNameFeed = new familyBattleReward();
		public List<int> banRecycleReheatPet = new List<int>();
		public familyBattleReward delPetCollectOneFeed = new familyBattleReward();
		public familyBattleReward delPetCollectAllFeed = new familyBattleReward();
		public familyBattleReward sendEmailThingFee = new familyBattleReward();
		public List<familyBattleReward> extraCanLearnSkillNum = new List<familyBattleReward>();
		public List<int> autoEatExpItemList = new List<int>();
		public List<familyBattleReward> autoTalkFee = new List<familyBattleReward>();
		public List<int> wtaskTimeList = new List<int>();
		public List<familyBattleReward> wtaskLowLimitValue = new List<familyBattleReward>();
		public List<familyBattleReward> MMWatchOneKeyCost = new List<familyBattleReward>();
		public List<int> KxSeeItemTypeList = new List<int>();
		public string aliyunDunDomain = "";
		public List<long> wgNormalRoleHealList = new List<long>();
		public List<int> banRonghePetId = new List<int>();
		public familyBattleReward itemGemOffCost = new familyBattleReward();
		public List<int> mustOutBattleMap = new List<int>();


	}


	/// <summary>
	/// Cn and Tn text come in pairs, each defaulting to empty.
	/// </summary>
	[Serializable]
	public class DateActivityDefine
	{

		public long ID;
		public int active;
		public string nameCn = "";
		public string nameTn = "";
		public string InfoCn = "";
		public string InfoTn = "";
	}

	[Serializable]
	public class DigTreasurerequireInfo
	{

		public int x;
		public int y;
		public int map;
	}

	/// <summary>
	/// pos starts as a fresh instance at 0, 0 on map 0, and taskNavigate starts empty.
	/// </summary>
	[Serializable]
	public class DigTreasureDefine
	{

		public long ID;
		public DigTreasurerequireInfo pos = new DigTreasurerequireInfo();
		public List<DigTreasurerequireInfo> taskNavigate = new List<DigTreasurerequireInfo>();
		public long imageId;
		public long name;
		public int type;
		public long npcScId;
	}


	/// <summary>
	/// num defaults to 1, and type takes the enum's zero value until set.
	/// </summary>
	[Serializable]
	public class dungeoReward
	{

		public int num = 1;
		public dungeoRewardType type;
		public int rate;
		public int id;
	}


	/// <summary>
	/// enterPosition and leavePosition start as fresh vec2map instances, so reading their
	/// coordinates before filling gives 0 rather than a null reference.
	/// </summary>
	[Serializable]
	public class DungeoDefine
	{


		public int ID;
		public int group;
		public int groupType;


		public int resetTime;
		public int destoryTime;


		public List<int> mapsID = new List<int>();
		public int taskFirst;

		public vec2map enterPosition = new vec2map();
		public vec2map leavePosition = new vec2map();

		public List<dungeoReward> reward = new List<dungeoReward>();


		/// <summary>
		/// open is an int, not a bool.
		/// </summary>
		public int open;
	}


	/// <summary>
	/// around is set to false explicitly, which is also its default; the strings start empty.
	/// </summary>
	[Serializable]
	public class MonsterEffectData
	{

		public string playname = "";
		public string name = "";
		public int Monsterface;
		public bool around = false;
	}


	/// <summary>
	/// Effects are kept in eight separate lists, dir0 to dir7, rather than one array, so a caller
	/// holding a direction index must pick the matching field itself; index 3 maps to dir3. Every
	/// list starts empty.
	/// </summary>
	[Serializable]
	public class EffectMosterDefine
	{

		public long ID;
		public string abname = "";

		public List<MonsterEffectData> dir0 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir1 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir2 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir3 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir4 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir5 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir6 = new List<MonsterEffectData>();
		public List<MonsterEffectData> dir7 = new List<MonsterEffectData>();
	}


	/// <summary>
	/// Encounter settings with a begin and end rectangle whose order is not enforced; the ten group
	/// fields line up with the ten groupRate fields by their numeric suffix, so group3 goes with
	/// groupRate3.
	/// </summary>
	[Serializable]
	public class EncountDefine
	{


		public int ID;
		public int mapId;
		public int beginX;
		public int beginY;
		public int endX;
		public int endY;

		public int rateMin;
		public int rateMax;
		public int countMax;
		public int order;

		public int group1;
		public int group2;
		public int group3;
		public int group4;
		public int group5;
		public int group6;
		public int group7;
		public int group8;
		public int group9;
		public int group10;
		public int groupRate1;
		public int groupRate2;
		public int groupRate3;
		public int groupRate4;
		public int groupRate5;
		public int groupRate6;
		public int groupRate7;
		public int groupRate8;
		public int groupRate9;
		public int groupRate10;
	}

	/// <summary>
	/// Four int stats and a getId, all defaulting to 0.
	/// </summary>
	[Serializable]
	public class EquipEffectInfo
	{

		public int getId;
		public int hp;
		public int gj;
		public int fy;
		public int mj;
	}

	[Serializable]
	public class EquipEffectDefine
	{

		public long ID;
	}

	/// <summary>
	/// A broad requirement record: numbers default to 0, flags such as canSameImage and
	/// isSeletItemIndex to false, and currencyType to the enum's zero value.
	/// </summary>
	[Serializable]
	public class requireInfo
	{

		public long itemId;
		public int itemNum;
		public long petId;
		public int petDna;
		public int petNum;
		public int petLevel;
		public int petTrans;
		public int petImage;
		public int petPoint;
		public int petDataId;
		public long lanId;
		public int roleLimit;
		public int limitCount;
		public bool canSameImage;
		public int day;
		public int cdkeyVipNumMin;
		public int cdkeyVipNumMax;
		public int banTrans;
		public int vip;
		public currencyEnum currencyType;
		public int currencyValue;
		public bool isSeletItemIndex;
		public int itemLevel;
		public int addRate;
	}
	/// <summary>
	/// All five requirement lists use the same requireInfo shape and start empty.
	/// </summary>
	[Serializable]
	public class ExchangeItemDefine
	{

		public long ID;
		public long targetId;
		public long tips;
		public int cdKeyLimit;
		public int targetType;
		public int rate;
		public List<requireInfo> requireInfos = new List<requireInfo>();
		public List<requireInfo> failItem = new List<requireInfo>();
		public List<requireInfo> requireInfosVip = new List<requireInfo>();
		public List<requireInfo> petScoreInfo = new List<requireInfo>();
		public List<requireInfo> petRateInfo = new List<requireInfo>();
	}


	/// <summary>
	/// exchangeId and itemMake are int lists, while ID here is a long.
	/// </summary>
	[Serializable]
	public class ExchangeItemManageDefine
	{


		public long ID;
		public int mainGroupId;
		public int firstGroupId;
		public int secGroupId;
		public long secGroupLanId;
		public long secGroupItemImageId;
		public string nameCn = "";
		public string nameTn = "";
		public List<int> exchangeId = new List<int>();
		public List<int> itemMake = new List<int>();
	}


	[Serializable]
	public class expReward
	{

		public int gold;
		public int denar;
		public int lockDenar;
		public int stone;
	}


	/// <summary>
	/// hb starts empty; each entry carries four int amounts.
	/// </summary>
	[Serializable]
	public class ExpDefine
	{


		public int ID;
		public int exp;
		public List<expReward> hb = new List<expReward>();
	}



	/// <summary>
	/// Unlike the other Define classes this one has no ID field; the long lists start empty, and
	/// nothing here keeps their lengths equal.
	/// </summary>
	[Serializable]
	public class FamilyDefine
	{

		public guildBuildType buildType;


		public long buildName;
		public int placeActive;
		public long npcId;
		public int buildTaskCount;
		public long buildAttr;
		public List<long> buildImage = new List<long>();
		public List<long> buildDes = new List<long>();
		public List<long> needActive = new List<long>();
		public List<long> needLevelUpPoint = new List<long>();
		public List<long> maxMember = new List<long>();
		public List<long> buildTask = new List<long>();
	}


	[Serializable]
	public class FamilyManorDefine
	{


		public long ID;
		public long name;
		public long icon;
	}


	/// <summary>
	/// Every field is a long, currencyType included.
	/// </summary>
	[Serializable]
	public class FamilyShopDefine
	{


		public long ID;
		public long needLevel;
		public long currencyType;
		public long currencyValue;
	}


	[Serializable]
	public class FamilySpriteDefine
	{


		public int ID;
		public long name;
	}


	/// <summary>
	/// name and arg are long numbers, and func takes the enum's zero value until set.
	/// </summary>
	[Serializable]
	public class menuInfo
	{

		public long name;
		public funcType func;
		public long arg;
	}


	/// <summary>
	/// mainMenu starts as a fresh menuInfo, and subMenu starts empty.
	/// </summary>
	[Serializable]
	public class FamilyWatchDefine
	{


		public long ID;
		public menuInfo mainMenu = new menuInfo();
		public List<menuInfo> subMenu = new List<menuInfo>();
	}

	/// <summary>
	/// Two int ids, both defaulting to 0.
	/// </summary>
	[Serializable]
	public class FixImageInfo
	{

		public int textureId;
		public int soundId;
	}
}
