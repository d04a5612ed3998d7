/*
 * Defines the NewRole_HealBySkill message pair. The request holds four optional integers: skillId,
 * skillLevel, targetRid and targetRidPetIndex. The response holds only isOK. Setters mark fields
 * present, encode writes only the present fields in tag order, and decode, called from the byte[]
 * constructors, reads tags until -1.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Container for the two message classes; it holds nothing itself.
	/// </summary>
	public class NewRole_HealBySkill
	{
		public NewRole_HealBySkill()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Equals the four members of fields.
			/// </summary>
			private static int max_field_count = 4;
			private long _skillId;
			private long _skillLevel;
			private long _targetRid;
			private long _targetRidPetIndex;

			/// <summary>
			/// Wire tags 0 to 3, in the order encode writes them.
			/// </summary>
			private enum fields
			{
				skillId = 0,
				skillLevel = 1,
				targetRid = 2,
				targetRidPetIndex = 3,
			}

			public long skillId
			{
				get { return _skillId; }
				set { base.has_field.set_field((int)fields.skillId, true); this._skillId = value; }
			}

			public bool HasSkillId { get { return base.has_field.has_field((int)fields.skillId); } }

			public long skillLevel
			{
				get { return _skillLevel; }
				set { base.has_field.set_field((int)fields.skillLevel, true); this._skillLevel = value; }
			}

			public bool HasSkillLevel { get { return base.has_field.has_field((int)fields.skillLevel); } }

			public long targetRid
			{
				get { return _targetRid; }
				set { base.has_field.set_field((int)fields.targetRid, true); this._targetRid = value; }
			}

			public bool HasTargetRid { get { return base.has_field.has_field((int)fields.targetRid); } }

			public long targetRidPetIndex
			{
				get { return _targetRidPetIndex; }
				// Marks the field present before storing. A request that never sets
				// targetRidPetIndex omits tag 3 entirely, and HasTargetRidPetIndex stays false.
				set { base.has_field.set_field((int)fields.targetRidPetIndex, true); this._targetRidPetIndex = value; }
			}

			public bool HasTargetRidPetIndex { get { return base.has_field.has_field((int)fields.targetRidPetIndex); } }

			public request() : base(max_field_count)
			{ }

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Reads tags until -1. Unknown tags go to read_unknow_data, and duplicates keep the
			/// last value.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.skillId:
							this.skillId = base.deserialize.read_integer();
							break;

						case (int)fields.skillLevel:
							this.skillLevel = base.deserialize.read_integer();
							break;

						case (int)fields.targetRid:
							this.targetRid = base.deserialize.read_integer();
							break;

						case (int)fields.targetRidPetIndex:
							this.targetRidPetIndex = base.deserialize.read_integer();
							break;

						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Each field is written under its own tag only if its presence bit is set. The value
			/// from close is returned.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.skillId))
				{
					this.serialize.write_integer(this.skillId, (int)fields.skillId);
				}

				if (this.has_field.has_field((int)fields.skillLevel))
				{
					this.serialize.write_integer(this.skillLevel, (int)fields.skillLevel);
				}

				if (this.has_field.has_field((int)fields.targetRid))
				{
					this.serialize.write_integer(this.targetRid, (int)fields.targetRid);
				}

				if (this.has_field.has_field((int)fields.targetRidPetIndex))
				{
					this.serialize.write_integer(this.targetRidPetIndex, (int)fields.targetRidPetIndex);
				}

				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message with one boolean field.
		/// </summary>
		public class response : SprotoTypeBase
		{
			private static int max_field_count = 1;
			private bool _isOK;

			private enum fields
			{
				isOK = 0,
			}

			public bool isOK
			{
				get { return _isOK; }
				// Assigning false still marks isOK present, so encode writes it. An unassigned
				// isOK reads false with HasIsOK false.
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
			/// Writes isOK only if it was set, then returns the value from close.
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
