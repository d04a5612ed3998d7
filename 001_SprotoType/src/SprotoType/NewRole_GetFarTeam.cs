/*
 * Defines the request and response messages for NewRole_GetFarTeam as Sproto-encoded types. The
 * request carries three integers. The response carries a success flag, three integers and a list
 * of nested teamsInfos records. Each property setter records its field in the base class's
 * has_field set, and encode writes only the recorded fields, so a property never assigned is left
 * out of the output. The byte[] constructors call decode, which reads tags until read_tag returns
 * -1 and assigns values through the same setters. A decoded object therefore re-encodes with the
 * same set of fields.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Only a container that groups the request and response types; its own constructor does
	/// nothing, and callers work with the nested classes.
	/// </summary>
	public class NewRole_GetFarTeam
	{
		public NewRole_GetFarTeam()
		{
		}

		/// <summary>
		/// Request message: beginIndex, lastIndex and mapId, each an optional integer.
		/// </summary>
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Passed to the base constructor on every construction; it equals the number of
			/// members in fields (3), and the two are kept in step here.
			/// </summary>
			private static int max_field_count = 3;
			private long _beginIndex;
			private long _lastIndex;
			private long _mapId;

			/// <summary>
			/// Each member's value is its wire tag, so decode's switch and encode's writes agree on
			/// tags only through this enum. Renumbering a member changes the tag on the wire.
			/// </summary>
			private enum fields
			{
				beginIndex = 0,
				lastIndex = 1,
				mapId = 2,
			}

			public long beginIndex
			{
				get { return _beginIndex; }
				// The presence bit is set even for 0, so assigning 0 still causes encode to write
				// the field. A request never assigned beginIndex writes nothing for it, and the
				// getter returns 0 with HasBeginIndex false.
				set { base.has_field.set_field((int)fields.beginIndex, true); this._beginIndex = value; }
			}

			/// <summary>
			/// Use this to tell a transmitted 0 from an absent field, since the getter returns 0 in
			/// both cases.
			/// </summary>
			public bool HasBeginIndex { get { return base.has_field.has_field((int)fields.beginIndex); } }

			public long lastIndex
			{
				get { return _lastIndex; }
				set { base.has_field.set_field((int)fields.lastIndex, true); this._lastIndex = value; }
			}

			public bool HasLastIndex { get { return base.has_field.has_field((int)fields.lastIndex); } }

			public long mapId
			{
				get { return _mapId; }
				set { base.has_field.set_field((int)fields.mapId, true); this._mapId = value; }
			}

			public bool HasMapId { get { return base.has_field.has_field((int)fields.mapId); } }

			/// <summary>
			/// Starts with no field marked present; encode on a fresh instance writes no fields.
			/// </summary>
			public request() : base(max_field_count)
			{ }

			/// <summary>
			/// Decodes at construction, so the object is filled as soon as this returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			/// <summary>
			/// Loops over tags until read_tag returns -1. If a tag appears twice, the later value
			/// overwrites the earlier one, because each case assigns through the setter.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag()))
				{
					switch (tag)
					{
						case (int)fields.beginIndex:
							this.beginIndex = base.deserialize.read_integer();
							break;

						case (int)fields.lastIndex:
							this.lastIndex = base.deserialize.read_integer();
							break;

						case (int)fields.mapId:
							this.mapId = base.deserialize.read_integer();
							break;

						// Tags not in fields go to read_unknow_data and are never stored, so no
						// property or presence bit changes for them.
						default:
							base.deserialize.read_unknow_data();
							break;
					}
				}
			}

			/// <summary>
			/// Writes the present fields in ascending tag order (0, 1, 2) between open and close,
			/// and returns the value from close.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);

				if (this.has_field.has_field((int)fields.beginIndex))
				{
					this.serialize.write_integer(this.beginIndex, (int)fields.beginIndex);
				}

				if (this.has_field.has_field((int)fields.lastIndex))
				{
					this.serialize.write_integer(this.lastIndex, (int)fields.lastIndex);
				}

				if (this.has_field.has_field((int)fields.mapId))
				{
					this.serialize.write_integer(this.mapId, (int)fields.mapId);
				}

				// close must run after every write, and its result is the return value of encode.
				return base.serialize.close();
			}
		}

		/// <summary>
		/// Response message: isOK, maxIndex, beginIndex, lastIndex and a list of teamsInfos
		/// entries.
		/// </summary>
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Equals the five members of fields below.
			/// </summary>
			private static int max_field_count = 5;
			private bool _isOK;
			private long _maxIndex;
			private long _beginIndex;
			private long _lastIndex;
			/// <summary>
			/// Stays null until assigned or decoded; HasTeamsInfo reports whether it was set.
			/// </summary>
			private List<teamsInfos> _teamsInfo;

			private enum fields
			{
				isOK = 0,
				maxIndex = 1,
				beginIndex = 2,
				lastIndex = 3,
				teamsInfo = 4,
			}

			public bool isOK
			{
				get { return _isOK; }
				set { base.has_field.set_field((int)fields.isOK, true); this._isOK = value; }
			}

			public bool HasIsOK { get { return base.has_field.has_field((int)fields.isOK); } }

			public long maxIndex
			{
				get { return _maxIndex; }
				set { base.has_field.set_field((int)fields.maxIndex, true); this._maxIndex = value; }
			}

			public bool HasMaxIndex { get { return base.has_field.has_field((int)fields.maxIndex); } }

			public long beginIndex
			{
				get { return _beginIndex; }
				set { base.has_field.set_field((int)fields.beginIndex, true); this._beginIndex = value; }
			}

			public bool HasBeginIndex { get { return base.has_field.has_field((int)fields.beginIndex); } }

			public long lastIndex
			{
				get { return _lastIndex; }
				set { base.has_field.set_field((int)fields.lastIndex, true); this._lastIndex = value; }
			}

			public bool HasLastIndex { get { return base.has_field.has_field((int)fields.lastIndex); } }

			public List<teamsInfos> teamsInfo
			{
				get { return _teamsInfo; }
				// Assigning null still sets the presence bit, so HasTeamsInfo becomes true even
				// though the list is null.
				set { base.has_field.set_field((int)fields.teamsInfo, true); this._teamsInfo = value; }
			}

			public bool HasTeamsInfo { get { return base.has_field.has_field((int)fields.teamsInfo); } }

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

						case (int)fields.maxIndex:
							this.maxIndex = base.deserialize.read_integer();
							break;

						case (int)fields.beginIndex:
							this.beginIndex = base.deserialize.read_integer();
							break;

						case (int)fields.lastIndex:
							this.lastIndex = base.deserialize.read_integer();
							break;

						case (int)fields.teamsInfo:
							// Reads the whole list for this tag in one call, with elements typed
							// as the nested teamsInfos class.
							this.teamsInfo = base.deserialize.read_obj_list<teamsInfos>();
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

				if (this.has_field.has_field((int)fields.maxIndex))
				{
					this.serialize.write_integer(this.maxIndex, (int)fields.maxIndex);
				}

				if (this.has_field.has_field((int)fields.beginIndex))
				{
					this.serialize.write_integer(this.beginIndex, (int)fields.beginIndex);
				}

				if (this.has_field.has_field((int)fields.lastIndex))
				{
					this.serialize.write_integer(this.lastIndex, (int)fields.lastIndex);
				}

				if (this.has_field.has_field((int)fields.teamsInfo))
				{
					// The whole list is written under a single tag, the counterpart of
					// read_obj_list in decode.
					this.serialize.write_obj<teamsInfos>(this.teamsInfo, (int)fields.teamsInfo);
				}

				return base.serialize.close();
			}

			/// <summary>
			/// A record nested inside response, encoded with the same has_field pattern. It has
			/// seven optional fields, tagged 0 to 6 in fields order.
			/// </summary>
			public class teamsInfos : SprotoTypeBase
			{
				/// <summary>
				/// Equals the seven members of this class's fields enum. This count is separate
				/// from the outer response's own max_field_count.
				/// </summary>
				private static int max_field_count = 7;
				private long _learderRid;
				private long _headId;
				private long _level;
				private long _trans;
				/// <summary>
				/// The only boolean field in this record; it is read with read_boolean and written
				/// with write_boolean, unlike the integer fields.
				/// </summary>
				private bool _fastFlg;
				private long _leftNum;
				/// <summary>
				/// A string field. Its default is null until it is assigned or decoded.
				/// </summary>
				private string _name;

				private enum fields
				{
					learderRid = 0,
					headId = 1,
					level = 2,
					trans = 3,
					fastFlg = 4,
					leftNum = 5,
					name = 6,
				}

				public long learderRid
				{
					get { return _learderRid; }
					set { base.has_field.set_field((int)fields.learderRid, true); this._learderRid = value; }
				}

				public bool HasLearderRid { get { return base.has_field.has_field((int)fields.learderRid); } }

				public long headId
				{
					get { return _headId; }
					set { base.has_field.set_field((int)fields.headId, true); this._headId = value; }
				}

				public bool HasHeadId { get { return base.has_field.has_field((int)fields.headId); } }

				public long level
				{
					get { return _level; }
					set { base.has_field.set_field((int)fields.level, true); this._level = value; }
				}

				public bool HasLevel { get { return base.has_field.has_field((int)fields.level); } }

				public long trans
				{
					get { return _trans; }
					set { base.has_field.set_field((int)fields.trans, true); this._trans = value; }
				}

				public bool HasTrans { get { return base.has_field.has_field((int)fields.trans); } }

				public bool fastFlg
				{
					get { return _fastFlg; }
					set { base.has_field.set_field((int)fields.fastFlg, true); this._fastFlg = value; }
				}

				public bool HasFastFlg { get { return base.has_field.has_field((int)fields.fastFlg); } }

				public long leftNum
				{
					get { return _leftNum; }
					set { base.has_field.set_field((int)fields.leftNum, true); this._leftNum = value; }
				}

				public bool HasLeftNum { get { return base.has_field.has_field((int)fields.leftNum); } }

				public string name
				{
					get { return _name; }
					set { base.has_field.set_field((int)fields.name, true); this._name = value; }
				}

				public bool HasName { get { return base.has_field.has_field((int)fields.name); } }

				public teamsInfos() : base(max_field_count)
				{ }

				public teamsInfos(byte[] buffer) : base(max_field_count, buffer)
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
							case (int)fields.learderRid:
								this.learderRid = base.deserialize.read_integer();
								break;

							case (int)fields.headId:
								this.headId = base.deserialize.read_integer();
								break;

							case (int)fields.level:
								this.level = base.deserialize.read_integer();
								break;

							case (int)fields.trans:
								this.trans = base.deserialize.read_integer();
								break;

							case (int)fields.fastFlg:
								this.fastFlg = base.deserialize.read_boolean();
								break;

							case (int)fields.leftNum:
								this.leftNum = base.deserialize.read_integer();
								break;

							case (int)fields.name:
								// The only string field, read with read_string; every other field
								// here is an integer or a boolean.
								this.name = base.deserialize.read_string();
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

					if (this.has_field.has_field((int)fields.learderRid))
					{
						this.serialize.write_integer(this.learderRid, (int)fields.learderRid);
					}

					if (this.has_field.has_field((int)fields.headId))
					{
						this.serialize.write_integer(this.headId, (int)fields.headId);
					}

					if (this.has_field.has_field((int)fields.level))
					{
						this.serialize.write_integer(this.level, (int)fields.level);
					}

					if (this.has_field.has_field((int)fields.trans))
					{
						this.serialize.write_integer(this.trans, (int)fields.trans);
					}

					if (this.has_field.has_field((int)fields.fastFlg))
					{
						this.serialize.write_boolean(this.fastFlg, (int)fields.fastFlg);
					}

					if (this.has_field.has_field((int)fields.leftNum))
					{
						this.serialize.write_integer(this.leftNum, (int)fields.leftNum);
					}

					if (this.has_field.has_field((int)fields.name))
					{
						this.serialize.write_string(this.name, (int)fields.name);
					}

					// Returns the value from close, as the outer types do.
					return base.serialize.close();
				}
			}

		}
	}
}
