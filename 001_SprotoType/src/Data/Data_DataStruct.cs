/*
 * Turns tagged binary rows from a tabtoy.DataReader into configuration objects. Each row type is a
 * tabtoy.Logger subclass with settable properties. The partial Configs class gives each type a
 * static Deserialize overload that reads tags until ReadTag returns -1 and stores each value by
 * tag. Nested rows are read through ReadStruct with a cached DeserializeHandler delegate that
 * points back at the matching overload, so one table's reader descends into another's. In every
 * case shown, a tag is 65536 times a kind number (1 Int32, 2 Int64, 5 Single, 6 String, 7 Boolean,
 * 9 nested struct) plus the field's position in its class, so a field's type, order, tag and
 * reader call change together.
 */
using System;
using System.Collections.Generic;

namespace Data
{
	#region Excel
	// rechargeLotteryActivityConfig
	//活动ID
	public partial class rechargeLotteryInfo : tabtoy.Logger
	{
		// 消耗钻石
		public Int32 cash { get; set; }
		// 加成概率%
		public Int32 addRate { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Fills one rechargeLotteryInfo. Each recognised tag is followed by an Int32 value. For a
		/// stream of 65536, then 65537, then -1, cash is set first and addRate second. If a tag
		/// appears twice, the later value wins. A missing tag leaves its property at 0.
		/// </summary>
		public static void Deserialize(rechargeLotteryInfo ins, tabtoy.DataReader reader)
		{
			// The -1 start value is never examined, because the loop condition assigns tag before
			// the switch sees it.
			int tag = -1;
			// ReadTag returning -1 marks the end of the row. The method returns only after seeing
			// it, so the reader must be positioned at this row's first tag when the call starts.
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					// 65536 is 1×65536 + 0: the Int32 kind at position 0. That matches cash being
					// the first property and being read with ReadInt32.
					case 65536: //cash
					{ 
						// 消耗钻石
						ins.cash = reader.ReadInt32(); 
					}
						break;
					// 65537 is 65536 + 1: the same Int32 kind at position 1, which is addRate, the
					// second property.
					case 65537: //addRate
					{ 
						// 加成概率%
						ins.addRate = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
    /// <summary>
    /// Prize entry type for LotteryDefine's extraRule and Item lists. It exposes public fields
    /// rather than tabtoy.Logger properties. Its string fields start as "" rather than null, so an
    /// entry whose strings are never assigned still yields empty text.
    /// </summary>
    [Serializable]
    public class lotteryInfo {
        public LotterycurrencyEnumA  currencyType;		//货币类型
        /// <summary>
        /// Held as a string, not a number, so any arithmetic on it needs a parse step that can fail
        /// on malformed text.
        /// </summary>
        public string currencyValue = "";	//货币数值
        public int petId;			//宠物ID
        /// <summary>
        /// petStar and itemNumStr are also strings, so comparisons or sums on them need the same
        /// parsing.
        /// </summary>
        public string petStar = "";		//宠物星级
        public int itemId;			//道具ID
        public string itemNumStr = "";		//道具数值
        /// <summary>
        /// listId, Rule and rate are plain ints and stay 0 when an entry never assigns them.
        /// </summary>
        public int listId;			//额外清单id
        public int Rule;			//额外清单获得形式
        public int rate;			//额外清单概率
    }
	#region Excel
	// lotteryDefineConfig
	//活动ID
	public partial class LotteryDefine : tabtoy.Logger
	{
		// 活动ID
		public Int64 ID { get; set; }
		// 名称cn
		public String nameCn { get; set; }
		// 描述cn
		public String descriptionCn { get; set; }
		// 图标icon
		public Int32 imageId { get; set; }
		// 额外奖励
		public List<lotteryInfo> extraRule { get; private set; } = new List<lotteryInfo>(); 
		// 物品列表
		public List<lotteryInfo> Item { get; private set; } = new List<lotteryInfo>(); 
		// 专辑地址hm
		public String diId { get; set; }
		// 名称tn
		public String nameTn { get; set; }
		// 描述tn
		public String descriptionTn { get; set; }
	}
	
	// LotteryRechargeEveryDay_BP充值抽卡活动每日奖励配置
	//索引
	public partial class LotteryRechargeEveryDayInfo : tabtoy.Logger
	{
		// 钻石积分
		public Int32 cash { get; set; }
		// 奖励物品id,数量
		public Int32 itemId { get; set; }
		// 物品数量
		public Int32 itemNum { get; set; }
		// 领取时间，整点数
		public Int32 hour { get; set; }
		// 领取时间，分钟数
		public Int32 minute { get; set; }
	}
	
	// LotteryRechargeEveryDay_BP充值抽卡活动每日奖励配置
	//索引
	public partial class LotteryRechargeEveryDayDefine : tabtoy.Logger
	{
		// 索引
		public Int32 ID { get; set; }
	}
	
	// lotterySetConfig
		public partial class LotterySetInfo : tabtoy.Logger
		{
			// 抽奖次数
			public Int32 times { get; set; }
			// 加成概率
			public Int32 addRate { get; set; }
		}
	
	// lotterySetConfig
		public partial class LotterySetDefine : tabtoy.Logger
		{
			// 活动ID
			public Int32 ID { get; set; }
			// 加成数据
			public List<LotterySetInfo> lotterySetInfo { get; private set; } = new List<LotterySetInfo>(); 
		}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Builds the DeserializeHandler&lt;LotteryDefine&gt; on first access and caches it in
		/// _LotteryDefineDeserializeHandler, then returns the cached delegate on later calls.
		/// Overload resolution binds it to Deserialize(LotteryDefine, DataReader) because the
		/// delegate's type parameter is LotteryDefine.
		/// </summary>
		static tabtoy.DeserializeHandler<LotteryDefine> LotteryDefineDeserializeHandler { get { if(_LotteryDefineDeserializeHandler == null){ _LotteryDefineDeserializeHandler = new tabtoy.DeserializeHandler<LotteryDefine>(Deserialize); } return _LotteryDefineDeserializeHandler; } }
		/// <summary>
		/// Fills one LotteryDefine row. Scalar tags are assigned as they arrive. Tags 589828 and
		/// 589829 each append one nested lotteryInfo, so a row with three extraRule records ends
		/// with a three-element list in stream order. Both lists come from their property
		/// initializers, so Add works on the first record, and a row with no such records leaves
		/// them empty rather than null.
		/// </summary>
		public static void Deserialize(LotteryDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					// 131072 is 2×65536 + 0: the Int64 kind at position 0. That is why this ID is
					// typed Int64 and read with ReadInt64. The tag's kind and the reader call must
					// agree.
					case 131072: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
					// 393217 is 6×65536 + 1: the String kind at position 1. A row without this tag
					// leaves nameCn null, not an empty string.
					case 393217: //nameCn
					{ 
						// 名称cn
						ins.nameCn = reader.ReadString(); 
					}
						break;
					case 393218: //descriptionCn
					{ 
						// 描述cn
						ins.descriptionCn = reader.ReadString(); 
					}
						break;
					// 65539 is the Int32 kind at position 3. Positions keep counting across the
					// string fields before it, so imageId is 3, not 0.
					case 65539: //imageId
					{ 
						// 图标icon
						ins.imageId = reader.ReadInt32(); 
					}
						break;
					// 589828 is 9×65536 + 4: a nested struct at position 4. Each occurrence is one
					// lotteryInfo decoded by lotteryInfoDeserializeHandler and appended, so a
					// repeated tag adds entries instead of overwriting.
					case 589828: //extraRule
					{ 
						// 额外奖励
						ins.extraRule.Add(reader.ReadStruct<lotteryInfo>(lotteryInfoDeserializeHandler));
					}
						break;
					// Uses the same record type and handler as extraRule. Only the tag, at
					// position 5, decides which list the entry joins.
					case 589829: //Item
					{ 
						// 物品列表
						ins.Item.Add(reader.ReadStruct<lotteryInfo>(lotteryInfoDeserializeHandler));
					}
						break;
					// 393222 is position 6 of the String kind. The name and description strings
					// that follow continue at positions 7 and 8.
					case 393222: //diId
					{ 
						// 专辑地址hm
						ins.diId = reader.ReadString(); 
					}
						break;
					case 393223: //nameTn
					{ 
						// 名称tn
						ins.nameTn = reader.ReadString(); 
					}
						break;
					case 393224: //descriptionTn
					{ 
						// 描述tn
						ins.descriptionTn = reader.ReadString(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached delegate for LotteryRechargeEveryDayInfo rows. It is created once on first access
		/// and shared by every later ReadStruct call that is given this property.
		/// </summary>
		static tabtoy.DeserializeHandler<LotteryRechargeEveryDayInfo> LotteryRechargeEveryDayInfoDeserializeHandler { get { if(_LotteryRechargeEveryDayInfoDeserializeHandler == null){ _LotteryRechargeEveryDayInfoDeserializeHandler = new tabtoy.DeserializeHandler<LotteryRechargeEveryDayInfo>(Deserialize); } return _LotteryRechargeEveryDayInfoDeserializeHandler; } }
		/// <summary>
		/// Reads one daily reward row made of five Int32 tags at positions 0 to 4. hour and minute
		/// are stored as read with no range check, so a value such as 25 or 61 passes through
		/// unchanged.
		/// </summary>
		public static void Deserialize(LotteryRechargeEveryDayInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //cash
					{ 
						// 钻石积分
						ins.cash = reader.ReadInt32(); 
					}
						break;
					case 65537: //itemId
					{ 
						// 奖励物品id,数量
						ins.itemId = reader.ReadInt32(); 
					}
						break;
					case 65538: //itemNum
					{ 
						// 物品数量
						ins.itemNum = reader.ReadInt32(); 
					}
						break;
					// 65539 is position 3 and the next case, 65540, is position 4. This keeps hour
					// and minute apart even though both use the Int32 kind.
					case 65539: //hour
					{ 
						// 领取时间，整点数
						ins.hour = reader.ReadInt32(); 
					}
						break;
					case 65540: //minute
					{ 
						// 领取时间，分钟数
						ins.minute = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Lazily creates and caches the handler for LotteryRechargeEveryDayDefine, in the same way
		/// as the other handler properties here.
		/// </summary>
		static tabtoy.DeserializeHandler<LotteryRechargeEveryDayDefine> LotteryRechargeEveryDayDefineDeserializeHandler { get { if(_LotteryRechargeEveryDayDefineDeserializeHandler == null){ _LotteryRechargeEveryDayDefineDeserializeHandler = new tabtoy.DeserializeHandler<LotteryRechargeEveryDayDefine>(Deserialize); } return _LotteryRechargeEveryDayDefineDeserializeHandler; } }
		/// <summary>
		/// Only tag 65536 is recognised. Any other tag in this row matches no case and sets
		/// nothing, and ID stays 0 when its tag is absent.
		/// </summary>
		public static void Deserialize(LotteryRechargeEveryDayDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ID
					{ 
						// 索引
						ins.ID = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Delegate used by the LotterySetDefine overload when it calls ReadStruct for each
		/// lotterySetInfo entry. It is built the first time that overload needs it.
		/// </summary>
		static tabtoy.DeserializeHandler<LotterySetInfo> LotterySetInfoDeserializeHandler { get { if(_LotterySetInfoDeserializeHandler == null){ _LotterySetInfoDeserializeHandler = new tabtoy.DeserializeHandler<LotterySetInfo>(Deserialize); } return _LotterySetInfoDeserializeHandler; } }
		/// <summary>
		/// Reads times and addRate as two independent Int32 values. Nothing here links a count to
		/// its bonus, so any pairing depends on the order of entries in LotterySetDefine's list.
		/// </summary>
		public static void Deserialize(LotterySetInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //times
					{ 
						// 抽奖次数
						ins.times = reader.ReadInt32(); 
					}
						break;
					case 65537: //addRate
					{ 
						// 加成概率
						ins.addRate = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached handler for LotterySetDefine rows, built on first access and reused on later
		/// calls.
		/// </summary>
		static tabtoy.DeserializeHandler<LotterySetDefine> LotterySetDefineDeserializeHandler { get { if(_LotterySetDefineDeserializeHandler == null){ _LotterySetDefineDeserializeHandler = new tabtoy.DeserializeHandler<LotterySetDefine>(Deserialize); } return _LotterySetDefineDeserializeHandler; } }
		/// <summary>
		/// This ID is Int32 (tag 65536), while LotteryDefine's ID is Int64 (tag 131072), so code
		/// that joins the two tables must convert one key. Each 589825 record appends a
		/// LotterySetInfo through LotterySetInfoDeserializeHandler, whose getter creates the
		/// delegate if it is still null.
		/// </summary>
		public static void Deserialize(LotterySetDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt32(); 
					}
						break;
					// 589825 is 9×65536 + 1: a nested struct at position 1. For a stream of ID
					// followed by three 589825 records, lotterySetInfo ends with three entries in
					// the order read.
					case 589825: //lotterySetInfo
					{ 
						// 加成数据
						ins.lotterySetInfo.Add(reader.ReadStruct<LotterySetInfo>(LotterySetInfoDeserializeHandler));
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// luckyStarConfig
	//活动ID
	public partial class LuckyStarInfo : tabtoy.Logger
	{
		// 概率
		public Int32 ran { get; set; }
		// 物品ID：数量;			道具表用id	装备表用（装备type_款式）		材料用（材料id）<br/> 
		//装备用（装备type_款式:附魔k值|段位r值|宝石_材料id：数量_材料id：数量_..&属性表type|属性type|属性值|揭示等级_属性表type|属性type|属性值|揭示等级_属性表type|属性type|属性值|揭示等级_...&技能表id|技能lv|揭示等级|技能表id|技能lv|揭示等级...)<br/>
		//精灵前几段请保持写死格式不变!
		public String itemString { get; set; }
		// 需要已经完成的委托
		public Boolean needFinishWtask { get; set; }
		// 需盟会等级
		public Int32 level { get; set; }
		// 需转生次数
		public Int32 trans { get; set; }
		// 需账号次数
		public Int32 needAccountNum { get; set; }
		// 需在线
		public Boolean needOL { get; set; }
	}
	
	// luckyStarConfig
	//活动ID
	public partial class LuckyStarDefine : tabtoy.Logger
	{
		// 活动ID
		public Int64 ID { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Handler for LuckyStarInfo, created on demand and cached in its backing field so that
		/// only one delegate is allocated across calls.
		/// </summary>
		static tabtoy.DeserializeHandler<LuckyStarInfo> LuckyStarInfoDeserializeHandler { get { if(_LuckyStarInfoDeserializeHandler == null){ _LuckyStarInfoDeserializeHandler = new tabtoy.DeserializeHandler<LuckyStarInfo>(Deserialize); } return _LuckyStarInfoDeserializeHandler; } }
		/// <summary>
		/// Reads a row that mixes three kinds: Int32 (65536 and 65539–65541), String (393217) and
		/// Boolean (458754 and 458758). Boolean fields left unset stay false and Int32 fields stay
		/// 0, so a row that omits a requirement column reads as zero or false.
		/// </summary>
		public static void Deserialize(LuckyStarInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ran
					{ 
						// 概率
						ins.ran = reader.ReadInt32(); 
					}
						break;
					// itemString is stored raw. None of the separators its note describes are
					// split here, so parsing that layout happens wherever the string is consumed.
					case 393217: //itemString
					{ 
						// 物品ID：数量;			道具表用id	装备表用（装备type_款式）		材料用（材料id）<br/> 
						//装备用（装备type_款式:附魔k值|段位r值|宝石_材料id：数量_材料id：数量_..&属性表type|属性type|属性值|揭示等级_属性表type|属性type|属性值|揭示等级_属性表type|属性type|属性值|揭示等级_...&技能表id|技能lv|揭示等级|技能表id|技能lv|揭示等级...)<br/>
						//精灵前几段请保持写死格式不变!
						ins.itemString = reader.ReadString(); 
					}
						break;
					// 458754 is 7×65536 + 2: the Boolean kind at position 2, read with ReadBool.
					case 458754: //needFinishWtask
					{ 
						// 需要已经完成的委托
						ins.needFinishWtask = reader.ReadBool(); 
					}
						break;
					case 65539: //level
					{ 
						// 需盟会等级
						ins.level = reader.ReadInt32(); 
					}
						break;
					case 65540: //trans
					{ 
						// 需转生次数
						ins.trans = reader.ReadInt32(); 
					}
						break;
					case 65541: //needAccountNum
					{ 
						// 需账号次数
						ins.needAccountNum = reader.ReadInt32(); 
					}
						break;
					// 458758 is the Boolean kind at position 6. It is the last field of this row.
					case 458758: //needOL
					{ 
						// 需在线
						ins.needOL = reader.ReadBool(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached handler for LuckyStarDefine, created the first time it is read.
		/// </summary>
		static tabtoy.DeserializeHandler<LuckyStarDefine> LuckyStarDefineDeserializeHandler { get { if(_LuckyStarDefineDeserializeHandler == null){ _LuckyStarDefineDeserializeHandler = new tabtoy.DeserializeHandler<LuckyStarDefine>(Deserialize); } return _LuckyStarDefineDeserializeHandler; } }
		/// <summary>
		/// The row has one Int64 ID, carried by tag 131072. Every other tag leaves the instance
		/// untouched.
		/// </summary>
		public static void Deserialize(LuckyStarDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// mmConfig
		public partial class MMWatchInfo : tabtoy.Logger
		{
			// MM展示NPCmap
			public Int32 map { get; set; }
			// MM展示NPCx
			public Int32 x { get; set; }
			// MM展示NPCy
			public Int32 y { get; set; }
		}
	
	// mmConfig
	public partial class MMWatchDefine : tabtoy.Logger
	{
		// 活动ID
		public Int64 ID { get; set; }
		// MM展示NPC位置
		public MMWatchInfo WatchInfo { get; set; }
		// MM对话框
		public String MMChatCn { get; set; }
		// MM对话框
		public String MMChatTn { get; set; }
		// MM对话角色框
		public String RoleChatCn { get; set; }
		// MM对话角色框
		public String RoleChatTn { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Delegate that MMWatchDefine's overload passes to ReadStruct for its WatchInfo position
		/// record. It is created once and reused.
		/// </summary>
		static tabtoy.DeserializeHandler<MMWatchInfo> MMWatchInfoDeserializeHandler { get { if(_MMWatchInfoDeserializeHandler == null){ _MMWatchInfoDeserializeHandler = new tabtoy.DeserializeHandler<MMWatchInfo>(Deserialize); } return _MMWatchInfoDeserializeHandler; } }
		/// <summary>
		/// Reads map, x and y as Int32 values at positions 0 to 2. Coordinates are stored exactly
		/// as read, with no bounds check against the map.
		/// </summary>
		public static void Deserialize(MMWatchInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //map
					{ 
						// MM展示NPCmap
						ins.map = reader.ReadInt32(); 
					}
						break;
					case 65537: //x
					{ 
						// MM展示NPCx
						ins.x = reader.ReadInt32(); 
					}
						break;
					case 65538: //y
					{ 
						// MM展示NPCy
						ins.y = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for MMWatchDefine rows, lazily created and cached.
		/// </summary>
		static tabtoy.DeserializeHandler<MMWatchDefine> MMWatchDefineDeserializeHandler { get { if(_MMWatchDefineDeserializeHandler == null){ _MMWatchDefineDeserializeHandler = new tabtoy.DeserializeHandler<MMWatchDefine>(Deserialize); } return _MMWatchDefineDeserializeHandler; } }
		/// <summary>
		/// WatchInfo is a single nested struct, so tag 589825 assigns rather than appends. If it
		/// appeared twice, the second MMWatchInfo would replace the first. A row without it leaves
		/// WatchInfo null, so code that reads map, x or y through it must allow for that.
		/// </summary>
		public static void Deserialize(MMWatchDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 589825: //WatchInfo
					{ 
						// MM展示NPC位置
						ins.WatchInfo = reader.ReadStruct<MMWatchInfo>(MMWatchInfoDeserializeHandler);
					}
						break;
					// Four String tags, 393218 to 393221, follow at positions 2 to 5. The Cn and
					// Tn variants are separate fields, and either can be null on its own.
					case 393218: //MMChatCn
					{ 
						// MM对话框
						ins.MMChatCn = reader.ReadString(); 
					}
						break;
					case 393219: //MMChatTn
					{ 
						// MM对话框
						ins.MMChatTn = reader.ReadString(); 
					}
						break;
					case 393220: //RoleChatCn
					{ 
						// MM对话角色框
						ins.RoleChatCn = reader.ReadString(); 
					}
						break;
					case 393221: //RoleChatTn
					{ 
						// MM对话角色框
						ins.RoleChatTn = reader.ReadString(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// introduceManorConfig
		public partial class manorsetInfo : tabtoy.Logger
		{
			// 物品ID或者自定义功能
			public Int64 itemId { get; set; }
			// 物品数量
			public Int64 itemNum { get; set; }
			// 物品领取次数限制(-1代表不限)
			public Int64 limitTimes { get; set; }
			// 传送门所在地图
			public Int32 map { get; set; }
			// 传送门位置x(当领取物品类型为传送门时生效)
			public Int32 x { get; set; }
			// 传送门位置y
			public Int32 y { get; set; }
		}
	
	// introduceManorConfig
		public partial class ManorSetDefine : tabtoy.Logger
		{
			// 索引
			public Int32 ID { get; set; }
			// 领地名
			public Int64 manorName { get; set; }
			// 领地名2
			public Int64 manorName2 { get; set; }
			// 传送门
			public manorsetInfo warpPoint { get; set; }
			// 礼品列表
			public List<manorsetInfo> giftInfo { get; private set; } = new List<manorsetInfo>(); 
			// 领地图片
			public String giftImg { get; set; }
		}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Shared by ManorSetDefine for both its single warpPoint and each giftInfo entry, since
		/// both are manorsetInfo. The delegate is built once and reused for every such record.
		/// </summary>
		static tabtoy.DeserializeHandler<manorsetInfo> manorsetInfoDeserializeHandler { get { if(_manorsetInfoDeserializeHandler == null){ _manorsetInfoDeserializeHandler = new tabtoy.DeserializeHandler<manorsetInfo>(Deserialize); } return _manorsetInfoDeserializeHandler; } }
		/// <summary>
		/// The first three fields are Int64 (131072–131074) and the last three are Int32
		/// (65539–65541). Positions keep counting across the change of kind, so map is at position
		/// 3 even though it is the first Int32.
		/// </summary>
		public static void Deserialize(manorsetInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //itemId
					{ 
						// 物品ID或者自定义功能
						ins.itemId = reader.ReadInt64(); 
					}
						break;
					case 131073: //itemNum
					{ 
						// 物品数量
						ins.itemNum = reader.ReadInt64(); 
					}
						break;
					// limitTimes is stored as read. The sentinel its note describes is not applied
					// here, so the consumer must check for it before treating the value as a
					// count.
					case 131074: //limitTimes
					{ 
						// 物品领取次数限制(-1代表不限)
						ins.limitTimes = reader.ReadInt64(); 
					}
						break;
					case 65539: //map
					{ 
						// 传送门所在地图
						ins.map = reader.ReadInt32(); 
					}
						break;
					case 65540: //x
					{ 
						// 传送门位置x(当领取物品类型为传送门时生效)
						ins.x = reader.ReadInt32(); 
					}
						break;
					case 65541: //y
					{ 
						// 传送门位置y
						ins.y = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached handler for ManorSetDefine rows, built on first access.
		/// </summary>
		static tabtoy.DeserializeHandler<ManorSetDefine> ManorSetDefineDeserializeHandler { get { if(_ManorSetDefineDeserializeHandler == null){ _ManorSetDefineDeserializeHandler = new tabtoy.DeserializeHandler<ManorSetDefine>(Deserialize); } return _ManorSetDefineDeserializeHandler; } }
		/// <summary>
		/// warpPoint (589827) is assigned once, while giftInfo (589828) appends, although both
		/// decode manorsetInfo through the same handler. A stream of ID, manorName, manorName2, one
		/// warpPoint, two giftInfo records and giftImg yields one warpPoint and a two-element
		/// giftInfo. manorName and manorName2 are Int64 values, read with ReadInt64.
		/// </summary>
		public static void Deserialize(ManorSetDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ID
					{ 
						// 索引
						ins.ID = reader.ReadInt32(); 
					}
						break;
					case 131073: //manorName
					{ 
						// 领地名
						ins.manorName = reader.ReadInt64(); 
					}
						break;
					case 131074: //manorName2
					{ 
						// 领地名2
						ins.manorName2 = reader.ReadInt64(); 
					}
						break;
					case 589827: //warpPoint
					{ 
						// 传送门
						ins.warpPoint = reader.ReadStruct<manorsetInfo>(manorsetInfoDeserializeHandler);
					}
						break;
					case 589828: //giftInfo
					{ 
						// 礼品列表
						ins.giftInfo.Add(reader.ReadStruct<manorsetInfo>(manorsetInfoDeserializeHandler));
					}
						break;
					case 393221: //giftImg
					{ 
						// 领地图片
						ins.giftImg = reader.ReadString(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// mapBattleOverConfig
	public partial class MapBattleOverDefine : tabtoy.Logger
	{
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Handler for MapBattleOverDefine, created on demand like the others.
		/// </summary>
		static tabtoy.DeserializeHandler<MapBattleOverDefine> MapBattleOverDefineDeserializeHandler { get { if(_MapBattleOverDefineDeserializeHandler == null){ _MapBattleOverDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapBattleOverDefine>(Deserialize); } return _MapBattleOverDefineDeserializeHandler; } }
		/// <summary>
		/// The row class has no properties, so the loop has no switch. It still calls ReadTag until
		/// -1 so that the whole row is consumed, and the instance is left unchanged.
		/// </summary>
		public static void Deserialize(MapBattleOverDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
			}
		}	
	}
	#endregion
	#region Excel
	// mapChangeConfig
	public partial class MapChangeDefine : tabtoy.Logger
	{
		// 活动ID
		public Int64 ID { get; set; }
		// 活动ID
		public Int64 changeId { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Cached delegate for MapChangeDefine, allocated the first time the getter runs.
		/// </summary>
		static tabtoy.DeserializeHandler<MapChangeDefine> MapChangeDefineDeserializeHandler { get { if(_MapChangeDefineDeserializeHandler == null){ _MapChangeDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapChangeDefine>(Deserialize); } return _MapChangeDefineDeserializeHandler; } }
		/// <summary>
		/// Both fields are Int64 (131072 and 131073), at positions 0 and 1. Each is assigned
		/// directly from ReadInt64.
		/// </summary>
		public static void Deserialize(MapChangeDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 131073: //changeId
					{ 
						// 活动ID
						ins.changeId = reader.ReadInt64(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// mapConfig
		public partial class weatherInfo : tabtoy.Logger
		{
			// 气候，0：湿，1：干，2：风，3：水中+火中，4：水中+火低，5：水中+火高，6：火中+水低，7：火中+水高<br/>
			//8：火中+风低，9：火中+风高，10：风中+火低，11：风中+火高，12：风中+水低，13：风中+水高，14：水中+风低，15：水中+风高
			public Int32 type { get; set; }
			// 对应位置(0是全地图，1是 默认随机下雨左上角),例如"1&0,0|1,0|2,0|0,1|1,1|2,1"
			public String timeSet { get; set; }
			// 自己客户端是否按这个来显示:为true时都发但只显示给自己(可以用来播普通天气)
			public Boolean selfAoiMode { get; set; }
			// 锚点坐标x
			public Int32 x { get; set; }
			// 锚点坐标y
			public Int32 y { get; set; }
		}
	
	// mapConfig
		public partial class MapNameDefine : tabtoy.Logger
		{
			// 地图ID
			public Int32 ID { get; set; }
			// 地图名字
			public Int64 mapName { get; set; }
			// 背景音乐
			public Int32 mapBgm { get; set; }
			// 地图类型，0 无PK区 1 普通地图 2 活动地图 3 师门跳转地图 4 部落地图 5 联盟地图 6打宝地图<br/>7帮战地图 8 
			//9暗殿地图  17精英地图 18周周地图 19比武场地图 20门派地图<br/>26 大教堂地图 21师门跳转 24 世界头目地图 27 星魂挑战副本 29 提升精灵地图 30 经典水晶幻境 1054*2
			public Int32 type { get; set; }
			// 地图背景位图id,0没背景
			public Int32 mapBg { get; set; }
			// 战斗背景位图id,0没背景
			public Int32 fightBg { get; set; }
			// 显示特殊效果资源
			public String txName { get; set; }
			/// <summary>
			/// A single weatherInfo assigned from tag 589831. It is null when the row carries none.
			/// </summary>
			public weatherInfo specilInfo { get; set; }
			// 不允许刷新的区域列表
			public List<weatherInfo> banPos { get; private set; } = new List<weatherInfo>(); 
			// 在BP编辑区域坐标时是否显示为红色？
			public Boolean banSpeedUp { get; set; }
		}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Delegate shared by MapNameDefine for specilInfo and for each banPos entry. It is created
		/// once in _weatherInfoDeserializeHandler.
		/// </summary>
		static tabtoy.DeserializeHandler<weatherInfo> weatherInfoDeserializeHandler { get { if(_weatherInfoDeserializeHandler == null){ _weatherInfoDeserializeHandler = new tabtoy.DeserializeHandler<weatherInfo>(Deserialize); } return _weatherInfoDeserializeHandler; } }
		/// <summary>
		/// type, x and y are Int32, timeSet is a String and selfAoiMode is a Boolean. timeSet is
		/// kept as raw text, so the '&amp;', '|' and ',' pieces in its example are split, if at
		/// all, by whoever reads it.
		/// </summary>
		public static void Deserialize(weatherInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //type
					{ 
						// 气候，0：湿，1：干，2：风，3：水中+火中，4：水中+火低，5：水中+火高，6：火中+水低，7：火中+水高<br/>
						//8：火中+风低，9：火中+风高，10：风中+火低，11：风中+火高，12：风中+水低，13：风中+水高，14：水中+风低，15：水中+风高
						ins.type = reader.ReadInt32(); 
					}
						break;
					case 393217: //timeSet
					{ 
						// 对应位置(0是全地图，1是 默认随机下雨左上角),例如"1&0,0|1,0|2,0|0,1|1,1|2,1"
						ins.timeSet = reader.ReadString(); 
					}
						break;
					case 458754: //selfAoiMode
					{ 
						// 自己客户端是否按这个来显示:为true时都发但只显示给自己(可以用来播普通天气)
						ins.selfAoiMode = reader.ReadBool(); 
					}
						break;
					case 65539: //x
					{ 
						// 锚点坐标x
						ins.x = reader.ReadInt32(); 
					}
						break;
					case 65540: //y
					{ 
						// 锚点坐标y
						ins.y = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached handler for MapNameDefine rows, built on first access.
		/// </summary>
		static tabtoy.DeserializeHandler<MapNameDefine> MapNameDefineDeserializeHandler { get { if(_MapNameDefineDeserializeHandler == null){ _MapNameDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapNameDefine>(Deserialize); } return _MapNameDefineDeserializeHandler; } }
		/// <summary>
		/// Reads ten fields of four kinds, with positions running 0 to 9 regardless of kind.
		/// mapName at 1 is Int64 (131073), txName at 6 is a String (393222), specilInfo at 7 and
		/// banPos at 8 are structs (589831 and 589832), and banSpeedUp at 9 is a Boolean (458752 +
		/// 9 = 458761).
		/// </summary>
		public static void Deserialize(MapNameDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ID
					{ 
						// 地图ID
						ins.ID = reader.ReadInt32(); 
					}
						break;
					case 131073: //mapName
					{ 
						// 地图名字
						ins.mapName = reader.ReadInt64(); 
					}
						break;
					case 65538: //mapBgm
					{ 
						// 背景音乐
						ins.mapBgm = reader.ReadInt32(); 
					}
						break;
					case 65539: //type
					{ 
						// 地图类型，0 无PK区 1 普通地图 2 活动地图 3 师门跳转地图 4 部落地图 5 联盟地图 6打宝地图<br/>7帮战地图 8 
						//9暗殿地图  17精英地图 18周周地图 19比武场地图 20门派地图<br/>26 大教堂地图 21师门跳转 24 世界头目地图 27 星魂挑战副本 29 提升精灵地图 30 经典水晶幻境 1054*2
						ins.type = reader.ReadInt32(); 
					}
						break;
					case 65540: //mapBg
					{ 
						// 地图背景位图id,0没背景
						ins.mapBg = reader.ReadInt32(); 
					}
						break;
					case 65541: //fightBg
					{ 
						// 战斗背景位图id,0没背景
						ins.fightBg = reader.ReadInt32(); 
					}
						break;
					case 393222: //txName
					{ 
						// 显示特殊效果资源
						ins.txName = reader.ReadString(); 
					}
						break;
					case 589831: //specilInfo
					{ 
						// This is an assignment, not an Add, so a second 589831 in the same row
						// would replace the first weatherInfo.
						ins.specilInfo = reader.ReadStruct<weatherInfo>(weatherInfoDeserializeHandler);
					}
						break;
					// banPos reuses weatherInfo, and each 589832 appends one entry. An empty list
					// means the row had no such records.
					case 589832: //banPos
					{ 
						// 不允许刷新的区域列表
						ins.banPos.Add(reader.ReadStruct<weatherInfo>(weatherInfoDeserializeHandler));
					}
						break;
					case 458761: //banSpeedUp
					{ 
						// 在BP编辑区域坐标时是否显示为红色？
						ins.banSpeedUp = reader.ReadBool(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	//地图交谈字库表
	public partial class MapNpcTalkDefine : tabtoy.Logger
	{
		// 所在地图表ID
		public Int64 ID { get; set; }
		// 交谈数量
		public Int32 talkLimit { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Handler for MapNpcTalkDefine, lazily created and cached.
		/// </summary>
		static tabtoy.DeserializeHandler<MapNpcTalkDefine> MapNpcTalkDefineDeserializeHandler { get { if(_MapNpcTalkDefineDeserializeHandler == null){ _MapNpcTalkDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapNpcTalkDefine>(Deserialize); } return _MapNpcTalkDefineDeserializeHandler; } }
		/// <summary>
		/// ID is an Int64 at position 0 (131072) and talkLimit is an Int32 at position 1 (65537).
		/// talkLimit stays 0 if the row omits it.
		/// </summary>
		public static void Deserialize(MapNpcTalkDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 所在地图表ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 65537: //talkLimit
					{ 
						// 交谈数量
						ins.talkLimit = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	//映射表格
	public partial class MapOffsetDefine : tabtoy.Logger
	{
		// 图片编号
		public Int64 ID { get; set; }
		// 长度oi
		public Int32 xoffset { get; set; }
		// 高度oi
		public Int32 yoffset { get; set; }
		// 长度ls
		public Int32 xland { get; set; }
		// 高度ls
		public Int32 yland { get; set; }
		// 背景是否可走
		public Int32 walkable { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Cached delegate for MapOffsetDefine, built the first time it is requested.
		/// </summary>
		static tabtoy.DeserializeHandler<MapOffsetDefine> MapOffsetDefineDeserializeHandler { get { if(_MapOffsetDefineDeserializeHandler == null){ _MapOffsetDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapOffsetDefine>(Deserialize); } return _MapOffsetDefineDeserializeHandler; } }
		/// <summary>
		/// Every field after ID is Int32. walkable is read with ReadInt32 rather than ReadBool (tag
		/// 65541, kind 1), so values other than 0 and 1 are kept as they are.
		/// </summary>
		public static void Deserialize(MapOffsetDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 图片编号
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 65537: //xoffset
					{ 
						// 长度oi
						ins.xoffset = reader.ReadInt32(); 
					}
						break;
					case 65538: //yoffset
					{ 
						// 高度oi
						ins.yoffset = reader.ReadInt32(); 
					}
						break;
					case 65539: //xland
					{ 
						// 长度ls
						ins.xland = reader.ReadInt32(); 
					}
						break;
					case 65540: //yland
					{ 
						// 高度ls
						ins.yland = reader.ReadInt32(); 
					}
						break;
					case 65541: //walkable
					{ 
						// 背景是否可走
						ins.walkable = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	//映射表格
	public partial class MapOffsetNewDefine : tabtoy.Logger
	{
		// 图片编号
		public Int64 ID { get; set; }
		// 长度
		public Single xoffset { get; set; }
		// 高度
		public Single yoffset { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Handler for MapOffsetNewDefine, created once and reused.
		/// </summary>
		static tabtoy.DeserializeHandler<MapOffsetNewDefine> MapOffsetNewDefineDeserializeHandler { get { if(_MapOffsetNewDefineDeserializeHandler == null){ _MapOffsetNewDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapOffsetNewDefine>(Deserialize); } return _MapOffsetNewDefineDeserializeHandler; } }
		/// <summary>
		/// xoffset and yoffset use the Single kind (327681 is 5×65536 + 1, then 327682) and
		/// ReadFloat. This differs from MapOffsetDefine, whose offsets at the same positions are
		/// Int32.
		/// </summary>
		public static void Deserialize(MapOffsetNewDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 图片编号
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 327681: //xoffset
					{ 
						// 长度
						ins.xoffset = reader.ReadFloat(); 
					}
						break;
					case 327682: //yoffset
					{ 
						// 高度
						ins.yoffset = reader.ReadFloat(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// mapRandGroupEnemyConfig
	public partial class MapRandGroupEnemyDefine : tabtoy.Logger
	{
		// 活动ID
		public Int64 ID { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Cached handler for MapRandGroupEnemyDefine, allocated on first use.
		/// </summary>
		static tabtoy.DeserializeHandler<MapRandGroupEnemyDefine> MapRandGroupEnemyDefineDeserializeHandler { get { if(_MapRandGroupEnemyDefineDeserializeHandler == null){ _MapRandGroupEnemyDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapRandGroupEnemyDefine>(Deserialize); } return _MapRandGroupEnemyDefineDeserializeHandler; } }
		/// <summary>
		/// Only the Int64 ID (131072) is read. Any other tag in the row assigns nothing.
		/// </summary>
		public static void Deserialize(MapRandGroupEnemyDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 活动ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// mapTeamRandCreateConfig
		public partial class MapTeamRandCreateInfo : tabtoy.Logger
		{
			// 周几
			public Int32 week { get; set; }
			// 小时
			public Int32 hour { get; set; }
			// 分钟
			public Int32 min { get; set; }
			// "分钟1"
			public Int32 min1 { get; set; }
		}
	
	// mapTeamRandCreateConfig
	public partial class MapTeamRandCreateDefine : tabtoy.Logger
	{
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Delegate for MapTeamRandCreateInfo records, created once when first requested.
		/// </summary>
		static tabtoy.DeserializeHandler<MapTeamRandCreateInfo> MapTeamRandCreateInfoDeserializeHandler { get { if(_MapTeamRandCreateInfoDeserializeHandler == null){ _MapTeamRandCreateInfoDeserializeHandler = new tabtoy.DeserializeHandler<MapTeamRandCreateInfo>(Deserialize); } return _MapTeamRandCreateInfoDeserializeHandler; } }
		/// <summary>
		/// Reads four Int32 values at positions 0 to 3. min and min1 are separate fields, and week,
		/// hour and min are stored without range checks.
		/// </summary>
		public static void Deserialize(MapTeamRandCreateInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //week
					{ 
						// 周几
						ins.week = reader.ReadInt32(); 
					}
						break;
					case 65537: //hour
					{ 
						// 小时
						ins.hour = reader.ReadInt32(); 
					}
						break;
					case 65538: //min
					{ 
						// 分钟
						ins.min = reader.ReadInt32(); 
					}
						break;
					case 65539: //min1
					{ 
						// "分钟1"
						ins.min1 = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for MapTeamRandCreateDefine, cached after first creation.
		/// </summary>
		static tabtoy.DeserializeHandler<MapTeamRandCreateDefine> MapTeamRandCreateDefineDeserializeHandler { get { if(_MapTeamRandCreateDefineDeserializeHandler == null){ _MapTeamRandCreateDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapTeamRandCreateDefine>(Deserialize); } return _MapTeamRandCreateDefineDeserializeHandler; } }
		/// <summary>
		/// Like MapBattleOverDefine, the row has no properties. The loop only drains tags until -1
		/// and sets nothing.
		/// </summary>
		public static void Deserialize(MapTeamRandCreateDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
			}
		}	
	}
	#endregion
	#region Excel
	// mapWarpConfig
	public partial class MapWarpDefine : tabtoy.Logger
	{
		// 当前传送点
		public Int64 ID { get; set; }
		// 是否停用
		public Boolean isNotUse { get; set; }
		// 当前地图
		public Int32 fMap { get; set; }
		// 当前x坐标
		public Int32 fX { get; set; }
		// 当前y坐标
		public Int32 fY { get; set; }
		// 目标地图
		public Int32 tMap { get; set; }
		// 目标x坐标
		public Int32 tX { get; set; }
		// 目标y坐标
		public Int32 tY { get; set; }
	}

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Cached delegate for MapWarpDefine rows, built on first access.
		/// </summary>
		static tabtoy.DeserializeHandler<MapWarpDefine> MapWarpDefineDeserializeHandler { get { if(_MapWarpDefineDeserializeHandler == null){ _MapWarpDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapWarpDefine>(Deserialize); } return _MapWarpDefineDeserializeHandler; } }
		/// <summary>
		/// isNotUse at position 1 is the only Boolean (458753). The six Int32 tags 65538 to 65543
		/// carry the source map and point, then the target map and point. An unset isNotUse stays
		/// false.
		/// </summary>
		public static void Deserialize(MapWarpDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 当前传送点
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 458753: //isNotUse
					{ 
						// 是否停用
						ins.isNotUse = reader.ReadBool(); 
					}
						break;
					case 65538: //fMap
					{ 
						// 当前地图
						ins.fMap = reader.ReadInt32(); 
					}
						break;
					case 65539: //fX
					{ 
						// 当前x坐标
						ins.fX = reader.ReadInt32(); 
					}
						break;
					case 65540: //fY
					{ 
						// 当前y坐标
						ins.fY = reader.ReadInt32(); 
					}
						break;
					case 65541: //tMap
					{ 
						// 目标地图
						ins.tMap = reader.ReadInt32(); 
					}
						break;
					case 65542: //tX
					{ 
						// 目标x坐标
						ins.tX = reader.ReadInt32(); 
					}
						break;
					case 65543: //tY
					{ 
						// 目标y坐标
						ins.tY = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
	#region Excel
	// monsterConfig
		public partial class autoGuardMonster : tabtoy.Logger
		{
			// 宠物id
			public Int32 monsterId { get; set; }
			// 自动守护每场战斗概率
			public Int32 autoGuardRate { get; set; }
		}
	
	// monsterConfig
		public partial class growArg : tabtoy.Logger
		{
			// 生命初始值系数
			public Int32 initArg { get; set; }
			// 每升1级的生命成长系数
			public Single levelUpArg { get; set; }
			// 加满全部体质成长后，体力需要的属性点数
			public Int32 vitArg { get; set; }
			// 加满力量成长后，物攻需要的属性点数
			public Int32 atkArg { get; set; }
			// 加满智力成长后，魔攻需要的属性
			public Int32 matkArg { get; set; }
			// 加满耐力成长后，物防需要的属性
			public Int32 defArg { get; set; }
			// 加满灵活成长后，命中+速度需要的属性
			public Int32 dexArg { get; set; }
		}
	
	// monsterConfig
		public partial class skill : tabtoy.Logger
		{
			// 技能列表
			public Int32 skillId { get; set; }
			// 技能等级
			public Int32 skillLevel { get; set; }
		}
	
	// monsterConfig
		public partial class property : tabtoy.Logger
		{
			// 土族属性
			public Int32 earth { get; set; }
			// 水族属性
			public Int32 water { get; set; }
			// 火族属性
			public Int32 fire { get; set; }
			// 风族属性
			public Int32 wind { get; set; }
		}
	
	// monsterConfig
		public partial class enemyDrop : tabtoy.Logger
		{
			// 根据怪物等级决定掉落
			public Int32 item { get; set; }
			// 起始数量
			public Int32 count { get; set; }
			//每人分配，不受倍率影响
			// 掉落概率
			public Int32 rate { get; set; }
			// 精炼石
			public Int32 stone { get; set; }
			// 钻石
			public Int32 denar { get; set; }
			// 金币
			public Int32 gold { get; set; }
			// 需要已经完成的同类似任务id（本87任务/G37师门任务/H35军团任务/W58委托任务/X120作战任务 ）
			public Int32 needTaskId { get; set; }
		}
	
	// monsterConfig
		public partial class capture : tabtoy.Logger
		{
			// 宠物捕捉几率
			public Int32 rate { get; set; }
			// 捕获失败选择购买道具id
			public Int32 item { get; set; }
			// 捕获失败选择购买道具数量
			public Int32 count { get; set; }
		}
	
	// monsterConfig
		public partial class realArg : tabtoy.Logger
		{
			// 体力レベル
			public String HP { get; set; }
			// 物攻レベル
			public String GJ { get; set; }
			// 物防レベル
			public String FY { get; set; }
			// 法攻レベル
			public String MJ { get; set; }
			// 是否远程
			public Int32 isRemote { get; set; }
		}
	
	// monsterConfig
	public partial class MonsterDefine : tabtoy.Logger
	{
		// 怪物ID
		public Int64 ID { get; set; }
		// 名称cn
		public String nameCn { get; set; }
		// 名称tn
		public String nameTn { get; set; }
		// 怪物图片
		public Int32 imageId { get; set; }
		// 坐骑图片
		public Int32 ridePetImage { get; set; }
		// 展示证飞
		public Boolean showZf { get; set; }
		// 不限转职交易
		public Boolean noLimitTrade { get; set; }
		//禁止放入公共仓库
		public Boolean banPubDepot { get; set; }
		// 绑定类型
		public Int32 bind { get; set; }
		// 成长值系数
		public growArg growArg { get; set; }
		// 怪物属性
		public property property { get; set; }
		// 技能列表
		public List<skill> skills { get; private set; } = new List<skill>(); 
		// 怪物宠物类型
		public Int32 petType { get; set; }
		// 宠物进化系别
		public Int32 petRankType { get; set; }
		// 宠物种族
		public Int32 quality { get; set; }
		// 高级宠物光影
		public Int32 lightEffectId { get; set; }
		// 怪物亲密度光效
		public Int32 aruaId { get; set; }
	}
	
	// monsterConfig
		public partial class commandParameter : tabtoy.Logger
		{
			// 指令参数1
			public Int32 para1 { get; set; }
			// 指令参数2
			public Int32 para2 { get; set; }
		}
	
	// monsterConfig
		public partial class conditionParameter : tabtoy.Logger
		{
			// 条件参数1
			public Int32 para1 { get; set; }
			// 条件参数2
			public Int32 para2 { get; set; }
		}
	
	// monsterConfig
	public partial class MonsterAiDefine : tabtoy.Logger
	{
		// 怪物宠物ai id
		public Int32 ID { get; set; }
		// 该回合怪物ai对话内容指令
		public Int32 dialogID { get; set; }
	}
	
	// 此表技能PVE调用的
		public partial class monsterattrtype : tabtoy.Logger
		{
			// 对应的VIP等级
			public Int32 vip { get; set; }
			// 挑战对怪物属性的提升比例，万分比
			public Int32 rate { get; set; }
		}
        /// <summary>
        /// A plain serializable class with public int fields, unlike the tabtoy.Logger property
        /// rows. None of the Deserialize overloads here takes it as a parameter.
        /// </summary>
        [Serializable]
        public class MonsterAttrDefine
        {
            public int ID;          //编号ID与怪物ID相结合
            public int trajectoryEffect; //轨迹特效编号
            public int hpMax;		//!<  HP最大值
            public int physicalAttack;		//! 物理攻击
            public int physicalDefense;     //！ 物理防御............
            public int agile;		//!<  强攻
        }

	public partial class Configs : tabtoy.Logger
	{
		/// <summary>
		/// Handler for autoGuardMonster, lazily created and kept for reuse.
		/// </summary>
		static tabtoy.DeserializeHandler<autoGuardMonster> autoGuardMonsterDeserializeHandler { get { if(_autoGuardMonsterDeserializeHandler == null){ _autoGuardMonsterDeserializeHandler = new tabtoy.DeserializeHandler<autoGuardMonster>(Deserialize); } return _autoGuardMonsterDeserializeHandler; } }
		/// <summary>
		/// Two Int32 fields at positions 0 and 1. autoGuardRate is stored as read, with no scaling.
		/// </summary>
		public static void Deserialize(autoGuardMonster ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //monsterId
					{ 
						// 宠物id
						ins.monsterId = reader.ReadInt32(); 
					}
						break;
					case 65537: //autoGuardRate
					{ 
						// 自动守护每场战斗概率
						ins.autoGuardRate = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached delegate for capture records, built the first time it is requested.
		/// </summary>
		static tabtoy.DeserializeHandler<capture> captureDeserializeHandler { get { if(_captureDeserializeHandler == null){ _captureDeserializeHandler = new tabtoy.DeserializeHandler<capture>(Deserialize); } return _captureDeserializeHandler; } }
		/// <summary>
		/// Reads rate, item and count as Int32 values at positions 0 to 2. All three stay 0 if
		/// their tags are absent.
		/// </summary>
		public static void Deserialize(capture ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //rate
					{ 
						// 宠物捕捉几率
						ins.rate = reader.ReadInt32(); 
					}
						break;
					case 65537: //item
					{ 
						// 捕获失败选择购买道具id
						ins.item = reader.ReadInt32(); 
					}
						break;
					case 65538: //count
					{ 
						// 捕获失败选择购买道具数量
						ins.count = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for commandParameter, created once on demand.
		/// </summary>
		static tabtoy.DeserializeHandler<commandParameter> commandParameterDeserializeHandler { get { if(_commandParameterDeserializeHandler == null){ _commandParameterDeserializeHandler = new tabtoy.DeserializeHandler<commandParameter>(Deserialize); } return _commandParameterDeserializeHandler; } }
		/// <summary>
		/// Uses the same tags, 65536 and 65537, as conditionParameter. Tags are unique only within
		/// one overload, and the instance's type picks the overload and so what 65536 means.
		/// </summary>
		public static void Deserialize(commandParameter ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //para1
					{ 
						// 指令参数1
						ins.para1 = reader.ReadInt32(); 
					}
						break;
					case 65537: //para2
					{ 
						// 指令参数2
						ins.para2 = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached delegate for conditionParameter, allocated on first use.
		/// </summary>
		static tabtoy.DeserializeHandler<conditionParameter> conditionParameterDeserializeHandler { get { if(_conditionParameterDeserializeHandler == null){ _conditionParameterDeserializeHandler = new tabtoy.DeserializeHandler<conditionParameter>(Deserialize); } return _conditionParameterDeserializeHandler; } }
		/// <summary>
		/// Reads para1 and para2 as Int32 values. A row holding only one of them leaves the other
		/// at 0.
		/// </summary>
		public static void Deserialize(conditionParameter ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //para1
					{ 
						// 条件参数1
						ins.para1 = reader.ReadInt32(); 
					}
						break;
					case 65537: //para2
					{ 
						// 条件参数2
						ins.para2 = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for growArg, the nested struct MonsterDefine reads at tag 589833.
		/// </summary>
		static tabtoy.DeserializeHandler<growArg> growArgDeserializeHandler { get { if(_growArgDeserializeHandler == null){ _growArgDeserializeHandler = new tabtoy.DeserializeHandler<growArg>(Deserialize); } return _growArgDeserializeHandler; } }
		/// <summary>
		/// levelUpArg is the only Single in this row (327681 is 5×65536 + 1) and is read with
		/// ReadFloat. The six Int32 fields around it use 65536 and 65538 to 65542.
		/// </summary>
		public static void Deserialize(growArg ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //initArg
					{ 
						// 生命初始值系数
						ins.initArg = reader.ReadInt32(); 
					}
						break;
					case 327681: //levelUpArg
					{ 
						// 每升1级的生命成长系数
						ins.levelUpArg = reader.ReadFloat(); 
					}
						break;
					case 65538: //vitArg
					{ 
						// 加满全部体质成长后，体力需要的属性点数
						ins.vitArg = reader.ReadInt32(); 
					}
						break;
					case 65539: //atkArg
					{ 
						// 加满力量成长后，物攻需要的属性点数
						ins.atkArg = reader.ReadInt32(); 
					}
						break;
					case 65540: //matkArg
					{ 
						// 加满智力成长后，魔攻需要的属性
						ins.matkArg = reader.ReadInt32(); 
					}
						break;
					case 65541: //defArg
					{ 
						// 加满耐力成长后，物防需要的属性
						ins.defArg = reader.ReadInt32(); 
					}
						break;
					case 65542: //dexArg
					{ 
						// 加满灵活成长后，命中+速度需要的属性
						ins.dexArg = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Delegate for skill records, created once and reused for every entry appended to
		/// MonsterDefine.skills.
		/// </summary>
		static tabtoy.DeserializeHandler<skill> skillDeserializeHandler { get { if(_skillDeserializeHandler == null){ _skillDeserializeHandler = new tabtoy.DeserializeHandler<skill>(Deserialize); } return _skillDeserializeHandler; } }
		/// <summary>
		/// Each call fills one skill from two Int32 tags. The list order comes from the caller's
		/// stream order, not from this method.
		/// </summary>
		public static void Deserialize(skill ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //skillId
					{ 
						// 技能列表
						ins.skillId = reader.ReadInt32(); 
					}
						break;
					case 65537: //skillLevel
					{ 
						// 技能等级
						ins.skillLevel = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached handler for property, the single nested struct at MonsterDefine tag 589834.
		/// </summary>
		static tabtoy.DeserializeHandler<property> propertyDeserializeHandler { get { if(_propertyDeserializeHandler == null){ _propertyDeserializeHandler = new tabtoy.DeserializeHandler<property>(Deserialize); } return _propertyDeserializeHandler; } }
		/// <summary>
		/// Reads four Int32 values at positions 0 to 3. Their sum is not checked here.
		/// </summary>
		public static void Deserialize(property ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //earth
					{ 
						// 土族属性
						ins.earth = reader.ReadInt32(); 
					}
						break;
					case 65537: //water
					{ 
						// 水族属性
						ins.water = reader.ReadInt32(); 
					}
						break;
					case 65538: //fire
					{ 
						// 火族属性
						ins.fire = reader.ReadInt32(); 
					}
						break;
					case 65539: //wind
					{ 
						// 风族属性
						ins.wind = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for enemyDrop, built on first access and cached.
		/// </summary>
		static tabtoy.DeserializeHandler<enemyDrop> enemyDropDeserializeHandler { get { if(_enemyDropDeserializeHandler == null){ _enemyDropDeserializeHandler = new tabtoy.DeserializeHandler<enemyDrop>(Deserialize); } return _enemyDropDeserializeHandler; } }
		/// <summary>
		/// Seven Int32 fields at positions 0 to 6. rate, stone, denar and gold are stored raw, with
		/// no scaling or clamping.
		/// </summary>
		public static void Deserialize(enemyDrop ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //item
					{ 
						// 根据怪物等级决定掉落
						ins.item = reader.ReadInt32(); 
					}
						break;
					case 65537: //count
					{ 
						// 起始数量
						ins.count = reader.ReadInt32(); 
					}
						break;
					case 65538: //rate
					{ 
						//每人分配，不受倍率影响
						// 掉落概率
						ins.rate = reader.ReadInt32(); 
					}
						break;
					case 65539: //stone
					{ 
						// 精炼石
						ins.stone = reader.ReadInt32(); 
					}
						break;
					case 65540: //denar
					{ 
						// 钻石
						ins.denar = reader.ReadInt32(); 
					}
						break;
					case 65541: //gold
					{ 
						// 金币
						ins.gold = reader.ReadInt32(); 
					}
						break;
					case 65542: //needTaskId
					{ 
						// 需要已经完成的同类似任务id（本87任务/G37师门任务/H35军团任务/W58委托任务/X120作战任务 ）
						ins.needTaskId = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached delegate for realArg, allocated the first time it is read.
		/// </summary>
		static tabtoy.DeserializeHandler<realArg> realArgDeserializeHandler { get { if(_realArgDeserializeHandler == null){ _realArgDeserializeHandler = new tabtoy.DeserializeHandler<realArg>(Deserialize); } return _realArgDeserializeHandler; } }
		/// <summary>
		/// HP, GJ, FY and MJ are Strings (393216 to 393219) at positions 0 to 3. isRemote is an
		/// Int32 at position 4 (65540), so code that tests it compares against a number rather than
		/// a bool.
		/// </summary>
		public static void Deserialize(realArg ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 393216: //HP
					{ 
						// 体力レベル
						ins.HP = reader.ReadString(); 
					}
						break;
					case 393217: //GJ
					{ 
						// 物攻レベル
						ins.GJ = reader.ReadString(); 
					}
						break;
					case 393218: //FY
					{ 
						// 物防レベル
						ins.FY = reader.ReadString(); 
					}
						break;
					case 393219: //MJ
					{ 
						// 法攻レベル
						ins.MJ = reader.ReadString(); 
					}
						break;
					case 65540: //isRemote
					{ 
						// 是否远程
						ins.isRemote = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for MonsterDefine rows, created once when first requested.
		/// </summary>
		static tabtoy.DeserializeHandler<MonsterDefine> MonsterDefineDeserializeHandler { get { if(_MonsterDefineDeserializeHandler == null){ _MonsterDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterDefine>(Deserialize); } return _MonsterDefineDeserializeHandler; } }
		/// <summary>
		/// Reads seventeen fields at positions 0 to 16. The Booleans showZf, noLimitTrade and
		/// banPubDepot take positions 5 to 7 (458757 to 458759). growArg and property are single
		/// structs assigned at 589833 and 589834, and skills appends at 589835. The Int32 fields
		/// then resume at 65548 for petType through 65552 for aruaId.
		/// </summary>
		public static void Deserialize(MonsterDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 131072: //ID
					{ 
						// 怪物ID
						ins.ID = reader.ReadInt64(); 
					}
						break;
					case 393217: //nameCn
					{ 
						// 名称cn
						ins.nameCn = reader.ReadString(); 
					}
						break;
					case 393218: //nameTn
					{ 
						// 名称tn
						ins.nameTn = reader.ReadString(); 
					}
						break;
					case 65539: //imageId
					{ 
						// 怪物图片
						ins.imageId = reader.ReadInt32(); 
					}
						break;
					case 65540: //ridePetImage
					{ 
						// 坐骑图片
						ins.ridePetImage = reader.ReadInt32(); 
					}
						break;
					case 458757: //showZf
					{ 
						// 展示证飞
						ins.showZf = reader.ReadBool(); 
					}
						break;
					case 458758: //noLimitTrade
					{ 
						// 不限转职交易
						ins.noLimitTrade = reader.ReadBool(); 
					}
						break;
					case 458759: //banPubDepot
					{ 
						//禁止放入公共仓库
						ins.banPubDepot = reader.ReadBool(); 
					}
						break;
					case 65544: //bind
					{ 
						// 绑定类型
						ins.bind = reader.ReadInt32(); 
					}
						break;
					// growArg is assigned once. If the tag is absent, the property stays null, and
					// code that reads its coefficients must allow for that.
					case 589833: //growArg
					{ 
						// 成长值系数
						ins.growArg = reader.ReadStruct<growArg>(growArgDeserializeHandler);
					}
						break;
					case 589834: //property
					{ 
						// 怪物属性
						ins.property = reader.ReadStruct<property>(propertyDeserializeHandler);
					}
						break;
					// Each 589835 adds one skill, so a monster with three skill records ends with
					// three entries in stream order.
					case 589835: //skills
					{ 
						// 技能列表
						ins.skills.Add(reader.ReadStruct<skill>(skillDeserializeHandler));
					}
						break;
					case 65548: //petType
					{ 
						// 怪物宠物类型
						ins.petType = reader.ReadInt32(); 
					}
						break;
					case 65549: //petRankType
					{ 
						// 宠物进化系别
						ins.petRankType = reader.ReadInt32(); 
					}
						break;
					case 65550: //quality
					{ 
						// 宠物种族
						ins.quality = reader.ReadInt32(); 
					}
						break;
					case 65551: //lightEffectId
					{ 
						// 高级宠物光影
						ins.lightEffectId = reader.ReadInt32(); 
					}
						break;
					case 65552: //aruaId
					{ 
						// 怪物亲密度光效
						ins.aruaId = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Cached delegate for MonsterAiDefine, built on first access.
		/// </summary>
		static tabtoy.DeserializeHandler<MonsterAiDefine> MonsterAiDefineDeserializeHandler { get { if(_MonsterAiDefineDeserializeHandler == null){ _MonsterAiDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterAiDefine>(Deserialize); } return _MonsterAiDefineDeserializeHandler; } }
		/// <summary>
		/// Reads ID and dialogID as Int32 values at positions 0 and 1. dialogID stays 0 when the
		/// row omits it.
		/// </summary>
		public static void Deserialize(MonsterAiDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //ID
					{ 
						// 怪物宠物ai id
						ins.ID = reader.ReadInt32(); 
					}
						break;
					case 65537: //dialogID
					{ 
						// 该回合怪物ai对话内容指令
						ins.dialogID = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
		/// <summary>
		/// Handler for monsterattrtype, lazily created and reused.
		/// </summary>
		static tabtoy.DeserializeHandler<monsterattrtype> monsterattrtypeDeserializeHandler { get { if(_monsterattrtypeDeserializeHandler == null){ _monsterattrtypeDeserializeHandler = new tabtoy.DeserializeHandler<monsterattrtype>(Deserialize); } return _monsterattrtypeDeserializeHandler; } }
		/// <summary>
		/// rate is kept as the integer read. Converting its per-ten-thousand value, for example
		/// 1500 to 15%, is left to the caller.
		/// </summary>
		public static void Deserialize(monsterattrtype ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while(-1 != (tag = reader.ReadTag()))
			{
				switch(tag)
				{
					case 65536: //vip
					{ 
						// 对应的VIP等级
						ins.vip = reader.ReadInt32(); 
					}
						break;
					case 65537: //rate
					{ 
						// 挑战对怪物属性的提升比例，万分比
						ins.rate = reader.ReadInt32(); 
					}
						break;
				}
			}
		}	
	}
	#endregion
}
