/*
 * Defines a Sproto request/response pair. The request sends two integers, action and Id, under
 * tags 0 and 1. The response returns a success flag, Id, action, an integer rechargeMoneryEvery,
 * and a list of integers, rechargeEveryDayGetList, under tags 0 to 4. decode assigns each tag
 * through its property setter, which marks the field present, and encode writes back only the
 * present fields in tag order.
 */
namespace SprotoType
{
	using System.Collections.Generic;
	using Sproto;

	public class ReCharge_rechargeEveryGetReward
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
						// action uses tag 0 in the request but tag 2 in the response, while Id
						// uses tag 1 in both.
						this.action = deserialize.read_integer ();
						break;
					}
					case 1 : {
						this.Id = deserialize.read_integer ();
						break;
					}
					default : {
						// A tag above 1 in a request buffer lands here and is skipped, leaving
						// action and Id untouched.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.action, 0);
				}

				if (this.has_field.has_field (1)) {
					this.serialize.write_integer(this.Id, 1);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 2;

			// field
			private long _action;
			public long action {
				get{return this._action;}
				set{
					this.has_field.set_field (0, true);
					this._action = value;
				}
			}
			public bool HasAction {
				get {
					return this.has_field.has_field(0);
				}
			}

			// field
			private long _Id;
			public long Id {
				get{return this._Id;}
				set{
					this.has_field.set_field (1, true);
					this._Id = value;
				}
			}
			public bool HasId {
				get {
					return this.has_field.has_field(1);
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
						this.Id = deserialize.read_integer ();
						break;
					}
					case 2 : {
						this.action = deserialize.read_integer ();
						break;
					}
					case 3 : {
						this.rechargeMoneryEvery = deserialize.read_integer ();
						break;
					}
					case 4 : {
						// The whole list comes from one tag and is set with a single assignment,
						// which marks bit 4 once however many elements it holds.
						this.rechargeEveryDayGetList = deserialize.read_integer_list ();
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
					this.serialize.write_integer(this.Id, 1);
				}

				if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.action, 2);
				}

				if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.rechargeMoneryEvery, 3);
				}

				if (this.has_field.has_field (4)) {
					// The list is written under tag 4 with the same write_integer name as the
					// scalar fields.
					this.serialize.write_integer(this.rechargeEveryDayGetList, 4);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 5;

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
			private long _Id;
			public long Id {
				get{return this._Id;}
				set{
					this.has_field.set_field (1, true);
					this._Id = value;
				}
			}
			public bool HasId {
				get {
					return this.has_field.has_field(1);
				}
			}

			// field
			private long _action;
			public long action {
				get{return this._action;}
				set{
					this.has_field.set_field (2, true);
					this._action = value;
				}
			}
			public bool HasAction {
				get {
					return this.has_field.has_field(2);
				}
			}

			// field
			private long _rechargeMoneryEvery;
			public long rechargeMoneryEvery {
				get{return this._rechargeMoneryEvery;}
				set{
					this.has_field.set_field (3, true);
					this._rechargeMoneryEvery = value;
				}
			}
			public bool HasRechargeMoneryEvery {
				get {
					return this.has_field.has_field(3);
				}
			}

			// field
			private List<long> _rechargeEveryDayGetList;
			public List<long> rechargeEveryDayGetList {
				get{return this._rechargeEveryDayGetList;}
				set{
					// The setter stores the given list reference and sets bit 4, including for an
					// empty list. HasRechargeEveryDayGetList therefore reports that the field was
					// assigned, not that it holds elements.
					this.has_field.set_field (4, true);
					this._rechargeEveryDayGetList = value;
				}
			}
			public bool HasRechargeEveryDayGetList {
				get {
					return this.has_field.has_field(4);
				}
			}
		}

	}
}
