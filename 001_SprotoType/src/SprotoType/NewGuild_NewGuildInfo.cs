/*
 * Fetches guild details using a request with no fields and a response with eight fields at tags 0
 * to 7. The response mixes strings (guildName, guildLeaderName, guildDeclar, guildDiyIcon),
 * integers (guildMemberCount, guildId, guildCreateTime) and the boolean guildAutoRecive. Each
 * response setter flags its own tag in has_field, and encode checks all eight flags in ascending
 * order and writes only the flagged fields. Decode assigns through the setters, so after decoding
 * the flags mirror the tags the sender wrote.
 */
namespace SprotoType {
	public partial class NewGuild_NewGuildInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Eight presence slots for tags 0 to 7; each setter's index, its decode case and its
			/// encode tag must be the same number.
			/// </summary>
			private static int max_field_count = 8;

			private string _guildName;
			public string guildName {
				get { return _guildName; }
				set { base.has_field.set_field (0, true); _guildName = value; }
			}
			public bool HasGuildName {
				get { return base.has_field.has_field (0); }
			}

			private long _guildMemberCount;
			public long guildMemberCount {
				get { return _guildMemberCount; }
				// A guildMemberCount of 0 is still sent once assigned; HasGuildMemberCount tells
				// it apart from a field that was never set.
				set { base.has_field.set_field (1, true); _guildMemberCount = value; }
			}
			public bool HasGuildMemberCount {
				get { return base.has_field.has_field (1); }
			}

			private string _guildLeaderName;
			public string guildLeaderName {
				get { return _guildLeaderName; }
				set { base.has_field.set_field (2, true); _guildLeaderName = value; }
			}
			public bool HasGuildLeaderName {
				get { return base.has_field.has_field (2); }
			}

			private long _guildId;
			public long guildId {
				get { return _guildId; }
				set { base.has_field.set_field (3, true); _guildId = value; }
			}
			public bool HasGuildId {
				get { return base.has_field.has_field (3); }
			}

			private string _guildDeclar;
			public string guildDeclar {
				get { return _guildDeclar; }
				set { base.has_field.set_field (4, true); _guildDeclar = value; }
			}
			public bool HasGuildDeclar {
				get { return base.has_field.has_field (4); }
			}

			private long _guildCreateTime;
			public long guildCreateTime {
				get { return _guildCreateTime; }
				set { base.has_field.set_field (5, true); _guildCreateTime = value; }
			}
			public bool HasGuildCreateTime {
				get { return base.has_field.has_field (5); }
			}

			private string _guildDiyIcon;
			public string guildDiyIcon {
				get { return _guildDiyIcon; }
				set { base.has_field.set_field (6, true); _guildDiyIcon = value; }
			}
			public bool HasGuildDiyIcon {
				get { return base.has_field.has_field (6); }
			}

			/// <summary>
			/// When unset, guildAutoRecive reads false, the same as an explicit false;
			/// HasGuildAutoRecive tells the two apart.
			/// </summary>
			private bool _guildAutoRecive;
			public bool guildAutoRecive {
				get { return _guildAutoRecive; }
				set { base.has_field.set_field (7, true); _guildAutoRecive = value; }
			}
			public bool HasGuildAutoRecive {
				get { return base.has_field.has_field (7); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					// Each case must call the read method that matches the type encode writes for
					// that tag: strings at 0, 2, 4 and 6, integers at 1, 3 and 5, and a boolean at
					// 7.
					switch (tag) {
					case 0:
						this.guildName = base.deserialize.read_string ();
						break;
					case 1:
						this.guildMemberCount = base.deserialize.read_integer ();
						break;
					case 2:
						this.guildLeaderName = base.deserialize.read_string ();
						break;
					case 3:
						this.guildId = base.deserialize.read_integer ();
						break;
					case 4:
						this.guildDeclar = base.deserialize.read_string ();
						break;
					case 5:
						this.guildCreateTime = base.deserialize.read_integer ();
						break;
					case 6:
						this.guildDiyIcon = base.deserialize.read_string ();
						break;
					case 7:
						this.guildAutoRecive = base.deserialize.read_boolean ();
						break;
					// An unrecognised tag is consumed and dropped, so the remaining known tags
					// still decode.
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Example: a response with only guildName, guildId and guildAutoRecive set writes
				// tags 0, 3 and 7 and leaves out the rest; the receiver sees HasGuildMemberCount
				// false and guildMemberCount 0.
				if (base.has_field.has_field (0)) {
					base.serialize.write_string (this.guildName, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.guildMemberCount, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_string (this.guildLeaderName, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.guildId, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_string (this.guildDeclar, 4);
				}

				if (base.has_field.has_field (5)) {
					base.serialize.write_integer (this.guildCreateTime, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_string (this.guildDiyIcon, 6);
				}

				if (base.has_field.has_field (7)) {
					base.serialize.write_boolean (this.guildAutoRecive, 7);
				}

				// Returns the value from serialize.close; open must come first on the same stream.
				return base.serialize.close ();
			}
		}
	}
}
