/*
 * Request carrying an Int64 sliceChatId on tag 0 and a list of Int64 values on tag 1, with no
 * response type. Setters flag tags as present, the byte-array constructor decodes at once, and
 * encode writes flagged fields only.
 */
using System.Collections.Generic;
using Sproto;
using System;

namespace SprotoType { 

public class Role_SliceChat
{
    public Role_SliceChat ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 2;

		private Int64 _sliceChatId;
		private List<Int64>_battleRidList;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 sliceChatId {
			set {
				base.has_field.set_field (0, true);
				this._sliceChatId = value;
			}
			get {
				return this._sliceChatId;
			}
		}
		public bool HasSliceChatId {
			get { return base.has_field.has_field (0); }
		}
		/// <summary>
		/// Setting the list flags tag 1 even when it is empty; left unset, it stays null and is not
		/// encoded.
		/// </summary>
		public List<Int64> battleRidList {
			set {
				base.has_field.set_field (1, true);
				this._battleRidList = value;
			}
			get {
				return this._battleRidList;
			}
		}
		public bool HasBattleRidList {
			get { return base.has_field.has_field (1); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.sliceChatId = this.deserialize.read_integer ();
					break;
				case 1:
					// The list is read with read_integer_list, while encode passes the same list
					// to a write_integer overload.
					this.battleRidList = this.deserialize.read_integer_list();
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
				this.serialize.write_integer (this.sliceChatId, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.battleRidList, 1);
			}
			return this.serialize.close ();
		}
    }
}
}
