/*
 * Defines request and response messages for the Sproto binary protocol. Each outer class groups
 * one exchange: clearing pet-catch records, paging through pet-catch records, switching fast
 * battle on or off, and changing fast-battle command and HP settings. Every message derives from
 * Sproto.SprotoTypeBase and follows the same pattern. Each property setter sets a presence bit in
 * has_field, encode writes only the fields whose bit is set, and decode reads tags until read_tag
 * returns -1, sending each known tag back through its setter so decoded fields are marked present.
 * The byte-array constructor decodes at once, the parameterless one starts with no field present,
 * and unknown tags are skipped instead of failing.
 */
namespace SprotoType
{
    /// <summary>
    /// Outer class with no members of its own; it only pairs the request and response types used
    /// together for one exchange.
    /// </summary>
    public class WaiGua_CatchPetSettingCleanDelInfo
	{
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Passed to the base constructor as the number of presence slots; the setters below
			/// use indexes 0 up to this count minus one, so adding a field means giving it the next
			/// index and raising this count.
			/// </summary>
			private static int max_field_count = 1;

			public       long petId
			{
				get
				{
					return  _petId;
				}
				set
				{
					// The presence bit is set on every assignment, including assigning 0, so an
					// explicit default is still sent; nothing in this class clears the bit again.
					has_field.set_field(0,true);
					 _petId = value;
				}
			}
			/// <summary>
			/// The getter returns 0 both when petId was never set and when 0 was sent, so this flag
			/// is the only way to tell those cases apart.
			/// </summary>
			public bool HasPetId
			{
				get
				{
					return has_field.has_field(0);
				}
			}


            /// <summary>
            /// Starts empty: every Has property is false until a setter runs, and encode would
            /// write no fields.
            /// </summary>
            public request() : base(max_field_count)
			{
			}

            /// <summary>
            /// The base takes the buffer first and decode then fills the properties, so the object
            /// is complete when the constructor returns; a buffer with no tags leaves every Has
            /// property false.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            protected override void decode()
			{
				// read_tag returns -1 when the message ends; each case must consume exactly its
				// own value so the next read_tag starts at the following field.
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						// Assigning through the property instead of _petId is what marks decoded
						// data as present; if the same tag appeared twice, the later value would
						// win.
						petId = deserialize.read_integer();
						break;
					default:
						// Unknown tags have their value consumed and dropped, which keeps the loop
						// aligned when a peer sends fields this class does not define.
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				// open binds the serializer to the caller's stream, and close ends the message;
				// encode returns whatever int close reports.
				this.serialize.open(stream);
				// The guard keeps absent fields off the wire. Example: a new request with petId =
				// 5 writes only tag 0, and decoding those bytes gives HasPetId true and petId 5.
				if (this.has_field.has_field(0))
				{
					serialize.write_integer(petId, 0);
				}
				return this.serialize.close();
			}

			private long _petId;
		}

		/// <summary>
		/// Two fields, a bool at tag 0 and a long at tag 1; here each presence index equals its
		/// wire tag.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;

			public       bool isOK
			{
				get
				{
					return  _isOK;
				}
				set
				{
					has_field.set_field(0,true);
					 _isOK = value;
				}
			}
			public bool HasIsOK
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			public       long petId
			{
				get
				{
					return  _petId;
				}
				set
				{
					has_field.set_field(1,true);
					 _petId = value;
				}
			}
			public bool HasPetId
			{
				get
				{
					return has_field.has_field(1);
				}
			}


            public response() : base(max_field_count)
			{
			}

