/*
 * Defines the request and response messages for the 幸运地宫 activity. The request carries an activity
 * type and an extra string. The response repeats those two fields and adds a list of Team entries,
 * an open/end flag and a companion count. In every class, each property setter sets a presence bit
 * for its tag, encode writes only the fields whose bit is set, in ascending tag order, and decode
 * reads tags from the stream and stores each value through its setter so the bits come back. The
 * byte-array constructors decode straight away, while the parameterless ones start with no field
 * present.
 */
using System.Collections.Generic;
namespace SprotoType
{
	//活动—幸运地宫
	public class Activity_RandFb
	{
		//活动—幸运地宫
		public class request: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Number of presence slots given to the base class; tags 0 and 1 are the only indices
			/// the request uses.
			/// </summary>
			private static int max_field_count = 2;	

			//活动类型 4 幸运地宫
			private long _type;			
			public long type {
				get{ return _type; }
				set {
					// Marks tag 0 present even when the value is 0, so encode still sends it;
					// nothing in this class clears the bit again.
					has_field.set_field(0,true);
					_type = value;
				}
			}
			/// <summary>
			/// Tells an unset type apart from one set to 0, because the getter returns 0 in both
			/// cases.
			/// </summary>
			public bool HasType {
				get{ return has_field.has_field (0); }
			}			
			//额外信息
			private string _extra;			
			public string extra {
				get{ return _extra; }
				set {
					has_field.set_field(1,true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get{ return has_field.has_field (1); }
			}			
			public request() : base(max_field_count)
			{
			}
			/// <summary>
			/// Decodes as soon as the base class holds the buffer, so the object is fully filled
			/// when the constructor returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				// Reads until read_tag returns -1. Known tags go to their fields, and any other
				// tag is consumed by read_unknow_data, so extra fields from a wider schema do not
				// stop decoding.
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					case 0:
						// Assigns through the property rather than the backing field, so HasType
						// becomes true after decoding.
						type = deserialize.read_integer();
						break;
					case 1:
						extra = deserialize.read_string();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			/// <summary>
			/// Example: with type = 4 set and extra never set, only tag 0 is written, and on the
			/// receiving side HasExtra stays false and extra is null.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.type, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_string (this.extra, 1);
				}
				return this.serialize.close ();
			}
		}

		//活动—幸运地宫
		public class response: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Five slots, one for each of tags 0 to 4 used by the response.
			/// </summary>
			private static int max_field_count = 5;	

			//活动类型 4 幸运地宫
			private long _type;			
			public long type {
				get{ return _type; }
				set {
					has_field.set_field(0,true);
					_type = value;
				}
			}
			public bool HasType {
				get{ return has_field.has_field (0); }
			}			
			//额外信息
			private string _extra;			
			public string extra {
				get{ return _extra; }
				set {
					has_field.set_field(1,true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get{ return has_field.has_field (1); }
			}			
			//队伍信息
			public class Team: Sproto.SprotoTypeBase
			{
				/// <summary>
				/// Team has its own five presence slots, separate from those of the enclosing
				/// response.
				/// </summary>
				private static int max_field_count = 5;	

				//玩家Rid
				private long _rid;				
				public long rid {
					get{ return _rid; }
					set {
						has_field.set_field(0,true);
						_rid = value;
					}
				}
				public bool HasRid {
					get{ return has_field.has_field (0); }
				}				
				//人数
				private long _num;				
				public long num {
					get{ return _num; }
					set {
						has_field.set_field(1,true);
						_num = value;
					}
				}
				public bool HasNum {
					get{ return has_field.has_field (1); }
				}				
				//玩家头像
				private long _imageId;				
				public long imageId {
					get{ return _imageId; }
					set {
						has_field.set_field(2,true);
						_imageId = value;
					}
				}
				public bool HasImageId {
					get{ return has_field.has_field (2); }
				}				
				//玩家昵称
				private string _name;				
				public string name {
					get{ return _name; }
					set {
						has_field.set_field(3,true);
						_name = value;
					}
				}
				public bool HasName {
					get{ return has_field.has_field (3); }
				}				
				//队伍层数
				private long _floor;				
				public long floor {
					get{ return _floor; }
					set {
						has_field.set_field(4,true);
						_floor = value;
					}
				}
				public bool HasFloor {
					get{ return has_field.has_field (4); }
				}				
				public Team() : base(max_field_count)
				{
				}
				public Team(byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}
				/// <summary>
				/// Same tag loop as the outer classes, applied to one Team element at a time when
				/// the list at response tag 2 is read.
				/// </summary>
				protected override void decode ()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch(tag)
						{
						case 0:
							rid = deserialize.read_integer();
							break;
						case 1:
							num = deserialize.read_integer();
							break;
						case 2:
							imageId = deserialize.read_integer();
							break;
						case 3:
							name = deserialize.read_string();
							break;
						case 4:
							floor = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}
				/// <summary>
				/// Writes the Team fields in tag order 0 to 4, skipping any field whose setter was
				/// never called.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.rid, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.num, 1);
					}
					if (this.has_field.has_field (2)) {
						this.serialize.write_integer (this.imageId, 2);
					}
					if (this.has_field.has_field (3)) {
						this.serialize.write_string (this.name, 3);
					}
					if (this.has_field.has_field (4)) {
						this.serialize.write_integer (this.floor, 4);
					}
					return this.serialize.close ();
				}
			}			
			/// <summary>
			/// Stores the list reference as given. The setter marks tag 2 whatever the value is,
			/// null included.
			/// </summary>
			private List<SprotoType.Activity_RandFb.response.Team> _teamInfo;			
			public List<SprotoType.Activity_RandFb.response.Team> teamInfo {
				get{ return _teamInfo; }
				set {
					has_field.set_field(2,true);
					_teamInfo = value;
				}
			}
			public bool HasTeamInfo {
				get{ return has_field.has_field (2); }
			}			
			//开启结束标识
			private bool _openFlg;			
			public bool openFlg {
				get{ return _openFlg; }
				set {
					has_field.set_field(3,true);
					_openFlg = value;
				}
			}
			public bool HasOpenFlg {
				get{ return has_field.has_field (3); }
			}			
			//结伴玩家Num
			private long _roleNum;			
			public long roleNum {
				get{ return _roleNum; }
				set {
					has_field.set_field(4,true);
					_roleNum = value;
				}
			}
			public bool HasRoleNum {
				get{ return has_field.has_field (4); }
			}			
			public response() : base(max_field_count)
			{
			}
			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					case 0:
						type = deserialize.read_integer();
						break;
					case 1:
						extra = deserialize.read_string();
						break;
					case 2:
						// read_obj_list builds each element as an Activity_RandFb.response.Team
						// and decodes it with that class's own decode.
						teamInfo = deserialize.read_obj_list<Activity_RandFb.response.Team>();
						break;
					case 3:
						openFlg = deserialize.read_boolean();
						break;
					case 4:
						roleNum = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.type, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_string (this.extra, 1);
				}
				if (this.has_field.has_field (2)) {
					// Writes the whole teamInfo list under tag 2, encoding each element through
					// Team.encode.
					this.serialize.write_obj<Activity_RandFb.response.Team> (this.teamInfo, 2);
				}
				if (this.has_field.has_field (3)) {
					this.serialize.write_boolean (this.openFlg, 3);
				}
				if (this.has_field.has_field (4)) {
					this.serialize.write_integer (this.roleNum, 4);
				}
				return this.serialize.close ();
			}
		}
	}
}
