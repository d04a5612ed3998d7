/*
 * Fills the Configs row types for NPCs, NPC scripts and their answers, timed free settings,
 * one-key buying, other transfers, particles, partners and pet attribute rolls from a
 * tabtoy.DataReader stream. Each type has a private, lazily built DeserializeHandler property and
 * a public static Deserialize overload. The overload reads a tag, switches on it and reads the
 * matching value into the instance, repeating until the reader reports no more tags. Parent rows
 * read child structs by passing the child's cached handler to reader.ReadStruct, so handlers and
 * overloads call into one another down the row tree. The only state involved is the set of cached
 * handler fields, which are filled on first use.
 */
using System;

namespace Data
{
	public partial class Configs
	{
		/// <summary>
		/// Handler for npcArgs entries. NpcDefine passes it to ReadStruct for each npcArgs element
		/// it reads under tag 589840.
		/// </summary>
		private static tabtoy.DeserializeHandler<npcArgs> npcArgsDeserializeHandler
		{
			get
			{
				// The cache starts null. The first get builds the delegate, and every later get
				// returns that same instance, so nested rows do not allocate a new delegate each
				// time.
				if (_npcArgsDeserializeHandler == null) {
					// Deserialize is a method group here. The compiler picks the overload whose
					// first parameter is npcArgs because the target delegate type is
					// DeserializeHandler<npcArgs>. Changing that overload's parameter type would
					// break this binding, or rebind it to another overload.
					_npcArgsDeserializeHandler = new tabtoy.DeserializeHandler<npcArgs>(Deserialize);
				}

				// Returns the cached delegate, which was created either just above or on an
				// earlier call.
				return _npcArgsDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads npcArgs fields until the reader runs out of tags. Only fields whose tag appears
		/// are assigned, so absent fields keep whatever value ins held on entry. If a scalar tag
		/// appears twice, the second read overwrites the first, so the last value wins.
		/// </summary>
		public static void Deserialize(npcArgs ins, tabtoy.DataReader reader) {
			// Holds the current tag. -1 is the value ReadTag returns when no tags remain.
			int _oneof_tag_ = -1;
			// ReadTag is called before every value, and the loop ends only when it returns -1.
			// Each case therefore has to consume exactly the value belonging to its tag, so that
			// the next ReadTag starts at the next tag.
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				// In every case in this file, the tag's upper 16 bits match the Type named in its
				// Id comment: 1 Int32, 2 Int64, 5 Float, 6 String, 7 Bool, 8 enum, 9 struct. The
				// lower 16 bits are the field's index. For example, 65540 = 1 × 65536 + 4, which
				// is the Int32 bornMap at index 4.
				switch(_oneof_tag_)
				{
					// Id:65536 Name:itemId Type:Int32 
					case 65536:
					{
						// itemId has index 0 and type code 1, giving the tag 65536.
						ins.itemId = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:itemNum Type:Int32 
					case 65537:
					{
						ins.itemNum = reader.ReadInt32();
					}
					break;
					// Id:65538 Name:price Type:Int32 
					case 65538:
					{
						ins.price = reader.ReadInt32();
					}
					break;
					// Id:524291 Name:currency Type:currencyType 
					case 524291:
					{
						// currency is the only non-Int32 field of npcArgs. Its tag 524291 = 8 ×
						// 65536 + 3 carries the enum type code, so it is read with
						// ReadEnum<currencyType> instead of ReadInt32.
						ins.currency = reader.ReadEnum<currencyType>();
					}
					break;
					// Id:65540 Name:bornMap Type:Int32 
					case 65540:
					{
						// The bornMap, bornX and bornY fields (indices 4 to 6) are separate from
						// the map, x and y fields further down (indices 16 to 18). Each has its
						// own tag and is assigned independently.
						ins.bornMap = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:bornX Type:Int32 
					case 65541:
					{
						ins.bornX = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:bornY Type:Int32 
					case 65542:
					{
						ins.bornY = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:skillId Type:Int32 
					case 65543:
					{
						ins.skillId = reader.ReadInt32();
					}
					break;
					// Id:65544 Name:skillLevel Type:Int32 
					case 65544:
					{
						ins.skillLevel = reader.ReadInt32();
					}
					break;
					// Id:65545 Name:skillCostType Type:Int32 
					case 65545:
					{
						ins.skillCostType = reader.ReadInt32();
					}
					break;
					// Id:65546 Name:skillCost Type:Int32 
					case 65546:
					{
						ins.skillCost = reader.ReadInt32();
					}
					break;
					// Id:65547 Name:skillRequire Type:Int32 
					case 65547:
					{
						ins.skillRequire = reader.ReadInt32();
					}
					break;
					// Id:65548 Name:rideLevel Type:Int32 
					case 65548:
					{
						ins.rideLevel = reader.ReadInt32();
					}
					break;
					// Id:65549 Name:addBuff Type:Int32 
					case 65549:
					{
						ins.addBuff = reader.ReadInt32();
					}
					break;
					// Id:65550 Name:buffTime Type:Int32 
					case 65550:
					{
						ins.buffTime = reader.ReadInt32();
					}
					break;
					// Id:65551 Name:getItemId Type:Int32 
					case 65551:
					{
						ins.getItemId = reader.ReadInt32();
					}
					break;
					// Id:65552 Name:map Type:Int32 
					case 65552:
					{
						ins.map = reader.ReadInt32();
					}
					break;
					// Id:65553 Name:x Type:Int32 
					case 65553:
					{
						ins.x = reader.ReadInt32();
					}
					break;
					// Id:65554 Name:y Type:Int32 
					case 65554:
					{
						ins.y = reader.ReadInt32();
					}
					break;
					// Id:65555 Name:manor Type:Int32 
					case 65555:
					{
						ins.manor = reader.ReadInt32();
					}
					break;
					// Id:65556 Name:noteam Type:Int32 
					case 65556:
					{
						// noteam is the last index, 20, so the Int32 tags here run contiguously
						// from 65536 to 65556, with 65539 taken by the enum tag 524291.
						ins.noteam = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for airBusWay. NpcDefine reads one airBusWay through it for each occurrence of
		/// tag 589845.
		/// </summary>
		private static tabtoy.DeserializeHandler<airBusWay> airBusWayDeserializeHandler
		{
			get
			{
				// Built on the first get, like every handler property here. Later gets reuse the
				// same delegate.
				if (_airBusWayDeserializeHandler == null) {
					_airBusWayDeserializeHandler = new tabtoy.DeserializeHandler<airBusWay>(Deserialize);
				}

				return _airBusWayDeserializeHandler;
			}
		}

		/// <summary>
		/// Uses the same tag loop as the other overloads, but handles only the Int32 tags 65536 to
		/// 65538. A struct that carries none of them leaves map, x and y as they were.
		/// </summary>
		public static void Deserialize(airBusWay ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:map Type:Int32 
					case 65536:
					{
						ins.map = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:x Type:Int32 
					case 65537:
					{
						ins.x = reader.ReadInt32();
					}
					break;
					// Id:65538 Name:y Type:Int32 
					case 65538:
					{
						ins.y = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for airBusArg. NpcDefine reads airBusArg as a single nested struct, not as a
		/// list.
		/// </summary>
		private static tabtoy.DeserializeHandler<airBusArg> airBusArgDeserializeHandler
		{
			get
			{
				if (_airBusArgDeserializeHandler == null) {
					_airBusArgDeserializeHandler = new tabtoy.DeserializeHandler<airBusArg>(Deserialize);
				}

				return _airBusArgDeserializeHandler;
			}
		}

		/// <summary>
		/// Fills the four Int32 airBusArg fields, whose tags are indices 0 to 3 under type code 1.
		/// </summary>
		public static void Deserialize(airBusArg ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:needstone Type:Int32 
					case 65536:
					{
						// needstone has index 0, so its tag equals 65536 exactly.
						ins.needstone = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:needgold Type:Int32 
					case 65537:
					{
						ins.needgold = reader.ReadInt32();
					}
					break;
					// Id:65538 Name:needdenar Type:Int32 
					case 65538:
					{
						ins.needdenar = reader.ReadInt32();
					}
					break;
					// Id:65539 Name:waittime Type:Int32 
					case 65539:
					{
						// waittime has index 3 (65539). It is read as a plain Int32, and this
						// method does not check or convert it.
						ins.waittime = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for npcAction. NpcDefine reads exactly one npcAction struct through it, with
		/// each new tag replacing the previous struct.
		/// </summary>
		private static tabtoy.DeserializeHandler<npcAction> npcActionDeserializeHandler
		{
			get
			{
				if (_npcActionDeserializeHandler == null) {
					_npcActionDeserializeHandler = new tabtoy.DeserializeHandler<npcAction>(Deserialize);
				}

				return _npcActionDeserializeHandler;
			}
		}

		/// <summary>
		/// Fills npcAction. The String tip has index 0 (393216) and the Int32 itemId has index 1
		/// (65537), so the order of the cases here does not follow field index.
		/// </summary>
		public static void Deserialize(npcAction ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65537 Name:itemId Type:Int32 
					case 65537:
					{
						ins.itemId = reader.ReadInt32();
					}
					break;
					// Id:393216 Name:tip Type:String 
					case 393216:
					{
						// tip is read with ReadString because its type code is 6.
						ins.tip = reader.ReadString();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Cached delegate for NpcDefine, the NPC row that owns the npcArgs, airBusWay, airBusArg
		/// and npcAction structs read above.
		/// </summary>
		private static tabtoy.DeserializeHandler<NpcDefine> NpcDefineDeserializeHandler
		{
			get
			{
				if (_NpcDefineDeserializeHandler == null) {
					_NpcDefineDeserializeHandler = new tabtoy.DeserializeHandler<NpcDefine>(Deserialize);
				}

				return _NpcDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads one NPC row. Scalar fields are assigned directly. beginTask, script, npcArgs,
		/// newItemMake, newItemMakeGoodsTip, composeArg, airBusWay and topicArg are lists that gain
		/// one element per occurrence of their tag. A row with three 589840 tags therefore appends
		/// three npcArgs to whatever the list already held. These lists must already exist on ins,
		/// because calling Add on a null list throws.
		/// </summary>
		public static void Deserialize(NpcDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						// ID is Int64 (type code 2, index 0 gives 131072). Other row types in this
						// file use an Int32 ID.
						ins.ID = reader.ReadInt64();
					}
					break;
					// Id:393217 Name:nameCn Type:String 
					case 393217:
					{
						ins.nameCn = reader.ReadString();
					}
					break;
					// Id:393218 Name:nameTn Type:String 
					case 393218:
					{
						ins.nameTn = reader.ReadString();
					}
					break;
					// Id:393219 Name:openUIName Type:String 
					case 393219:
					{
						ins.openUIName = reader.ReadString();
					}
					break;
					// Id:458756 Name:visable Type:Bool 
					case 458756:
					{
						// visable is read as a Bool because its tag 458756 carries type code 7.
						ins.visable = reader.ReadBool();
					}
					break;
					// Id:65541 Name:map Type:Int32 
					case 65541:
					{
						ins.map = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:x Type:Int32 
					case 65542:
					{
						ins.x = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:y Type:Int32 
					case 65543:
					{
						ins.y = reader.ReadInt32();
					}
					break;
					// Id:65544 Name:dir Type:Int32 
					case 65544:
					{
						ins.dir = reader.ReadInt32();
					}
					break;
					// Id:65545 Name:imageId Type:Int32 
					case 65545:
					{
						ins.imageId = reader.ReadInt32();
					}
					break;
					// Id:65546 Name:ridePetImage Type:Int32 
					case 65546:
					{
						ins.ridePetImage = reader.ReadInt32();
					}
					break;
					// Id:589835 Name:beginTask Type:taskBegin$NPC.taskBegin 
					case 589835:
					{
						// Each beginTask tag yields one taskBegin, read through
						// taskBeginDeserializeHandler and appended in stream order.
						ins.beginTask.Add(reader.ReadStruct<taskBegin>(taskBeginDeserializeHandler));
					}
					break;
					// Id:65548 Name:script Type:Int32 
					case 65548:
					{
						// script is a repeated Int32. Each 65548 tag adds one value, and the list
						// keeps file order.
						ins.script.Add(reader.ReadInt32());
					}
					break;
					// Id:393229 Name:defaultMsgTw Type:String 
					case 393229:
					{
						ins.defaultMsgTw = reader.ReadString();
					}
					break;
					// Id:393230 Name:defaultMsg Type:String 
					case 393230:
					{
						ins.defaultMsg = reader.ReadString();
					}
					break;
					// Id:589839 Name:npcAction Type:npcAction$NPC.npcAction 
					case 589839:
					{
						// npcAction is a single struct. A second 589839 tag would replace the
						// first struct instead of adding to it.
						ins.npcAction = reader.ReadStruct<npcAction>(npcActionDeserializeHandler);
					}
					break;
					// Id:589840 Name:npcArgs Type:npcArgs$NPC.npcArgs 
					case 589840:
					{
						// Unlike npcAction just above, npcArgs is repeated. Each element is filled
						// by the cached npcArgsDeserializeHandler, which is built the first time
						// this case runs.
						ins.npcArgs.Add(reader.ReadStruct<npcArgs>(npcArgsDeserializeHandler));
					}
					break;
					// Id:131089 Name:newItemMake Type:Int64 
					case 131089:
					{
						// newItemMake and newItemMakeGoodsTip are separate Int64 lists. Nothing
						// here pairs their elements or checks that the two lists have equal
						// length.
						ins.newItemMake.Add(reader.ReadInt64());
					}
					break;
					// Id:131090 Name:newItemMakeGoodsTip Type:Int64 
					case 131090:
					{
						ins.newItemMakeGoodsTip.Add(reader.ReadInt64());
					}
					break;
					// Id:131091 Name:newItemMakeLanId Type:Int64 
					case 131091:
					{
						// newItemMakeLanId shares the Int64 type of its neighbours but is a
						// scalar, so it is assigned rather than appended.
						ins.newItemMakeLanId = reader.ReadInt64();
					}
					break;
					// Id:131092 Name:composeArg Type:Int64 
					case 131092:
					{
						ins.composeArg.Add(reader.ReadInt64());
					}
					break;
					// Id:589845 Name:airBusWay Type:airBusWay$NPC.airBusWay 
					case 589845:
					{
						// Each airBusWay tag appends one map/x/y struct, so one NPC can list
						// several destinations in file order.
						ins.airBusWay.Add(reader.ReadStruct<airBusWay>(airBusWayDeserializeHandler));
					}
					break;
					// Id:589846 Name:airBusArg Type:airBusArg$NPC.airBusArg 
					case 589846:
					{
						// airBusArg is a single struct read through its cached handler. A later
						// tag replaces it.
						ins.airBusArg = reader.ReadStruct<airBusArg>(airBusArgDeserializeHandler);
					}
					break;
					// Id:131095 Name:topicArg Type:Int64 
					case 131095:
					{
						// topicArg (index 23, the highest in this row) is a repeated Int64 that
						// grows by one value per tag.
						ins.topicArg.Add(reader.ReadInt64());
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for npcScript. NpcScriptDefine uses it to read its single script struct under
		/// tag 589830.
		/// </summary>
		private static tabtoy.DeserializeHandler<npcScript> npcScriptDeserializeHandler
		{
			get
			{
				if (_npcScriptDeserializeHandler == null) {
					_npcScriptDeserializeHandler = new tabtoy.DeserializeHandler<npcScript>(Deserialize);
				}

				return _npcScriptDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads the NPC script parameter block. Most values are Int32. func is a String, and
		/// isVideos and noTeam are Bools, whose tags carry type code 7 (458753 and 458776).
		/// </summary>
		public static void Deserialize(npcScript ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:393216 Name:func Type:String 
					case 393216:
					{
						// func is stored exactly as read. This reader does not look it up or
						// validate it.
						ins.func = reader.ReadString();
					}
					break;
					// Id:458753 Name:isVideos Type:Bool 
					case 458753:
					{
						// isVideos has index 1 under the Bool code, giving 458752 + 1.
						ins.isVideos = reader.ReadBool();
					}
					break;
					// Id:65538 Name:group Type:Int32 
					case 65538:
					{
						ins.group = reader.ReadInt32();
					}
					break;
					// Id:65539 Name:menu Type:Int32 
					case 65539:
					{
						ins.menu = reader.ReadInt32();
					}
					break;
					// Id:65540 Name:map Type:Int32 
					case 65540:
					{
						ins.map = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:x Type:Int32 
					case 65541:
					{
						ins.x = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:y Type:Int32 
					case 65542:
					{
						ins.y = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:itemId Type:Int32 
					case 65543:
					{
						ins.itemId = reader.ReadInt32();
					}
					break;
					// Id:65544 Name:petId Type:Int32 
					case 65544:
					{
						ins.petId = reader.ReadInt32();
					}
					break;
					// Id:65545 Name:petLevel Type:Int32 
					case 65545:
					{
						ins.petLevel = reader.ReadInt32();
					}
					break;
					// Id:65546 Name:petPoint Type:Int32 
					case 65546:
					{
						ins.petPoint = reader.ReadInt32();
					}
					break;
					// Id:65547 Name:taskId Type:Int32 
					case 65547:
					{
						ins.taskId = reader.ReadInt32();
					}
					break;
					// Id:65548 Name:dungeoId Type:Int32 
					case 65548:
					{
						ins.dungeoId = reader.ReadInt32();
					}
					break;
					// Id:65549 Name:earthStone Type:Int32 
					case 65549:
					{
						// The earthStone/swapEarthStone, waterStone/swapWaterStone,
						// fireStone/swapFireStone and windStone/swapWindStone pairs are
						// independent Int32 fields, each with its own tag.
						ins.earthStone = reader.ReadInt32();
					}
					break;
					// Id:65550 Name:swapEarthStone Type:Int32 
					case 65550:
					{
						ins.swapEarthStone = reader.ReadInt32();
					}
					break;
					// Id:65551 Name:waterStone Type:Int32 
					case 65551:
					{
						ins.waterStone = reader.ReadInt32();
					}
					break;
					// Id:65552 Name:swapWaterStone Type:Int32 
					case 65552:
					{
						ins.swapWaterStone = reader.ReadInt32();
					}
					break;
					// Id:65553 Name:level Type:Int32 
					case 65553:
					{
						ins.level = reader.ReadInt32();
					}
					break;
					// Id:65554 Name:fireStone Type:Int32 
					case 65554:
					{
						ins.fireStone = reader.ReadInt32();
					}
					break;
					// Id:65555 Name:swapFireStone Type:Int32 
					case 65555:
					{
						ins.swapFireStone = reader.ReadInt32();
					}
					break;
					// Id:65556 Name:windStone Type:Int32 
					case 65556:
					{
						ins.windStone = reader.ReadInt32();
					}
					break;
					// Id:65557 Name:swapWindStone Type:Int32 
					case 65557:
					{
						ins.swapWindStone = reader.ReadInt32();
					}
					break;
					// Id:65558 Name:trans Type:Int32 
					case 65558:
					{
						ins.trans = reader.ReadInt32();
					}
					break;
					// Id:65559 Name:needPetLevel Type:Int32 
					case 65559:
					{
						ins.needPetLevel = reader.ReadInt32();
					}
					break;
					// Id:458776 Name:noTeam Type:Bool 
					case 458776:
					{
						// noTeam is a Bool here. npcArgs stores a field spelled noteam as an
						// Int32, so the two are read differently.
						ins.noTeam = reader.ReadBool();
					}
					break;
					// Id:65561 Name:roleNum Type:Int32 
					case 65561:
					{
						ins.roleNum = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for npcScriptType, read as a single struct by NpcScriptDefine under tag 589829.
		/// </summary>
		private static tabtoy.DeserializeHandler<npcScriptType> npcScriptTypeDeserializeHandler
		{
			get
			{
				if (_npcScriptTypeDeserializeHandler == null) {
					_npcScriptTypeDeserializeHandler = new tabtoy.DeserializeHandler<npcScriptType>(Deserialize);
				}

				return _npcScriptTypeDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads a single field: the enum typeName at tag 524288, which is type code 8 with index
		/// 0.
		/// </summary>
		public static void Deserialize(npcScriptType ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:524288 Name:typeName Type:npcScriptTypeName 
					case 524288:
					{
						// ReadEnum<npcScriptTypeName> maps the stored value to the enum type; this
						// method does no further range check.
						ins.typeName = reader.ReadEnum<npcScriptTypeName>();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for anwserScript entries. NpcScriptDefine appends one entry per 589832 tag.
		/// </summary>
		private static tabtoy.DeserializeHandler<anwserScript> anwserScriptDeserializeHandler
		{
			get
			{
				if (_anwserScriptDeserializeHandler == null) {
					_anwserScriptDeserializeHandler = new tabtoy.DeserializeHandler<anwserScript>(Deserialize);
				}

				return _anwserScriptDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads one answer entry. Ids such as itemId, petId, needItemId, needPetId, needAllItem
		/// and announceId are Int64, while counts stay Int32. itemRandNum, day, itemString, warpTo
		/// and delRanStr arrive as strings, and this reader stores them without parsing.
		/// </summary>
		public static void Deserialize(anwserScript ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:itemId Type:Int64 
					case 131072:
					{
						ins.itemId = reader.ReadInt64();
					}
					break;
					// Id:65537 Name:itemNum Type:Int32 
					case 65537:
					{
						ins.itemNum = reader.ReadInt32();
					}
					break;
					// Id:393218 Name:itemRandNum Type:String 
					case 393218:
					{
						// itemRandNum is kept as a raw string, so any range or list syntax inside
						// it is interpreted by whatever code reads the field later.
						ins.itemRandNum = reader.ReadString();
					}
					break;
					// Id:131075 Name:petId Type:Int64 
					case 131075:
					{
						ins.petId = reader.ReadInt64();
					}
					break;
					// Id:65540 Name:petNum Type:Int32 
					case 65540:
					{
						ins.petNum = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:petLevel Type:Int32 
					case 65541:
					{
						ins.petLevel = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:petTrans Type:Int32 
					case 65542:
					{
						ins.petTrans = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:petImage Type:Int32 
					case 65543:
					{
						ins.petImage = reader.ReadInt32();
					}
					break;
					// Id:65544 Name:petPoint Type:Int32 
					case 65544:
					{
						ins.petPoint = reader.ReadInt32();
					}
					break;
					// Id:65545 Name:map Type:Int32 
					case 65545:
					{
						ins.map = reader.ReadInt32();
					}
					break;
					// Id:524298 Name:currencyType Type:anwsercurrencyEnum 
					case 524298:
					{
						// currencyType has index 10 under the enum code (524288 + 10). It uses
						// anwsercurrencyEnum, the same enum that npcNeedInfo uses.
						ins.currencyType = reader.ReadEnum<anwsercurrencyEnum>();
					}
					break;
					// Id:65547 Name:currencyValue Type:Int32 
					case 65547:
					{
						ins.currencyValue = reader.ReadInt32();
					}
					break;
					// Id:131084 Name:needItemId Type:Int64 
					case 131084:
					{
						ins.needItemId = reader.ReadInt64();
					}
					break;
					// Id:65549 Name:needItemNum Type:Int32 
					case 65549:
					{
						ins.needItemNum = reader.ReadInt32();
					}
					break;
					// Id:131086 Name:needPetId Type:Int64 
					case 131086:
					{
						ins.needPetId = reader.ReadInt64();
					}
					break;
					// Id:65551 Name:needPetNum Type:Int32 
					case 65551:
					{
						ins.needPetNum = reader.ReadInt32();
					}
					break;
					// Id:458768 Name:banPartner Type:Bool 
					case 458768:
					{
						// banPartner has index 16 under the Bool code (458752 + 16 = 458768).
						ins.banPartner = reader.ReadBool();
					}
					break;
					// Id:131089 Name:needAllItem Type:Int64 
					case 131089:
					{
						ins.needAllItem = reader.ReadInt64();
					}
					break;
					// Id:393234 Name:day Type:String 
					case 393234:
					{
						ins.day = reader.ReadString();
					}
					break;
					// Id:65555 Name:week Type:Int32 
					case 65555:
					{
						ins.week = reader.ReadInt32();
					}
					break;
					// Id:65556 Name:vip Type:Int32 
					case 65556:
					{
						ins.vip = reader.ReadInt32();
					}
					break;
					// Id:458773 Name:isRole Type:Bool 
					case 458773:
					{
						// isRole, isWinDel and isAllWinDel are three consecutive Bool indices (21
						// to 23), and each is assigned independently.
						ins.isRole = reader.ReadBool();
					}
					break;
					// Id:458774 Name:isWinDel Type:Bool 
					case 458774:
					{
						ins.isWinDel = reader.ReadBool();
					}
					break;
					// Id:458775 Name:isAllWinDel Type:Bool 
					case 458775:
					{
						ins.isAllWinDel = reader.ReadBool();
					}
					break;
					// Id:393240 Name:itemString Type:String 
					case 393240:
					{
						ins.itemString = reader.ReadString();
					}
					break;
					// Id:65561 Name:ran Type:Int32 
					case 65561:
					{
						ins.ran = reader.ReadInt32();
					}
					break;
					// Id:65562 Name:maxRoleNum Type:Int32 
					case 65562:
					{
						ins.maxRoleNum = reader.ReadInt32();
					}
					break;
					// Id:65563 Name:cdkeyDay Type:Int32 
					case 65563:
					{
						// cdkeyDay and cdkeyWeek are plain Int32 counters here. They are unrelated
						// to the string day and the Int32 week read earlier, apart from their
						// names.
						ins.cdkeyDay = reader.ReadInt32();
					}
					break;
					// Id:65564 Name:cdkeyWeek Type:Int32 
					case 65564:
					{
						ins.cdkeyWeek = reader.ReadInt32();
					}
					break;
					// Id:458781 Name:noAnnounce Type:Bool 
					case 458781:
					{
						ins.noAnnounce = reader.ReadBool();
					}
					break;
					// Id:65566 Name:minRoleNum Type:Int32 
					case 65566:
					{
						ins.minRoleNum = reader.ReadInt32();
					}
					break;
					// Id:65567 Name:sameCdkeyNum Type:Int32 
					case 65567:
					{
						ins.sameCdkeyNum = reader.ReadInt32();
					}
					break;
					// Id:393248 Name:warpTo Type:String 
					case 393248:
					{
						ins.warpTo = reader.ReadString();
					}
					break;
					// Id:65569 Name:banTrans Type:Int32 
					case 65569:
					{
						ins.banTrans = reader.ReadInt32();
					}
					break;
					// Id:458786 Name:banAuto Type:Bool 
					case 458786:
					{
						ins.banAuto = reader.ReadBool();
					}
					break;
					// Id:393251 Name:delRanStr Type:String 
					case 393251:
					{
						ins.delRanStr = reader.ReadString();
					}
					break;
					// Id:131108 Name:announceId Type:Int64 
					case 131108:
					{
						// announceId has index 36 under the Int64 code (131072 + 36 = 131108), the
						// highest index in this entry.
						ins.announceId = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for npcNeedInfo. NpcScriptDefine appends one npcNeedInfo per 589831 tag.
		/// </summary>
		private static tabtoy.DeserializeHandler<npcNeedInfo> npcNeedInfoDeserializeHandler
		{
			get
			{
				if (_npcNeedInfoDeserializeHandler == null) {
					_npcNeedInfoDeserializeHandler = new tabtoy.DeserializeHandler<npcNeedInfo>(Deserialize);
				}

				return _npcNeedInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads two currency type/value pairs and two item id/count pairs. The currency types are
		/// enums (524288 and 524290), and item ids are Int64 while counts are Int32.
		/// </summary>
		public static void Deserialize(npcNeedInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:524288 Name:allTeamCurrencyType Type:anwsercurrencyEnum 
					case 524288:
					{
						// The enum at index 0 and the Int32 at index 1 form one pair. Index parity
						// alternates between type and value fields through index 3.
						ins.allTeamCurrencyType = reader.ReadEnum<anwsercurrencyEnum>();
					}
					break;
					// Id:65537 Name:allTeamCurrencyValue Type:Int32 
					case 65537:
					{
						ins.allTeamCurrencyValue = reader.ReadInt32();
					}
					break;
					// Id:524290 Name:needCurrencyType Type:anwsercurrencyEnum 
					case 524290:
					{
						ins.needCurrencyType = reader.ReadEnum<anwsercurrencyEnum>();
					}
					break;
					// Id:65539 Name:needCurrencyValue Type:Int32 
					case 65539:
					{
						ins.needCurrencyValue = reader.ReadInt32();
					}
					break;
					// Id:131076 Name:allTeamNeedItemId Type:Int64 
					case 131076:
					{
						ins.allTeamNeedItemId = reader.ReadInt64();
					}
					break;
					// Id:65541 Name:allTeamNeedItemNum Type:Int32 
					case 65541:
					{
						ins.allTeamNeedItemNum = reader.ReadInt32();
					}
					break;
					// Id:131078 Name:needItemId Type:Int64 
					case 131078:
					{
						ins.needItemId = reader.ReadInt64();
					}
					break;
					// Id:65543 Name:needItemNum Type:Int32 
					case 65543:
					{
						ins.needItemNum = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for NpcScriptDefine, the row that owns npcScriptType, npcScript, npcNeedInfo and
		/// anwserScript.
		/// </summary>
		private static tabtoy.DeserializeHandler<NpcScriptDefine> NpcScriptDefineDeserializeHandler
		{
			get
			{
				if (_NpcScriptDefineDeserializeHandler == null) {
					_NpcScriptDefineDeserializeHandler = new tabtoy.DeserializeHandler<NpcScriptDefine>(Deserialize);
				}

				return _NpcScriptDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Builds a script row from nested pieces. scriptType and script are single structs,
		/// needList and anwserinfo are lists of structs, and msgCn and msgTn are string lists.
		/// Because the child handlers are lazy properties, the first row containing a given child
		/// struct also builds that child's delegate.
		/// </summary>
		public static void Deserialize(NpcScriptDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						ins.ID = reader.ReadInt64();
					}
					break;
					// Id:393217 Name:msgCn Type:String 
					case 393217:
					{
						// msgCn and msgTn gain one string per tag, in stream order. Nothing here
						// requires them to have equal length.
						ins.msgCn.Add(reader.ReadString());
					}
					break;
					// Id:393218 Name:msgTn Type:String 
					case 393218:
					{
						ins.msgTn.Add(reader.ReadString());
					}
					break;
					// Id:393219 Name:nameCn Type:String 
					case 393219:
					{
						// nameCn and nameTn are scalar strings, unlike the msg lists above, so a
						// repeated tag overwrites the earlier value.
						ins.nameCn = reader.ReadString();
					}
					break;
					// Id:393220 Name:nameTn Type:String 
					case 393220:
					{
						ins.nameTn = reader.ReadString();
					}
					break;
					// Id:589829 Name:scriptType Type:npcScriptType$NPC.npcScriptType 
					case 589829:
					{
						// A single npcScriptType struct. A second 589829 tag would replace it.
						ins.scriptType = reader.ReadStruct<npcScriptType>(npcScriptTypeDeserializeHandler);
					}
					break;
					// Id:589830 Name:script Type:npcScript$NPC.npcScript 
					case 589830:
					{
						ins.script = reader.ReadStruct<npcScript>(npcScriptDeserializeHandler);
					}
					break;
					// Id:589831 Name:needList Type:npcNeedInfo$NPC.npcNeedInfo 
					case 589831:
					{
						// Each 589831 tag appends one requirement entry, so a row without the tag
						// leaves needList unchanged.
						ins.needList.Add(reader.ReadStruct<npcNeedInfo>(npcNeedInfoDeserializeHandler));
					}
					break;
					// Id:589832 Name:anwserinfo Type:anwserScript$NPC.anwserScript 
					case 589832:
					{
						// Each 589832 tag appends one anwserScript, and the list order matches
						// stream order.
						ins.anwserinfo.Add(reader.ReadStruct<anwserScript>(anwserScriptDeserializeHandler));
					}
					break;
					// Id:131081 Name:tipLanId Type:Int64 
					case 131081:
					{
						ins.tipLanId = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for NpcTimerFreeSetInfo.
		/// </summary>
		private static tabtoy.DeserializeHandler<NpcTimerFreeSetInfo> NpcTimerFreeSetInfoDeserializeHandler
		{
			get
			{
				if (_NpcTimerFreeSetInfoDeserializeHandler == null) {
					_NpcTimerFreeSetInfoDeserializeHandler = new tabtoy.DeserializeHandler<NpcTimerFreeSetInfo>(Deserialize);
				}

				return _NpcTimerFreeSetInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Fills four Int32 values, level, trans, freeTimes and olTime, at tags 65536 to 65539.
		/// </summary>
		public static void Deserialize(NpcTimerFreeSetInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:level Type:Int32 
					case 65536:
					{
						ins.level = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:trans Type:Int32 
					case 65537:
					{
						ins.trans = reader.ReadInt32();
					}
					break;
					// Id:65538 Name:freeTimes Type:Int32 
					case 65538:
					{
						ins.freeTimes = reader.ReadInt32();
					}
					break;
					// Id:65539 Name:olTime Type:Int32 
					case 65539:
					{
						ins.olTime = reader.ReadInt32();
					}
					break;
				}
			}
		}

		private static tabtoy.DeserializeHandler<NpcTimerFreeSetDefine> NpcTimerFreeSetDefineDeserializeHandler
		{
			get
			{
				if (_NpcTimerFreeSetDefineDeserializeHandler == null) {
					_NpcTimerFreeSetDefineDeserializeHandler = new tabtoy.DeserializeHandler<NpcTimerFreeSetDefine>(Deserialize);
				}

				return _NpcTimerFreeSetDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Only the Int64 ID at 131072 is handled in this overload, so only ID is assigned.
		/// </summary>
		public static void Deserialize(NpcTimerFreeSetDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						ins.ID = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for oneKeyInfo.
		/// </summary>
		private static tabtoy.DeserializeHandler<oneKeyInfo> oneKeyInfoDeserializeHandler
		{
			get
			{
				if (_oneKeyInfoDeserializeHandler == null) {
					_oneKeyInfoDeserializeHandler = new tabtoy.DeserializeHandler<oneKeyInfo>(Deserialize);
				}

				return _oneKeyInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// In oneKeyInfo both itemId and itemNum are Int64 (131072 and 131073). In anwserScript the
		/// count is Int32 instead. The remaining seven values are Int32.
		/// </summary>
		public static void Deserialize(oneKeyInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:itemId Type:Int64 
					case 131072:
					{
						ins.itemId = reader.ReadInt64();
					}
					break;
					// Id:131073 Name:itemNum Type:Int64 
					case 131073:
					{
						ins.itemNum = reader.ReadInt64();
					}
					break;
					// Id:65538 Name:rate Type:Int32 
					case 65538:
					{
						// rate has index 2, so the Int32 tags continue from 65538 after the two
						// Int64 fields.
						ins.rate = reader.ReadInt32();
					}
					break;
					// Id:65539 Name:point Type:Int32 
					case 65539:
					{
						ins.point = reader.ReadInt32();
					}
					break;
					// Id:65540 Name:stone Type:Int32 
					case 65540:
					{
						ins.stone = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:gold Type:Int32 
					case 65541:
					{
						ins.gold = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:denar Type:Int32 
					case 65542:
					{
						ins.denar = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:lockdenar Type:Int32 
					case 65543:
					{
						ins.lockdenar = reader.ReadInt32();
					}
					break;
					// Id:65544 Name:active Type:Int32 
					case 65544:
					{
						ins.active = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for OneKeyBuyDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<OneKeyBuyDefine> OneKeyBuyDefineDeserializeHandler
		{
			get
			{
				if (_OneKeyBuyDefineDeserializeHandler == null) {
					_OneKeyBuyDefineDeserializeHandler = new tabtoy.DeserializeHandler<OneKeyBuyDefine>(Deserialize);
				}

				return _OneKeyBuyDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads the row ID and appends one itemUpInfo struct to Info for each 589825 tag, using
		/// itemUpInfoDeserializeHandler.
		/// </summary>
		public static void Deserialize(OneKeyBuyDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						ins.ID = reader.ReadInt64();
					}
					break;
					// Id:589825 Name:Info Type:itemUpInfo$OneKeyBuy.itemUpInfo 
					case 589825:
					{
						ins.Info.Add(reader.ReadStruct<itemUpInfo>(itemUpInfoDeserializeHandler));
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for otransrequireInfo. OtherTransferDefine appends one requirement per 589827
		/// tag.
		/// </summary>
		private static tabtoy.DeserializeHandler<otransrequireInfo> otransrequireInfoDeserializeHandler
		{
			get
			{
				if (_otransrequireInfoDeserializeHandler == null) {
					_otransrequireInfoDeserializeHandler = new tabtoy.DeserializeHandler<otransrequireInfo>(Deserialize);
				}

				return _otransrequireInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads one transfer requirement. It uses the same tags and field names as
		/// petbabytransrequireInfo below; only the currency enum differs (otranscurrencyEnum).
		/// </summary>
		public static void Deserialize(otransrequireInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:itemId Type:Int64 
					case 131072:
					{
						ins.itemId = reader.ReadInt64();
					}
					break;
					// Id:65537 Name:itemNum Type:Int32 
					case 65537:
					{
						ins.itemNum = reader.ReadInt32();
					}
					break;
					// Id:131074 Name:petId Type:Int64 
					case 131074:
					{
						ins.petId = reader.ReadInt64();
					}
					break;
					// Id:65539 Name:petNum Type:Int32 
					case 65539:
					{
						ins.petNum = reader.ReadInt32();
					}
					break;
					// Id:65540 Name:petLevel Type:Int32 
					case 65540:
					{
						ins.petLevel = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:petTrans Type:Int32 
					case 65541:
					{
						ins.petTrans = reader.ReadInt32();
					}
					break;
					// Id:131078 Name:finshTaskId Type:Int64 
					case 131078:
					{
						ins.finshTaskId = reader.ReadInt64();
					}
					break;
					// Id:524295 Name:currencyType Type:otranscurrencyEnum 
					case 524295:
					{
						// currencyType has index 7 under the enum code (524288 + 7), placed
						// between the Int64 finshTaskId and the Int32 currencyValue.
						ins.currencyType = reader.ReadEnum<otranscurrencyEnum>();
					}
					break;
					// Id:65544 Name:currencyValue Type:Int32 
					case 65544:
					{
						ins.currencyValue = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for OtherTransferDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<OtherTransferDefine> OtherTransferDefineDeserializeHandler
		{
			get
			{
				if (_OtherTransferDefineDeserializeHandler == null) {
					_OtherTransferDefineDeserializeHandler = new tabtoy.DeserializeHandler<OtherTransferDefine>(Deserialize);
				}

				return _OtherTransferDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// ID here is Int32 (65536), while name is Int64 (131073). point is a single transferPoint
		/// struct, and condtion is a list, so one transfer can carry several requirements.
		/// </summary>
		public static void Deserialize(OtherTransferDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:ID Type:Int32 
					case 65536:
					{
						ins.ID = reader.ReadInt32();
					}
					break;
					// Id:131073 Name:name Type:Int64 
					case 131073:
					{
						ins.name = reader.ReadInt64();
					}
					break;
					// Id:589826 Name:point Type:transferPoint$TransferDefine.transferPoint 
					case 589826:
					{
						// point is read through transferPointDeserializeHandler. A repeated tag
						// would replace the struct rather than add to it.
						ins.point = reader.ReadStruct<transferPoint>(transferPointDeserializeHandler);
					}
					break;
					// Id:589827 Name:condtion Type:otransrequireInfo$OtherTransfer.otransrequireInfo 
					case 589827:
					{
						ins.condtion.Add(reader.ReadStruct<otransrequireInfo>(otransrequireInfoDeserializeHandler));
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for ParticleDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<ParticleDefine> ParticleDefineDeserializeHandler
		{
			get
			{
				if (_ParticleDefineDeserializeHandler == null) {
					_ParticleDefineDeserializeHandler = new tabtoy.DeserializeHandler<ParticleDefine>(Deserialize);
				}

				return _ParticleDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads an Int32 ID and two strings, prefabName and resourceName, stored exactly as read.
		/// </summary>
		public static void Deserialize(ParticleDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:ID Type:Int32 
					case 65536:
					{
						ins.ID = reader.ReadInt32();
					}
					break;
					// Id:393217 Name:prefabName Type:String 
					case 393217:
					{
						ins.prefabName = reader.ReadString();
					}
					break;
					// Id:393218 Name:resourceName Type:String 
					case 393218:
					{
						ins.resourceName = reader.ReadString();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for autoGuardPartner. PartnerDefine appends one element per 589835 tag.
		/// </summary>
		private static tabtoy.DeserializeHandler<autoGuardPartner> autoGuardPartnerDeserializeHandler
		{
			get
			{
				if (_autoGuardPartnerDeserializeHandler == null) {
					_autoGuardPartnerDeserializeHandler = new tabtoy.DeserializeHandler<autoGuardPartner>(Deserialize);
				}

				return _autoGuardPartnerDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads a partner id and its autoGuardRate, both Int32. Any scale the rate uses is not
		/// applied here.
		/// </summary>
		public static void Deserialize(autoGuardPartner ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:partnerID Type:Int32 
					case 65536:
					{
						ins.partnerID = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:autoGuardRate Type:Int32 
					case 65537:
					{
						ins.autoGuardRate = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for PartnerDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<PartnerDefine> PartnerDefineDeserializeHandler
		{
			get
			{
				if (_PartnerDefineDeserializeHandler == null) {
					_PartnerDefineDeserializeHandler = new tabtoy.DeserializeHandler<PartnerDefine>(Deserialize);
				}

				return _PartnerDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads one partner row. growArg and property are single structs, while skills and
		/// autoGuard are lists. Reading a partner therefore calls skillDeserializeHandler once for
		/// each 589831 tag.
		/// </summary>
		public static void Deserialize(PartnerDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						ins.ID = reader.ReadInt64();
					}
					break;
					// Id:65537 Name:partnerType Type:Int32 
					case 65537:
					{
						ins.partnerType = reader.ReadInt32();
					}
					break;
					// Id:131074 Name:name Type:Int64 
					case 131074:
					{
						ins.name = reader.ReadInt64();
					}
					break;
					// Id:65539 Name:attrGroup Type:Int32 
					case 65539:
					{
						ins.attrGroup = reader.ReadInt32();
					}
					break;
					// Id:458756 Name:isPlayerAttr Type:Bool 
					case 458756:
					{
						// isPlayerAttr is the row's only Bool (458752 + 4).
						ins.isPlayerAttr = reader.ReadBool();
					}
					break;
					// Id:589829 Name:growArg Type:growArg$GrowArg.growArg 
					case 589829:
					{
						ins.growArg = reader.ReadStruct<growArg>(growArgDeserializeHandler);
					}
					break;
					// Id:589830 Name:property Type:property$Property.property 
					case 589830:
					{
						ins.property = reader.ReadStruct<property>(propertyDeserializeHandler);
					}
					break;
					// Id:589831 Name:skills Type:skill$Skill.skill 
					case 589831:
					{
						// Each skill struct is appended in stream order, so list position follows
						// file order.
						ins.skills.Add(reader.ReadStruct<skill>(skillDeserializeHandler));
					}
					break;
					// Id:65544 Name:ai Type:Int32 
					case 65544:
					{
						ins.ai = reader.ReadInt32();
					}
					break;
					// Id:65545 Name:imageId Type:Int32 
					case 65545:
					{
						ins.imageId = reader.ReadInt32();
					}
					break;
					// Id:65546 Name:headId Type:Int32 
					case 65546:
					{
						ins.headId = reader.ReadInt32();
					}
					break;
					// Id:589835 Name:autoGuard Type:autoGuardPartner$PartnerAutoGuardDefine.autoGuardPartner 
					case 589835:
					{
						ins.autoGuard.Add(reader.ReadStruct<autoGuardPartner>(autoGuardPartnerDeserializeHandler));
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for PartnerAttrDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<PartnerAttrDefine> PartnerAttrDefineDeserializeHandler
		{
			get
			{
				if (_PartnerAttrDefineDeserializeHandler == null) {
					_PartnerAttrDefineDeserializeHandler = new tabtoy.DeserializeHandler<PartnerAttrDefine>(Deserialize);
				}

				return _PartnerAttrDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads an Int32 ID and seven Int32 stats at tags 65537 to 65543. This reader applies no
		/// unit or scale.
		/// </summary>
		public static void Deserialize(PartnerAttrDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:65536 Name:ID Type:Int32 
					case 65536:
					{
						ins.ID = reader.ReadInt32();
					}
					break;
					// Id:65537 Name:physicalCrit Type:Int32 
					case 65537:
					{
						ins.physicalCrit = reader.ReadInt32();
					}
					break;
					// Id:65538 Name:sealHit Type:Int32 
					case 65538:
					{
						ins.sealHit = reader.ReadInt32();
					}
					break;
					// Id:65539 Name:sealResist Type:Int32 
					case 65539:
					{
						ins.sealResist = reader.ReadInt32();
					}
					break;
					// Id:65540 Name:heal Type:Int32 
					case 65540:
					{
						ins.heal = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:keepBody Type:Int32 
					case 65541:
					{
						ins.keepBody = reader.ReadInt32();
					}
					break;
					// Id:65542 Name:physicalVampire Type:Int32 
					case 65542:
					{
						ins.physicalVampire = reader.ReadInt32();
					}
					break;
					// Id:65543 Name:magicVampire Type:Int32 
					case 65543:
					{
						ins.magicVampire = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for PetAttrRandInfo, shared by all four PetAttrRandDefine struct fields.
		/// </summary>
		private static tabtoy.DeserializeHandler<PetAttrRandInfo> PetAttrRandInfoDeserializeHandler
		{
			get
			{
				if (_PetAttrRandInfoDeserializeHandler == null) {
					_PetAttrRandInfoDeserializeHandler = new tabtoy.DeserializeHandler<PetAttrRandInfo>(Deserialize);
				}

				return _PetAttrRandInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// hp, gj, fy and mj are read as strings and stored unparsed. payValue is the only Float in
		/// this file: its tag is 327686 = 5 × 65536 + 6, type code 5 at index 6.
		/// </summary>
		public static void Deserialize(PetAttrRandInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:393216 Name:hp Type:String 
					case 393216:
					{
						ins.hp = reader.ReadString();
					}
					break;
					// Id:393217 Name:gj Type:String 
					case 393217:
					{
						ins.gj = reader.ReadString();
					}
					break;
					// Id:393218 Name:fy Type:String 
					case 393218:
					{
						ins.fy = reader.ReadString();
					}
					break;
					// Id:393219 Name:mj Type:String 
					case 393219:
					{
						ins.mj = reader.ReadString();
					}
					break;
					// Id:524292 Name:currencyType Type:PetAttrRandcurrencyEnum 
					case 524292:
					{
						ins.currencyType = reader.ReadEnum<PetAttrRandcurrencyEnum>();
					}
					break;
					// Id:65541 Name:currencyValue Type:Int32 
					case 65541:
					{
						ins.currencyValue = reader.ReadInt32();
					}
					break;
					// Id:327686 Name:payValue Type:Float 
					case 327686:
					{
						// ReadFloat matches the Float type code 5. Reading this value with
						// ReadInt32 would not match the type recorded in the tag.
						ins.payValue = reader.ReadFloat();
					}
					break;
					// Id:131079 Name:itemId Type:Int64 
					case 131079:
					{
						// itemId and itemNum are both Int64 here, at indices 7 and 8.
						ins.itemId = reader.ReadInt64();
					}
					break;
					// Id:131080 Name:itemNum Type:Int64 
					case 131080:
					{
						ins.itemNum = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for PetAttrRandDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<PetAttrRandDefine> PetAttrRandDefineDeserializeHandler
		{
			get
			{
				if (_PetAttrRandDefineDeserializeHandler == null) {
					_PetAttrRandDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetAttrRandDefine>(Deserialize);
				}

				return _PetAttrRandDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// randInfo0, randInfo1 and randInfo2 are single PetAttrRandInfo structs, while
		/// PetAttrRandRequire collects any number of them. All four use the same cached handler.
		/// randInfo0 has index 4 (589828), higher than randInfo1 and randInfo2.
		/// </summary>
		public static void Deserialize(PetAttrRandDefine ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:ID Type:Int64 
					case 131072:
					{
						ins.ID = reader.ReadInt64();
					}
					break;
					// Id:589825 Name:randInfo1 Type:PetAttrRandInfo$PetAttrRand.PetAttrRandInfo 
					case 589825:
					{
						ins.randInfo1 = reader.ReadStruct<PetAttrRandInfo>(PetAttrRandInfoDeserializeHandler);
					}
					break;
					// Id:589826 Name:randInfo2 Type:PetAttrRandInfo$PetAttrRand.PetAttrRandInfo 
					case 589826:
					{
						ins.randInfo2 = reader.ReadStruct<PetAttrRandInfo>(PetAttrRandInfoDeserializeHandler);
					}
					break;
					// Id:589827 Name:PetAttrRandRequire Type:PetAttrRandInfo$PetAttrRand.PetAttrRandInfo 
					case 589827:
					{
						// Each 589827 tag appends one requirement, whereas the randInfo fields are
						// replaced on a repeated tag.
						ins.PetAttrRandRequire.Add(reader.ReadStruct<PetAttrRandInfo>(PetAttrRandInfoDeserializeHandler));
					}
					break;
					// Id:589828 Name:randInfo0 Type:PetAttrRandInfo$PetAttrRand.PetAttrRandInfo 
					case 589828:
					{
						ins.randInfo0 = reader.ReadStruct<PetAttrRandInfo>(PetAttrRandInfoDeserializeHandler);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handler for petbabytransrequireInfo.
		/// </summary>
		private static tabtoy.DeserializeHandler<petbabytransrequireInfo> petbabytransrequireInfoDeserializeHandler
		{
			get
			{
				if (_petbabytransrequireInfoDeserializeHandler == null) {
					_petbabytransrequireInfoDeserializeHandler = new tabtoy.DeserializeHandler<petbabytransrequireInfo>(Deserialize);
				}

				return _petbabytransrequireInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Reads one requirement with the same nine tags as otransrequireInfo. The currency type is
		/// read as petbabytranscurrencyEnum.
		/// </summary>
		public static void Deserialize(petbabytransrequireInfo ins, tabtoy.DataReader reader) {
			int _oneof_tag_ = -1;
			while(-1 != (_oneof_tag_ = reader.ReadTag()))
			{
				switch(_oneof_tag_)
				{
					// Id:131072 Name:itemId Type:Int64 
					case 131072:
					{
						ins.itemId = reader.ReadInt64();
					}
					break;
					// Id:65537 Name:itemNum Type:Int32 
					case 65537:
					{
						ins.itemNum = reader.ReadInt32();
					}
					break;
					// Id:131074 Name:petId Type:Int64 
					case 131074:
					{
						ins.petId = reader.ReadInt64();
					}
					break;
					// Id:65539 Name:petNum Type:Int32 
					case 65539:
					{
						ins.petNum = reader.ReadInt32();
					}
					break;
					// Id:65540 Name:petLevel Type:Int32 
					case 65540:
					{
						ins.petLevel = reader.ReadInt32();
					}
					break;
					// Id:65541 Name:petTrans Type:Int32 
					case 65541:
					{
						ins.petTrans = reader.ReadInt32();
					}
					break;
					// Id:131078 Name:finshTaskId Type:Int64 
					case 131078:
					{
						ins.finshTaskId = reader.ReadInt64();
					}
					break;
					// Id:524295 Name:currencyType Type:petbabytranscurrencyEnum 
					case 524295:
					{
						// The enum at index 7 is read with ReadEnum<petbabytranscurrencyEnum>, so
						// each requirement type keeps its own currency enum.
						ins.currencyType = reader.ReadEnum<petbabytranscurrencyEnum>();
					}
					break;
					// Id:65544 Name:currencyValue Type:Int32 
					case 65544:
					{
						ins.currencyValue = reader.ReadInt32();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Cached delegate for PetBabyDefine, built on the first get like the others. The method
		/// group binds to the Deserialize overload whose first parameter is PetBabyDefine.
		/// </summary>
		private static tabtoy.DeserializeHandler<PetBabyDefine> PetBabyDefineDeserializeHandler
		{
			get
			{
				if (_PetBabyDefineDeserializeHandler == null) {
					_PetBabyDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetBabyDefine>(Deserialize);
				}

				return _PetBabyDefineDeserializeHandler;
			}
		}
	}
}
