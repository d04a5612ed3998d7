/*
 * Defines a request and response pair for one call. The request carries two strings on tags 0 and
 * 1 and two integers on tags 2 and 3. The response has no fields, so it skips every tag it
 * receives and encodes as an empty record. In both classes a setter marks the matching presence
 * slot, the byte constructor decodes immediately, and encode writes only marked slots in rising
 * tag order.
 */
namespace SprotoType {
	public partial class Guild_CreateGuild {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Number of presence slots. The setters use slots 0 to 3, one per tag, so a fifth
			/// field would need this raised.
			/// </summary>
			private static int max_field_count = 4;

			private string _guildDeclar;
			public string guildDeclar {
				get { return _guildDeclar; }
				set { base.has_field.set_field (0, true); _guildDeclar = value; }
			}
			/// <summary>
			/// Reflects the mark, not the contents, so it is true after assigning an empty string
			/// as well.
			/// </summary>
			public bool HasGuildDeclar {
				get { return base.has_field.has_field (0); }
			}

			private string _guildName;
			public string guildName {
				get { return _guildName; }
				set { base.has_field.set_field (1, true); _guildName = value; }
			}
			public bool HasGuildName {
				get { return base.has_field.has_field (1); }
			}

			private long _guildSprite;
			public long guildSprite {
				get { return _guildSprite; }
				set { base.has_field.set_field (2, true); _guildSprite = value; }
			}
			public bool HasGuildSprite {
				get { return base.has_field.has_field (2); }
			}

			private long _guildIcon;
			public long guildIcon {
				get { return _guildIcon; }
				set { base.has_field.set_field (3, true); _guildIcon = value; }
			}
			public bool HasGuildIcon {
				get { return base.has_field.has_field (3); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				// read_tag returns -1 once the buffer has no more fields. Each other tag is
				// followed by exactly one value read, through a case or through the skip in
				// default, which keeps the reader in step with the next tag.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.guildDeclar = base.deserialize.read_string ();
						break;
					case 1:
						this.guildName = base.deserialize.read_string ();
						break;
					case 2:
						this.guildSprite = base.deserialize.read_integer ();
						break;
					case 3:
						this.guildIcon = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Fields are checked and written in rising tag order 0 to 3. For example, with
				// only guildName and guildIcon set, the record holds tags 1 and 3 and nothing
				// else.
				if (base.has_field.has_field (0)) {
					base.serialize.write_string (this.guildDeclar, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_string (this.guildName, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.guildSprite, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.guildIcon, 3);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Zero slots: the response carries no values, and its decode only discards what
			/// arrives.
			/// </summary>
			private static int max_field_count = 0;

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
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
	}
}
