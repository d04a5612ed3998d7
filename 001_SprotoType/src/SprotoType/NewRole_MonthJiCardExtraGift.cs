/*
 * Defines the NewRole_MonthJiCardExtraGift message pair. The request carries one integer, type.
 * The response carries isOK, status and type. Each setter marks its field present, encode writes
 * only present fields in tag order, and decode, called from the byte[] constructors, reads tags
 * until -1 and stores through the setters.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Groups the request and response classes; the constructor does nothing.
	/// </summary>
	public class NewRole_MonthJiCardExtraGift
	{
		public NewRole_MonthJiCardExtraGift()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the one member of fields.
			/// </summary>
			private static int max_field_count = 1;
			private long _type;

			private enum fields
			{
				type = 0,
			}

			public long type
			{
				get { return _type; }
				// Marks type present even when the value is 0, so encode still writes tag 0.
				set { base.has_field.set_field((int)fields.type, true); this._type = value; }
			}

			public bool HasType { get { return base.has_field.has_field((int)fields.type); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Only tag 0 is stored. Other tags are passed to read_unknow_data.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.type:
							this.type = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// With type unset, only open and close run, and no field is written.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.type))
				{
					this.serialize.write_integer(this.type, (int)fields.type);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message. Its type field sits at tag 2, not tag 0 as in the request.
		/// </summary>
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Equals the three members of fields.
			/// </summary>
			private static int max_field_count = 3;
			private bool _isOK;
			private long _status;
			private long _type;

			private enum fields
			{
				isOK = 0,
				status = 1,
				type = 2,
			}

			public bool isOK
			{
				get { return _isOK; }
				set { base.has_field.set_field((int)fields.isOK, true); this._isOK = value; }
			}

			public bool HasIsOK { get { return base.has_field.has_field((int)fields.isOK); } }

			public long status
			{
				get { return _status; }
				set { base.has_field.set_field((int)fields.status, true); this._status = value; }
			}

			/// <summary>
			/// Needed to tell a transmitted status of 0 from a missing one, since the getter
			/// returns 0 in both cases.
			/// </summary>
			public bool HasStatus { get { return base.has_field.has_field((int)fields.status); } }

			public long type
			{
				get { return _type; }
				set { base.has_field.set_field((int)fields.type, true); this._type = value; }
			}

			public bool HasType { get { return base.has_field.has_field((int)fields.type); } }

			public response() : base(max_field_count)
			{ }

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Reads tags until -1 and stores tags 0 to 2. A repeated tag keeps its last value.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.isOK:
							this.isOK = base.deserialize.read_boolean();
							break;

						case (int)fields.status:
							this.status = base.deserialize.read_integer();
							break;

						case (int)fields.type:
							this.type = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes isOK, status and type in tag order, each only if present, and returns the
			/// value from close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.isOK))
				{
					this.serialize.write_boolean(this.isOK, (int)fields.isOK);
				}

				if (this.has_field.has_field((int)fields.status))
				{
					this.serialize.write_integer(this.status, (int)fields.status);
				}

				if (this.has_field.has_field((int)fields.type))
				{
					this.serialize.write_integer(this.type, (int)fields.type);
				}

				return base.serialize.close();
			}
		}

	}
}
