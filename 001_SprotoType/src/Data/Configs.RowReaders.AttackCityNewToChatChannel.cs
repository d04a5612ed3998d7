/*
 * Decodes tagged binary table records into configuration objects, reading from a tabtoy
 * DataReader. Each Deserialize overload loops over tags until ReadTag returns -1. For each tag it
 * switches to the matching typed read and assigns the result to one field of the instance it was
 * given. Each static handler property wraps one overload in a tabtoy.DeserializeHandler delegate,
 * which is created on first access and then cached. ReadStruct uses these delegates to decode
 * nested records, for example BattleSelectSizeInfo inside BattleSelectSizeDefine and captureNeed
 * inside CaptureDefine. Callers pass an already constructed instance, and list fields are appended
 * to rather than replaced.
 */
using tabtoy;
namespace Data
{
	public partial class Configs
	{
		/// <summary>
		/// A tag carries both a value kind and a field index. In every case in this file, tag /
		/// 65536 selects the read call (1 ReadInt32, 2 ReadInt64, 5 ReadFloat, 6 ReadString, 7
		/// ReadBool, 9 ReadStruct), and tag % 65536 is the field index. For example, 393217 =
		/// 6*65536+1 is string field 1, which is read here into npcNameCn.
		/// </summary>
		public static void Deserialize(AttackCityNewDefine ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			// A return of -1 from ReadTag ends the record. Any field whose tag never appears keeps
			// the value ins already held before the call.
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				// A tag with no matching case passes through the switch without any read call. If
				// a tag appears twice, the later value overwrites the earlier one.
				switch(tabtoy_fv)
				{
					case 131072:
					{ 
						ins.ID = reader.ReadInt64();
					}
					break;
					case 393217:
					{ 
						ins.npcNameCn = reader.ReadString();
					}
					break;
					case 393218:
					{ 
						ins.npcNameTn = reader.ReadString();
					}
					break;
					case 131075:
					{ 
						ins.npcScId = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// On the first get, builds a delegate from the Deserialize overload whose first parameter
		/// is BattleMapInfo and stores it in _BattleMapInfoDeserializeHandler. Every later get
		/// returns that same delegate.
		/// </summary>
		static tabtoy.DeserializeHandler<BattleMapInfo> BattleMapInfoDeserializeHandler
		{
			get
			{
				if( _BattleMapInfoDeserializeHandler == null )
				{
					_BattleMapInfoDeserializeHandler = new tabtoy.DeserializeHandler<BattleMapInfo>(Deserialize);
				}

				return _BattleMapInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Field indices count across value kinds. The two Int32 fields use indices 0 and 1 (65536,
		/// 65537), so the string field turn gets index 2, which is tag 393218 = 6*65536+2.
		/// </summary>
		public static void Deserialize(BattleMapInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.physicalDamgeDefesnePer = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.MagicDamgeDefesnePer = reader.ReadInt32();
					}
					break;
					case 393218:
					{ 
						ins.turn = reader.ReadString();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<BattleMapDefine> BattleMapDefineDeserializeHandler
		{
			get
			{
				if( _BattleMapDefineDeserializeHandler == null )
				{
					_BattleMapDefineDeserializeHandler = new tabtoy.DeserializeHandler<BattleMapDefine>(Deserialize);
				}

				return _BattleMapDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Only the Int64 ID at tag 131072 is handled. Any other tag in a BattleMapDefine record is
		/// matched by no case and sets nothing.
		/// </summary>
		public static void Deserialize(BattleMapDefine ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 131072:
					{ 
						ins.ID = reader.ReadInt64();
					}
					break;
				}
			}
		}

		/// <summary>
		/// This cached delegate is what BattleSelectSizeDefine passes to ReadStruct for its size
		/// and fixSize fields.
		/// </summary>
		static tabtoy.DeserializeHandler<BattleSelectSizeInfo> BattleSelectSizeInfoDeserializeHandler
		{
			get
			{
				if( _BattleSelectSizeInfoDeserializeHandler == null )
				{
					_BattleSelectSizeInfoDeserializeHandler = new tabtoy.DeserializeHandler<BattleSelectSizeInfo>(Deserialize);
				}

				return _BattleSelectSizeInfoDeserializeHandler;
			}
		}

		public static void Deserialize(BattleSelectSizeInfo ins, DataReader reader)
		{ 
			// Decodes the two floats nested inside BattleSelectSizeDefine. The ReadStruct calls at
			// 167 and 172 invoke this overload through the cached handler.
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 327680:
					{ 
						ins.x = reader.ReadFloat();
					}
					break;
					case 327681:
					{ 
						ins.y = reader.ReadFloat();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<BattleSelectSizeDefine> BattleSelectSizeDefineDeserializeHandler
		{
			get
			{
				if( _BattleSelectSizeDefineDeserializeHandler == null )
				{
					_BattleSelectSizeDefineDeserializeHandler = new tabtoy.DeserializeHandler<BattleSelectSizeDefine>(Deserialize);
				}

				return _BattleSelectSizeDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// Mixes a scalar with two nested records. The ID is read directly, while size and fixSize
		/// go through ReadStruct.
		/// </summary>
		public static void Deserialize(BattleSelectSizeDefine ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 131072:
					{ 
						ins.ID = reader.ReadInt64();
					}
					break;
					case 589825:
					{ 
						// size and fixSize share the same handler and differ only by field index:
						// 589825 is index 1 and 589826 is index 2, both of kind 9.
						ins.size = reader.ReadStruct<BattleSelectSizeInfo>(BattleSelectSizeInfoDeserializeHandler);
					}
					break;
					case 589826:
					{ 
						ins.fixSize = reader.ReadStruct<BattleSelectSizeInfo>(BattleSelectSizeInfoDeserializeHandler);
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<captureNeed> captureNeedDeserializeHandler
		{
			get
			{
				if( _captureNeedDeserializeHandler == null )
				{
					_captureNeedDeserializeHandler = new tabtoy.DeserializeHandler<captureNeed>(Deserialize);
				}

				return _captureNeedDeserializeHandler;
			}
		}

		/// <summary>
		/// Decodes one required-item entry for CaptureDefine.needItems. The two Int32 fields sit at
		/// indices 0 and 1.
		/// </summary>
		public static void Deserialize(captureNeed ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.itemId = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.itemNum = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<CaptureDefine> CaptureDefineDeserializeHandler
		{
			get
			{
				if( _CaptureDefineDeserializeHandler == null )
				{
					_CaptureDefineDeserializeHandler = new tabtoy.DeserializeHandler<CaptureDefine>(Deserialize);
				}

				return _CaptureDefineDeserializeHandler;
			}
		}

		public static void Deserialize(CaptureDefine ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						// In this record the ID is read with ReadInt32 (kind 1, tag 65536),
						// whereas AttackCityNewDefine and BattleMapDefine read their ID with
						// ReadInt64 (tag 131072). The read width must match the tag kind.
						ins.ID = reader.ReadInt32();
					}
					break;
					case 589825:
					{ 
						// Every occurrence of tag 589825 decodes one more captureNeed and appends
						// it, so three such tags yield three list entries. needItems must already
						// be non-null before this runs. If the tag never appears, the list keeps
						// whatever it held on entry.
						var tabtoy_vu4 = reader.ReadStruct<captureNeed>(captureNeedDeserializeHandler);
						ins.needItems.Add(tabtoy_vu4);
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<ChatChannelDefine> ChatChannelDefineDeserializeHandler
		{
			get
			{
				if( _ChatChannelDefineDeserializeHandler == null )
				{
					_ChatChannelDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChatChannelDefine>(Deserialize);
				}

				return _ChatChannelDefineDeserializeHandler;
			}
		}

		/// <summary>
		/// receive is a repeated Int32 field. Every tag 65537 adds one value, so the list order
		/// follows the order of the tags in the data.
		/// </summary>
		public static void Deserialize(ChatChannelDefine ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.ID = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						var tabtoy_vu3 = reader.ReadInt32();
						// Appends rather than assigns, so receive must already exist when this
						// overload is called.
						ins.receive.Add(tabtoy_vu3);
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<itemInfo> itemInfoDeserializeHandler
		{
			get
			{
				if( _itemInfoDeserializeHandler == null )
				{
					_itemInfoDeserializeHandler = new tabtoy.DeserializeHandler<itemInfo>(Deserialize);
				}

				return _itemInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Uses the same two-field Int32 layout as captureNeed but is a separate overload, because
		/// the delegate is chosen by the instance type.
		/// </summary>
		public static void Deserialize(itemInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.itemId = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.itemNum = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<unlockPlaceBag> unlockPlaceBagDeserializeHandler
		{
			get
			{
				if( _unlockPlaceBagDeserializeHandler == null )
				{
					_unlockPlaceBagDeserializeHandler = new tabtoy.DeserializeHandler<unlockPlaceBag>(Deserialize);
				}

				return _unlockPlaceBagDeserializeHandler;
			}
		}

		/// <summary>
		/// Decodes num and price as Int32 fields at indices 0 and 1.
		/// </summary>
		public static void Deserialize(unlockPlaceBag ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.num = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.price = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<manorFightTime> manorFightTimeDeserializeHandler
		{
			get
			{
				if( _manorFightTimeDeserializeHandler == null )
				{
					_manorFightTimeDeserializeHandler = new tabtoy.DeserializeHandler<manorFightTime>(Deserialize);
				}

				return _manorFightTimeDeserializeHandler;
			}
		}

		/// <summary>
		/// All six fields are Int32, so their tags run consecutively from 65536 (index 0, week) to
		/// 65541 (index 5, min1).
		/// </summary>
		public static void Deserialize(manorFightTime ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.week = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.hour = reader.ReadInt32();
					}
					break;
					case 65538:
					{ 
						ins.min = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.manorId = reader.ReadInt32();
					}
					break;
					case 65540:
					{ 
						ins.hour1 = reader.ReadInt32();
					}
					break;
					case 65541:
					{ 
						ins.min1 = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<manorFightMap> manorFightMapDeserializeHandler
		{
			get
			{
				if( _manorFightMapDeserializeHandler == null )
				{
					_manorFightMapDeserializeHandler = new tabtoy.DeserializeHandler<manorFightMap>(Deserialize);
				}

				return _manorFightMapDeserializeHandler;
			}
		}

		/// <summary>
		/// Eight Int32 fields at indices 0 to 7. The order follows the index, not the field names,
		/// so cdkeySameNum is index 6 (65542) and outy is index 7 (65543).
		/// </summary>
		public static void Deserialize(manorFightMap ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.manorId = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.map = reader.ReadInt32();
					}
					break;
					case 65538:
					{ 
						ins.x = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.y = reader.ReadInt32();
					}
					break;
					case 65540:
					{ 
						ins.outmap = reader.ReadInt32();
					}
					break;
					case 65541:
					{ 
						ins.outx = reader.ReadInt32();
					}
					break;
					case 65542:
					{ 
						ins.cdkeySameNum = reader.ReadInt32();
					}
					break;
					case 65543:
					{ 
						ins.outy = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<manorItem> manorItemDeserializeHandler
		{
			get
			{
				if( _manorItemDeserializeHandler == null )
				{
					_manorItemDeserializeHandler = new tabtoy.DeserializeHandler<manorItem>(Deserialize);
				}

				return _manorItemDeserializeHandler;
			}
		}

		/// <summary>
		/// manorItem shows that indices are assigned per field regardless of kind. manorId is Int32
		/// index 0 (65536), rideImage is Int64 index 1 (131073), and itemId is Int32 index 2
		/// (65538).
		/// </summary>
		public static void Deserialize(manorItem ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.manorId = reader.ReadInt32();
					}
					break;
					case 131073:
					{ 
						ins.rideImage = reader.ReadInt64();
					}
					break;
					case 65538:
					{ 
						ins.itemId = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<getGoldInfo> getGoldInfoDeserializeHandler
		{
			get
			{
				if( _getGoldInfoDeserializeHandler == null )
				{
					_getGoldInfoDeserializeHandler = new tabtoy.DeserializeHandler<getGoldInfo>(Deserialize);
				}

				return _getGoldInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Decodes five Int32 fields at indices 0 to 4, from trans through interval.
		/// </summary>
		public static void Deserialize(getGoldInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.trans = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.level = reader.ReadInt32();
					}
					break;
					case 65538:
					{ 
						ins.value = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.task = reader.ReadInt32();
					}
					break;
					case 65540:
					{ 
						ins.interval = reader.ReadInt32();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<familyBattleReward> familyBattleRewardDeserializeHandler
		{
			get
			{
				if( _familyBattleRewardDeserializeHandler == null )
				{
					_familyBattleRewardDeserializeHandler = new tabtoy.DeserializeHandler<familyBattleReward>(Deserialize);
				}

				return _familyBattleRewardDeserializeHandler;
			}
		}

		/// <summary>
		/// The largest record in this file, with indices 0 to 18 spread across three kinds. For
		/// example, serverTime is 131078 = 2*65536+6 (Int64, index 6), and cleanRecharge is 458770
		/// = 7*65536+18 (Bool, index 18).
		/// </summary>
		public static void Deserialize(familyBattleReward ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.itemId = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.itemNum = reader.ReadInt32();
					}
					break;
					case 131074:
					{ 
						ins.petId = reader.ReadInt64();
					}
					break;
					case 65539:
					{ 
						ins.petNum = reader.ReadInt32();
					}
					break;
					case 65540:
					{ 
						ins.currencyType = reader.ReadInt32();
					}
					break;
					case 131077:
					{ 
						ins.currencyValue = reader.ReadInt64();
					}
					break;
					case 131078:
					{ 
						ins.serverTime = reader.ReadInt64();
					}
					break;
					case 65543:
					{ 
						ins.vipExp = reader.ReadInt32();
					}
					break;
					// The four Bool flags take consecutive indices 8 to 11. Each is read with
					// ReadBool, so it is stored as a bool rather than as an integer.
					case 458760:
					{ 
						ins.cleanZhanling = reader.ReadBool();
					}
					break;
					case 458761:
					{ 
						ins.cleanleiji = reader.ReadBool();
					}
					break;
					case 458762:
					{ 
						ins.cleanEr = reader.ReadBool();
					}
					break;
					case 458763:
					{ 
						ins.cleanLjCard = reader.ReadBool();
					}
					break;
					case 65548:
					{ 
						ins.oneExp = reader.ReadInt32();
					}
					break;
					case 65549:
					{ 
						ins.needExp = reader.ReadInt32();
					}
					break;
					case 65550:
					{ 
						ins.star = reader.ReadInt32();
					}
					break;
					case 65551:
					{ 
						ins.manorId = reader.ReadInt32();
					}
					break;
					case 65552:
					{ 
						ins.rate = reader.ReadInt32();
					}
					break;
					case 65553:
					{ 
						ins.cdkeyGet = reader.ReadInt32();
					}
					break;
					case 458770:
					{ 
						ins.cleanRecharge = reader.ReadBool();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<cardReward> cardRewardDeserializeHandler
		{
			get
			{
				if( _cardRewardDeserializeHandler == null )
				{
					_cardRewardDeserializeHandler = new tabtoy.DeserializeHandler<cardReward>(Deserialize);
				}

				return _cardRewardDeserializeHandler;
			}
		}

		/// <summary>
		/// currencyValue (131073) and the empty case 65537 share index 1 but differ in kind, 2
		/// versus 1.
		/// </summary>
		public static void Deserialize(cardReward ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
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
					case 65538:
					{ 
						ins.itemId = reader.ReadInt32();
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
					// This tag is matched, but no read call is made and no field of ins is set.
					case 65537:
					{ 
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<roleSkinInfo> roleSkinInfoDeserializeHandler
		{
			get
			{
				if( _roleSkinInfoDeserializeHandler == null )
				{
					_roleSkinInfoDeserializeHandler = new tabtoy.DeserializeHandler<roleSkinInfo>(Deserialize);
				}

				return _roleSkinInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Decodes three Int64 identifiers, rideId, attrId and lanId, at indices 0 to 2.
		/// </summary>
		public static void Deserialize(roleSkinInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 131072:
					{ 
						ins.rideId = reader.ReadInt64();
					}
					break;
					case 131073:
					{ 
						ins.attrId = reader.ReadInt64();
					}
					break;
					case 131074:
					{ 
						ins.lanId = reader.ReadInt64();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<petStarInfo> petStarInfoDeserializeHandler
		{
			get
			{
				if( _petStarInfoDeserializeHandler == null )
				{
					_petStarInfoDeserializeHandler = new tabtoy.DeserializeHandler<petStarInfo>(Deserialize);
				}

				return _petStarInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Four Int32 fields plus currencyValue, which is read as Int64 at index 4 (131076 =
		/// 2*65536+4).
		/// </summary>
		public static void Deserialize(petStarInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.pointa = reader.ReadInt32();
					}
					break;
					case 65537:
					{ 
						ins.pointb = reader.ReadInt32();
					}
					break;
					case 65538:
					{ 
						ins.starNum = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.currencyType = reader.ReadInt32();
					}
					break;
					case 131076:
					{ 
						ins.currencyValue = reader.ReadInt64();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<luckDrawInfo> luckDrawInfoDeserializeHandler
		{
			get
			{
				if( _luckDrawInfoDeserializeHandler == null )
				{
					_luckDrawInfoDeserializeHandler = new tabtoy.DeserializeHandler<luckDrawInfo>(Deserialize);
				}

				return _luckDrawInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// itemString is stored as read, with no parsing of its contents here.
		/// </summary>
		public static void Deserialize(luckDrawInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.ran = reader.ReadInt32();
					}
					break;
					case 393217:
					{ 
						ins.itemString = reader.ReadString();
					}
					break;
					case 65538:
					{ 
						ins.manorId = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.drawNum = reader.ReadInt32();
					}
					break;
					// As in cardReward, 65537 is matched but nothing is read and no field is set.
					// Index 1 is otherwise taken by the string tag 393217.
					case 65537:
					{ 
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<loginInfo> loginInfoDeserializeHandler
		{
			get
			{
				if( _loginInfoDeserializeHandler == null )
				{
					_loginInfoDeserializeHandler = new tabtoy.DeserializeHandler<loginInfo>(Deserialize);
				}

				return _loginInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// The two strings use indices 0 and 1 (393216, 393217), and the Bool mustEqual uses index
		/// 2 (458754 = 7*65536+2).
		/// </summary>
		public static void Deserialize(loginInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 393216:
					{ 
						ins.system = reader.ReadString();
					}
					break;
					case 393217:
					{ 
						ins.ver = reader.ReadString();
					}
					break;
					case 458754:
					{ 
						ins.mustEqual = reader.ReadBool();
					}
					break;
				}
			}
		}

		static tabtoy.DeserializeHandler<delTransInfo> delTransInfoDeserializeHandler
		{
			get
			{
				if( _delTransInfoDeserializeHandler == null )
				{
					_delTransInfoDeserializeHandler = new tabtoy.DeserializeHandler<delTransInfo>(Deserialize);
				}

				return _delTransInfoDeserializeHandler;
			}
		}

		/// <summary>
		/// Mixes Int32 fields with several strings. finishTask, initfour, giveItemStr and
		/// givePetStr are kept as raw strings.
		/// </summary>
		public static void Deserialize(delTransInfo ins, DataReader reader)
		{ 
			int tabtoy_fv  = -1;
			while(-1 != (tabtoy_fv = reader.ReadTag()))
			{
				switch(tabtoy_fv)
				{
					case 65536:
					{ 
						ins.trans = reader.ReadInt32();
					}
					break;
					case 393217:
					{ 
						ins.finishTask = reader.ReadString();
					}
					break;
					case 65538:
					{ 
						ins.beginTask = reader.ReadInt32();
					}
					break;
					case 65539:
					{ 
						ins.hlevel = reader.ReadInt32();
					}
					break;
					case 393220:
					{ 
						ins.initfour = reader.ReadString();
					}
					break;
					case 393221:
					{ 
						ins.giveItemStr = reader.ReadString();
					}
					break;
					case 393222:
					{ 
						ins.givePetStr = reader.ReadString();
					}
					break;
					// Three tags (65537, 393218, 393219) are matched but have no read and set
					// nothing. Their indices 1 to 3 are also used by finishTask, beginTask and
					// hlevel under a different kind.
					case 65537:
					{ 
					}
					break;
					case 393218:
					{ 
					}
					break;
					case 393219:
					{ 
					}
					break;
				}
			}
		}

		/// <summary>
		/// Uses the same lazy caching as the other handlers. On the first get, the method group
		/// binds to the Deserialize overload whose first parameter is ConfigDefine.
		/// </summary>
		static tabtoy.DeserializeHandler<ConfigDefine> ConfigDefineDeserializeHandler
		{
			get
			{
				if( _ConfigDefineDeserializeHandler == null )
				{
					_ConfigDefineDeserializeHandler = new tabtoy.DeserializeHandler<ConfigDefine>(Deserialize);
				}

				return _ConfigDefineDeserializeHandler;
			}
		}
	}
}
