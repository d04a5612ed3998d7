/*
 * Defines a request with no fields and a response that returns a list of strings at tag 0. The
 * response decodes the list with read_string_list and encodes it with the list overload of
 * write_string. The request encodes to an empty message, and when decoded it skips every tag it
 * meets.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	public class NewRank_GetRandPkMvpRankDateInfo
	{
		public NewRank_GetRandPkMvpRankDateInfo()
		{
		}
		//请求参数
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Zero tracked fields, so this request has no tags to set or send.
			/// </summary>
			private static int max_field_count = 0;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// With no cases, every incoming tag is consumed by read_unknow_data.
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
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
		        return serialize.close ();
			}
			
		}//end of class request
		//返回结果
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tag 0 becomes a List of string. If tag 0 is absent, dateList stays null.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: dateList = deserialize.read_string_list(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// The string list is written under tag 0 only if dateList was assigned or decoded.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_string (dateList, 0); }
		        return serialize.close ();
			}
			/// <summary>
			/// The setter keeps the caller's List reference, so later changes to it are seen when
			/// encode runs.
			/// </summary>
			private System.Collections.Generic.List<string> _dateList;//0
			public System.Collections.Generic.List<string> dateList
			{
				get { return _dateList; }
				set
				{
					has_field.set_field(0, true);
					_dateList = value;
				}
			}
			public bool HasDateList { get { return has_field.has_field(0); } }
			
		}//end of class response
	}
}
