/*
 * Defines the Sproto message pair for looking up role entries by a tuid. The request sends tuid.
 * The response returns isOK, the tuid and a dictionary of friendInfo records keyed by rid. Setters
 * mark presence bits, encode writes only the marked tags, and the byte-array constructors decode
 * at once by reading tags until -1. The dictionary is rebuilt on decode by taking each element's
 * rid as its key.
 */
namespace SprotoType
{
	///request 
	///response 
	public class NewEmail_GetRoleInfoListByUid
	{
		public NewEmail_GetRoleInfoListByUid(){}
		/// <summary>
		/// request
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private long _tuid;
			public long tuid {
				get { 
					return _tuid;
				}
				set { 
					// Bit 0 is set on every assignment, so a tuid of 0 is still encoded.
					base.has_field.set_field(0, true);
					_tuid = value;
				}
			}
			public bool HasTuid {
				get {
					return base.has_field.has_field(0);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				// Unknown tags fall through to the default case and are skipped, so extra fields
				// from a peer do not break parsing.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.tuid = this.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (base.has_field.has_field (0)) {
					this.serialize.write_integer (this.tuid, 0);
				}
				return this.serialize.close();
			}
			static int max_field_count = 1;
		}
		
		/// <summary>
		/// response
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private bool _isOK;
			private long _tuid;
			/// <summary>
			/// Keyed by long. On decode each key is taken from the value's rid field, not read
			/// separately.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, friendInfo> _roleList;
			public bool isOK {
				get { 
					return _isOK;
				}
				set { 
					base.has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return base.has_field.has_field(0);
				}
			}
			public long tuid {
				get { 
					return _tuid;
				}
				set { 
					base.has_field.set_field(1, true);
					_tuid = value;
				}
			}
			public bool HasTuid {
				get {
					return base.has_field.has_field(1);
				}
			}
			public System.Collections.Generic.Dictionary<long, friendInfo> roleList {
				get { 
					return _roleList;
				}
				set { 
					base.has_field.set_field(2, true);
					_roleList = value;
				}
			}
			public bool HasRoleList {
				get {
					return base.has_field.has_field(2);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean ();
						break;
					case 1:
						this.tuid = this.deserialize.read_integer ();
						break;
					case 2:
						// read_map calls the lambda on each decoded friendInfo to get its key.
						// Example: entries with rid 7 and 9 produce keys 7 and 9. An entry whose
						// rid tag was absent yields key 0, because rid then returns the default of
						// _rid.
						this.roleList = this.deserialize.read_map<long,friendInfo>((v) => {return v.rid;});
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (base.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (base.has_field.has_field (1)) {
					this.serialize.write_integer (this.tuid, 1);
				}
				if (base.has_field.has_field (2)) {
					// Because decode derives keys from rid, keep each dictionary key equal to its
					// value's rid if the same dictionary is expected back after a round trip.
					this.serialize.write_obj <long,friendInfo>(this.roleList, 2);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Covers tags 0 to 2.
			/// </summary>
			static int max_field_count = 3;
			/// <summary>
			/// A single role record with six optional fields on tags 0 to 5. Its rid doubles as the
			/// map key in the enclosing response.
			/// </summary>
			public class friendInfo : Sproto.SprotoTypeBase
			{
				private long _rid;
				private string _name;
				private long _headId;
				private long _level;
				private long _trans;
				private bool _isOnline;
				public long rid {
					get { 
						return _rid;
					}
					set { 
						base.has_field.set_field(0, true);
						_rid = value;
					}
				}
				public bool HasRid {
					get {
						return base.has_field.has_field(0);
					}
				}
				public string name {
					get { 
						return _name;
					}
					set { 
						base.has_field.set_field(1, true);
						_name = value;
					}
				}
				public bool HasName {
					get {
						return base.has_field.has_field(1);
					}
				}
				public long headId {
					get { 
						return _headId;
					}
					set { 
						base.has_field.set_field(2, true);
						_headId = value;
					}
				}
				public bool HasHeadId {
					get {
						return base.has_field.has_field(2);
					}
				}
				public long level {
					get { 
						return _level;
					}
					set { 
						base.has_field.set_field(3, true);
						_level = value;
					}
				}
				public bool HasLevel {
					get {
						return base.has_field.has_field(3);
					}
				}
				public long trans {
					get { 
						return _trans;
					}
					set { 
						base.has_field.set_field(4, true);
						_trans = value;
					}
				}
				public bool HasTrans {
					get {
						return base.has_field.has_field(4);
					}
				}
				public bool isOnline {
					get { 
						return _isOnline;
					}
					set { 
						base.has_field.set_field(5, true);
						_isOnline = value;
					}
				}
				public bool HasIsOnline {
					get {
						return base.has_field.has_field(5);
					}
				}
				public friendInfo () : base(max_field_count)
				{
				}
				public friendInfo (byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode ();
				}
				protected override void decode (  )
				{
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.rid = this.deserialize.read_integer ();
							break;
						case 1:
							this.name = this.deserialize.read_string ();
							break;
						case 2:
							this.headId = this.deserialize.read_integer ();
							break;
						case 3:
							this.level = this.deserialize.read_integer ();
							break;
						case 4:
							this.trans = this.deserialize.read_integer ();
							break;
						case 5:
							// isOnline is read as a boolean, unlike the integer tags around it.
							this.isOnline = this.deserialize.read_boolean ();
							break;
						default:
							base.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					if (base.has_field.has_field (0)) {
						this.serialize.write_integer (this.rid, 0);
					}
					if (base.has_field.has_field (1)) {
						this.serialize.write_string (this.name, 1);
					}
					if (base.has_field.has_field (2)) {
						this.serialize.write_integer (this.headId, 2);
					}
					if (base.has_field.has_field (3)) {
						this.serialize.write_integer (this.level, 3);
					}
					if (base.has_field.has_field (4)) {
						this.serialize.write_integer (this.trans, 4);
					}
					if (base.has_field.has_field (5)) {
						this.serialize.write_boolean (this.isOnline, 5);
					}
					return this.serialize.close();
				}
				/// <summary>
				/// Six bits for tags 0 to 5.
				/// </summary>
				static int max_field_count = 6;
			}
		}
	}
}
