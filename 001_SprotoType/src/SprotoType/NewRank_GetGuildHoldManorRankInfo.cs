/*
 * Defines a request with no fields and a response holding a list of getGuildHoldManorRankInfo
 * entries at tag 0. Each entry is a nested SprotoTypeBase message with five tagged fields: a
 * count, three strings and an integer guild id. The response's decode builds the list with
 * read_obj_list, which runs each entry's own decode. Its encode writes the list back with
 * write_obj. As in the other messages, a field is written only if its setter ran, either by
 * assignment or during decoding.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	public class NewRank_GetGuildHoldManorRankInfo
	{
		public NewRank_GetGuildHoldManorRankInfo()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// With zero tracked fields, this request carries nothing. Its encode produces an empty
			/// message and its decode only skips whatever tags it receives.
			/// </summary>
			private static int max_field_count = 0;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// There are no known tags, so every tag read from the buffer falls to the default
			/// branch and is consumed.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// No writes happen between open and close, so the result is an empty message.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
		        return serialize.close ();
			}
			
		}//end of class request
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The response tracks one tag (0, the rank list).
			/// </summary>
			private static int max_field_count = 1;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tag 0 is turned into a List of getGuildHoldManorRankInfo; other tags are skipped. A
			/// buffer without tag 0 leaves rankList null.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: rankList = deserialize.read_obj_list<getGuildHoldManorRankInfo>(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// The list is sent only if rankList was assigned or decoded.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_obj<getGuildHoldManorRankInfo> (rankList, 0); }
		        return serialize.close ();
			}
			//公会霸主列表
			public class getGuildHoldManorRankInfo : Sproto.SprotoTypeBase
			{
				/// <summary>
				/// Each entry tracks five tags: holdTimes (0), guildName (1), guildLeaderName (2),
				/// guildDiyIcon (3) and guildId (4).
				/// </summary>
				private static int max_field_count = 5;
				public getGuildHoldManorRankInfo() : base(max_field_count) {	}
				public getGuildHoldManorRankInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode ();
				}
				/// <summary>
				/// The tag numbers are local to one entry. Integer and string tags alternate, so
				/// each case must keep the same read type that encode uses for that tag.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag ())) {
						switch (tag) {
						//(0-geter/1-seter/2-has)
                        //tag 0  
						case 0: holdTimes = deserialize.read_integer(); break;
                        //tag 1  
						case 1: guildName = deserialize.read_string(); break;
                        //tag 2  
						case 2: guildLeaderName = deserialize.read_string(); break;
                        //tag 3  
						case 3: guildDiyIcon = deserialize.read_string(); break;
                        //tag 4  
						case 4: guildId = deserialize.read_integer(); break;
						default:
							this.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				/// <summary>
				/// Writes this entry's present fields in tag order 0 to 4. An entry with only
				/// guildId set encodes just tag 4.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
                    //tag 0  
					if (this.has_field.has_field(0)) { this.serialize.write_integer (holdTimes, 0); }
                    //tag 1  
					if (this.has_field.has_field(1)) { this.serialize.write_string (guildName, 1); }
                    //tag 2  
					if (this.has_field.has_field(2)) { this.serialize.write_string (guildLeaderName, 2); }
                    //tag 3  
					if (this.has_field.has_field(3)) { this.serialize.write_string (guildDiyIcon, 3); }
                    //tag 4  
					if (this.has_field.has_field(4)) { this.serialize.write_integer (guildId, 4); }
			        return serialize.close ();
				}
				/// <summary>
				/// holdTimes reads 0 when tag 0 was absent; check HasHoldTimes to tell that apart
				/// from a real count of 0.
				/// </summary>
				private long _holdTimes;//0
//霸主次数
				public long holdTimes
				{
					get { return _holdTimes; }
					set
					{
						has_field.set_field(0, true);
						_holdTimes = value;
					}
				}
				public bool HasHoldTimes { get { return has_field.has_field(0); } }
				private string _guildName;//1
//霸主公会名称
				public string guildName
				{
					get { return _guildName; }
					set
					{
						has_field.set_field(1, true);
						_guildName = value;
					}
				}
				public bool HasGuildName { get { return has_field.has_field(1); } }
				private string _guildLeaderName;//2
//霸主公会会长姓名
				public string guildLeaderName
				{
					get { return _guildLeaderName; }
					set
					{
						has_field.set_field(2, true);
						_guildLeaderName = value;
					}
				}
				public bool HasGuildLeaderName { get { return has_field.has_field(2); } }
				private string _guildDiyIcon;//3
//公会自定义图标
				public string guildDiyIcon
				{
					get { return _guildDiyIcon; }
					set
					{
						has_field.set_field(3, true);
						_guildDiyIcon = value;
					}
				}
				public bool HasGuildDiyIcon { get { return has_field.has_field(3); } }
				private long _guildId;//4
//霸主公会id
				public long guildId
				{
					get { return _guildId; }
					set
					{
						has_field.set_field(4, true);
						_guildId = value;
					}
				}
				public bool HasGuildId { get { return has_field.has_field(4); } }
				
			}//end of class getGuildHoldManorRankInfo
			
			/// <summary>
			/// The setter keeps the caller's List reference, so edits to that list before encode
			/// change what is sent.
			/// </summary>
			private List<getGuildHoldManorRankInfo> _rankList;//0
			public List<getGuildHoldManorRankInfo> rankList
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
