/*
 * Defines the NewRole_GetRolePet message pair. The request carries targetRid and index. The
 * response carries isOK, a PetInfo object, index and targetRid. Setters record presence in
 * has_field, and encode writes only the recorded fields in tag order. decode, called from the
 * byte[] constructors, reads tags until -1 and assigns through the same setters.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Groups the request and response classes; its constructor is empty.
	/// </summary>
	public class NewRole_GetRolePet
	{
		public NewRole_GetRolePet()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the two members of fields.
			/// </summary>
			private static int max_field_count = 2;
			private long _targetRid;
			private long _index;

			private enum fields
			{
				targetRid = 0,
				index = 1,
			}

			public long targetRid
			{
				get { return _targetRid; }
				// Setting the presence bit here is what makes encode include targetRid. Assigning
				// 0 still counts as present.
				set { base.has_field.set_field((int)fields.targetRid, true); this._targetRid = value; }
			}

			public bool HasTargetRid { get { return base.has_field.has_field((int)fields.targetRid); } }

			public long index
			{
				get { return _index; }
				set { base.has_field.set_field((int)fields.index, true); this._index = value; }
			}

			public bool HasIndex { get { return base.has_field.has_field((int)fields.index); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Tags 0 and 1 are stored. Any other tag goes to read_unknow_data, and a repeated tag
			/// keeps its last value.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.targetRid:
							this.targetRid = base.deserialize.read_integer();
							break;

						case (int)fields.index:
							this.index = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Each field is written only when its Has bit is set, so a fresh request encodes no
			/// fields.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.targetRid))
				{
					this.serialize.write_integer(this.targetRid, (int)fields.targetRid);
				}

				if (this.has_field.has_field((int)fields.index))
				{
					this.serialize.write_integer(this.index, (int)fields.index);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message. Its index and targetRid use tags 2 and 3, not the request's tags.
		/// </summary>
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Equals the four members of fields.
			/// </summary>
			private static int max_field_count = 4;
			private bool _isOK;
			/// <summary>
			/// Null until assigned or decoded. HasPetInfo reports whether it was set, even if it
			/// was set to null.
			/// </summary>
			private PetInfo _petInfo;
			private long _index;
			private long _targetRid;

			private enum fields
			{
				isOK = 0,
				petInfo = 1,
				index = 2,
				targetRid = 3,
			}

			public bool isOK
			{
				get { return _isOK; }
				set { base.has_field.set_field((int)fields.isOK, true); this._isOK = value; }
			}

			public bool HasIsOK { get { return base.has_field.has_field((int)fields.isOK); } }

			public PetInfo petInfo
			{
				get { return _petInfo; }
				set { base.has_field.set_field((int)fields.petInfo, true); this._petInfo = value; }
			}

			public bool HasPetInfo { get { return base.has_field.has_field((int)fields.petInfo); } }

			public long index
			{
				get { return _index; }
				set { base.has_field.set_field((int)fields.index, true); this._index = value; }
			}

			public bool HasIndex { get { return base.has_field.has_field((int)fields.index); } }

			public long targetRid
			{
				get { return _targetRid; }
				set { base.has_field.set_field((int)fields.targetRid, true); this._targetRid = value; }
			}

			public bool HasTargetRid { get { return base.has_field.has_field((int)fields.targetRid); } }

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

						case (int)fields.petInfo:
							// Reads a nested PetInfo object for this tag.
							this.petInfo = base.deserialize.read_obj<PetInfo>();
							break;

						case (int)fields.index:
							this.index = base.deserialize.read_integer();
							break;

						case (int)fields.targetRid:
							this.targetRid = base.deserialize.read_integer();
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

				if (this.has_field.has_field((int)fields.petInfo))
				{
					// Written as a nested object under tag 1, matching read_obj in decode.
					this.serialize.write_obj(this.petInfo, (int)fields.petInfo);
				}

				if (this.has_field.has_field((int)fields.index))
				{
					this.serialize.write_integer(this.index, (int)fields.index);
				}

				if (this.has_field.has_field((int)fields.targetRid))
				{
					this.serialize.write_integer(this.targetRid, (int)fields.targetRid);
				}

				// close finishes the output and supplies the return value of encode.
				return base.serialize.close();
			}
		}

	}
}
