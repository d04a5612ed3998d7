/*
 * Defines the Role_changeRoleAttribute exchange. The request carries five optional integers,
 * currency, earth, water, fire and wind, at tags 0 to 4. The response returns a single boolean,
 * isOK. Setters mark presence in has_field, encode writes only marked fields in tag order, and
 * decode assigns through the setters so presence survives the round trip.
 */
namespace SprotoType {
	public partial class Role_changeRoleAttribute {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Five indices, 0 to 4, are used below, one per integer property.
			/// </summary>
			private static int max_field_count = 5;

			private long _currency;
			public long currency {
				get { return _currency; }
				// Assigning currency = 0 still marks index 0, so a zero amount is transmitted. An
				// untouched field is not, and reads back as 0 with HasCurrency false.
				set { base.has_field.set_field (0, true); _currency = value; }
			}
			public bool HasCurrency {
				get { return base.has_field.has_field (0); }
			}

			private long _earth;
			public long earth {
				get { return _earth; }
				set { base.has_field.set_field (1, true); _earth = value; }
			}
			public bool HasEarth {
				get { return base.has_field.has_field (1); }
			}

			private long _water;
			public long water {
				get { return _water; }
				set { base.has_field.set_field (2, true); _water = value; }
			}
			public bool HasWater {
				get { return base.has_field.has_field (2); }
			}

			private long _fire;
			public long fire {
				get { return _fire; }
				set { base.has_field.set_field (3, true); _fire = value; }
			}
			public bool HasFire {
				get { return base.has_field.has_field (3); }
			}

			private long _wind;
			public long wind {
				get { return _wind; }
				set { base.has_field.set_field (4, true); _wind = value; }
			}
			public bool HasWind {
				get { return base.has_field.has_field (4); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Every known tag is read with read_integer and assigned through its property. Unknown
			/// tags go to read_unknow_data, and the loop stops when read_tag returns -1.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.currency = base.deserialize.read_integer ();
						break;
					case 1:
						this.earth = base.deserialize.read_integer ();
						break;
					case 2:
						this.water = base.deserialize.read_integer ();
						break;
					case 3:
						this.fire = base.deserialize.read_integer ();
						break;
					case 4:
						this.wind = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Only assigned fields are written. For example, a request with water = 10 and wind =
			/// 0 writes tag 2 with 10 and tag 4 with 0. The receiver then sees HasWater and HasWind
			/// as true and the other three as false, with values 0.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.currency, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.earth, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.water, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.fire, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_integer (this.wind, 4);
				}

				return base.serialize.close ();
			}
		}

		/// <summary>
		/// The response has its own index space, with isOK alone at index and tag 0.
		/// </summary>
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
						// Tag 0 is read as a boolean. An isOK of false that was actually sent
						// still makes HasIsOK true.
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
