/*
 * Request carrying a list of BlackListData entries on tag 0 and a single BlackListData on tag 1,
 * with no response type. Setters flag tags as present, the byte-array constructor decodes at once,
 * and encode writes only flagged fields.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType { 
public class Role_SendBlackList
{
    public Role_SendBlackList ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 2;

		private List<BlackListData> _blackList;
		private BlackListData _blackone;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public List<BlackListData> blackList {
			set {
				base.has_field.set_field (0, true);
				this._blackList = value;
			}
			get {
				return this._blackList;
			}
		}
		public bool HasBlackList {
			get { return base.has_field.has_field (0); }
		}
		public BlackListData blackone {
			set {
				base.has_field.set_field (1, true);
				this._blackone = value;
			}
			get {
				return this._blackone;
			}
		}
		public bool HasBlackone {
			get { return base.has_field.has_field (1); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Tag 0 is decoded as a list, tag 1 as one object through read_obj, so the two
					// fields use different readers for the same element type.
					this.blackList = this.deserialize.read_obj_list<BlackListData>();
					break;
				case 1:
					this.blackone = this.deserialize.read_obj<BlackListData> ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				// Either field may be sent alone; each is written only when its Has flag is set.
				this.serialize.write_obj<BlackListData>(this.blackList, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_obj (this.blackone, 1);
			}
			return this.serialize.close ();
		}
    }
}
}
