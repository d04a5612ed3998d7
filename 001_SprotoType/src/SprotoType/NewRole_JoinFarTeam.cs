/*
 * Defines the NewRole_JoinFarTeam message pair. The request carries learderRid and mapId as
 * optional integers, and the response carries only isOK. Fields are marked present by their
 * setters and written by encode only when marked. The byte[] constructors run decode at once,
 * which reads tags until -1.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Holds the nested request and response types only.
	/// </summary>
	public class NewRole_JoinFarTeam
	{
		public NewRole_JoinFarTeam()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the two members of fields.
			/// </summary>
			private static int max_field_count = 2;
			private long _learderRid;
			private long _mapId;

			private enum fields
			{
				learderRid = 0,
				mapId = 1,
			}

			public long learderRid
			{
				get { return _learderRid; }
				// Sets the presence bit first, so a learderRid of 0 is still encoded.
				set { base.has_field.set_field((int)fields.learderRid, true); this._learderRid = value; }
			}

			public bool HasLearderRid { get { return base.has_field.has_field((int)fields.learderRid); } }

			public long mapId
			{
				get { return _mapId; }
				set { base.has_field.set_field((int)fields.mapId, true); this._mapId = value; }
			}

			public bool HasMapId { get { return base.has_field.has_field((int)fields.mapId); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Stores tags 0 and 1. Other tags go to read_unknow_data, and a repeated tag keeps the
			/// last value read.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.learderRid:
							this.learderRid = base.deserialize.read_integer();
							break;

						case (int)fields.mapId:
							this.mapId = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes learderRid, then mapId, each only if present, then returns the value from
			/// close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.learderRid))
				{
					this.serialize.write_integer(this.learderRid, (int)fields.learderRid);
				}

				if (this.has_field.has_field((int)fields.mapId))
				{
					this.serialize.write_integer(this.mapId, (int)fields.mapId);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response with a single boolean.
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
			/// Only tag 0 is stored. Anything else is skipped through read_unknow_data.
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
			/// An unset isOK is left out, so the encoded message then carries no fields.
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
