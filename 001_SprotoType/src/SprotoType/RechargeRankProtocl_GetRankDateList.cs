/*
 * Defines a Sproto request/response pair whose request has no fields. The response returns a
 * success flag and a list of nested records under tags 0 and 1. Each record has two integers,
 * beginDate and overDate, and a boolean setFlg. The response decodes the list with read_obj_list,
 * which builds one record for each element, and encodes it with write_obj. Each record keeps its
 * own presence bits and its own tag numbering.
 */
namespace SprotoType
{
	using System.Collections.Generic;
	using Sproto;

	public class RechargeRankProtocl_GetRankDateList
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
					default : {
						// With no known tags, every tag in a request buffer is skipped, so a
						// request object never holds any data.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				// With nothing to write, the request encodes as an empty message between open and
				// close.
				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 0;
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
						// Each element is built as a RankDateInfo with its own tags 0 to 2, which
						// are separate from the response's tags 0 and 1.
						this.list = deserialize.read_obj_list<RankDateInfo> ();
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
					// The whole list is written as one field under tag 1, and each record writes
					// only the fields set on it.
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
			private List<RankDateInfo> _list;
			public List<RankDateInfo> list {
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
			/// Represents one list element with its own encode and decode. It is nested in the
			/// response and derives from the same base, so it follows the same presence-bit rules
			/// as the top-level messages.
			/// </summary>
			public class RankDateInfo : Sproto.SprotoTypeBase {

				public RankDateInfo() : base(max_field_count) {}
				public RankDateInfo(byte[] buffer): base(max_field_count, buffer) {
					decode ();
				}

				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 : {
							this.beginDate = deserialize.read_integer ();
							break;
						}
						case 1 : {
							this.overDate = deserialize.read_integer ();
							break;
						}
						case 2 : {
							this.setFlg = deserialize.read_boolean ();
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
						this.serialize.write_integer(this.beginDate, 0);
					}

					if (this.has_field.has_field (1)) {
						this.serialize.write_integer(this.overDate, 1);
					}

					if (this.has_field.has_field (2)) {
						this.serialize.write_boolean(this.setFlg, 2);
					}

					return this.serialize.close ();
				}

				// define in sproto
				private static int max_field_count = 3;

				// field
				private long _beginDate;
				public long beginDate {
					get{return this._beginDate;}
					set{
						this.has_field.set_field (0, true);
						this._beginDate = value;
					}
				}
				public bool HasBeginDate {
					get {
						return this.has_field.has_field(0);
					}
				}

				// field
				private long _overDate;
				public long overDate {
					get{return this._overDate;}
					set{
						this.has_field.set_field (1, true);
						this._overDate = value;
					}
				}
				public bool HasOverDate {
					get {
						return this.has_field.has_field(1);
					}
				}

				// field
				private bool _setFlg;
				public bool setFlg {
					get{return this._setFlg;}
					set{
						// Assigning false still sets bit 2, so encode writes an explicit false
						// under tag 2. A record where setFlg was never assigned omits the tag.
						this.has_field.set_field (2, true);
						this._setFlg = value;
					}
				}
				public bool HasSetFlg {
					get {
						return this.has_field.has_field(2);
					}
				}
			}
		}

	}
}
