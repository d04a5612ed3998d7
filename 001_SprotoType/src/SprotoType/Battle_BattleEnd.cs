/*
 * Models the battle-end message: a request carrying win, an optional BattleReward and a boolean
 * flag. The reward nests lists of BattleExp and BattleItem, four dictionaries of BattleCurrency
 * and one integer. Every type uses the same scheme. Assigning a property sets a presence bit in
 * has_field, and encode writes only the fields whose bit is set. Decode walks the buffer's tags
 * and assigns through the same setters, so decoded fields also report present. Unknown tags are
 * skipped, and the buffer constructors call decode immediately.
 */
using System.Collections.Generic;
namespace SprotoType {
	/// <summary>
	/// Only groups the nested types; its constructor does nothing and it has no fields.
	/// </summary>
	public class Battle_BattleEnd {
		public Battle_BattleEnd() {
		}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Sizes has_field for three presence bits, indices 0 to 2, which in this type equal
			/// the wire tags.
			/// </summary>
			private static int max_field_count = 3;
			public request() : base(max_field_count) {
			}
			/// <summary>
			/// Parses the whole buffer here; the reward object is decoded recursively through
			/// read_obj.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				// read_tag returns -1 when no more tags remain, which ends the loop. A buffer with
				// no tags leaves every field unset.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
						win = deserialize.read_integer ();
						break; 
						case 1:
						// read_obj builds a new BattleReward, whose own decode fills its nested
						// lists and maps.
						battleReward = deserialize.read_obj<SprotoType.Battle_BattleEnd.request.BattleReward> ();
						break; 
						case 2:
						battleGroupLimitFlag = deserialize.read_boolean ();
						break; 
					default:
						// Skipping lets tags outside 0 to 2 pass without disturbing the known
						// fields.
						deserialize.read_unknow_data ();
						break; 
					}
				}
			}
			/// <summary>
			/// Writes fields in tag order, each guarded by its presence bit, so a
			/// default-constructed request encodes no fields at all.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open(stream);
				if (has_field.has_field (0)) {
					serialize.write_integer(win, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_obj(battleReward, 1);
				}
				if (has_field.has_field (2)) {
					serialize.write_boolean(battleGroupLimitFlag, 2);
				}
				return serialize.close();
			}
			private long _win;
			public long win {
				set {
					// The setter marks presence before storing, so HasWin becomes true even for
					// win = 0. Test HasWin rather than comparing win to 0.
					has_field.set_field(0, true);
					_win = value;
				}
				get {
					return _win;
				}
			}
			public bool HasWin {
				get {
					return has_field.has_field (0);
				}
			}
			private SprotoType.Battle_BattleEnd.request.BattleReward _battleReward;
			public SprotoType.Battle_BattleEnd.request.BattleReward battleReward {
				set {
					// Assigning null still sets bit 1, so HasBattleReward only says the property
					// was assigned, not that it holds an object.
					has_field.set_field(1, true);
					_battleReward = value;
				}
				get {
					return _battleReward;
				}
			}
			public bool HasBattleReward {
				get {
					return has_field.has_field (1);
				}
			}
			private bool _battleGroupLimitFlag;
			public bool battleGroupLimitFlag {
				set {
					has_field.set_field(2, true);
					_battleGroupLimitFlag = value;
				}
				get {
					return _battleGroupLimitFlag;
				}
			}
			public bool HasBattleGroupLimitFlag {
				get {
					return has_field.has_field (2);
				}
			}
			/// <summary>
			/// An amount paired with a reward type. In BattleReward's dictionaries, rewardType also
			/// serves as the key.
			/// </summary>
			public class BattleCurrency : Sproto.SprotoTypeBase {
				private static int max_field_count = 2;
				public BattleCurrency() : base(max_field_count) {
				}
				public BattleCurrency(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
							case 0:
							number = deserialize.read_integer ();
							break; 
							case 1:
							// This value becomes the dictionary key when an entry is decoded into
							// BattleReward. An entry whose rewardType was never sent stays 0 and
							// is filed under key 0.
							rewardType = deserialize.read_integer ();
							break; 
						default:
							deserialize.read_unknow_data ();
							break; 
						}
					}
				}
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field (0)) {
						serialize.write_integer(number, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer(rewardType, 1);
					}
					return serialize.close();
				}
				private long _number;
				public long number {
					set {
						has_field.set_field(0, true);
						_number = value;
					}
					get {
						return _number;
					}
				}
				public bool HasNumber {
					get {
						return has_field.has_field (0);
					}
				}
				private long _rewardType;
				public long rewardType {
					set {
						has_field.set_field(1, true);
						_rewardType = value;
					}
					get {
						return _rewardType;
					}
				}
				public bool HasRewardType {
					get {
						return has_field.has_field (1);
					}
				}
			}
			/// <summary>
			/// Five integer fields at tags 0 to 4, with presence bits on the same indices, so any
			/// subset may be present.
			/// </summary>
			public class BattleExp : Sproto.SprotoTypeBase {
				private static int max_field_count = 5;
				public BattleExp() : base(max_field_count) {
				}
				public BattleExp(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
							case 0:
							roleType = deserialize.read_integer ();
							break; 
							case 1:
							exp = deserialize.read_integer ();
							break; 
							case 2:
							serverExp = deserialize.read_integer ();
							break; 
							case 3:
							profitExp = deserialize.read_integer ();
							break; 
							case 4:
							rewardType = deserialize.read_integer ();
							break; 
						default:
							deserialize.read_unknow_data ();
							break; 
						}
					}
				}
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field (0)) {
						serialize.write_integer(roleType, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer(exp, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer(serverExp, 2);
					}
					if (has_field.has_field (3)) {
						serialize.write_integer(profitExp, 3);
					}
					if (has_field.has_field (4)) {
						serialize.write_integer(rewardType, 4);
					}
					return serialize.close();
				}
				private long _roleType;
				public long roleType {
					set {
						has_field.set_field(0, true);
						_roleType = value;
					}
					get {
						return _roleType;
					}
				}
				public bool HasRoleType {
					get {
						return has_field.has_field (0);
					}
				}
				private long _exp;
				public long exp {
					set {
						has_field.set_field(1, true);
						_exp = value;
					}
					get {
						return _exp;
					}
				}
				public bool HasExp {
					get {
						return has_field.has_field (1);
					}
				}
				private long _serverExp;
				public long serverExp {
					set {
						has_field.set_field(2, true);
						_serverExp = value;
					}
					get {
						return _serverExp;
					}
				}
				public bool HasServerExp {
					get {
						return has_field.has_field (2);
					}
				}
				private long _profitExp;
				public long profitExp {
					set {
						has_field.set_field(3, true);
						_profitExp = value;
					}
					get {
						return _profitExp;
					}
				}
				public bool HasProfitExp {
					get {
						return has_field.has_field (3);
					}
				}
				private long _rewardType;
				public long rewardType {
					set {
						has_field.set_field(4, true);
						_rewardType = value;
					}
					get {
						return _rewardType;
					}
				}
				public bool HasRewardType {
					get {
						return has_field.has_field (4);
					}
				}
			}
			/// <summary>
			/// An item id and count plus a reward type at tags 0 to 2. BattleReward holds these in
			/// a list, which allows repeated item ids, unlike the keyed currency maps.
			/// </summary>
			public class BattleItem : Sproto.SprotoTypeBase {
				private static int max_field_count = 3;
				public BattleItem() : base(max_field_count) {
				}
				public BattleItem(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
							case 0:
							itemId = deserialize.read_integer ();
							break; 
							case 1:
							itemNum = deserialize.read_integer ();
							break; 
							case 2:
							rewardType = deserialize.read_integer ();
							break; 
						default:
							deserialize.read_unknow_data ();
							break; 
						}
					}
				}
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field (0)) {
						serialize.write_integer(itemId, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer(itemNum, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer(rewardType, 2);
					}
					return serialize.close();
				}
				private long _itemId;
				public long itemId {
					set {
						has_field.set_field(0, true);
						_itemId = value;
					}
					get {
						return _itemId;
					}
				}
				public bool HasItemId {
					get {
						return has_field.has_field (0);
					}
				}
				private long _itemNum;
				public long itemNum {
					set {
						has_field.set_field(1, true);
						_itemNum = value;
					}
					get {
						return _itemNum;
					}
				}
				public bool HasItemNum {
					get {
						return has_field.has_field (1);
					}
				}
				private long _rewardType;
				public long rewardType {
					set {
						has_field.set_field(2, true);
						_rewardType = value;
					}
					get {
						return _rewardType;
					}
				}
				public bool HasRewardType {
					get {
						return has_field.has_field (2);
					}
				}
			}
			/// <summary>
			/// Groups all rewards. Unlike the other types here, its presence bits are offset from
			/// its wire tags: bit i goes with tag i + 1. For example, battleExp uses bit 0 and tag
			/// 1, and battleEval uses bit 6 and tag 7.
			/// </summary>
			public class BattleReward : Sproto.SprotoTypeBase {
				/// <summary>
				/// Eight bits are reserved, though the properties below only ever set indices 0 to
				/// 6.
				/// </summary>
				private static int max_field_count = 8;
				public BattleReward() : base(max_field_count) {
				}
				public BattleReward(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				protected override void decode() {
					int tag = -1;
					// No case handles tag 0, so a tag 0 in the buffer falls to the default branch
					// and is skipped.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
							case 1:
							// The list is read element by element, each element decoded as a
							// BattleExp.
							battleExp = deserialize.read_obj_list<SprotoType.Battle_BattleEnd.request.BattleExp> ();
							break; 
							case 2:
							battleItems = deserialize.read_obj_list<SprotoType.Battle_BattleEnd.request.BattleItem> ();
							break; 
							case 3:
							// read_map collects BattleCurrency entries and files each under the
							// delegate's result, its rewardType. For example, entries with
							// rewardType 1 and 2 land under keys 1 and 2.
							battleDenar = deserialize.read_map<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> (
								delegate(SprotoType.Battle_BattleEnd.request.BattleCurrency v) {
									return v.rewardType;
								}
							);
							break; 
							case 4:
							// The gold, stone and bonus-point maps use the same rewardType keying
							// as battleDenar.
							battleGold = deserialize.read_map<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> (
								delegate(SprotoType.Battle_BattleEnd.request.BattleCurrency v) {
									return v.rewardType;
								}
							);
							break; 
							case 5:
							battleStone = deserialize.read_map<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> (
								delegate(SprotoType.Battle_BattleEnd.request.BattleCurrency v) {
									return v.rewardType;
								}
							);
							break; 
							case 6:
							battleBonusPoint = deserialize.read_map<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> (
								delegate(SprotoType.Battle_BattleEnd.request.BattleCurrency v) {
									return v.rewardType;
								}
							);
							break; 
							case 7:
							battleEval = deserialize.read_integer ();
							break; 
						default:
							deserialize.read_unknow_data ();
							break; 
						}
					}
				}
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open(stream);
					// Each check uses the presence bit (0 to 6) while the write uses the wire tag
					// (1 to 7). Changing one without the other makes decode assign the value to a
					// different field or skip it.
					if (has_field.has_field (0)) {
						serialize.write_obj(battleExp, 1);
					}
					if (has_field.has_field (1)) {
						serialize.write_obj(battleItems, 2);
					}
					if (has_field.has_field (2)) {
						// Dictionaries go whole to write_obj. Keying a dictionary you build by
						// each entry's rewardType keeps it identical to what decode rebuilds.
						serialize.write_obj(battleDenar, 3);
					}
					if (has_field.has_field (3)) {
						serialize.write_obj(battleGold, 4);
					}
					if (has_field.has_field (4)) {
						serialize.write_obj(battleStone, 5);
					}
					if (has_field.has_field (5)) {
						serialize.write_obj(battleBonusPoint, 6);
					}
					if (has_field.has_field (6)) {
						// battleEval is the only scalar in this type: bit 6, tag 7.
						serialize.write_integer(battleEval, 7);
					}
					return serialize.close();
				}
				private System.Collections.Generic.List<SprotoType.Battle_BattleEnd.request.BattleExp> _battleExp;
				public System.Collections.Generic.List<SprotoType.Battle_BattleEnd.request.BattleExp> battleExp {
					set {
						// Stores the caller's list reference, so later changes to that list are
						// seen by encode.
						has_field.set_field(0, true);
						_battleExp = value;
					}
					get {
						return _battleExp;
					}
				}
				public bool HasBattleExp {
					get {
						return has_field.has_field (0);
					}
				}
				private System.Collections.Generic.List<SprotoType.Battle_BattleEnd.request.BattleItem> _battleItems;
				public System.Collections.Generic.List<SprotoType.Battle_BattleEnd.request.BattleItem> battleItems {
					set {
						has_field.set_field(1, true);
						_battleItems = value;
					}
					get {
						return _battleItems;
					}
				}
				public bool HasBattleItems {
					get {
						return has_field.has_field (1);
					}
				}
				private System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> _battleDenar;
				public System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> battleDenar {
					set {
						// Bit 2 here pairs with wire tag 3, per this type's offset.
						has_field.set_field(2, true);
						_battleDenar = value;
					}
					get {
						return _battleDenar;
					}
				}
				public bool HasBattleDenar {
					get {
						return has_field.has_field (2);
					}
				}
				private System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> _battleGold;
				public System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> battleGold {
					set {
						has_field.set_field(3, true);
						_battleGold = value;
					}
					get {
						return _battleGold;
					}
				}
				public bool HasBattleGold {
					get {
						return has_field.has_field (3);
					}
				}
				private System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> _battleStone;
				public System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> battleStone {
					set {
						has_field.set_field(4, true);
						_battleStone = value;
					}
					get {
						return _battleStone;
					}
				}
				public bool HasBattleStone {
					get {
						return has_field.has_field (4);
					}
				}
				private System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> _battleBonusPoint;
				public System.Collections.Generic.Dictionary<long, SprotoType.Battle_BattleEnd.request.BattleCurrency> battleBonusPoint {
					set {
						has_field.set_field(5, true);
						_battleBonusPoint = value;
					}
					get {
						return _battleBonusPoint;
					}
				}
				public bool HasBattleBonusPoint {
					get {
						return has_field.has_field (5);
					}
				}
				private long _battleEval;
				public long battleEval {
					set {
						has_field.set_field(6, true);
						_battleEval = value;
					}
					get {
						return _battleEval;
					}
				}
				public bool HasBattleEval {
					get {
						return has_field.has_field (6);
					}
				}
			}
		}
	}
}
