/*
 * Defines the request and response messages for one call, each a Sproto record. The request holds
 * two integer indices, a boolean flag and a dictionary of nested autoChangeFightPetSetInfo entries
 * keyed by their petIndex. The response holds one boolean. Every record follows the same cycle.
 * Property setters mark a slot in the inherited has_field bitmap, and encode writes only the
 * marked fields in tag order. The byte-array constructor runs decode, which reads tags until -1
 * and skips any tag it does not know.
 */
namespace SprotoType {
	public class WaiGua_NomalSettingHandlePet {
		/// <summary>
		/// The outer class holds no state and only groups the nested request and response types, so
		/// it never needs to be created to use them.
		/// </summary>
		public  WaiGua_NomalSettingHandlePet() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Sizes the presence bitmap to four slots, one for each of tags 0 to 3. Adding a field
			/// means raising this count and adding the same tag to both decode and encode.
			/// </summary>
			private static int max_field_count = 4;
			public request() : base(max_field_count) {}
			/// <summary>
			/// Decoding happens inside the constructor, so the object is filled when it returns.
			/// The parameterless constructor leaves every field unmarked, ready to be filled and
			/// encoded.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				// read_tag returns -1 once the data is used up. Tags not listed fall to default
				// and are consumed by read_unknow_data, so data carrying extra fields still
				// decodes.
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.fightPetIndex = this.deserialize.read_integer ();
						break;
					case 1 : 
						this.ridePetIndex = this.deserialize.read_integer ();
						break;
					case 2 : 
						this.autoChangeFightPetFlg = this.deserialize.read_boolean ();
						break;
					case 3 : 
						// The delegate supplies the key for each decoded entry. After decoding,
						// the dictionary is keyed by each entry's own petIndex, whatever keys the
						// sender used when building it.
						this.autoChangeFightPetSet = this.deserialize.read_map<long, autoChangeFightPetSetInfo> (delegate(autoChangeFightPetSetInfo v) {
							return v.petIndex;
						});
						break;
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				// A field is written only when its bit is set. An untouched field is omitted, even
				// though its getter still returns 0 or false.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.fightPetIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.ridePetIndex, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_boolean (this.autoChangeFightPetFlg, 2);
				}
				if (this.has_field.has_field (3)) {
					// The dictionary goes out under tag 3 through write_obj with its key and value
					// types. On the receiving side, decode rebuilds the keys from petIndex as
					// above.
					this.serialize.write_obj<long, autoChangeFightPetSetInfo> (this.autoChangeFightPetSet, 3);
				}
				return this.serialize.close ();
			}
			private long _fightPetIndex;
			public long fightPetIndex {
				get {
					return _fightPetIndex;
				}
				set {
					// The bit is set even when the value is 0, so an explicit zero is encoded
					// while a field never assigned is not.
					this.has_field.set_field (0);
					_fightPetIndex = value;
				}
			}
			/// <summary>
			/// True when tag 0 was assigned locally or present in decoded data. This is the only
			/// way to tell an absent index from a real 0.
			/// </summary>
			public bool HasFightPetIndex {
				get {
					return has_field.has_field (0);
				}
			}
			private long _ridePetIndex;
			public long ridePetIndex {
				get {
					return _ridePetIndex;
				}
				set {
					this.has_field.set_field (1);
					_ridePetIndex = value;
				}
			}
			public bool HasRidePetIndex {
				get {
					return has_field.has_field (1);
				}
			}
			private bool _autoChangeFightPetFlg;
			public bool autoChangeFightPetFlg {
				get {
					return _autoChangeFightPetFlg;
				}
				set {
					this.has_field.set_field (2);
					_autoChangeFightPetFlg = value;
				}
			}
			public bool HasAutoChangeFightPetFlg {
				get {
					return has_field.has_field (2);
				}
			}
			private System.Collections.Generic.Dictionary<long, autoChangeFightPetSetInfo > _autoChangeFightPetSet;
			public System.Collections.Generic.Dictionary<long, autoChangeFightPetSetInfo > autoChangeFightPetSet {
				get {
					return _autoChangeFightPetSet;
				}
				set {
					this.has_field.set_field (3);
					// The setter stores the reference as given. Entries added to the same
					// dictionary later are picked up by the next encode without assigning the
					// property again.
					_autoChangeFightPetSet = value;
				}
			}
			public bool HasAutoChangeFightPetSet {
				get {
					return has_field.has_field (3);
				}
			}

			/// <summary>
			/// Record for one dictionary entry. Tag 0 petIndex also serves as the entry's key when
			/// the request is decoded, and tag 1 is level.
			/// </summary>
			public class autoChangeFightPetSetInfo : Sproto.SprotoTypeBase {
				private static int max_field_count = 2;
				public autoChangeFightPetSetInfo() : base(max_field_count) {}
				public autoChangeFightPetSetInfo(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0 : 
							this.petIndex = this.deserialize.read_integer ();
							break;
						case 1 : 
							// Like the outer record, an entry decoded without tag 1 keeps level at
							// 0 and HasLevel false.
							this.level = this.deserialize.read_integer ();
							break;
						default:
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode(Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					// An entry whose petIndex was never set is encoded without tag 0. On decode
					// its key then falls back to the default 0 returned by the getter.
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.petIndex, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.level, 1);
					}
					return this.serialize.close ();
				}
				private long _petIndex;
				public long petIndex {
					get {
						return _petIndex;
					}
					set {
						this.has_field.set_field (0);
						_petIndex = value;
					}
				}
				public bool HasPetIndex {
					get {
						return has_field.has_field (0);
					}
				}
				private long _level;
				public long level {
					get {
						return _level;
					}
					set {
						this.has_field.set_field (1);
						_level = value;
					}
				}
				public bool HasLevel {
					get {
						return has_field.has_field (1);
					}
				}
			}
		}
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// The response has a single slot, used by the boolean on tag 0.
			/// </summary>
			private static int max_field_count = 1;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.isOK = this.deserialize.read_boolean ();
						break;
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				// isOK is written only if it was assigned. A reply that never sets it decodes with
				// HasIsOK false and isOK false, which reads the same as an explicit false unless
				// HasIsOK is checked.
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				return this.serialize.close ();
			}
			private bool _isOK;
			public bool isOK {
				get {
					return _isOK;
				}
				set {
					this.has_field.set_field (0);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
