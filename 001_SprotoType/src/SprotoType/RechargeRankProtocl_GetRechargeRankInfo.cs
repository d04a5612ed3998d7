/*
 * Defines a Sproto request/response pair. The request sends one integer overDate under tag 0. The
 * response returns a success flag and a list of nested records under tag 1. Each record holds rid,
 * price, name, imageId and ridePetImage under tags 0 to 4. Records are decoded as a list with
 * read_obj_list and written with write_obj. Each record encodes only the fields whose setters ran.
 */
namespace SprotoType
{
	using System.Collections.Generic;
	using Sproto;

	public class RechargeRankProtocl_GetRechargeRankInfo
	{

		public class request : Sproto.SprotoTypeBase {

			public request() : base(max_field_count) {}
			public request(byte[] buffer): base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 : {
						// overDate is the request's only field. Any other tag falls to the default
						// branch and is discarded.
						this.overDate = deserialize.read_integer ();
						break;
					}
					default : {
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.overDate, 0);
				}

				// If overDate was never assigned, this returns after encoding an empty request.
				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 1;

			// field
			private long _overDate;
			public long overDate {
				get{return this._overDate;}
				set{
					this.has_field.set_field (0, true);
					this._overDate = value;
				}
			}
			public bool HasOverDate {
				get {
					return this.has_field.has_field(0);
				}
			}
		}

		public class response : Sproto.SprotoTypeBase {

			public response() : base(max_field_count) {}
			public response(byte[] buffer): base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 : {
						this.isOK = deserialize.read_boolean ();
						break;
					}
					case 1 : {
						// read_obj_list creates each element as a rechargeRankInfo, whose decode
						// reads the element's tags 0 to 4.
						this.list = deserialize.read_obj_list<rechargeRankInfo> ();
						break;
					}
					default : {
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean(this.isOK, 0);
				}

				if (this.has_field.has_field (1)) {
					// The list goes out as a single field under tag 1 only when the list property
					// has been assigned.
					this.serialize.write_obj(this.list, 1);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 2;

			// field
			private bool _isOK;
			public bool isOK {
				get{return this._isOK;}
				set{
					this.has_field.set_field (0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}

			// field
			private List<rechargeRankInfo> _list;
			public List<rechargeRankInfo> list {
				get{return this._list;}
				set{
					this.has_field.set_field (1, true);
					this._list = value;
				}
			}
			public bool HasList {
				get {
					return this.has_field.has_field(1);
				}
			}

			/// <summary>
			/// Represents one list element with five presence bits and its own tag numbering from
			/// 0. Adding a field here does not touch the response's tags.
			/// </summary>
			public class rechargeRankInfo : Sproto.SprotoTypeBase {

				public rechargeRankInfo() : base(max_field_count) {}
				public rechargeRankInfo(byte[] buffer): base(max_field_count, buffer) {
					decode ();
				}

				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 : {
							this.rid = deserialize.read_integer ();
							break;
						}
						case 1 : {
							this.price = deserialize.read_integer ();
							break;
						}
						case 2 : {
							this.name = deserialize.read_string ();
							break;
						}
						case 3 : {
							this.imageId = deserialize.read_integer ();
							break;
						}
						case 4 : {
							this.ridePetImage = deserialize.read_integer ();
							break;
						}
						default : {
							deserialize.read_unknow_data ();
							// A tag above 4 is skipped, so an element with more fields still
							// decodes into the five known ones.
							break;
						}
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);

					if (this.has_field.has_field (0)) {
						// Writes follow ascending tag order, 0 to 4. An element where only rid and
						// name were set writes tags 0 and 2.
						this.serialize.write_integer(this.rid, 0);
					}

					if (this.has_field.has_field (1)) {
						this.serialize.write_integer(this.price, 1);
					}

					if (this.has_field.has_field (2)) {
						this.serialize.write_string(this.name, 2);
					}

					if (this.has_field.has_field (3)) {
						this.serialize.write_integer(this.imageId, 3);
					}

					if (this.has_field.has_field (4)) {
						this.serialize.write_integer(this.ridePetImage, 4);
					}

					return this.serialize.close ();
				}

				// define in sproto
				private static int max_field_count = 5;

				// field
				private long _rid;
				public long rid {
					get{return this._rid;}
					set{
						this.has_field.set_field (0, true);
						this._rid = value;
					}
				}
				public bool HasRid {
					get {
						return this.has_field.has_field(0);
					}
				}

				// field
				private long _price;
				public long price {
					get{return this._price;}
					set{
						this.has_field.set_field (1, true);
						this._price = value;
					}
				}
				public bool HasPrice {
					get {
						return this.has_field.has_field(1);
					}
				}

				// field
				private string _name;
				public string name {
					get{return this._name;}
					set{
						this.has_field.set_field (2, true);
						// The bit is set even for an empty string, so HasName is true after any
						// assignment.
						this._name = value;
					}
				}
				public bool HasName {
					get {
						return this.has_field.has_field(2);
					}
				}

				// field
				private long _imageId;
				public long imageId {
					get{return this._imageId;}
					set{
						this.has_field.set_field (3, true);
						this._imageId = value;
					}
				}
				public bool HasImageId {
					get {
						return this.has_field.has_field(3);
					}
				}

				// field
				private long _ridePetImage;
				public long ridePetImage {
					get{return this._ridePetImage;}
					set{
						this.has_field.set_field (4, true);
						this._ridePetImage = value;
					}
				}
				public bool HasRidePetImage {
					get {
						return this.has_field.has_field(4);
					}
				}
			}
		}

	}
}
