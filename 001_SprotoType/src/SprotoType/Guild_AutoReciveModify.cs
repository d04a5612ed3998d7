/*
 * A request with an integer guildId at tag 0 and a boolean autoFlag at tag 1, each written only
 * after its setter has run. Decoding goes through the same setters, so received fields become
 * present.
 */
namespace SprotoType {
	public partial class Guild_AutoReciveModify {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _guildId;
			public long guildId {
				get { return _guildId; }
				set { base.has_field.set_field (0, true); _guildId = value; }
			}
			public bool HasGuildId {
				get { return base.has_field.has_field (0); }
			}

			private bool _autoFlag;
			public bool autoFlag {
				get { return _autoFlag; }
				// Setting false still marks tag 1, so false is sent rather than omitted.
				set { base.has_field.set_field (1, true); _autoFlag = value; }
			}
			public bool HasAutoFlag {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.guildId = base.deserialize.read_integer ();
						break;
					case 1:
						// Since this goes through the setter, HasAutoFlag is true for any tag 1
						// received, including false.
						this.autoFlag = base.deserialize.read_boolean ();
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
					base.serialize.write_integer (this.guildId, 0);
				}

				// Either field may be sent alone; encode requires neither.
				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.autoFlag, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
