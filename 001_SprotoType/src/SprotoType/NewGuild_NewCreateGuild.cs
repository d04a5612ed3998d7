/*
 * Carries the input for creating a guild. The request has guildName, guildSprite, guildDeclar and
 * guildDiyIcon under tags 0 to 3, and the response has a single isOK flag at tag 0. Each setter
 * marks its tag in has_field, and encode walks the tags in ascending order, writing only the
 * marked ones: strings through write_string and the integer through write_integer. The byte[]
 * constructors call decode, which assigns fields through the setters, so a decoded object
 * re-encodes the same set of tags.
 */
namespace SprotoType {
	public partial class NewGuild_NewCreateGuild {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 4;

			private string _guildName;
			public string guildName {
				get { return _guildName; }
				// A null or empty string still marks tag 0 as present; only leaving the property
				// unassigned keeps it out of encode.
				set { base.has_field.set_field (0, true); _guildName = value; }
			}
			public bool HasGuildName {
				get { return base.has_field.has_field (0); }
			}

			private long _guildSprite;
			public long guildSprite {
				get { return _guildSprite; }
				set { base.has_field.set_field (1, true); _guildSprite = value; }
			}
			public bool HasGuildSprite {
				get { return base.has_field.has_field (1); }
			}

			private string _guildDeclar;
			public string guildDeclar {
				get { return _guildDeclar; }
				set { base.has_field.set_field (2, true); _guildDeclar = value; }
			}
			public bool HasGuildDeclar {
				get { return base.has_field.has_field (2); }
			}

			private string _guildDiyIcon;
			public string guildDiyIcon {
				get { return _guildDiyIcon; }
				set { base.has_field.set_field (3, true); _guildDiyIcon = value; }
			}
			public bool HasGuildDiyIcon {
				get { return base.has_field.has_field (3); }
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
						this.guildName = base.deserialize.read_string ();
						break;
					case 1:
						// Tag 1 is read as an integer while its neighbours are strings; the read
						// method for each tag must match the write method in encode, or decoding
						// misreads the field.
						this.guildSprite = base.deserialize.read_integer ();
						break;
					case 2:
						this.guildDeclar = base.deserialize.read_string ();
						break;
					case 3:
						this.guildDiyIcon = base.deserialize.read_string ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Example: with only guildName and guildDiyIcon set, tags 0 and 3 are written and
				// tags 1 and 2 are left out of the output.
				if (base.has_field.has_field (0)) {
					base.serialize.write_string (this.guildName, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.guildSprite, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_string (this.guildDeclar, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_string (this.guildDiyIcon, 3);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (0); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.isOK = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
