/*
 * Defines the Role_RoleLogin exchange. The request carries five optional values: an integer
 * loginRid, the strings pcId, clientVer and pcIp, and a boolean noLimit, at tags 0 to 4. The
 * response returns a single boolean, ipMaxFlg. In both types, setting a property marks its index
 * in has_field. Encode then writes only the marked fields in tag order, and decoding through the
 * properties marks exactly the tags it found.
 */
namespace SprotoType {
	public partial class Role_RoleLogin {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// The indices used with set_field and has_field below run from 0 to max_field_count -
			/// 1. A new field would need both a new index and a higher count.
			/// </summary>
			private static int max_field_count = 5;

			private long _loginRid;
			public long loginRid {
				get { return _loginRid; }
				// Setting loginRid to 0 still marks it present, so the value is encoded. Check
				// HasLoginRid to tell a sent zero from an absent field.
				set { base.has_field.set_field (0, true); _loginRid = value; }
			}
			public bool HasLoginRid {
				get { return base.has_field.has_field (0); }
			}

			private string _pcId;
			public string pcId {
				get { return _pcId; }
				set { base.has_field.set_field (1, true); _pcId = value; }
			}
			public bool HasPcId {
				get { return base.has_field.has_field (1); }
			}

			private string _clientVer;
			public string clientVer {
				get { return _clientVer; }
				set { base.has_field.set_field (2, true); _clientVer = value; }
			}
			public bool HasClientVer {
				get { return base.has_field.has_field (2); }
			}

			private bool _noLimit;
			public bool noLimit {
				get { return _noLimit; }
				set { base.has_field.set_field (3, true); _noLimit = value; }
			}
			public bool HasNoLimit {
				get { return base.has_field.has_field (3); }
			}

			private string _pcIp;
			public string pcIp {
				get { return _pcIp; }
				set { base.has_field.set_field (4, true); _pcIp = value; }
			}
			public bool HasPcIp {
				get { return base.has_field.has_field (4); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Each case assigns through the property rather than the backing field, so HasX is
			/// true after decoding for every tag that appeared. A tag outside 0 to 4 is skipped by
			/// read_unknow_data.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.loginRid = base.deserialize.read_integer ();
						break;
					case 1:
						this.pcId = base.deserialize.read_string ();
						break;
					case 2:
						this.clientVer = base.deserialize.read_string ();
						break;
					case 3:
						// Tag 3 is read as a boolean. The reader used for each tag must match the
						// writer used in encode for the same tag.
						this.noLimit = base.deserialize.read_boolean ();
						break;
					case 4:
						this.pcIp = base.deserialize.read_string ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Fields are written in ascending tag order, 0 through 4. For example, with only pcId
			/// and noLimit set, just tags 1 and 3 are written.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.loginRid, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_string (this.pcId, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_string (this.clientVer, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_boolean (this.noLimit, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_string (this.pcIp, 4);
				}

				return base.serialize.close ();
			}
		}

		/// <summary>
		/// The response has its own index space: ipMaxFlg uses index 0 and tag 0, independent of
		/// the request's tags.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _ipMaxFlg;
			public bool ipMaxFlg {
				get { return _ipMaxFlg; }
				set { base.has_field.set_field (0, true); _ipMaxFlg = value; }
			}
			public bool HasIpMaxFlg {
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
						// An unset ipMaxFlg reads back as false, so HasIpMaxFlg is the only way to
						// tell an absent flag from a false one.
						this.ipMaxFlg = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.ipMaxFlg, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
