/*
 * Defines a request and its response as two independent Sproto message types, each with two
 * fields. Either side builds its message by assigning properties and calling encode, or decodes a
 * received buffer through the byte[] constructor. Presence is tracked per instance in the
 * inherited has_field set. A request and a response therefore never share field state, even though
 * both carry a targetRid.
 */
namespace SprotoType
{
	using Sproto;
	public class NewEmail_SendNewFrendRequest
	{
		public NewEmail_SendNewFrendRequest ()
		{

		}
	/*
.request {
	targetRid 0 : integer
	isStranger 1 : boolean
}
*/
		public class request : SprotoTypeBase
		{
			private const int max_field_count = 2;
			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode()
			{
				int tag = -1;
				// Reads tag/value pairs until read_tag returns -1; unknown tags are skipped rather
				// than rejected.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch(tag)
					{
						case 0 :
							this.targetRid = this.deserialize.read_integer ();
							break;
						case 1 :
							this.isStranger = this.deserialize.read_boolean ();
							break;
						default :
							this.deserialize.read_unknow_data ();
							break;
					}
				}
				return ;
			}
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.targetRid, 0);
				}
				// isStranger is written whenever it is marked, even if false, because the check is
				// on presence, not value.
				if (this.has_field.has_field (1)) {
					this.serialize.write_boolean (this.isStranger, 1);
				}
				return this.serialize.close ();
			}
			private long _targetRid;
			public long targetRid
			{
				set
				{
					has_field.set_field(0, true);
					_targetRid = value;
				}
				get
				{
					return this._targetRid;
				}
			}
			public bool HasTargetRid
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			private bool _isStranger;
			public bool isStranger
			{
				set
				{
					// Marking slot 1 on assignment is what makes HasIsStranger true and lets
					// encode send a false value.
					has_field.set_field(1, true);
					_isStranger = value;
				}
				get
				{
					return this._isStranger;
				}
			}
			public bool HasIsStranger
			{
				get
				{
					return has_field.has_field(1);
				}
			}
		}
	/*
.response {
	isOK 0 : boolean
	targetRid 1 : integer
}
*/
		public class response : SprotoTypeBase
		{
			private const int max_field_count = 2;
			public response() : base(max_field_count)
			{
			}
			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			/// <summary>
			/// Decodes the response layout, where tag 0 is the boolean and tag 1 the integer, the
			/// reverse of the request's order.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch(tag)
					{
						case 0 :
							this.isOK = this.deserialize.read_boolean ();
							break;
						case 1 :
							this.targetRid = this.deserialize.read_integer ();
							break;
						default :
							this.deserialize.read_unknow_data ();
							break;
					}
				}
				return ;
			}
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.targetRid, 1);
				}
				return this.serialize.close ();
			}
			private bool _isOK;
			public bool isOK
			{
				set
				{
					has_field.set_field(0, true);
					_isOK = value;
				}
				get
				{
					return this._isOK;
				}
			}
			/// <summary>
			/// Tells an explicit isOK of false apart from a response that left the field out, since
			/// both read back as false from isOK.
			/// </summary>
			public bool HasIsOK
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			private long _targetRid;
			public long targetRid
			{
				set
				{
					has_field.set_field(1, true);
					_targetRid = value;
				}
				get
				{
					return this._targetRid;
				}
			}
			public bool HasTargetRid
			{
				get
				{
					return has_field.has_field(1);
				}
			}
		}
	}
}
