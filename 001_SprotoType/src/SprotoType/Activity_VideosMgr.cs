/*
 * Defines the paged query for activity replays. The request names the activity type, an extra
 * string and the page number wanted. The response returns a list of videosInfo records, the total
 * page count and the current page. Each videosInfo describes one battle, with paired left and
 * right fields for name, head id, role image, partner image and team size, plus the battle's time,
 * turn count, PvE flag and winner flag. Every class sets a presence bit in its setters and encodes
 * or decodes only the fields that carry that bit.
 */
using System.Collections.Generic;
namespace SprotoType
{
	public class Activity_VideosMgr
	{
		//获取回放列表
		public class request: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Three slots, for type, extra and page at tags 0 to 2.
			/// </summary>
			private static int max_field_count = 3;	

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
			//第几页（客户端传）
			private long _page;			
			/// <summary>
			/// The page value is sent exactly as set; this class does no clamping against the
			/// response's maxPage.
			/// </summary>
			public long page {
				get{ return _page; }
				set {
					has_field.set_field(2,true);
					_page = value;
				}
			}
			public bool HasPage {
				get{ return has_field.has_field (2); }
			}			
			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				// Fills the request from the received buffer straight away.
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				// Unknown tags are skipped by read_unknow_data, so only tags 0 to 2 affect the
				// request.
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
						page = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			/// <summary>
			/// Example: a request with type = 4 and page = 2 but no extra writes tags 0 and 2 only,
			/// and the receiver sees HasExtra false.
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
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (this.page, 2);
				}
				return this.serialize.close ();
			}
		}

		//获取回放列表
		public class response: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Three slots, for videosInfos, maxPage and page at tags 0 to 2.
			/// </summary>
			private static int max_field_count = 3;	

			//回放列表（一页10条数据）
			public class videosInfo: Sproto.SprotoTypeBase
			{
				/// <summary>
				/// Sixteen slots, one for each tag from 0 to 15 that the replay record uses.
				/// </summary>
				private static int max_field_count = 16;	

				//视频ID
				private string _vId;				
				public string vId {
					get{ return _vId; }
					set {
						has_field.set_field(0,true);
						_vId = value;
					}
				}
				public bool HasVId {
					get{ return has_field.has_field (0); }
				}				
				//视频URL
				private string _url;				
				public string url {
					get{ return _url; }
					set {
						has_field.set_field(1,true);
						_url = value;
					}
				}
				public bool HasUrl {
					get{ return has_field.has_field (1); }
				}				
				//左侧名称
				private string _leftName;				
				public string leftName {
					get{ return _leftName; }
					set {
						has_field.set_field(2,true);
						_leftName = value;
					}
				}
				public bool HasLeftName {
					get{ return has_field.has_field (2); }
				}				
				//头像ID（一定是正数）
				private long _leftHeadId;				
				/// <summary>
				/// The setter stores any long it is given; no sign check happens here.
				/// </summary>
				public long leftHeadId {
					get{ return _leftHeadId; }
					set {
						has_field.set_field(3,true);
						_leftHeadId = value;
					}
				}
				public bool HasLeftHeadId {
					get{ return has_field.has_field (3); }
				}				
				//右侧名称
				private string _rightName;				
				public string rightName {
					get{ return _rightName; }
					set {
						has_field.set_field(4,true);
						_rightName = value;
					}
				}
				public bool HasRightName {
					get{ return has_field.has_field (4); }
				}				
				//头像ID
				private long _rightHeadId;				
				public long rightHeadId {
					get{ return _rightHeadId; }
					set {
						has_field.set_field(5,true);
						_rightHeadId = value;
					}
				}
				public bool HasRightHeadId {
					get{ return has_field.has_field (5); }
				}				
				//战斗时间毫秒数
				private long _time;				
				/// <summary>
				/// Kept as a plain long with no unit conversion in this class.
				/// </summary>
				public long time {
					get{ return _time; }
					set {
						has_field.set_field(6,true);
						_time = value;
					}
				}
				public bool HasTime {
					get{ return has_field.has_field (6); }
				}				
				//回合数(<500)
				private long _turn;				
				/// <summary>
				/// Stored as given; this class does no bound check.
				/// </summary>
				public long turn {
					get{ return _turn; }
					set {
						has_field.set_field(7,true);
						_turn = value;
					}
				}
				public bool HasTurn {
					get{ return has_field.has_field (7); }
				}				
				//是否为PVE
				private bool _isPve;				
				/// <summary>
				/// Like every boolean here, a false value assigned through the setter still counts
				/// as present and is encoded.
				/// </summary>
				public bool isPve {
					get{ return _isPve; }
					set {
						has_field.set_field(8,true);
						_isPve = value;
					}
				}
				public bool HasIsPve {
					get{ return has_field.has_field (8); }
				}				
				//左侧角色形象
				private long _leftRoleImg;				
				/// <summary>
				/// The left and right image, partner and team-size fields come in pairs at tags 9
				/// to 14, left before right, and decode and encode both follow that order.
				/// </summary>
				public long leftRoleImg {
					get{ return _leftRoleImg; }
					set {
						has_field.set_field(9,true);
						_leftRoleImg = value;
					}
				}
				public bool HasLeftRoleImg {
					get{ return has_field.has_field (9); }
				}				
				//左侧伙伴形象
				private long _leftRideImg;				
				public long leftRideImg {
					get{ return _leftRideImg; }
					set {
						has_field.set_field(10,true);
						_leftRideImg = value;
					}
				}
				public bool HasLeftRideImg {
					get{ return has_field.has_field (10); }
				}				
				//右侧角色形象
				private long _rightRoleImg;				
				public long rightRoleImg {
					get{ return _rightRoleImg; }
					set {
						has_field.set_field(11,true);
						_rightRoleImg = value;
					}
				}
				public bool HasRightRoleImg {
					get{ return has_field.has_field (11); }
				}				
				//右侧伙伴形象
				private long _rightRideImg;				
				public long rightRideImg {
					get{ return _rightRideImg; }
					set {
						has_field.set_field(12,true);
						_rightRideImg = value;
					}
				}
				public bool HasRightRideImg {
					get{ return has_field.has_field (12); }
				}				
				//左侧队伍数量
				private long _leftRoleNum;				
				public long leftRoleNum {
					get{ return _leftRoleNum; }
					set {
						has_field.set_field(13,true);
						_leftRoleNum = value;
					}
				}
				public bool HasLeftRoleNum {
					get{ return has_field.has_field (13); }
				}				
				//右侧队伍数量
				private long _rightRoleNum;				
				public long rightRoleNum {
					get{ return _rightRoleNum; }
					set {
						has_field.set_field(14,true);
						_rightRoleNum = value;
					}
				}
				public bool HasRightRoleNum {
					get{ return has_field.has_field (14); }
				}				
				//左侧是否赢
				private bool _isLeftWin;				
				/// <summary>
				/// Tag 15 is the highest tag, which is why max_field_count is 16.
				/// </summary>
				public bool isLeftWin {
					get{ return _isLeftWin; }
					set {
						has_field.set_field(15,true);
						_isLeftWin = value;
					}
				}
				public bool HasIsLeftWin {
					get{ return has_field.has_field (15); }
				}				
				public videosInfo() : base(max_field_count)
				{
				}
				public videosInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}
				protected override void decode ()
				{
					int tag = -1;
					// Maps each of tags 0 to 15 to its property. A tag outside that range is
					// consumed by read_unknow_data and leaves no trace in the record.
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch(tag)
						{
						case 0:
							vId = deserialize.read_string();
							break;
						case 1:
							url = deserialize.read_string();
							break;
						case 2:
							leftName = deserialize.read_string();
							break;
						case 3:
							leftHeadId = deserialize.read_integer();
							break;
						case 4:
							rightName = deserialize.read_string();
							break;
						case 5:
							rightHeadId = deserialize.read_integer();
							break;
						case 6:
							time = deserialize.read_integer();
							break;
						case 7:
							turn = deserialize.read_integer();
							break;
						case 8:
							isPve = deserialize.read_boolean();
							break;
						case 9:
							leftRoleImg = deserialize.read_integer();
							break;
						case 10:
							leftRideImg = deserialize.read_integer();
							break;
						case 11:
							rightRoleImg = deserialize.read_integer();
							break;
						case 12:
							rightRideImg = deserialize.read_integer();
							break;
						case 13:
							leftRoleNum = deserialize.read_integer();
							break;
						case 14:
							rightRoleNum = deserialize.read_integer();
							break;
						case 15:
							isLeftWin = deserialize.read_boolean();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}
				/// <summary>
				/// Walks tags 0 to 15 in order and writes only those whose presence bit is set.
				/// Example: a record with only vId, url and isLeftWin set writes tags 0, 1 and 15.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_string (this.vId, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_string (this.url, 1);
					}
					if (this.has_field.has_field (2)) {
						this.serialize.write_string (this.leftName, 2);
					}
					if (this.has_field.has_field (3)) {
						this.serialize.write_integer (this.leftHeadId, 3);
					}
					if (this.has_field.has_field (4)) {
						this.serialize.write_string (this.rightName, 4);
					}
					if (this.has_field.has_field (5)) {
						this.serialize.write_integer (this.rightHeadId, 5);
					}
					if (this.has_field.has_field (6)) {
						this.serialize.write_integer (this.time, 6);
					}
					if (this.has_field.has_field (7)) {
						this.serialize.write_integer (this.turn, 7);
					}
					if (this.has_field.has_field (8)) {
						this.serialize.write_boolean (this.isPve, 8);
					}
					if (this.has_field.has_field (9)) {
						this.serialize.write_integer (this.leftRoleImg, 9);
					}
					if (this.has_field.has_field (10)) {
						this.serialize.write_integer (this.leftRideImg, 10);
					}
					if (this.has_field.has_field (11)) {
						this.serialize.write_integer (this.rightRoleImg, 11);
					}
					if (this.has_field.has_field (12)) {
						this.serialize.write_integer (this.rightRideImg, 12);
					}
					if (this.has_field.has_field (13)) {
						this.serialize.write_integer (this.leftRoleNum, 13);
					}
					if (this.has_field.has_field (14)) {
						this.serialize.write_integer (this.rightRoleNum, 14);
					}
					if (this.has_field.has_field (15)) {
						this.serialize.write_boolean (this.isLeftWin, 15);
					}
					return this.serialize.close ();
				}
			}			
			/// <summary>
			/// Holds the page's records as one list reference; the setter marks tag 0 even when
			/// given null.
			/// </summary>
			private List<SprotoType.Activity_VideosMgr.response.videosInfo> _videosInfos;			
			public List<SprotoType.Activity_VideosMgr.response.videosInfo> videosInfos {
				get{ return _videosInfos; }
				set {
					has_field.set_field(0,true);
					_videosInfos = value;
				}
			}
			public bool HasVideosInfos {
				get{ return has_field.has_field (0); }
			}			
			//总页数
			private long _maxPage;			
			/// <summary>
			/// Comes back as a raw integer; nothing here checks it against page.
			/// </summary>
			public long maxPage {
				get{ return _maxPage; }
				set {
					has_field.set_field(1,true);
					_maxPage = value;
				}
			}
			public bool HasMaxPage {
				get{ return has_field.has_field (1); }
			}			
			//目前第几页
			private long _page;			
			/// <summary>
			/// page shares its tag number 2 with the request's page, but the two are separate
			/// fields in separate classes.
			/// </summary>
			public long page {
				get{ return _page; }
				set {
					has_field.set_field(2,true);
					_page = value;
				}
			}
			public bool HasPage {
				get{ return has_field.has_field (2); }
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
						// Each list element is built as a nested videosInfo and decoded with its
						// own tag loop.
						videosInfos = deserialize.read_obj_list<Activity_VideosMgr.response.videosInfo>();
						break;
					case 1:
						maxPage = deserialize.read_integer();
						break;
					case 2:
						page = deserialize.read_integer();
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
					// Encodes every element of videosInfos under tag 0 through videosInfo.encode.
					this.serialize.write_obj<Activity_VideosMgr.response.videosInfo> (this.videosInfos, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.maxPage, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (this.page, 2);
				}
				return this.serialize.close ();
			}
		}
	}
}
