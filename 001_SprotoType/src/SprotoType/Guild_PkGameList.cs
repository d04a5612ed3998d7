/*
 * Defines a Sproto request with five integers and a string at tags 0 to 5, and a response carrying
 * a list of ten-field records. Each record mixes integers, strings and two integer lists. As
 * elsewhere, the buffer constructors decode immediately, setters flag their tag, and encode writes
 * only flagged tags in ascending order. The request and the record share member names such as rid,
 * pkType, type, num, name and status, but on different tag numbers. Copying between them must
 * therefore go through the properties, not the raw tags.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Guild_PkGameList
	{
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Six tags, 0 to 5; tag 5 is the only string.
			/// </summary>
			private static int max_field_count = 6;

			public request() : base(max_field_count)
			{}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							// In the request, rid is tag 0 and status is tag 1. In PkListInfoA,
							// status moves to tag 6 and pkType to tag 1.
							rid = this.deserialize.read_integer();
							break;
						case 1:
							status = this.deserialize.read_integer();
							break;
						case 2:
							pkType = this.deserialize.read_integer();
							break;
						case 3:
							type = this.deserialize.read_integer();
							break;
						case 4:
							num = this.deserialize.read_integer();
							break;
						case 5:
							name = this.deserialize.read_string();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				// Example: setting only rid and name writes tags 0 and 5. The decoder then leaves
				// status, pkType, type and num at 0 with their Has properties false.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.rid, 0);
				}
				if (this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.status, 1);
				}
				if (this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.pkType, 2);
				}
				if (this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.type, 3);
				}
				if (this.has_field.has_field(4))
				{
					this.serialize.write_integer(this.num, 4);
				}
				if (this.has_field.has_field(5))
				{
					this.serialize.write_string(this.name, 5);
				}
				return this.serialize.close();
			}

			private long _rid;
			public long rid
			{
				get { return _rid; }
				set 
				{
					this.has_field.set_field(0, true);
					_rid = value; 
				}
			}
			public bool HasRid
			{
				get { return this.has_field.has_field(0); }
			}
			private long _status;
			public long status
			{
				get { return _status; }
				set 
				{
					this.has_field.set_field(1, true);
					_status = value; 
				}
			}
			public bool HasStatus
			{
				get { return this.has_field.has_field(1); }
			}
			private long _pkType;
			public long pkType
			{
				get { return _pkType; }
				set 
				{
					this.has_field.set_field(2, true);
					_pkType = value; 
				}
			}
			public bool HasPkType
			{
				get { return this.has_field.has_field(2); }
			}
			private long _type;
			public long type
			{
				get { return _type; }
				set 
				{
					this.has_field.set_field(3, true);
					_type = value; 
				}
			}
			public bool HasType
			{
				get { return this.has_field.has_field(3); }
			}
			private long _num;
			public long num
			{
				get { return _num; }
				set 
				{
					this.has_field.set_field(4, true);
					_num = value; 
				}
			}
			public bool HasNum
			{
				get { return this.has_field.has_field(4); }
			}
			/// <summary>
			/// A null name is still written, because the flag is set before the value is stored.
			/// </summary>
			private string _name;
			public string name
			{
				get { return _name; }
				set 
				{
					this.has_field.set_field(5, true);
					_name = value; 
				}
			}
			public bool HasName
			{
				get { return this.has_field.has_field(5); }
			}
		}
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// One tag, the record list at tag 0.
			/// </summary>
			private static int max_field_count = 1;

			public response() : base(max_field_count)
			{}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							// Each element is decoded as PkListInfoA; the setter runs whenever tag
							// 0 appears, so the list is flagged present even when empty.
							pkListInfo = this.deserialize.read_obj_list<PkListInfoA>();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field(0))
				{
					this.serialize.write_obj(this.pkListInfo, 0);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Leaving this unset means encode sends a response with no fields, and a decoder sees
			/// HasPkListInfo false with the list still null.
			/// </summary>
			private List<Guild_PkGameList.response.PkListInfoA> _pkListInfo;
			public List<Guild_PkGameList.response.PkListInfoA> pkListInfo
			{
				get { return _pkListInfo; }
				set 
				{
					this.has_field.set_field(0, true);
					_pkListInfo = value; 
				}
			}
			public bool HasPkListInfo
			{
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// One record of the response list, holding ten tags, 0 to 9. Tags 8 and 9 are lists of
			/// integers, and tags 4 and 7 are strings.
			/// </summary>
			public class PkListInfoA : SprotoTypeBase
			{
				/// <summary>
				/// Ten tags, 0 through 9, numbered independently of the outer response.
				/// </summary>
				private static int max_field_count = 10;

				public PkListInfoA() : base(max_field_count)
				{}

				public PkListInfoA(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							case 0:
								rid = this.deserialize.read_integer();
								break;
							case 1:
								pkType = this.deserialize.read_integer();
								break;
							case 2:
								type = this.deserialize.read_integer();
								break;
							case 3:
								num = this.deserialize.read_integer();
								break;
							case 4:
								name = this.deserialize.read_string();
								break;
							case 5:
								headId = this.deserialize.read_integer();
								break;
							case 6:
								status = this.deserialize.read_integer();
								break;
							case 7:
								fightName = this.deserialize.read_string();
								break;
							case 8:
								// Tags 8 and 9 are read with read_integer_list, not read_obj_list,
								// since their elements are plain integers.
								leftHeadIdList = this.deserialize.read_integer_list();
								break;
							case 9:
								rightHeadIdList = this.deserialize.read_integer_list();
								break;
							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				public override int encode(SprotoStream stream)
				{
					this.serialize.open(stream);
					// Same order-by-tag rule as the decode side: tags 0 to 9 are checked in turn,
					// and each flagged one is written with the call for its type.
					if (this.has_field.has_field(0))
					{
						this.serialize.write_integer(this.rid, 0);
					}
					if (this.has_field.has_field(1))
					{
						this.serialize.write_integer(this.pkType, 1);
					}
					if (this.has_field.has_field(2))
					{
						this.serialize.write_integer(this.type, 2);
					}
					if (this.has_field.has_field(3))
					{
						this.serialize.write_integer(this.num, 3);
					}
					if (this.has_field.has_field(4))
					{
						this.serialize.write_string(this.name, 4);
					}
					if (this.has_field.has_field(5))
					{
						this.serialize.write_integer(this.headId, 5);
					}
					if (this.has_field.has_field(6))
					{
						this.serialize.write_integer(this.status, 6);
					}
					if (this.has_field.has_field(7))
					{
						this.serialize.write_string(this.fightName, 7);
					}
					if (this.has_field.has_field(8))
					{
						// The List<long> is passed to write_integer with this tag; the decode side
						// reads tag 8 back with read_integer_list.
						this.serialize.write_integer(this.leftHeadIdList, 8);
					}
					if (this.has_field.has_field(9))
					{
						this.serialize.write_integer(this.rightHeadIdList, 9);
					}
					return this.serialize.close();
				}

				private long _rid;
				public long rid
				{
					get { return _rid; }
					set 
					{
						this.has_field.set_field(0, true);
						_rid = value; 
					}
				}
				public bool HasRid
				{
					get { return this.has_field.has_field(0); }
				}
				private long _pkType;
				public long pkType
				{
					get { return _pkType; }
					set 
					{
						this.has_field.set_field(1, true);
						_pkType = value; 
					}
				}
				public bool HasPkType
				{
					get { return this.has_field.has_field(1); }
				}
				private long _type;
				public long type
				{
					get { return _type; }
					set 
					{
						this.has_field.set_field(2, true);
						_type = value; 
					}
				}
				public bool HasType
				{
					get { return this.has_field.has_field(2); }
				}
				private long _num;
				public long num
				{
					get { return _num; }
					set 
					{
						this.has_field.set_field(3, true);
						_num = value; 
					}
				}
				public bool HasNum
				{
					get { return this.has_field.has_field(3); }
				}
				private string _name;
				public string name
				{
					get { return _name; }
					set 
					{
						this.has_field.set_field(4, true);
						_name = value; 
					}
				}
				public bool HasName
				{
					get { return this.has_field.has_field(4); }
				}
				private long _headId;
				public long headId
				{
					get { return _headId; }
					set 
					{
						this.has_field.set_field(5, true);
						_headId = value; 
					}
				}
				public bool HasHeadId
				{
					get { return this.has_field.has_field(5); }
				}
				private long _status;
				public long status
				{
					get { return _status; }
					set 
					{
						this.has_field.set_field(6, true);
						_status = value; 
					}
				}
				public bool HasStatus
				{
					get { return this.has_field.has_field(6); }
				}
				private string _fightName;
				public string fightName
				{
					get { return _fightName; }
					set 
					{
						this.has_field.set_field(7, true);
						_fightName = value; 
					}
				}
				public bool HasFightName
				{
					get { return this.has_field.has_field(7); }
				}
				/// <summary>
				/// A null list assigned here still flags tag 8, because the setter stores the value
				/// without checking it.
				/// </summary>
				private List<long> _leftHeadIdList;
				public List<long> leftHeadIdList
				{
					get { return _leftHeadIdList; }
					set 
					{
						this.has_field.set_field(8, true);
						_leftHeadIdList = value; 
					}
				}
				public bool HasLeftHeadIdList
				{
					get { return this.has_field.has_field(8); }
				}
				private List<long> _rightHeadIdList;
				public List<long> rightHeadIdList
				{
					get { return _rightHeadIdList; }
					set 
					{
						this.has_field.set_field(9, true);
						_rightHeadIdList = value; 
					}
				}
				public bool HasRightHeadIdList
				{
					get { return this.has_field.has_field(9); }
				}
			}
		}
	}
}
