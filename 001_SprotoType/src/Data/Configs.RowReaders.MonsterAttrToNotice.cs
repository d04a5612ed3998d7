/*
 * Reads configuration records from a tabtoy tag stream into existing objects, with one static
 * Deserialize overload per record type in the partial Configs class. Each overload calls
 * reader.ReadTag in a loop until it returns -1, switches on the tag, and stores the value from the
 * matching reader call into the instance passed in. List fields are appended to and single fields
 * are overwritten. Each record type also has a lazily built, cached DeserializeHandler property
 * that wraps its overload. Parent readers pass these handlers to ReadStruct, so nested records
 * such as grade rounds, event parameters, level-up info, dungeon info, network info, crafting
 * requirements and recharge rewards are filled by the same overloads.
 */
namespace Data
{
	/// <summary>
	/// 产出数据结构
	/// </summary>
	public partial class Configs
	{
		// 其它表嵌套数据： Elf库，属性定义
		private static tabtoy.DeserializeHandler<MonsterAttrDefine> MonsterAttrDefineDeserializeHandler {
			// The delegate is created on first access, stored in the backing field and returned
			// from then on, so every later caller gets the same instance. Every reader here is
			// named Deserialize, so the compiler picks the overload whose first parameter is
			// MonsterAttrDefine from the delegate's type argument. Renaming that overload or
			// changing its parameter type breaks this line.
			get {
				if (_MonsterAttrDefineDeserializeHandler == null)
				{
					_MonsterAttrDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterAttrDefine>(Deserialize);
				}
				return _MonsterAttrDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Fills an instance that already exists, field by field. A field whose tag never appears
		/// keeps whatever value it had. If a tag appears twice, the later read overwrites the
		/// earlier one: hpMax entries of 100 and then 120 leave hpMax at 120.
		/// </summary>
		public static void Deserialize(MonsterAttrDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			// The assignment inside the condition both advances the reader and keeps the tag for
			// the switch. A result of -1 ends this record. A tag with no matching case falls
			// through the switch, and this method makes no read call for it.
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				// Case values are matched exactly against the tag read from the stream. The order
				// of the cases therefore does not decide which field is set, and the stream may
				// carry the columns in any order.
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.trajectoryEffect = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.hpMax = reader.ReadInt32(); 
					}
					break;
				case 65539:
					{
						ins.physicalAttack = reader.ReadInt32(); 
					}
					break;
				case 65540:
					{
						ins.physicalDefense = reader.ReadInt32(); 
					}
					break;
				case 65541:
					{
						ins.agile = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 积分等级挑战数据结构
		private static tabtoy.DeserializeHandler<gradeRound> gradeRoundDeserializeHandler {
			// Cached in the same way as the other handlers. MonsterBattleGradeDefine passes this
			// handler to ReadStruct for each of its four grade-round fields.
			get {
				if (_gradeRoundDeserializeHandler == null)
				{
					_gradeRoundDeserializeHandler = new tabtoy.DeserializeHandler<gradeRound>(Deserialize);
				}
				return _gradeRoundDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads the two Int32 columns of one grade round, roundMax and reward. A record that
		/// carries only one of the two tags leaves the other field unchanged.
		/// </summary>
		public static void Deserialize(gradeRound ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.roundMax = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.reward = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 职业加成回合
		private static tabtoy.DeserializeHandler<jobRound> jobRoundDeserializeHandler {
			// Built once on first use. MonsterBattleGradeDefine uses it for its jobRoundAdd field.
			get {
				if (_jobRoundDeserializeHandler == null)
				{
					_jobRoundDeserializeHandler = new tabtoy.DeserializeHandler<jobRound>(Deserialize);
				}
				return _jobRoundDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads job and round as Int32 values. An empty record, where ReadTag returns -1 at once,
		/// leaves both fields as they were.
		/// </summary>
		public static void Deserialize(jobRound ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.job = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.round = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物评级定义
		private static tabtoy.DeserializeHandler<MonsterBattleGradeDefine> MonsterBattleGradeDefineDeserializeHandler {
			get {
				if (_MonsterBattleGradeDefineDeserializeHandler == null)
				{
					_MonsterBattleGradeDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterBattleGradeDefine>(Deserialize);
				}
				return _MonsterBattleGradeDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Mixes plain Int32 columns with nested records. For each nested tag, ReadStruct is given
		/// the matching cached handler, and the object it returns replaces any earlier value in
		/// that slot.
		/// </summary>
		public static void Deserialize(MonsterBattleGradeDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				// The four grade rounds are four separate fields, not a list. A fifth round would
				// need its own field and its own case here.
				case 589825:
					{
						ins.gradeRound1 = reader.ReadStruct<gradeRound>(gradeRoundDeserializeHandler); 
					}
					break;
				case 589826:
					{
						ins.gradeRound2 = reader.ReadStruct<gradeRound>(gradeRoundDeserializeHandler); 
					}
					break;
				case 589827:
					{
						ins.gradeRound3 = reader.ReadStruct<gradeRound>(gradeRoundDeserializeHandler); 
					}
					break;
				case 589828:
					{
						ins.gradeRound4 = reader.ReadStruct<gradeRound>(gradeRoundDeserializeHandler); 
					}
					break;
				case 589829:
					{
						ins.jobRoundAdd = reader.ReadStruct<jobRound>(jobRoundDeserializeHandler); 
					}
					break;
				// levLimit's case comes after the struct cases in the source, but matching is by
				// value, so this has no effect on parsing.
				case 65542:
					{
						ins.levLimit = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物DNA定义
		private static tabtoy.DeserializeHandler<MonsterDNADefine> MonsterDNADefineDeserializeHandler {
			get {
				if (_MonsterDNADefineDeserializeHandler == null)
				{
					_MonsterDNADefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterDNADefine>(Deserialize);
				}
				return _MonsterDNADefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads an Int32 ID and priority, and builds petID as a list of Int64 values, one element
		/// per occurrence of its tag.
		/// </summary>
		public static void Deserialize(MonsterDNADefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 131073:
					{
						// ins.petID must already be a list object, or Add throws
						// NullReferenceException. Three entries reading 10, 20 and 30 give petID
						// [10, 20, 30]. Running Deserialize again on the same instance appends to
						// the list and does not clear it.
						ins.petID.Add(reader.ReadInt64());
					}
					break;
				case 65538:
					{
						ins.priority = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 九酷随机事件
		private static tabtoy.DeserializeHandler<eventParameter> eventParameterDeserializeHandler {
			get {
				if (_eventParameterDeserializeHandler == null)
				{
					_eventParameterDeserializeHandler = new tabtoy.DeserializeHandler<eventParameter>(Deserialize);
				}
				return _eventParameterDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads monsterID, skillID and para1 as Int32 values, and model and effect as strings.
		/// MonsterEventDefine stores exactly one of these per event.
		/// </summary>
		public static void Deserialize(eventParameter ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.monsterID = reader.ReadInt32(); 
					}
					break;
				case 393217:
					{
						ins.model = reader.ReadString(); 
					}
					break;
				case 393218:
					{
						ins.effect = reader.ReadString(); 
					}
					break;
				case 65539:
					{
						ins.skillID = reader.ReadInt32(); 
					}
					break;
				case 65540:
					{
						ins.para1 = reader.ReadInt32(); 
					}
					break;
				// These two tags are matched, but no value is read for them. Unmatched tags also
				// fall through with no read, so removing the cases would not change what this
				// method does. The cases only name columns that are dropped on purpose.
				case 65537:
				case 65538:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 事件条件参数
		private static tabtoy.DeserializeHandler<conditionParameter1> conditionParameter1DeserializeHandler {
			get {
				if (_conditionParameter1DeserializeHandler == null)
				{
					_conditionParameter1DeserializeHandler = new tabtoy.DeserializeHandler<conditionParameter1>(Deserialize);
				}
				return _conditionParameter1DeserializeHandler;
			}
		}
		/// <summary>
		/// Each instance holds a pair of Int32 values. MonsterEventDefine keeps a list of these
		/// alongside its list of condition enums.
		/// </summary>
		public static void Deserialize(conditionParameter1 ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.para1 = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.para2 = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 事件召唤怪物参数
		private static tabtoy.DeserializeHandler<summonEventParameter> summonEventParameterDeserializeHandler {
			get {
				if (_summonEventParameterDeserializeHandler == null)
				{
					_summonEventParameterDeserializeHandler = new tabtoy.DeserializeHandler<summonEventParameter>(Deserialize);
				}
				return _summonEventParameterDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads one summon entry: monsterId, para1 and odds, all Int32. MonsterEventDefine appends
		/// one entry per occurrence of its tag.
		/// </summary>
		public static void Deserialize(summonEventParameter ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.monsterId = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.para1 = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.odds = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 战斗后随机事件
		private static tabtoy.DeserializeHandler<MonsterEventDefine> MonsterEventDefineDeserializeHandler {
			get {
				if (_MonsterEventDefineDeserializeHandler == null)
				{
					_MonsterEventDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterEventDefine>(Deserialize);
				}
				return _MonsterEventDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Combines one nested eventParameter, lists of summon entries, condition enums and
		/// condition parameters, and several single Int32 columns such as group, odds and dialogID.
		/// </summary>
		public static void Deserialize(MonsterEventDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.group = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.eventType = reader.ReadInt32(); 
					}
					break;
				case 589827:
					{
						ins.eventParameter = reader.ReadStruct<eventParameter>(eventParameterDeserializeHandler); 
					}
					break;
				// ins.summonEventParameter must be a non-null list on entry. Each matching tag
				// adds one element in stream order.
				case 589828:
					{
						ins.summonEventParameter.Add(reader.ReadStruct<summonEventParameter>(summonEventParameterDeserializeHandler));
					}
					break;
				// condition and conditionParameter are filled by different tags into different
				// lists. They grow independently, and this method does nothing to keep their
				// lengths equal.
				case 524293:
					{
						ins.condition.Add(reader.ReadEnum<conditionType1>());
					}
					break;
				case 589830:
					{
						ins.conditionParameter.Add(reader.ReadStruct<conditionParameter1>(conditionParameter1DeserializeHandler));
					}
					break;
				case 65543:
					{
						ins.occasions = reader.ReadInt32(); 
					}
					break;
				case 65544:
					{
						ins.occasionsParameter = reader.ReadInt32(); 
					}
					break;
				case 65545:
					{
						ins.odds = reader.ReadInt32(); 
					}
					break;
				case 65546:
					{
						ins.dialogID = reader.ReadInt32(); 
					}
					break;
				// Five tags are matched and ignored, and one of them sits among the nested-record
				// tags. No value is read for any of them in this method.
				case 65539:
				case 65540:
				case 65541:
				case 65542:
				case 589829:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物经验定义
		private static tabtoy.DeserializeHandler<MonsterExpDefine> MonsterExpDefineDeserializeHandler {
			get {
				if (_MonsterExpDefineDeserializeHandler == null)
				{
					_MonsterExpDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterExpDefine>(Deserialize);
				}
				return _MonsterExpDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads ID and exp as Int32 values. A record without an exp tag leaves exp at its previous
		/// value.
		/// </summary>
		public static void Deserialize(MonsterExpDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.exp = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 怪物升级格式
		private static tabtoy.DeserializeHandler<MonsterLevelUpInfo> MonsterLevelUpInfoDeserializeHandler {
			get {
				if (_MonsterLevelUpInfoDeserializeHandler == null)
				{
					_MonsterLevelUpInfoDeserializeHandler = new tabtoy.DeserializeHandler<MonsterLevelUpInfo>(Deserialize);
				}
				return _MonsterLevelUpInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// levelStr is read as a string and stored as read, with no parsing into numbers here. The
		/// rate and skill columns are Int32 values.
		/// </summary>
		public static void Deserialize(MonsterLevelUpInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 393216:
					{
						ins.levelStr = reader.ReadString(); 
					}
					break;
				case 65537:
					{
						ins.rate = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.skillId = reader.ReadInt32(); 
					}
					break;
				case 65539:
					{
						ins.skillLevel = reader.ReadInt32(); 
					}
					break;
				case 65540:
					{
						ins.skillTimes = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物升级定义
		private static tabtoy.DeserializeHandler<MonsterLevelUpDefine> MonsterLevelUpDefineDeserializeHandler {
			get {
				if (_MonsterLevelUpDefineDeserializeHandler == null)
				{
					_MonsterLevelUpDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterLevelUpDefine>(Deserialize);
				}
				return _MonsterLevelUpDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// UpInfo collects one MonsterLevelUpInfo per tag occurrence, in stream order, while
		/// UpTimes is a single Int32 that is overwritten if its tag repeats.
		/// </summary>
		public static void Deserialize(MonsterLevelUpDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 589825:
					{
						// ReadStruct is given the MonsterLevelUpInfo handler, so each list element
						// is filled by the overload above. UpInfo must already be a list.
						ins.UpInfo.Add(reader.ReadStruct<MonsterLevelUpInfo>(MonsterLevelUpInfoDeserializeHandler));
					}
					break;
				case 65538:
					{
						ins.UpTimes = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物转生信息
		private static tabtoy.DeserializeHandler<transLevelInfo> transLevelInfoDeserializeHandler {
			get {
				if (_transLevelInfoDeserializeHandler == null)
				{
					_transLevelInfoDeserializeHandler = new tabtoy.DeserializeHandler<transLevelInfo>(Deserialize);
				}
				return _transLevelInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads recharge, rate and reheat as Int32 values, initArg as a string, and transLevelType
		/// through ReadEnum&lt;transLevelInfoEnum&gt;.
		/// </summary>
		public static void Deserialize(transLevelInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.recharge = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.rate = reader.ReadInt32(); 
					}
					break;
				case 393218:
					{
						ins.initArg = reader.ReadString(); 
					}
					break;
				case 65539:
					{
						ins.reheat = reader.ReadInt32(); 
					}
					break;
				case 524292:
					{
						ins.transLevelType = reader.ReadEnum<transLevelInfoEnum>(); 
					}
					break;
				// This tag is matched but nothing is read for it.
				case 65538:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 宠物转生定义
		private static tabtoy.DeserializeHandler<MonsterTransLevelDefine> MonsterTransLevelDefineDeserializeHandler {
			get {
				if (_MonsterTransLevelDefineDeserializeHandler == null)
				{
					_MonsterTransLevelDefineDeserializeHandler = new tabtoy.DeserializeHandler<MonsterTransLevelDefine>(Deserialize);
				}
				return _MonsterTransLevelDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Only the ID column is read. Every other tag in the record meets no case and is passed
		/// over by the switch.
		/// </summary>
		public static void Deserialize(MonsterTransLevelDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 魔王副本信息
		private static tabtoy.DeserializeHandler<mowangFubenInfo> mowangFubenInfoDeserializeHandler {
			get {
				if (_mowangFubenInfoDeserializeHandler == null)
				{
					_mowangFubenInfoDeserializeHandler = new tabtoy.DeserializeHandler<mowangFubenInfo>(Deserialize);
				}
				return _mowangFubenInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads seven Int32 columns. MowangFubenDefine reuses this one shape for three roles:
		/// condiction, rewardInfo and actionNpc.
		/// </summary>
		public static void Deserialize(mowangFubenInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.level = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.trans = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.roleNum = reader.ReadInt32(); 
					}
					break;
				case 65539:
					{
						ins.itemType = reader.ReadInt32(); 
					}
					break;
				case 65540:
					{
						ins.floor = reader.ReadInt32(); 
					}
					break;
				case 65541:
					{
						ins.npcId = reader.ReadInt32(); 
					}
					break;
				case 65542:
					{
						ins.npcScId = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 魔王副本定义
		private static tabtoy.DeserializeHandler<MowangFubenDefine> MowangFubenDefineDeserializeHandler {
			get {
				if (_MowangFubenDefineDeserializeHandler == null)
				{
					_MowangFubenDefineDeserializeHandler = new tabtoy.DeserializeHandler<MowangFubenDefine>(Deserialize);
				}
				return _MowangFubenDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// ID is read with ReadInt64, unlike the Int32 IDs of the monster records, so the field
		/// must be able to hold a long. The Cn and Tn pairs of name, info and description are read
		/// as strings.
		/// </summary>
		public static void Deserialize(MowangFubenDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.ID = reader.ReadInt64(); 
					}
					break;
				case 393217:
					{
						ins.nameCn = reader.ReadString(); 
					}
					break;
				case 393218:
					{
						ins.nameTn = reader.ReadString(); 
					}
					break;
				case 393219:
					{
						ins.InfoCn = reader.ReadString(); 
					}
					break;
				case 393220:
					{
						ins.InfoTn = reader.ReadString(); 
					}
					break;
				case 393221:
					{
						ins.ShuoMingCn = reader.ReadString(); 
					}
					break;
				case 393222:
					{
						ins.ShuoMingTn = reader.ReadString(); 
					}
					break;
				// condiction and actionNpc each hold a single mowangFubenInfo and are replaced if
				// their tag repeats. rewardInfo, read between them, is a list that grows by one
				// element per occurrence.
				case 589831:
					{
						ins.condiction = reader.ReadStruct<mowangFubenInfo>(mowangFubenInfoDeserializeHandler); 
					}
					break;
				case 589832:
					{
						ins.rewardInfo.Add(reader.ReadStruct<mowangFubenInfo>(mowangFubenInfoDeserializeHandler));
					}
					break;
				case 589833:
					{
						ins.actionNpc = reader.ReadStruct<mowangFubenInfo>(mowangFubenInfoDeserializeHandler); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： e-魔王副本设置-表涟漪信息
		private static tabtoy.DeserializeHandler<MowangFubenSetInfo> MowangFubenSetInfoDeserializeHandler {
			get {
				if (_MowangFubenSetInfoDeserializeHandler == null)
				{
					_MowangFubenSetInfoDeserializeHandler = new tabtoy.DeserializeHandler<MowangFubenSetInfo>(Deserialize);
				}
				return _MowangFubenSetInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// currencyType is read as an enum. currencyValue, petStar and itemNumStr stay as strings,
		/// and the remaining columns are read as Int32 values.
		/// </summary>
		public static void Deserialize(MowangFubenSetInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 524288:
					{
						ins.currencyType = reader.ReadEnum<MowangFubenSetcurrencyEnumA>(); 
					}
					break;
				case 393217:
					{
						ins.currencyValue = reader.ReadString(); 
					}
					break;
				case 65538:
					{
						ins.petId = reader.ReadInt32(); 
					}
					break;
				case 393219:
					{
						ins.petStar = reader.ReadString(); 
					}
					break;
				case 65540:
					{
						ins.listId = reader.ReadInt32(); 
					}
					break;
				case 393221:
					{
						ins.itemNumStr = reader.ReadString(); 
					}
					break;
				case 65542:
					{
						ins.Rule = reader.ReadInt32(); 
					}
					break;
				case 65543:
					{
						ins.rate = reader.ReadInt32(); 
					}
					break;
				case 65544:
					{
						ins.itemId = reader.ReadInt32(); 
					}
					break;
				case 65545:
					{
						ins.cash = reader.ReadInt32(); 
					}
					break;
				case 65546:
					{
						ins.addRate = reader.ReadInt32(); 
					}
					break;
				// Four tags are matched and ignored. They sit between the columns that are read,
				// so the fields stored do not follow one another in tag order.
				case 65539:
				case 65541:
				case 393218:
				case 393220:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： e-魔王副本设置-表定义
		private static tabtoy.DeserializeHandler<MowangFubenSetDefine> MowangFubenSetDefineDeserializeHandler {
			get {
				if (_MowangFubenSetDefineDeserializeHandler == null)
				{
					_MowangFubenSetDefineDeserializeHandler = new tabtoy.DeserializeHandler<MowangFubenSetDefine>(Deserialize);
				}
				return _MowangFubenSetDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads an Int64 ID, the Cn and Tn name and description strings, and an Int32 imageId.
		/// </summary>
		public static void Deserialize(MowangFubenSetDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.ID = reader.ReadInt64(); 
					}
					break;
				case 393217:
					{
						ins.nameCn = reader.ReadString(); 
					}
					break;
				case 393218:
					{
						ins.descriptionCn = reader.ReadString(); 
					}
					break;
				case 65539:
					{
						ins.imageId = reader.ReadInt32(); 
					}
					break;
				case 393220:
					{
						ins.nameTn = reader.ReadString(); 
					}
					break;
				case 393221:
					{
						ins.descriptionTn = reader.ReadString(); 
					}
					break;
				// Matched without a read, so this column never reaches the instance.
				case 393219:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 网络配置
		private static tabtoy.DeserializeHandler<netRoadInfo> netRoadInfoDeserializeHandler {
			get {
				if (_netRoadInfoDeserializeHandler == null)
				{
					_netRoadInfoDeserializeHandler = new tabtoy.DeserializeHandler<netRoadInfo>(Deserialize);
				}
				return _netRoadInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads the ports as Int32 values and ip as a string. Nothing here checks the port range
		/// or the address format, so a port value of 70000 is stored exactly as read.
		/// </summary>
		public static void Deserialize(netRoadInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.accountPort = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.netPort = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.gamePort = reader.ReadInt32(); 
					}
					break;
				case 393219:
					{
						ins.ip = reader.ReadString(); 
					}
					break;
				case 65540:
					{
						ins.downPort = reader.ReadInt32(); 
					}
					break;
				case 65539:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 网络线路定义
		private static tabtoy.DeserializeHandler<NetRoadDefine> NetRoadDefineDeserializeHandler {
			get {
				if (_NetRoadDefineDeserializeHandler == null)
				{
					_NetRoadDefineDeserializeHandler = new tabtoy.DeserializeHandler<NetRoadDefine>(Deserialize);
				}
				return _NetRoadDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// ipInfo is a single nested netRoadInfo read through its cached handler. The two name
		/// strings sit beside it.
		/// </summary>
		public static void Deserialize(NetRoadDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 589825:
					{
						ins.ipInfo = reader.ReadStruct<netRoadInfo>(netRoadInfoDeserializeHandler); 
					}
					break;
				case 393218:
					{
						ins.nameCn = reader.ReadString(); 
					}
					break;
				case 393219:
					{
						ins.nameTn = reader.ReadString(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 新合成要求
		private static tabtoy.DeserializeHandler<NewItemMakerequireInfo> NewItemMakerequireInfoDeserializeHandler {
			get {
				if (_NewItemMakerequireInfoDeserializeHandler == null)
				{
					_NewItemMakerequireInfoDeserializeHandler = new tabtoy.DeserializeHandler<NewItemMakerequireInfo>(Deserialize);
				}
				return _NewItemMakerequireInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// itemId, petId and addRate are read with ReadInt64, the other numeric columns with
		/// ReadInt32, and currencyType as a NewItemMaketranscurrencyEnum value.
		/// </summary>
		public static void Deserialize(NewItemMakerequireInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.itemId = reader.ReadInt64(); 
					}
					break;
				case 65537:
					{
						ins.gong = reader.ReadInt32(); 
					}
					break;
				case 65538:
					{
						ins.fang = reader.ReadInt32(); 
					}
					break;
				case 65539:
					{
						ins.xue = reader.ReadInt32(); 
					}
					break;
				case 65540:
					{
						ins.min = reader.ReadInt32(); 
					}
					break;
				case 65541:
					{
						ins.kongshu = reader.ReadInt32(); 
					}
					break;
				case 65542:
					{
						ins.itemNum = reader.ReadInt32(); 
					}
					break;
				case 131079:
					{
						ins.petId = reader.ReadInt64(); 
					}
					break;
				case 65544:
					{
						ins.petNum = reader.ReadInt32(); 
					}
					break;
				case 65545:
					{
						ins.petLevel = reader.ReadInt32(); 
					}
					break;
				case 65546:
					{
						ins.petTrans = reader.ReadInt32(); 
					}
					break;
				case 131083:
					{
						ins.addRate = reader.ReadInt64(); 
					}
					break;
				case 524300:
					{
						ins.currencyType = reader.ReadEnum<NewItemMaketranscurrencyEnum>(); 
					}
					break;
				case 65549:
					{
						ins.currencyValue = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 新物品合成-表定义
		private static tabtoy.DeserializeHandler<NewItemMakeDefine> NewItemMakeDefineDeserializeHandler {
			get {
				if (_NewItemMakeDefineDeserializeHandler == null)
				{
					_NewItemMakeDefineDeserializeHandler = new tabtoy.DeserializeHandler<NewItemMakeDefine>(Deserialize);
				}
				return _NewItemMakeDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// aList, bList and cList are Int64 lists and getRate is an Int32 list, each appended to
		/// once per tag. Their lengths are not tied together by this method. luckStone, aListInfo,
		/// bListInfo and cListInfo are single requirement records, while needInfo is a list of
		/// them.
		/// </summary>
		public static void Deserialize(NewItemMakeDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 131073:
					{
						ins.aList.Add(reader.ReadInt64());
					}
					break;
				case 131074:
					{
						ins.bList.Add(reader.ReadInt64());
					}
					break;
				case 131075:
					{
						ins.cList.Add(reader.ReadInt64());
					}
					break;
				case 65540:
					{
						// getRate accumulates in stream order like the three lists above: entries
						// of 50, 30 and 20 give [50, 30, 20].
						ins.getRate.Add(reader.ReadInt32());
					}
					break;
				case 589829:
					{
						ins.luckStone = reader.ReadStruct<NewItemMakerequireInfo>(NewItemMakerequireInfoDeserializeHandler); 
					}
					break;
				case 589830:
					{
						ins.needInfo.Add(reader.ReadStruct<NewItemMakerequireInfo>(NewItemMakerequireInfoDeserializeHandler));
					}
					break;
				case 65543:
					{
						ins.needInslayNum = reader.ReadInt32(); 
					}
					break;
				case 589832:
					{
						ins.aListInfo = reader.ReadStruct<NewItemMakerequireInfo>(NewItemMakerequireInfoDeserializeHandler); 
					}
					break;
				case 589833:
					{
						ins.bListInfo = reader.ReadStruct<NewItemMakerequireInfo>(NewItemMakerequireInfoDeserializeHandler); 
					}
					break;
				case 589834:
					{
						ins.cListInfo = reader.ReadStruct<NewItemMakerequireInfo>(NewItemMakerequireInfoDeserializeHandler); 
					}
					break;
				case 393227:
					{
						ins.smCn = reader.ReadString(); 
					}
					break;
				case 393228:
					{
						ins.smTn = reader.ReadString(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 系统应用信息配置表-多语言表
		private static tabtoy.DeserializeHandler<NewLanguageDefine> NewLanguageDefineDeserializeHandler {
			get {
				if (_NewLanguageDefineDeserializeHandler == null)
				{
					_NewLanguageDefineDeserializeHandler = new tabtoy.DeserializeHandler<NewLanguageDefine>(Deserialize);
				}
				return _NewLanguageDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// scn and tcn are string lists that grow independently. A record with two scn strings and
		/// one tcn string ends with counts of 2 and 1.
		/// </summary>
		public static void Deserialize(NewLanguageDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.ID = reader.ReadInt64(); 
					}
					break;
				case 393217:
					{
						ins.scn.Add(reader.ReadString());
					}
					break;
				case 393218:
					{
						ins.tcn.Add(reader.ReadString());
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 系统应用信息配置表-多语言表-公共
		private static tabtoy.DeserializeHandler<NewLanguagePublicDefine> NewLanguagePublicDefineDeserializeHandler {
			get {
				if (_NewLanguagePublicDefineDeserializeHandler == null)
				{
					_NewLanguagePublicDefineDeserializeHandler = new tabtoy.DeserializeHandler<NewLanguagePublicDefine>(Deserialize);
				}
				return _NewLanguagePublicDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Uses the same Int64 ID as NewLanguageDefine but stores single strings, StrCn and StrTn,
		/// so a repeated tag replaces the earlier text instead of adding to it.
		/// </summary>
		public static void Deserialize(NewLanguagePublicDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.ID = reader.ReadInt64(); 
					}
					break;
				case 393217:
					{
						ins.StrCn = reader.ReadString(); 
					}
					break;
				case 393218:
					{
						ins.StrTn = reader.ReadString(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： HB普通充值信息结构
		private static tabtoy.DeserializeHandler<NewReChargeNomalInfo> NewReChargeNomalInfoDeserializeHandler {
			get {
				if (_NewReChargeNomalInfoDeserializeHandler == null)
				{
					_NewReChargeNomalInfoDeserializeHandler = new tabtoy.DeserializeHandler<NewReChargeNomalInfo>(Deserialize);
				}
				return _NewReChargeNomalInfoDeserializeHandler;
			}
		}
		/// <summary>
		/// Here currencyType is read as a plain Int32, not as an enum as in the crafting
		/// requirement reader. currencyValue, itemId, buffId and buffTime are Int64 values.
		/// </summary>
		public static void Deserialize(NewReChargeNomalInfo ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.currencyType = reader.ReadInt32(); 
					}
					break;
				case 131073:
					{
						ins.currencyValue = reader.ReadInt64(); 
					}
					break;
				case 131074:
					{
						ins.itemId = reader.ReadInt64(); 
					}
					break;
				case 65539:
					{
						ins.itemNum = reader.ReadInt32(); 
					}
					break;
				case 131076:
					{
						ins.buffId = reader.ReadInt64(); 
					}
					break;
				case 131077:
					{
						ins.buffTime = reader.ReadInt64(); 
					}
					break;
				case 65542:
					{
						ins.rate = reader.ReadInt32(); 
					}
					break;
				case 65543:
					{
						ins.currencyPercent = reader.ReadInt32(); 
					}
					break;
				// Three tags are matched and dropped without a read.
				case 65540:
				case 65541:
				case 131075:
					// 丢弃无用的字段
					break;

				}
			}

		}

		// 其它表嵌套数据： 普通充值结构
		private static tabtoy.DeserializeHandler<NewReChargeNomalDefine> NewReChargeNomalDefineDeserializeHandler {
			get {
				if (_NewReChargeNomalDefineDeserializeHandler == null)
				{
					_NewReChargeNomalDefineDeserializeHandler = new tabtoy.DeserializeHandler<NewReChargeNomalDefine>(Deserialize);
				}
				return _NewReChargeNomalDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads the scalar price, type, text and order columns, plus three reward lists (daily,
		/// item and extra), each made of NewReChargeNomalInfo elements appended per tag occurrence.
		/// </summary>
		public static void Deserialize(NewReChargeNomalDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 131072:
					{
						ins.ID = reader.ReadInt64(); 
					}
					break;
				case 65537:
					{
						ins.price = reader.ReadInt32(); 
					}
					break;
				case 393218:
					{
						ins.hbType = reader.ReadString(); 
					}
					break;
				case 393219:
					{
						ins.xsollaName = reader.ReadString(); 
					}
					break;
				case 393220:
					{
						ins.explanCn = reader.ReadString(); 
					}
					break;
				case 393221:
					{
						ins.explanTn = reader.ReadString(); 
					}
					break;
				case 65542:
					{
						ins.rechargeType = reader.ReadInt32(); 
					}
					break;
				case 393223:
					{
						ins.payType = reader.ReadString(); 
					}
					break;
				case 65544:
					{
						ins.getDenar = reader.ReadInt32(); 
					}
					break;
				case 589833:
					{
						// getEveryDayReward must be non-null on entry. All three reward lists keep
						// growing if Deserialize runs twice on the same instance.
						ins.getEveryDayReward.Add(reader.ReadStruct<NewReChargeNomalInfo>(NewReChargeNomalInfoDeserializeHandler));
					}
					break;
				case 589834:
					{
						ins.getItemReward.Add(reader.ReadStruct<NewReChargeNomalInfo>(NewReChargeNomalInfoDeserializeHandler));
					}
					break;
				case 589835:
					{
						ins.extraReward.Add(reader.ReadStruct<NewReChargeNomalInfo>(NewReChargeNomalInfoDeserializeHandler));
					}
					break;
				case 65548:
					{
						ins.order = reader.ReadInt32(); 
					}
					break;
				case 393229:
					{
						ins.img = reader.ReadString(); 
					}
					break;
				case 393230:
					{
						ins.extra_Tn = reader.ReadString(); 
					}
					break;
				case 393231:
					{
						ins.extra_Cn = reader.ReadString(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 公告表-表定义
		private static tabtoy.DeserializeHandler<NoticeDefine> NoticeDefineDeserializeHandler {
			get {
				if (_NoticeDefineDeserializeHandler == null)
				{
					_NoticeDefineDeserializeHandler = new tabtoy.DeserializeHandler<NoticeDefine>(Deserialize);
				}
				return _NoticeDefineDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads an Int32 ID and four strings: the message and the name, each in a CN and a TCN or
		/// TN form.
		/// </summary>
		public static void Deserialize(NoticeDefine ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.ID = reader.ReadInt32(); 
					}
					break;
				case 393217:
					{
						ins.msgCN = reader.ReadString(); 
					}
					break;
				case 393218:
					{
						ins.msgTCN = reader.ReadString(); 
					}
					break;
				case 393219:
					{
						ins.NameCN = reader.ReadString(); 
					}
					break;
				case 393220:
					{
						ins.NameTN = reader.ReadString(); 
					}
					break;

				}
			}

		}

		// 其它表嵌套数据： 主线任务结构
		private static tabtoy.DeserializeHandler<taskBegin> taskBeginDeserializeHandler {
			// Created on first access and reused afterwards, like every handler above.
			get {
				if (_taskBeginDeserializeHandler == null)
				{
					_taskBeginDeserializeHandler = new tabtoy.DeserializeHandler<taskBegin>(Deserialize);
				}
				return _taskBeginDeserializeHandler;
			}
		}
		/// <summary>
		/// Reads taskId and scriptId as Int32 values. An empty record, where ReadTag returns -1 at
		/// once, leaves both unchanged.
		/// </summary>
		public static void Deserialize(taskBegin ins, tabtoy.DataReader reader)
		{
			int tag = -1;
			while (-1 != (tag = reader.ReadTag()))
			{
				switch (tag)
				{
				case 65536:
					{
						ins.taskId = reader.ReadInt32(); 
					}
					break;
				case 65537:
					{
						ins.scriptId = reader.ReadInt32(); 
					}
					break;

				}
			}

		}

	}
}
