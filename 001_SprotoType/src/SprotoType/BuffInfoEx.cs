/*
 * A message holding a list of BuffInfo at tag 0, a miss flag at tag 1 and an integer battleNo at
 * tag 2. The list is decoded element by element into BuffInfo objects and written back with
 * write_obj. As elsewhere, only fields whose setters have run are encoded.
 */
using System.Collections.Generic;

namespace SprotoType {
	public class BuffInfoEx : Sproto.SprotoTypeBase {
		private static int max_field_count = 3;

		private List<BuffInfo> _buffInfo;
		public List<BuffInfo> buffInfo {
			get { return _buffInfo; }
			// Assigning null still marks the field present; the list is kept by reference, so
			// later edits to it show up on encode.
			set { base.has_field.set_field (0, true); _buffInfo = value; }
		}
		public bool HasBuffInfo {
			get { return base.has_field.has_field (0); }
		}

		private bool _miss;
		public bool miss {
			get { return _miss; }
			set { base.has_field.set_field (1, true); _miss = value; }
		}
		public bool HasMiss {
			get { return base.has_field.has_field (1); }
		}

		private long _battleNo;
		public long battleNo {
			get { return _battleNo; }
			set { base.has_field.set_field (2, true); _battleNo = value; }
		}
		public bool HasBattleNo {
			get { return base.has_field.has_field (2); }
		}

		public BuffInfoEx () : base(max_field_count) {}

		public BuffInfoEx (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// A second tag 0 replaces the list rather than extending it.
					this.buffInfo = base.deserialize.read_obj_list<BuffInfo> ();
					break;
				case 1:
					this.miss = base.deserialize.read_boolean ();
					break;
				case 2:
					this.battleNo = base.deserialize.read_integer ();
					break;
				default:
					base.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (Sproto.SprotoStream stream) {
			base.serialize.open (stream);

			if (base.has_field.has_field (0)) {
				base.serialize.write_obj (this.buffInfo, 0);
			}

			if (base.has_field.has_field (1)) {
				// A false miss is still written once assigned, since presence comes from the flag,
				// not the value.
				base.serialize.write_boolean (this.miss, 1);
			}

			if (base.has_field.has_field (2)) {
				base.serialize.write_integer (this.battleNo, 2);
			}

			return base.serialize.close ();
		}
	}
}
