/*
 * Defines the NewRole_MakeCheck message pair. The request carries checktType and checktValue as
 * optional integers, and the response carries only isOK. Setters record presence in has_field, and
 * encode writes only what is recorded. The byte[] constructors decode immediately, reading tags
 * until -1.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Container for the request and response classes; it has no behaviour.
	/// </summary>
	public class NewRole_MakeCheck
	{
		public NewRole_MakeCheck()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the two members of fields.
			/// </summary>
			private static int max_field_count = 2;
			private long _checktType;
			private long _checktValue;

			private enum fields
			{
				checktType = 0,
				checktValue = 1,
			}

			public long checktType
			{
				get { return _checktType; }
				// Marks the field present, so assigning 0 still places tag 0 in the output.
				set { base.has_field.set_field((int)fields.checktType, true); this._checktType = value; }
			}

			public bool HasChecktType { get { return base.has_field.has_field((int)fields.checktType); } }

			public long checktValue
			{
				get { return _checktValue; }
				set { base.has_field.set_field((int)fields.checktValue, true); this._checktValue = value; }
			}

			public bool HasChecktValue { get { return base.has_field.has_field((int)fields.checktValue); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Stores tags 0 and 1. Unknown tags go to read_unknow_data, and duplicates overwrite
			/// through the setter.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.checktType:
							this.checktType = base.deserialize.read_integer();
							break;

						case (int)fields.checktValue:
							this.checktValue = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes checktType, then checktValue, each only if set, and returns the value from
			/// close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.checktType))
				{
					this.serialize.write_integer(this.checktType, (int)fields.checktType);
				}

				if (this.has_field.has_field((int)fields.checktValue))
				{
					this.serialize.write_integer(this.checktValue, (int)fields.checktValue);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message with one boolean field.
		/// </summary>
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Equals the one member of fields.
			/// </summary>
			private static int max_field_count = 1;
			private bool _isOK;

			private enum fields
			{
				isOK = 0,
			}

			public bool isOK
			{
				get { return _isOK; }
				set { base.has_field.set_field((int)fields.isOK, true); this._isOK = value; }
			}

			public bool HasIsOK { get { return base.has_field.has_field((int)fields.isOK); } }

			public response() : base(max_field_count)
			{ }

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Reads tags until -1. Only tag 0 is kept.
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

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes isOK only when HasIsOK is true, then returns the result of close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.isOK))
				{
					this.serialize.write_boolean(this.isOK, (int)fields.isOK);
				}

				return base.serialize.close();
			}
		}

	}
}
