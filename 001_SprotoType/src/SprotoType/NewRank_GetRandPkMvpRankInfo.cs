/*
 * Defines a request that sends one string dateStr at tag 0. It also defines a response that
 * returns a list of getRandPkMvpRankInfo entries at tag 0. Each entry is a nested SprotoTypeBase
 * message with seven tagged fields mixing integers and strings. Entries are rebuilt through
 * read_obj_list and written back through write_obj. Every field, whether on the request, the
 * response or an entry, is sent only when its setter has run.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	public class NewRank_GetRandPkMvpRankInfo
	{
		public NewRank_GetRandPkMvpRankInfo()
		{
		}
		//请求参数
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// One tag is tracked: tag 0 for the string dateStr.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tag 0 is read as a string; any other tag is consumed and ignored. A null dateStr can
			/// mean either that the string was never set or that it was set to null, so check
			/// HasDateStr.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: dateStr = deserialize.read_string(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_string (dateStr, 0); }
		        return serialize.close ();
			}
			private string _dateStr;//0
			public string dateStr
			{
				get { return _dateStr; }
				set
				{
					has_field.set_field(0, true);
					_dateStr = value;
				}
			}
			public bool HasDateStr { get { return has_field.has_field(0); } }
			
		}//end of class request
		//返回结果
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The response tracks one tag, 0, for the entry list.
			/// </summary>
			private static int max_field_count = 1;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tag 0 is decoded into a List of getRandPkMvpRankInfo, each element run through that
			/// class's own decode. Without tag 0, rankList stays null.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: rankList = deserialize.read_obj_list<getRandPkMvpRankInfo>(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_obj<getRandPkMvpRankInfo> (rankList, 0); }
		        return serialize.close ();
			}
			//返回列表
			public class getRandPkMvpRankInfo : Sproto.SprotoTypeBase
			{
				/// <summary>
				/// Each entry tracks seven tags, 0 to 6. Strings sit at tags 1 and 4, and tags 0,
				/// 2, 3, 5 and 6 are integers.
				/// </summary>
				private static int max_field_count = 7;
				public getRandPkMvpRankInfo() : base(max_field_count) {	}
				public getRandPkMvpRankInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode ();
				}
				/// <summary>
				/// Tags here are local to one entry. Each case's read type must match the write
				/// call that encode uses for the same tag, since only the tag number connects the
				/// two.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag ())) {
						switch (tag) {
						//(0-geter/1-seter/2-has)
                        //tag 0  
						case 0: mvpTimes = deserialize.read_integer(); break;
                        //tag 1  
						case 1: name = deserialize.read_string(); break;
                        //tag 2  
						case 2: imageId = deserialize.read_integer(); break;
                        //tag 3  
						case 3: ridePetImage = deserialize.read_integer(); break;
                        //tag 4  
						case 4: guildName = deserialize.read_string(); break;
                        //tag 5  
						case 5: rid = deserialize.read_integer(); break;
                        //tag 6  
						case 6: allDamge = deserialize.read_integer(); break;
						default:
							this.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				/// <summary>
				/// Writes present fields in ascending tag order, 0 to 6. An entry that only has rid
				/// and allDamge set encodes just tags 5 and 6.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
                    //tag 0  
					if (this.has_field.has_field(0)) { this.serialize.write_integer (mvpTimes, 0); }
                    //tag 1  
					if (this.has_field.has_field(1)) { this.serialize.write_string (name, 1); }
                    //tag 2  
					if (this.has_field.has_field(2)) { this.serialize.write_integer (imageId, 2); }
                    //tag 3  
					if (this.has_field.has_field(3)) { this.serialize.write_integer (ridePetImage, 3); }
                    //tag 4  
					if (this.has_field.has_field(4)) { this.serialize.write_string (guildName, 4); }
                    //tag 5  
					if (this.has_field.has_field(5)) { this.serialize.write_integer (rid, 5); }
                    //tag 6  
					if (this.has_field.has_field(6)) { this.serialize.write_integer (allDamge, 6); }
			        return serialize.close ();
				}
				private long _mvpTimes;//0
//mvp次数
				public long mvpTimes
				{
					get { return _mvpTimes; }
					set
					{
						has_field.set_field(0, true);
						_mvpTimes = value;
					}
				}
				public bool HasMvpTimes { get { return has_field.has_field(0); } }
				private string _name;//1
//name
				public string name
				{
					get { return _name; }
					set
					{
						has_field.set_field(1, true);
						_name = value;
					}
				}
				public bool HasName { get { return has_field.has_field(1); } }
				private long _imageId;//2
//角色形象
				public long imageId
				{
					get { return _imageId; }
					set
					{
						has_field.set_field(2, true);
						_imageId = value;
					}
				}
				public bool HasImageId { get { return has_field.has_field(2); } }
				private long _ridePetImage;//3
//骑宠形象
				public long ridePetImage
				{
					get { return _ridePetImage; }
					set
					{
						has_field.set_field(3, true);
						_ridePetImage = value;
					}
				}
				public bool HasRidePetImage { get { return has_field.has_field(3); } }
				private string _guildName;//4
//公会名称
				public string guildName
				{
					get { return _guildName; }
					set
					{
						has_field.set_field(4, true);
						_guildName = value;
					}
				}
				public bool HasGuildName { get { return has_field.has_field(4); } }
				private long _rid;//5
//玩家rid
				public long rid
				{
					get { return _rid; }
					set
					{
						has_field.set_field(5, true);
						_rid = value;
					}
				}
				public bool HasRid { get { return has_field.has_field(5); } }
				/// <summary>
				/// allDamge holds a long and defaults to 0 when tag 6 is missing; HasAllDamge
				/// separates that from a real total of 0.
				/// </summary>
				private long _allDamge;//6
//玩家历史总伤害
				public long allDamge
				{
					get { return _allDamge; }
					set
					{
						has_field.set_field(6, true);
						_allDamge = value;
					}
				}
				public bool HasAllDamge { get { return has_field.has_field(6); } }
				
			}//end of class getRandPkMvpRankInfo
			
			/// <summary>
			/// The setter stores the caller's List reference, so entries added to that list before
			/// encode are included in the output.
			/// </summary>
			private List<getRandPkMvpRankInfo> _rankList;//0
			public List<getRandPkMvpRankInfo> rankList
			{
				get { return _rankList; }
				set
				{
					has_field.set_field(0, true);
					_rankList = value;
				}
			}
			public bool HasRankList { get { return has_field.has_field(0); } }
			
		}//end of class response
	}
}
