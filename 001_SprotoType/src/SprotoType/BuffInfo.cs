/*
 * A message of seven integer fields at tags 0 to 6, each with a presence flag set by its setter.
 * The byte-array constructor decodes at once through those setters, so every field found in the
 * data reports its Has property as true. encode then writes only the present fields, in tag order.
 * A default-constructed instance encodes no fields until a property is assigned.
 */
namespace SprotoType {
	public class BuffInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Passed to the base constructor; it equals the seven tags 0 to 6.
		/// </summary>
		private static int max_field_count = 7;

		private long _type;
		public long type {
			get { return _type; }
			// The index given to set_field must match the tag used for this field in decode and
			// encode.
			set { base.has_field.set_field (0, true); _type = value; }
		}
		public bool HasType {
			get { return base.has_field.has_field (0); }
		}

		private long _turn;
		public long turn {
			get { return _turn; }
			set { base.has_field.set_field (1, true); _turn = value; }
		}
		public bool HasTurn {
			get { return base.has_field.has_field (1); }
		}

		private long _overlay;
		public long overlay {
			get { return _overlay; }
			set { base.has_field.set_field (2, true); _overlay = value; }
		}
		public bool HasOverlay {
			get { return base.has_field.has_field (2); }
		}

		private long _level;
		public long level {
			get { return _level; }
			set { base.has_field.set_field (3, true); _level = value; }
		}
		public bool HasLevel {
			get { return base.has_field.has_field (3); }
		}

		private long _index;
		public long index {
			get { return _index; }
			set { base.has_field.set_field (4, true); _index = value; }
		}
		public bool HasIndex {
			get { return base.has_field.has_field (4); }
		}

		private long _opType;
		public long opType {
			get { return _opType; }
			set { base.has_field.set_field (5, true); _opType = value; }
		}
		public bool HasOpType {
			get { return base.has_field.has_field (5); }
		}

		private long _battleNo;
		public long battleNo {
			get { return _battleNo; }
			set { base.has_field.set_field (6, true); _battleNo = value; }
		}
		public bool HasBattleNo {
			get { return base.has_field.has_field (6); }
		}

		public BuffInfo () : base(max_field_count) {}

		public BuffInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				// If a tag repeats, the later value overwrites the earlier one.
				case 0:
					this.type = base.deserialize.read_integer ();
					break;
				case 1:
					this.turn = base.deserialize.read_integer ();
					break;
				case 2:
					this.overlay = base.deserialize.read_integer ();
					break;
				case 3:
					this.level = base.deserialize.read_integer ();
					break;
				case 4:
					this.index = base.deserialize.read_integer ();
					break;
				case 5:
					this.opType = base.deserialize.read_integer ();
					break;
				case 6:
					this.battleNo = base.deserialize.read_integer ();
					break;
				default:
					// Tags this type does not know, such as 7 or above, are skipped so the rest
					// still decode.
					base.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (Sproto.SprotoStream stream) {
			base.serialize.open (stream);

			// Each check uses the setter's index, so a field never assigned, say turn, is omitted.
			if (base.has_field.has_field (0)) {
				base.serialize.write_integer (this.type, 0);
			}

			if (base.has_field.has_field (1)) {
				base.serialize.write_integer (this.turn, 1);
			}

			if (base.has_field.has_field (2)) {
				base.serialize.write_integer (this.overlay, 2);
			}

			if (base.has_field.has_field (3)) {
				base.serialize.write_integer (this.level, 3);
			}

			if (base.has_field.has_field (4)) {
				base.serialize.write_integer (this.index, 4);
			}

			if (base.has_field.has_field (5)) {
				base.serialize.write_integer (this.opType, 5);
			}

			if (base.has_field.has_field (6)) {
				base.serialize.write_integer (this.battleNo, 6);
			}

			return base.serialize.close ();
		}
	}
}
