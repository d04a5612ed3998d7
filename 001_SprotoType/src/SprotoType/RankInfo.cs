/*
 * Single-field structure holding a long order, written as tag 0 only when assigned. The rank
 * messages in this document read lists of it as dictionaries keyed by this order value.
 */
namespace SprotoType {
	public class RankInfo : Sproto.SprotoTypeBase {
		private static int max_field_count = 1;

		private long _order;
		public long order {
			get { return _order; }
			set { base.has_field.set_field (0, true); _order = value; }
		}
		public bool HasOrder {
			get { return base.has_field.has_field (0); }
		}

		public RankInfo () : base(max_field_count) {}

		public RankInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Even an order of 0 counts as present once it has been decoded, since the
					// setter marks it.
					this.order = base.deserialize.read_integer ();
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
				base.serialize.write_integer (this.order, 0);
			}

			return base.serialize.close ();
		}
	}
}
