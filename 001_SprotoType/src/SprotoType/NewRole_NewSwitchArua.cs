/*
 * Defines the NewRole_NewSwitchArua message pair. The request carries Id and action as optional
 * integers, and the response carries only isOK. Setters mark fields present in has_field, and
 * encode writes only present fields. The byte[] constructors call decode, which reads tags until
 * -1.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Container for the nested message classes; it holds no state.
	/// </summary>
	public class NewRole_NewSwitchArua
	{
		public NewRole_NewSwitchArua()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the two members of fields.
			/// </summary>
			private static int max_field_count = 2;
			private long _Id;
			private long _action;

			private enum fields
			{
				Id = 0,
				action = 1,
			}

			public long Id
			{
				get { return _Id; }
				// Marks Id present, so an Id of 0 is still written by encode.
				set { base.has_field.set_field((int)fields.Id, true); this._Id = value; }
			}

			public bool HasId { get { return base.has_field.has_field((int)fields.Id); } }

			public long action
			{
				get { return _action; }
				set { base.has_field.set_field((int)fields.action, true); this._action = value; }
			}

			public bool HasAction { get { return base.has_field.has_field((int)fields.action); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Stores tags 0 and 1. Other tags go to read_unknow_data, and a later duplicate
			/// overwrites an earlier one.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.Id:
							this.Id = base.deserialize.read_integer();
							break;

						case (int)fields.action:
							this.action = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes Id, then action, each only if set, and returns the value from close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.Id))
				{
					this.serialize.write_integer(this.Id, (int)fields.Id);
				}

				if (this.has_field.has_field((int)fields.action))
				{
					this.serialize.write_integer(this.action, (int)fields.action);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message with a single boolean.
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
			/// Only tag 0 is stored. Every other tag is passed to read_unknow_data.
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
			/// Writes isOK only if it was set, then returns the result of close.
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