            public response(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						// The reader used for a tag must match the writer encode uses for that tag
						// (write_boolean for tag 0), otherwise the value would be misread.
						isOK = deserialize.read_boolean();
						break;
					case 1:
						petId = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(isOK, 0);
				}
				// Example: a response with only isOK = true writes just tag 0; the reader then
				// sees HasPetId false and petId 0.
				if (this.has_field.has_field(1))
				{
					serialize.write_integer(petId, 1);
				}
				return this.serialize.close();
			}

			private bool _isOK;
			private long _petId;
		}
    }

    /// <summary>
    /// The request carries petId and an index range, and the response returns a list of nested
    /// records along with its own index and petId.
    /// </summary>
    public class WaiGua_CatchPetSettingDelInfo
	{
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 3;

			public       long petId
			{
				get
				{
					return  _petId;
				}
				set
				{
					has_field.set_field(0,true);
					 _petId = value;
				}
			}
			public bool HasPetId
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			/// <summary>
			/// beginIndex and lastIndex are plain longs, and the code checks neither their order
			/// nor their sign; whatever the caller sets is encoded as it is.
			/// </summary>
			public       long beginIndex
			{
				get
				{
					return  _beginIndex;
				}
				set
				{
					has_field.set_field(1,true);
					 _beginIndex = value;
				}
			}
			public bool HasBeginIndex
			{
				get
				{
					return has_field.has_field(1);
				}
			}
			public       long lastIndex
			{
				get
				{
					return  _lastIndex;
				}
				set
				{
					has_field.set_field(2,true);
					 _lastIndex = value;
				}
			}
			public bool HasLastIndex
			{
				get
				{
					return has_field.has_field(2);
				}
			}


            public request() : base(max_field_count)
			{
			}

            /// <summary>
            /// Same decode-on-construct path as the other messages, with three integer tags.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            /// <summary>
            /// All three tags are read with read_integer, matching the three write_integer calls in
            /// encode.
            /// </summary>
            protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						petId = deserialize.read_integer();
						break;
					case 1:
						beginIndex = deserialize.read_integer();
						break;
					case 2:
						lastIndex = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				// Fields are written in ascending tag order (0, 1, 2) whatever order the
				// properties were set in.
				if (this.has_field.has_field(0))
				{
					serialize.write_integer(petId, 0);
				}
				if (this.has_field.has_field(1))
				{
					serialize.write_integer(beginIndex, 1);
				}
				if (this.has_field.has_field(2))
				{
					serialize.write_integer(lastIndex, 2);
				}
				return this.serialize.close();
			}

			private long _petId;
			private long _beginIndex;
			private long _lastIndex;
		}

		public class response : Sproto.SprotoTypeBase
		{
            /// <summary>
            /// Nested record type sent as the elements of the response list. It has five long
            /// fields at tags 0 to 4 and keeps its own presence bits, separate from the outer
            /// response's bits.
            /// </summary>
            public class CatchPetDelInfo : Sproto.SprotoTypeBase
			{
				private static int max_field_count = 5;

				/// <summary>
				/// The property names of this record are used as they stand; each one is a long
				/// with its own presence bit and its own tag.
				/// </summary>
				public       long hp
				{
					get
					{
						return  _hp;
					}
					set
					{
						has_field.set_field(0,true);
						 _hp = value;
					}
				}
				public bool HasHp
				{
					get
					{
						return has_field.has_field(0);
					}
				}
				public       long gj
				{
					get
					{
						return  _gj;
					}
					set
					{
						has_field.set_field(1,true);
						 _gj = value;
					}
				}
				public bool HasGj
				{
					get
					{
						return has_field.has_field(1);
					}
				}
				public       long fy
				{
					get
					{
						return  _fy;
					}
					set
					{
						has_field.set_field(2,true);
						 _fy = value;
					}
				}
				public bool HasFy
				{
					get
					{
						return has_field.has_field(2);
					}
				}
				public       long mj
				{
					get
					{
						return  _mj;
					}
					set
					{
						has_field.set_field(3,true);
						 _mj = value;
					}
				}
				public bool HasMj
				{
					get
					{
						return has_field.has_field(3);
					}
				}
				public       long date
				{
					get
					{
						return  _date;
					}
					set
					{
						has_field.set_field(4,true);
						 _date = value;
					}
				}
				public bool HasDate
				{
					get
					{
						return has_field.has_field(4);
					}
				}


                /// <summary>
                /// Empty record with no field present; set its properties before adding it to the
                /// outer list, or it encodes with no fields.
                /// </summary>
                public CatchPetDelInfo() : base(max_field_count)
			    {
			    }

                /// <summary>
                /// Decodes a single record from its own bytes, using the same tag loop as the outer
                /// messages.
                /// </summary>
                public CatchPetDelInfo(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Example: a record with only hp and date set encodes tags 0 and 4; decoding it
                /// back gives HasHp and HasDate true and HasGj, HasFy and HasMj false, with those
                /// three reading 0.
                /// </summary>
                protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							hp = deserialize.read_integer();
							break;
						case 1:
							gj = deserialize.read_integer();
							break;
						case 2:
							fy = deserialize.read_integer();
							break;
						case 3:
							mj = deserialize.read_integer();
							break;
						case 4:
							date = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Each of the five bits is checked in order, so the record's bytes always list the
				/// present fields in tag order 0 to 4.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream)
				{
					this.serialize.open(stream);
					if (this.has_field.has_field(0))
					{
						serialize.write_integer(hp, 0);
					}
					if (this.has_field.has_field(1))
					{
						serialize.write_integer(gj, 1);
					}
					if (this.has_field.has_field(2))
					{
						serialize.write_integer(fy, 2);
					}
					if (this.has_field.has_field(3))
					{
						serialize.write_integer(mj, 3);
					}
					if (this.has_field.has_field(4))
					{
						serialize.write_integer(date, 4);
					}
					return this.serialize.close();
				}

				private long _hp;
				private long _gj;
				private long _fy;
				private long _mj;
				private long _date;
			}
			/// <summary>
			/// Declared after the nested class, which does not matter to C#; it sizes this
			/// response's four presence slots, 0 to 3.
			/// </summary>
			private static int max_field_count = 4;

			public       bool isOK
			{
				get
				{
					return  _isOK;
				}
				set
				{
					has_field.set_field(0,true);
					 _isOK = value;
				}
			}
			public bool HasIsOK
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			/// <summary>
			/// Assigning the list marks it present, but adding or removing items in the stored list
			/// later does not touch the bit, so presence follows the assignment and not the
			/// contents.
			/// </summary>
			public       System.Collections.Generic.List<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo>   list
			{
				get
				{
					return  _list;
				}
				set
				{
					// An empty list assigned here is still marked present and goes through
					// write_obj in encode.
					has_field.set_field(1,true);
					 _list = value;
				}
			}
			public bool HasList
			{
				get
				{
					return has_field.has_field(1);
				}
			}
			public       long bigIndex
			{
				get
				{
					return  _bigIndex;
				}
				set
				{
					has_field.set_field(2,true);
					 _bigIndex = value;
				}
			}
			public bool HasBigIndex
			{
				get
				{
					return has_field.has_field(2);
				}
			}
			public       long petId
			{
				get
				{
					return  _petId;
				}
				set
				{
					has_field.set_field(3,true);
					 _petId = value;
				}
			}
			public bool HasPetId
			{
				get
				{
					return has_field.has_field(3);
				}
			}

			public response() : base(max_field_count)
			{
			}

                /// <summary>
                /// Decodes the whole response, including every nested record in the list, before
                /// returning.
                /// </summary>
                public response(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						isOK = deserialize.read_boolean();
						break;
					case 1:
						// read_obj_list decodes the element sequence into a list of
						// CatchPetDelInfo, which is then assigned through the setter, so HasList
						// is true once tag 1 has been read.
						list = deserialize.read_obj_list<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo>();
						break;
					case 2:
						bigIndex = deserialize.read_integer();
						break;
					case 3:
						petId = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(isOK, 0);
				}
				if (this.has_field.has_field(1))
				{
					// The whole stored list is written under tag 1, and each element carries only
					// the fields set on that record.
					serialize.write_obj<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo>(list, 1);
				}
				if (this.has_field.has_field(2))
				{
					// bigIndex and petId come after the list in tag order, at tags 2 and 3.
					serialize.write_integer(bigIndex, 2);
				}
				if (this.has_field.has_field(3))
				{
					serialize.write_integer(petId, 3);
				}
				return this.serialize.close();
			}

			private bool _isOK;
			private System.Collections.Generic.List<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo> _list;
			private long _bigIndex;
			private long _petId;
		}
	}

    /// <summary>
    /// Switching exchange with one boolean in each direction.
    /// </summary>
    public class WaiGua_FastBattleHandle
	{
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			/// <summary>
			/// As elsewhere, setting flg to false still marks it present, so false is sent
			/// explicitly.
			/// </summary>
			public       bool flg
			{
				get
				{
					return  _flg;
				}
				set
				{
					has_field.set_field(0,true);
					 _flg = value;
				}
			}
			public bool HasFlg
			{
				get
				{
					return has_field.has_field(0);
				}
			}


            public request() : base(max_field_count)
			{
			}

            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						flg = deserialize.read_boolean();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(flg, 0);
				}
				return this.serialize.close();
			}

			private bool _flg;
		}

		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The response reserves two presence slots but defines only flg, which uses slot 0.
			/// </summary>
			private static int max_field_count = 2;

			public       bool flg
			{
				get
				{
					return  _flg;
				}
				set
				{
					// flg uses presence bit 0 while its wire tag is 1 (see decode and encode
					// below), so in this class the bit index and the tag are not the same number.
					has_field.set_field(0,true);
					 _flg = value;
				}
			}
			public bool HasFlg
			{
				get
				{
					return has_field.has_field(0);
				}
			}

			public response() : base(max_field_count)
			{
			}

                public response(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					// Only tag 1 is read into flg; a tag 0 falls to the default branch and is
					// skipped, so bytes carrying flg under tag 0, as the request writes it, would
					// leave HasFlg false here.
					case 1:
						flg = deserialize.read_boolean();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					// The guard checks bit 0, but the value is written under tag 1, the tag decode
					// reads back above.
					serialize.write_boolean(flg, 1);
				}
				return this.serialize.close();
			}

			private bool _flg;
		}
	}

    /// <summary>
    /// Settings-change exchange: a request of fifteen optional fields, and a response that only
    /// reports isOK.
    /// </summary>
    public class WaiGua_FastBattleSettingChange
	{
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Fifteen slots for presence indexes 0 to 14, each equal to its wire tag.
			/// </summary>
			private static int max_field_count = 15;

			/// <summary>
			/// The fields run in two groups of six, role then pet (tags 0 to 5 and 6 to 11), each
			/// being a flag, a command number, three strings and a rule number; the last three tags
			/// follow the pet group.
			/// </summary>
			public       bool firstRoleCmdFlg
			{
				get
				{
					return  _firstRoleCmdFlg;
				}
				set
				{
					has_field.set_field(0,true);
					 _firstRoleCmdFlg = value;
				}
			}
			public bool HasFirstRoleCmdFlg
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			public       long firstRoleCmd
			{
				get
				{
					return  _firstRoleCmd;
				}
				set
				{
					has_field.set_field(1,true);
					 _firstRoleCmd = value;
				}
			}
			public bool HasFirstRoleCmd
			{
				get
				{
					return has_field.has_field(1);
				}
			}
			/// <summary>
			/// A string field reads back as null until it is set or decoded; assigning null still
			/// sets the presence bit.
			/// </summary>
			public       string firstRoleCmdArg
			{
				get
				{
					return  _firstRoleCmdArg;
				}
				set
				{
					has_field.set_field(2,true);
					 _firstRoleCmdArg = value;
				}
			}
			public bool HasFirstRoleCmdArg
			{
				get
				{
					return has_field.has_field(2);
				}
			}
			public       string firstRoleCmdArgEx
			{
				get
				{
					return  _firstRoleCmdArgEx;
				}
				set
				{
					has_field.set_field(3,true);
					 _firstRoleCmdArgEx = value;
				}
			}
			public bool HasFirstRoleCmdArgEx
			{
				get
				{
					return has_field.has_field(3);
				}
			}
			public       string firstRoleCmdArgTarget
			{
				get
				{
					return  _firstRoleCmdArgTarget;
				}
				set
				{
					has_field.set_field(4,true);
					 _firstRoleCmdArgTarget = value;
				}
			}
			public bool HasFirstRoleCmdArgTarget
			{
				get
				{
					return has_field.has_field(4);
				}
			}
			public       long firstRoleCmdArgTargetRule
			{
				get
				{
					return  _firstRoleCmdArgTargetRule;
				}
				set
				{
					has_field.set_field(5,true);
					 _firstRoleCmdArgTargetRule = value;
				}
			}
			public bool HasFirstRoleCmdArgTargetRule
			{
				get
				{
					return has_field.has_field(5);
				}
			}
			public       bool firstPetCmdFlg
			{
				get
				{
					return  _firstPetCmdFlg;
				}
				set
				{
					has_field.set_field(6,true);
					 _firstPetCmdFlg = value;
				}
			}
			public bool HasFirstPetCmdFlg
			{
				get
				{
					return has_field.has_field(6);
				}
			}
			public       long firstPetCmd
			{
				get
				{
					return  _firstPetCmd;
				}
				set
				{
					has_field.set_field(7,true);
					 _firstPetCmd = value;
				}
			}
			public bool HasFirstPetCmd
			{
				get
				{
					return has_field.has_field(7);
				}
			}
			public       string firstPetCmdArg
			{
				get
				{
					return  _firstPetCmdArg;
				}
				set
				{
					has_field.set_field(8,true);
					 _firstPetCmdArg = value;
				}
			}
			public bool HasFirstPetCmdArg
			{
				get
				{
					return has_field.has_field(8);
				}
			}
			public       string firstPetCmdArgEx
			{
				get
				{
					return  _firstPetCmdArgEx;
				}
				set
				{
					has_field.set_field(9,true);
					 _firstPetCmdArgEx = value;
				}
			}
			public bool HasFirstPetCmdArgEx
			{
				get
				{
					return has_field.has_field(9);
				}
			}
			public       string firstPetCmdArgTarget
			{
				get
				{
					return  _firstPetCmdArgTarget;
				}
				set
				{
					has_field.set_field(10,true);
					 _firstPetCmdArgTarget = value;
				}
			}
			public bool HasFirstPetCmdArgTarget
			{
				get
				{
					return has_field.has_field(10);
				}
			}
			public       long firstPetCmdArgTargetRule
			{
				get
				{
					return  _firstPetCmdArgTargetRule;
				}
				set
				{
					has_field.set_field(11,true);
					 _firstPetCmdArgTargetRule = value;
				}
			}
			public bool HasFirstPetCmdArgTargetRule
			{
				get
				{
					return has_field.has_field(11);
				}
			}
			/// <summary>
			/// Tags 12 to 14 are not part of the role or pet groups, and each has its own presence
			/// bit.
			/// </summary>
			public       bool isAutoEscape
			{
				get
				{
					return  _isAutoEscape;
				}
				set
				{
					has_field.set_field(12,true);
					 _isAutoEscape = value;
				}
			}
			public bool HasIsAutoEscape
			{
				get
				{
					return has_field.has_field(12);
				}
			}
			public       long roleCmdArgTargetRule
			{
				get
				{
					return  _roleCmdArgTargetRule;
				}
				set
				{
					has_field.set_field(13,true);
					 _roleCmdArgTargetRule = value;
				}
			}
			public bool HasRoleCmdArgTargetRule
			{
				get
				{
					return has_field.has_field(13);
				}
			}
			public       long petCmdArgTargetRule
			{
				get
				{
					return  _petCmdArgTargetRule;
				}
				set
				{
					has_field.set_field(14,true);
					 _petCmdArgTargetRule = value;
				}
			}
			public bool HasPetCmdArgTargetRule
			{
				get
				{
					return has_field.has_field(14);
				}
			}


            public request() : base(max_field_count)
			{
			}

            /// <summary>
            /// The full fifteen-field request is decoded inside the constructor, so absent fields
            /// keep their defaults (false, 0 or null) and their Has properties stay false.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            /// <summary>
            /// Three readers are used here, read_boolean, read_integer and read_string, and each
            /// tag must use the same type that encode writes for it.
            /// </summary>
            protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						firstRoleCmdFlg = deserialize.read_boolean();
						break;
					case 1:
						firstRoleCmd = deserialize.read_integer();
						break;
					case 2:
						firstRoleCmdArg = deserialize.read_string();
						break;
					case 3:
						firstRoleCmdArgEx = deserialize.read_string();
						break;
					case 4:
						firstRoleCmdArgTarget = deserialize.read_string();
						break;
					case 5:
						firstRoleCmdArgTargetRule = deserialize.read_integer();
						break;
					case 6:
						firstPetCmdFlg = deserialize.read_boolean();
						break;
					case 7:
						firstPetCmd = deserialize.read_integer();
						break;
					case 8:
						firstPetCmdArg = deserialize.read_string();
						break;
					case 9:
						firstPetCmdArgEx = deserialize.read_string();
						break;
					case 10:
						firstPetCmdArgTarget = deserialize.read_string();
						break;
					case 11:
						firstPetCmdArgTargetRule = deserialize.read_integer();
						break;
					case 12:
						isAutoEscape = deserialize.read_boolean();
						break;
					case 13:
						roleCmdArgTargetRule = deserialize.read_integer();
						break;
					case 14:
						petCmdArgTargetRule = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				// Each of the fifteen fields is guarded by its own bit, so a request that sets
				// only isAutoEscape sends tag 12 alone.
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(firstRoleCmdFlg, 0);
				}
				if (this.has_field.has_field(1))
				{
					serialize.write_integer(firstRoleCmd, 1);
				}
				if (this.has_field.has_field(2))
				{
					serialize.write_string(firstRoleCmdArg, 2);
				}
				if (this.has_field.has_field(3))
				{
					serialize.write_string(firstRoleCmdArgEx, 3);
				}
				if (this.has_field.has_field(4))
				{
					serialize.write_string(firstRoleCmdArgTarget, 4);
				}
				if (this.has_field.has_field(5))
				{
					serialize.write_integer(firstRoleCmdArgTargetRule, 5);
				}
				if (this.has_field.has_field(6))
				{
					serialize.write_boolean(firstPetCmdFlg, 6);
				}
				if (this.has_field.has_field(7))
				{
					serialize.write_integer(firstPetCmd, 7);
				}
				if (this.has_field.has_field(8))
				{
					serialize.write_string(firstPetCmdArg, 8);
				}
				if (this.has_field.has_field(9))
				{
					serialize.write_string(firstPetCmdArgEx, 9);
				}
				if (this.has_field.has_field(10))
				{
					serialize.write_string(firstPetCmdArgTarget, 10);
				}
				if (this.has_field.has_field(11))
				{
					serialize.write_integer(firstPetCmdArgTargetRule, 11);
				}
				if (this.has_field.has_field(12))
				{
					serialize.write_boolean(isAutoEscape, 12);
				}
				if (this.has_field.has_field(13))
				{
					serialize.write_integer(roleCmdArgTargetRule, 13);
				}
				if (this.has_field.has_field(14))
				{
					serialize.write_integer(petCmdArgTargetRule, 14);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Backing fields hold the values; only the properties update has_field, so writing
			/// these fields directly inside the class would change a value without marking it
			/// present.
			/// </summary>
			private bool _firstRoleCmdFlg;
			private long _firstRoleCmd;
			private string _firstRoleCmdArg;
			private string _firstRoleCmdArgEx;
			private string _firstRoleCmdArgTarget;
			private long _firstRoleCmdArgTargetRule;
			private bool _firstPetCmdFlg;
			private long _firstPetCmd;
			private string _firstPetCmdArg;
			private string _firstPetCmdArgEx;
			private string _firstPetCmdArgTarget;
			private long _firstPetCmdArgTargetRule;
			private bool _isAutoEscape;
			private long _roleCmdArgTargetRule;
			private long _petCmdArgTargetRule;
		}

		/// <summary>
		/// Single-field response whose presence index and wire tag are both 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public       bool isOK
			{
				get
				{
					return  _isOK;
				}
				set
				{
					has_field.set_field(0,true);
					 _isOK = value;
				}
			}
			public bool HasIsOK
			{
				get
				{
					return has_field.has_field(0);
				}
			}

			public response() : base(max_field_count)
			{
			}

                public response(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Only tag 0 is read; any other tag is skipped.
                /// </summary>
                protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						isOK = deserialize.read_boolean();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(isOK, 0);
				}
				return this.serialize.close();
			}

			private bool _isOK;
		}
	}

    /// <summary>
    /// Same shape as the settings-change exchange, but with sixteen request fields in three groups:
    /// role (tags 0 to 5), pet (tags 6 to 11) and item (tags 12 to 15).
    /// </summary>
    public class WaiGua_FastBattleSettingHpChange
	{
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Sixteen slots for presence indexes 0 to 15, each equal to its wire tag.
			/// </summary>
			private static int max_field_count = 16;

			public       bool hpRoleCmdFlg
			{
				get
				{
					return  _hpRoleCmdFlg;
				}
				set
				{
					has_field.set_field(0,true);
					 _hpRoleCmdFlg = value;
				}
			}
			public bool HasHpRoleCmdFlg
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			/// <summary>
			/// The role and pet groups each have a flag, two strings and three long values; the
			/// item group has a flag and three longs but no strings.
			/// </summary>
			public       string hpRoleCmdArg
			{
				get
				{
					return  _hpRoleCmdArg;
				}
				set
				{
					has_field.set_field(1,true);
					 _hpRoleCmdArg = value;
				}
			}
			public bool HasHpRoleCmdArg
			{
				get
				{
					return has_field.has_field(1);
				}
			}
			public       string hpRoleCmdArgEx
			{
				get
				{
					return  _hpRoleCmdArgEx;
				}
				set
				{
					has_field.set_field(2,true);
					 _hpRoleCmdArgEx = value;
				}
			}
			public bool HasHpRoleCmdArgEx
			{
				get
				{
					return has_field.has_field(2);
				}
			}
			/// <summary>
			/// None of the long values is checked for range here, so any long the caller sets is
			/// encoded unchanged.
			/// </summary>
			public       long hpRoleHpRolePer
			{
				get
				{
					return  _hpRoleHpRolePer;
				}
				set
				{
					has_field.set_field(3,true);
					 _hpRoleHpRolePer = value;
				}
			}
			public bool HasHpRoleHpRolePer
			{
				get
				{
					return has_field.has_field(3);
				}
			}
			public       long hpRoleHpPetPer
			{
				get
				{
					return  _hpRoleHpPetPer;
				}
				set
				{
					has_field.set_field(4,true);
					 _hpRoleHpPetPer = value;
				}
			}
			public bool HasHpRoleHpPetPer
			{
				get
				{
					return has_field.has_field(4);
				}
			}
			public       long hpRoleHpRidePer
			{
				get
				{
					return  _hpRoleHpRidePer;
				}
				set
				{
					has_field.set_field(5,true);
					 _hpRoleHpRidePer = value;
				}
			}
			public bool HasHpRoleHpRidePer
			{
				get
				{
					return has_field.has_field(5);
				}
			}
			public       bool hpPetCmdFlg
			{
				get
				{
					return  _hpPetCmdFlg;
				}
				set
				{
					has_field.set_field(6,true);
					 _hpPetCmdFlg = value;
				}
			}
			public bool HasHpPetCmdFlg
			{
				get
				{
					return has_field.has_field(6);
				}
			}
			public       string hpPetCmdArg
			{
				get
				{
					return  _hpPetCmdArg;
				}
				set
				{
					has_field.set_field(7,true);
					 _hpPetCmdArg = value;
				}
			}
			public bool HasHpPetCmdArg
			{
				get
				{
					return has_field.has_field(7);
				}
			}
			public       string hpPetCmdArgEx
			{
				get
				{
					return  _hpPetCmdArgEx;
				}
				set
				{
					has_field.set_field(8,true);
					 _hpPetCmdArgEx = value;
				}
			}
			public bool HasHpPetCmdArgEx
			{
				get
				{
					return has_field.has_field(8);
				}
			}
			public       long hpPetHpRolePer
			{
				get
				{
					return  _hpPetHpRolePer;
				}
				set
				{
					has_field.set_field(9,true);
					 _hpPetHpRolePer = value;
				}
			}
			public bool HasHpPetHpRolePer
			{
				get
				{
					return has_field.has_field(9);
				}
			}
			public       long hpPetHpPetPer
			{
				get
				{
					return  _hpPetHpPetPer;
				}
				set
				{
					has_field.set_field(10,true);
					 _hpPetHpPetPer = value;
				}
			}
			public bool HasHpPetHpPetPer
			{
				get
				{
					return has_field.has_field(10);
				}
			}
			public       long hpPetHpRidePer
			{
				get
				{
					return  _hpPetHpRidePer;
				}
				set
				{
					has_field.set_field(11,true);
					 _hpPetHpRidePer = value;
				}
			}
			public bool HasHpPetHpRidePer
			{
				get
				{
					return has_field.has_field(11);
				}
			}
			/// <summary>
			/// Start of the item group; its flag and three longs use tags 12 to 15.
			/// </summary>
			public       bool hpItemCmdFlg
			{
				get
				{
					return  _hpItemCmdFlg;
				}
				set
				{
					has_field.set_field(12,true);
					 _hpItemCmdFlg = value;
				}
			}
			public bool HasHpItemCmdFlg
			{
				get
				{
					return has_field.has_field(12);
				}
			}
			public       long hpItemHpRolePer
			{
				get
				{
					return  _hpItemHpRolePer;
				}
				set
				{
					has_field.set_field(13,true);
					 _hpItemHpRolePer = value;
				}
			}
			public bool HasHpItemHpRolePer
			{
				get
				{
					return has_field.has_field(13);
				}
			}
			public       long hpItemHpPetPer
			{
				get
				{
					return  _hpItemHpPetPer;
				}
				set
				{
					has_field.set_field(14,true);
					 _hpItemHpPetPer = value;
				}
			}
			public bool HasHpItemHpPetPer
			{
				get
				{
					return has_field.has_field(14);
				}
			}
			public       long hpItemHpRidePer
			{
				get
				{
					return  _hpItemHpRidePer;
				}
				set
				{
					has_field.set_field(15,true);
					 _hpItemHpRidePer = value;
				}
			}
			public bool HasHpItemHpRidePer
			{
				get
				{
					return has_field.has_field(15);
				}
			}


            public request() : base(max_field_count)
			{
			}

            /// <summary>
            /// The sixteen-field request is decoded in the constructor, and fields missing from the
            /// buffer keep their defaults.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            /// <summary>
            /// Tag-to-reader mapping: booleans at 0, 6 and 12, strings at 1, 2, 7 and 8, and
            /// integers everywhere else; encode must keep the same mapping.
            /// </summary>
            protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						hpRoleCmdFlg = deserialize.read_boolean();
						break;
					case 1:
						hpRoleCmdArg = deserialize.read_string();
						break;
					case 2:
						hpRoleCmdArgEx = deserialize.read_string();
						break;
					case 3:
						hpRoleHpRolePer = deserialize.read_integer();
						break;
					case 4:
						hpRoleHpPetPer = deserialize.read_integer();
						break;
					case 5:
						hpRoleHpRidePer = deserialize.read_integer();
						break;
					case 6:
						hpPetCmdFlg = deserialize.read_boolean();
						break;
					case 7:
						hpPetCmdArg = deserialize.read_string();
						break;
					case 8:
						hpPetCmdArgEx = deserialize.read_string();
						break;
					case 9:
						hpPetHpRolePer = deserialize.read_integer();
						break;
					case 10:
						hpPetHpPetPer = deserialize.read_integer();
						break;
					case 11:
						hpPetHpRidePer = deserialize.read_integer();
						break;
					case 12:
						hpItemCmdFlg = deserialize.read_boolean();
						break;
					case 13:
						hpItemHpRolePer = deserialize.read_integer();
						break;
					case 14:
						hpItemHpPetPer = deserialize.read_integer();
						break;
					case 15:
						hpItemHpRidePer = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				// Writes are in ascending tag order, and each is skipped when its bit is clear; an
				// empty request encodes no fields at all.
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(hpRoleCmdFlg, 0);
				}
				if (this.has_field.has_field(1))
				{
					serialize.write_string(hpRoleCmdArg, 1);
				}
				if (this.has_field.has_field(2))
				{
					serialize.write_string(hpRoleCmdArgEx, 2);
				}
				if (this.has_field.has_field(3))
				{
					serialize.write_integer(hpRoleHpRolePer, 3);
				}
				if (this.has_field.has_field(4))
				{
					serialize.write_integer(hpRoleHpPetPer, 4);
				}
				if (this.has_field.has_field(5))
				{
					serialize.write_integer(hpRoleHpRidePer, 5);
				}
				if (this.has_field.has_field(6))
				{
					serialize.write_boolean(hpPetCmdFlg, 6);
				}
				if (this.has_field.has_field(7))
				{
					serialize.write_string(hpPetCmdArg, 7);
				}
				if (this.has_field.has_field(8))
				{
					serialize.write_string(hpPetCmdArgEx, 8);
				}
				if (this.has_field.has_field(9))
				{
					serialize.write_integer(hpPetHpRolePer, 9);
				}
				if (this.has_field.has_field(10))
				{
					serialize.write_integer(hpPetHpPetPer, 10);
				}
				if (this.has_field.has_field(11))
				{
					serialize.write_integer(hpPetHpRidePer, 11);
				}
				if (this.has_field.has_field(12))
				{
					serialize.write_boolean(hpItemCmdFlg, 12);
				}
				if (this.has_field.has_field(13))
				{
					serialize.write_integer(hpItemHpRolePer, 13);
				}
				if (this.has_field.has_field(14))
				{
					serialize.write_integer(hpItemHpPetPer, 14);
				}
				if (this.has_field.has_field(15))
				{
					serialize.write_integer(hpItemHpRidePer, 15);
				}
				return this.serialize.close();
			}

            /// <summary>
            /// Sixteen backing fields, one per presence index; changing one directly would skip
            /// has_field and leave it out of encode.
            /// </summary>
            private bool _hpRoleCmdFlg;
			private string _hpRoleCmdArg;
			private string _hpRoleCmdArgEx;
			private long _hpRoleHpRolePer;
			private long _hpRoleHpPetPer;
			private long _hpRoleHpRidePer;
			private bool _hpPetCmdFlg;
			private string _hpPetCmdArg;
			private string _hpPetCmdArgEx;
			private long _hpPetHpRolePer;
			private long _hpPetHpPetPer;
			private long _hpPetHpRidePer;
			private bool _hpItemCmdFlg;
			private long _hpItemHpRolePer;
			private long _hpItemHpPetPer;
			private long _hpItemHpRidePer;
		}

		/// <summary>
		/// Single-field result for the HP settings change; its presence index and wire tag are both
		/// 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public       bool isOK
			{
				get
				{
					return  _isOK;
				}
				set
				{
					has_field.set_field(0,true);
					 _isOK = value;
				}
			}
			public bool HasIsOK
			{
				get
				{
					return has_field.has_field(0);
				}
			}

			public response() : base(max_field_count)
			{
			}

                public response(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Only tag 0 is read into isOK; any other tag is consumed by read_unknow_data and
                /// ignored.
                /// </summary>
                protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						isOK = deserialize.read_boolean();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			/// <summary>
			/// With isOK unset, encode writes no fields, and the reader sees HasIsOK false.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					serialize.write_boolean(isOK, 0);
				}
				return this.serialize.close();
			}

			private bool _isOK;
		}
	}
}
