/*
 * A two-field message, rid at tag 0 and headId at tag 1, whose setters set the presence bits that
 * encode checks. Decoding assigns through the same setters, so decoded fields count as present and
 * are written again on re-encode.
 */
namespace SprotoType {
	public class BlackListData : Sproto.SprotoTypeBase {
		private static int max_field_count = 2;

		private long _rid;
		public long rid {
			get { return _rid; }
			// Assigning even zero marks the field present, so it is written on encode.
			set { base.has_field.set_field (0, true); _rid = value; }
		}
		public bool HasRid {
			get { return base.has_field.has_field (0); }
		}

		private long _headId;
		public long headId {
			get { return _headId; }
			set { base.has_field.set_field (1, true); _headId = value; }
		}
		public bool HasHeadId {
			get { return base.has_field.has_field (1); }
		}

		public BlackListData () : base(max_field_count) {}

		public BlackListData (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.rid = base.deserialize.read_integer ();
					break;
				case 1:
					this.headId = base.deserialize.read_integer ();
					break;
				default:
					base.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (Sproto.SprotoStream stream) {
			base.serialize.open (stream);

			// An unset field is left out entirely rather than sent as zero.
			if (base.has_field.has_field (0)) {
				base.serialize.write_integer (this.rid, 0);
			}

			if (base.has_field.has_field (1)) {
				base.serialize.write_integer (this.headId, 1);
			}

			return base.serialize.close ();
		}
	}
}
