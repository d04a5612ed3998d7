/*
 * Defines a request that sends rankType and imageId as integers at tags 0 and 1. It also defines a
 * response that returns both values plus a list of newRankGetInfo entries at tag 2. The response's
 * decode builds that list with read_obj_list, and its encode writes the list with write_obj.
 * Presence flags decide which tags are sent in both directions.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	public class NewRank_GetNewRankInfo
	{
		public NewRank_GetNewRankInfo()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Two tags are tracked: 0 for rankType and 1 for imageId. Either may be sent without
			/// the other.
			/// </summary>
			private static int max_field_count = 2;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tags 0 and 1 go through their setters and are marked present; all other tags are
			/// consumed and ignored.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: rankType = deserialize.read_integer(); break;
                    //tag 1  
					case 1: imageId = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (rankType, 0); }
                //tag 1  
				if (this.has_field.has_field(1)) { this.serialize.write_integer (imageId, 1); }
		        return serialize.close ();
			}
			private long _rankType;//0
			public long rankType
			{
				get { return _rankType; }
				set
				{
					has_field.set_field(0, true);
					_rankType = value;
				}
			}
			public bool HasRankType { get { return has_field.has_field(0); } }
			private long _imageId;//1
			public long imageId
			{
				get { return _imageId; }
				set
				{
					has_field.set_field(1, true);
					_imageId = value;
				}
			}
			public bool HasImageId { get { return has_field.has_field(1); } }
			
		}//end of class request
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The response reuses tags 0 and 1 for the same two integers as the request and adds
			/// tag 2 for the list.
			/// </summary>
			private static int max_field_count = 3;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// A buffer without tag 2 leaves rankList null and HasRankList false. An empty list
			/// that was sent gives a non-null list instead.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: rankType = deserialize.read_integer(); break;
                    //tag 1  
					case 1: imageId = deserialize.read_integer(); break;
                    //tag 2  
					case 2: rankList = deserialize.read_obj_list<newRankGetInfo>(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// Each of the three fields is written only when its presence flag is set, in tag order
			/// 0, 1, 2.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (rankType, 0); }
                //tag 1  
				if (this.has_field.has_field(1)) { this.serialize.write_integer (imageId, 1); }
                //tag 2  
				if (this.has_field.has_field(2)) { this.serialize.write_obj<newRankGetInfo> (rankList, 2); }
		        return serialize.close ();
			}
			private long _rankType;//0
//排行榜类型
			public long rankType
			{
				get { return _rankType; }
				set
				{
					has_field.set_field(0, true);
					_rankType = value;
				}
			}
			public bool HasRankType { get { return has_field.has_field(0); } }
			private long _imageId;//1
//玩家形象id
			public long imageId
			{
				get { return _imageId; }
				set
				{
					has_field.set_field(1, true);
					_imageId = value;
				}
			}
			public bool HasImageId { get { return has_field.has_field(1); } }
			/// <summary>
			/// The setter stores the caller's List reference, not a copy.
			/// </summary>
			private List<newRankGetInfo> _rankList;//2
			public List<newRankGetInfo> rankList
			{
				get { return _rankList; }
				set
				{
					has_field.set_field(2, true);
					_rankList = value;
				}
			}
			public bool HasRankList { get { return has_field.has_field(2); } }
			
		}//end of class response
	}
}
