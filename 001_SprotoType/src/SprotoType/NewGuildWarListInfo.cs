/*
 * Holds four integer fields (manorId, fightTime, mode, status) as a Sproto message under tags 0 to
 * 3, and tracks in the base has_field flags which of them have been assigned. Each property setter
 * raises the flag for its tag, and encode writes only the flagged fields, in tag order, between
 * serialize.open and serialize.close. The byte[] constructor runs decode at once; decode reads
 * tags until read_tag returns -1 and assigns each value through the same setters.
 */
namespace SprotoType {
	public class NewGuildWarListInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Number of presence slots passed to the base constructor; the tags used here, 0 to 3,
		/// must stay below it.
		/// </summary>
		private static int max_field_count = 4;

		private long _manorId;
		public long manorId {
			get { return _manorId; }
			// Any assignment, including 0, marks tag 0 present, so HasManorId is the only way to
			// tell a sent 0 from a field that was never set.
			set { base.has_field.set_field (0, true); _manorId = value; }
		}
		public bool HasManorId {
			get { return base.has_field.has_field (0); }
		}

		private long _fightTime;
		public long fightTime {
			get { return _fightTime; }
			set { base.has_field.set_field (1, true); _fightTime = value; }
		}
		public bool HasFightTime {
			get { return base.has_field.has_field (1); }
		}

		private long _mode;
		public long mode {
			get { return _mode; }
			set { base.has_field.set_field (2, true); _mode = value; }
		}
		public bool HasMode {
			get { return base.has_field.has_field (2); }
		}

		private long _status;
		public long status {
			get { return _status; }
			set { base.has_field.set_field (3, true); _status = value; }
		}
		public bool HasStatus {
			get { return base.has_field.has_field (3); }
		}

		public NewGuildWarListInfo () : base(max_field_count) {}

		public NewGuildWarListInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.manorId = base.deserialize.read_integer ();
					break;
				case 1:
					this.fightTime = base.deserialize.read_integer ();
					break;
				case 2:
					this.mode = base.deserialize.read_integer ();
					break;
				case 3:
					this.status = base.deserialize.read_integer ();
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
				base.serialize.write_integer (this.manorId, 0);
			}

			if (base.has_field.has_field (1)) {
				base.serialize.write_integer (this.fightTime, 1);
			}

			if (base.has_field.has_field (2)) {
				base.serialize.write_integer (this.mode, 2);
			}

			if (base.has_field.has_field (3)) {
				base.serialize.write_integer (this.status, 3);
			}

			return base.serialize.close ();
		}
	}
}
