/*
 * Declares the team Sproto messages. TeamInfo nests a RoleAttr and a PartnerInfo object alongside
 * an integer teamPos, and Team_AfkTeam's request carries no fields. Both follow the presence-slot
 * pattern: setters flag the slot that matches the wire tag, and encode writes only flagged slots.
 */
using Sproto;

namespace SprotoType
{
	public class TeamInfo : SprotoTypeBase {
		
		//static type property
		private static int max_field_count = 3;
		
		//construct and init.
		public TeamInfo() : base(max_field_count) {}

		public TeamInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		//fields decode
		protected override void decode() { 
			int tag = -1;
			while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Nested records are read with read_obj and written with write_obj, each as
					// one field at its tag. An absent tag leaves the property null and its Has
					// flag false.
					this.roleAttr = deserialize.read_obj<RoleAttr>();
					break;
				case 1:
					this.partnerInfo = deserialize.read_obj<PartnerInfo>();
					break;
				case 2:
					this.teamPos = deserialize.read_integer();
					break;
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		//fields encode
		public override int encode(SprotoStream stream) {
			this.serialize.open (stream);
	if (this.has_field.has_field(0)) {
	this.serialize.write_obj (this.roleAttr, 0);
			}
	if (this.has_field.has_field(1)) {
	this.serialize.write_obj (this.partnerInfo, 1);
			}
	if (this.has_field.has_field(2)) {
	this.serialize.write_integer (this.teamPos, 2);
			}
			return this.serialize.close();
		}
		//field roleAttr
		private RoleAttr _roleAttr;
		public RoleAttr roleAttr {
			get {
				return this._roleAttr;
			}
			set {
				this.has_field.set_field(0, true);
				this._roleAttr = value;
			}
		}
		public bool HasRoleAttr {
			get {
				return this.has_field.has_field(0);
			}
		}
		//field partnerInfo
		private PartnerInfo _partnerInfo;
		public PartnerInfo partnerInfo {
			get {
				return this._partnerInfo;
			}
			set {
				this.has_field.set_field(1, true);
				this._partnerInfo = value;
			}
		}
		public bool HasPartnerInfo {
			get {
				return this.has_field.has_field(1);
			}
		}
		//field teamPos
		private long _teamPos;
		/// <summary>
		/// No range check is done here; any long assigned, negative ones included, is flagged and
		/// written at tag 2.
		/// </summary>
		public long teamPos {
			get {
				return this._teamPos;
			}
			set {
				this.has_field.set_field(2, true);
				this._teamPos = value;
			}
		}
		public bool HasTeamPos {
			get {
				return this.has_field.has_field(2);
			}
		}
	} //end class TeamInfo
	public class Team_AfkTeam {
		public Team_AfkTeam () {}		//type class constructor
		/// <summary>
		/// Has zero fields. decode passes every tag to read_unknow_data and encode only opens and
		/// closes the stream; no response class is declared for this message.
		/// </summary>
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 0;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				this.serialize.open (stream);
				return this.serialize.close();
			}
		} //end class request
	} //end class Team_AfkTeam
} //end namespace
