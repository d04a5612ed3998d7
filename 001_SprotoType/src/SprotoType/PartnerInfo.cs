/*
 * Describes one partner as a standalone Sproto structure, with partnerId and partnerLevel integers
 * and an isBattle flag at tags 0, 2 and 1. Setters flag presence, encode writes only flagged
 * fields in tag order, and the byte[] constructor decodes at once. Partner_PartnerInfo holds these
 * in a map keyed by partnerId.
 */
namespace SprotoType {
	public class PartnerInfo : Sproto.SprotoTypeBase {
		private static int max_field_count = 3;

		private long _partnerId;
		public long partnerId {
			get { return _partnerId; }
			// partnerId also serves as the key when a map of PartnerInfo is decoded, so an unset
			// id yields key 0.
			set { base.has_field.set_field (0, true); _partnerId = value; }
		}
		public bool HasPartnerId {
			get { return base.has_field.has_field (0); }
		}

		private bool _isBattle;
		public bool isBattle {
			get { return _isBattle; }
			set { base.has_field.set_field (1, true); _isBattle = value; }
		}
		public bool HasIsBattle {
			get { return base.has_field.has_field (1); }
		}

		private long _partnerLevel;
		public long partnerLevel {
			get { return _partnerLevel; }
			set { base.has_field.set_field (2, true); _partnerLevel = value; }
		}
		public bool HasPartnerLevel {
			get { return base.has_field.has_field (2); }
		}

		public PartnerInfo () : base(max_field_count) {}

		public PartnerInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.partnerId = base.deserialize.read_integer ();
					break;
				case 1:
					this.isBattle = base.deserialize.read_boolean ();
					break;
				case 2:
					this.partnerLevel = base.deserialize.read_integer ();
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
				base.serialize.write_integer (this.partnerId, 0);
			}

			// A false isBattle is still written once set, so a partner marked as not in battle
			// differs from one with no status.
			if (base.has_field.has_field (1)) {
				base.serialize.write_boolean (this.isBattle, 1);
			}

			if (base.has_field.has_field (2)) {
				base.serialize.write_integer (this.partnerLevel, 2);
			}

			return base.serialize.close ();
		}
	}
}
