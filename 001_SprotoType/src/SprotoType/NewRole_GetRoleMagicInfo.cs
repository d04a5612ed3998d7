/*
 * Defines the NewRole_GetRoleMagicInfo message pair. The request has no fields: its encode writes
 * nothing between open and close, and its decode only skips tags. The response carries isOK and
 * two lists of integers, magicKx and magicSl. Presence is tracked per field through has_field, as
 * in the other messages. The byte[] constructors decode immediately.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class NewRole_GetRoleMagicInfo
	{
		public NewRole_GetRoleMagicInfo()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Zero, because the request defines no fields and has no fields enum.
			/// </summary>
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Has only a default case, so every tag read is passed to read_unknow_data and nothing
			/// is stored.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// An empty message: only open and close run, and close's result is returned.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				return base.serialize.close();
			}
		}

		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Equals the three members of fields.
			/// </summary>
			private static int max_field_count = 3;
			private bool _isOK;
			/// <summary>
			/// Null until assigned or decoded. An empty list assigned here is still marked present
			/// and is written on encode.
			/// </summary>
			private List<long> _magicKx;
			private List<long> _magicSl;

			private enum fields
			{
				isOK = 0,
				magicKx = 1,
				magicSl = 2,
			}

			public bool isOK
			{
				get { return _isOK; }
				set { base.has_field.set_field((int)fields.isOK, true); this._isOK = value; }
			}

			public bool HasIsOK { get { return base.has_field.has_field((int)fields.isOK); } }

			public List<long> magicKx
			{
				get { return _magicKx; }
				set { base.has_field.set_field((int)fields.magicKx, true); this._magicKx = value; }
			}

			public bool HasMagicKx { get { return base.has_field.has_field((int)fields.magicKx); } }

			public List<long> magicSl
			{
				get { return _magicSl; }
				set { base.has_field.set_field((int)fields.magicSl, true); this._magicSl = value; }
			}

			public bool HasMagicSl { get { return base.has_field.has_field((int)fields.magicSl); } }

			public response() : base(max_field_count)
			{ }

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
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

						case (int)fields.magicKx:
							// Reads the whole integer list for this tag in one call.
							this.magicKx = base.deserialize.read_integer_list();
							break;

						case (int)fields.magicSl:
							this.magicSl = base.deserialize.read_integer_list();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.isOK))
				{
					this.serialize.write_boolean(this.isOK, (int)fields.isOK);
				}

				if (this.has_field.has_field((int)fields.magicKx))
				{
					// This write_integer call takes the whole list under one tag, paired with
					// read_integer_list in decode.
					this.serialize.write_integer(this.magicKx, (int)fields.magicKx);
				}

				if (this.has_field.has_field((int)fields.magicSl))
				{
					this.serialize.write_integer(this.magicSl, (int)fields.magicSl);
				}

				// Returns the value from close after the present fields are written.
				return base.serialize.close();
			}
		}

	}
}
