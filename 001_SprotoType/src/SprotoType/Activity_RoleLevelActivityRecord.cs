/*
 * Defines the messages for fetching the growth-fund record list. The request carries nothing. The
 * response holds an opened flag at tag 0 and a list of RoleLevelActivityLogInfo entries at tag 1.
 * Fields take part in encoding only after their setter has run, and decoding restores them through
 * the same setters.
 */
using System.Collections.Generic;
namespace SprotoType
{
	//活动—成长基金：达人记录
	public class Activity_RoleLevelActivityRecord
	{
		//活动—成长基金：达人记录
		public class request: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// No fields, so the request encodes as an empty message and decode discards any tags
			/// it meets.
			/// </summary>
			private static int max_field_count = 0;	

			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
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
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		//活动—成长基金：达人记录
		public class response: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Two slots, for isOK at tag 0 and rankList at tag 1.
			/// </summary>
			private static int max_field_count = 2;	

			//是否开启
			private bool _isOK;			
			public bool isOK {
				get{ return _isOK; }
				set {
					has_field.set_field(0,true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get{ return has_field.has_field (0); }
			}			
			/// <summary>
			/// Holds the list reference as assigned; its element type is the shared
			/// RoleLevelActivityLogInfo class, not a type nested here.
			/// </summary>
			private List<SprotoType.RoleLevelActivityLogInfo> _rankList;			
			public List<SprotoType.RoleLevelActivityLogInfo> rankList {
				get{ return _rankList; }
				set {
					has_field.set_field(1,true);
					_rankList = value;
				}
			}
			public bool HasRankList {
				get{ return has_field.has_field (1); }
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
						isOK = deserialize.read_boolean();
						break;
					case 1:
						// Each element is decoded as a RoleLevelActivityLogInfo by read_obj_list.
						rankList = deserialize.read_obj_list<RoleLevelActivityLogInfo>();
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
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					// Writes the list under tag 1 only if rankList was assigned, so an unassigned
					// list leaves HasRankList false on the receiving side.
					this.serialize.write_obj<RoleLevelActivityLogInfo> (this.rankList, 1);
				}
				return this.serialize.close ();
			}
		}
	}
}
