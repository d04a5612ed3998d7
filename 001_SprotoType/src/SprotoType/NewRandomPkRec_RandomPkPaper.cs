/*
 * Describes the request and response for a result sheet. The request sends one integer beginDate.
 * The response returns an MvpInfo object at tag 0, a list of roleFightInfo entries at tag 1 and an
 * integer rank at tag 2. MvpInfo and roleFightInfo are nested SprotoTypeBase messages, each with
 * its own tag numbering from 0 and its own presence set. The response's decode therefore hands
 * their data to read_obj and read_obj_list, which build typed instances, and encode passes them
 * back to write_obj. Presence is per object: setting mvpInfo marks tag 0 of the response even when
 * that MvpInfo has no fields set.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	//随机争霸试卷
	public class NewRandomPkRec_RandomPkPaper
	{
		public NewRandomPkRec_RandomPkPaper()
		{
		}
		//请求参数
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// A single tag (0, beginDate) is tracked. A fresh request that never has beginDate
			/// assigned encodes with no fields at all.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Only tag 0 is read into beginDate; every other tag is consumed and ignored.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: beginDate = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// beginDate is written only if it was assigned or decoded, so an unset value never
			/// reaches the peer as 0.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (beginDate, 0); }
		        return serialize.close ();
			}
			private long _beginDate;//0
			public long beginDate
			{
				get { return _beginDate; }
				set
				{
					has_field.set_field(0, true);
					_beginDate = value;
				}
			}
			public bool HasBeginDate { get { return has_field.has_field(0); } }
			
		}//end of class request
		//返回结果
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Three tags are tracked here: 0 for mvpInfo, 1 for the fight list and 2 for myRanNum.
			/// These are the response's own tags and are separate from the tags inside MvpInfo and
			/// roleFightInfo.
			/// </summary>
			private static int max_field_count = 3;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Tag 0 becomes one MvpInfo and tag 1 a List of roleFightInfo, each element decoded by
			/// its own class. A response without tag 1 leaves roleFightInfoList null and
			/// HasRoleFightInfoList false.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: mvpInfo = deserialize.read_obj<MvpInfo>(); break;
                    //tag 1  
					case 1: roleFightInfoList = deserialize.read_obj_list<roleFightInfo>(); break;
                    //tag 2  
					case 2: myRanNum = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// The nested object and list are written by write_obj under the response's own tags 0
			/// and 1. Their inner fields are numbered within their own types.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_obj (mvpInfo, 0); }
                //tag 1  
				if (this.has_field.has_field(1)) { this.serialize.write_obj<roleFightInfo> (roleFightInfoList, 1); }
                //tag 2  
				if (this.has_field.has_field(2)) { this.serialize.write_integer (myRanNum, 2); }
		        return serialize.close ();
			}
			//MVP属性列表
			public class MvpInfo : Sproto.SprotoTypeBase
			{
				/// <summary>
				/// MvpInfo tracks six tags, 0 through 5. Its two strings and four integers are each
				/// sent only if set, so a receiver should test the Has flags rather than rely on
				/// null or 0.
				/// </summary>
				private static int max_field_count = 6;
				public MvpInfo() : base(max_field_count) {	}
				public MvpInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode ();
				}
				/// <summary>
				/// Tags 0 and 1 are read as strings and tags 2 to 5 as integers. The type of each
				/// case must match how encode writes the same tag.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag ())) {
						switch (tag) {
						//(0-geter/1-seter/2-has)
                        //tag 0  
						case 0: mvpName = deserialize.read_string(); break;
                        //tag 1  
						case 1: mvpGuildName = deserialize.read_string(); break;
                        //tag 2  
						case 2: mvpWinNum = deserialize.read_integer(); break;
                        //tag 3  
						case 3: mvpImageId = deserialize.read_integer(); break;
                        //tag 4  
						case 4: mvpRideImageId = deserialize.read_integer(); break;
                        //tag 5  
						case 5: mvpDamage = deserialize.read_integer(); break;
						default:
							this.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				/// <summary>
				/// Writes present fields in ascending tag order from 0 to 5, the same order as the
				/// decode cases.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
                    //tag 0  
					if (this.has_field.has_field(0)) { this.serialize.write_string (mvpName, 0); }
                    //tag 1  
					if (this.has_field.has_field(1)) { this.serialize.write_string (mvpGuildName, 1); }
                    //tag 2  
					if (this.has_field.has_field(2)) { this.serialize.write_integer (mvpWinNum, 2); }
                    //tag 3  
					if (this.has_field.has_field(3)) { this.serialize.write_integer (mvpImageId, 3); }
                    //tag 4  
					if (this.has_field.has_field(4)) { this.serialize.write_integer (mvpRideImageId, 4); }
                    //tag 5  
					if (this.has_field.has_field(5)) { this.serialize.write_integer (mvpDamage, 5); }
			        return serialize.close ();
				}
				private string _mvpName;//0
//MVP玩家姓名
				public string mvpName
				{
					get { return _mvpName; }
					set
					{
						has_field.set_field(0, true);
						_mvpName = value;
					}
				}
				/// <summary>
				/// A null mvpName is ambiguous on its own. HasMvpName tells whether the name was
				/// never set or was set to null.
				/// </summary>
				public bool HasMvpName { get { return has_field.has_field(0); } }
				private string _mvpGuildName;//1
//MVP玩家公会姓名
				public string mvpGuildName
				{
					get { return _mvpGuildName; }
					set
					{
						has_field.set_field(1, true);
						_mvpGuildName = value;
					}
				}
				public bool HasMvpGuildName { get { return has_field.has_field(1); } }
				private long _mvpWinNum;//2
//mvp胜利次数
				public long mvpWinNum
				{
					get { return _mvpWinNum; }
					set
					{
						has_field.set_field(2, true);
						_mvpWinNum = value;
					}
				}
				public bool HasMvpWinNum { get { return has_field.has_field(2); } }
				private long _mvpImageId;//3
//mvp形象id
				public long mvpImageId
				{
					get { return _mvpImageId; }
					set
					{
						has_field.set_field(3, true);
						_mvpImageId = value;
					}
				}
				public bool HasMvpImageId { get { return has_field.has_field(3); } }
				private long _mvpRideImageId;//4
//mvp骑宠形象
				public long mvpRideImageId
				{
					get { return _mvpRideImageId; }
					set
					{
						has_field.set_field(4, true);
						_mvpRideImageId = value;
					}
				}
				public bool HasMvpRideImageId { get { return has_field.has_field(4); } }
				private long _mvpDamage;//5
//mvp总伤害量
				public long mvpDamage
				{
					get { return _mvpDamage; }
					set
					{
						has_field.set_field(5, true);
						_mvpDamage = value;
					}
				}
				public bool HasMvpDamage { get { return has_field.has_field(5); } }
				
			}//end of class MvpInfo		
		//战斗列表
			public class roleFightInfo : Sproto.SprotoTypeBase
			{
				/// <summary>
				/// roleFightInfo tracks five tags: two strings (0, 1) followed by three integers (2
				/// to 4).
				/// </summary>
				private static int max_field_count = 5;
				public roleFightInfo() : base(max_field_count) {	}
				public roleFightInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode ();
				}
				/// <summary>
				/// Each list element passes through this method separately. Its tags are local to
				/// one element, so tag 3 here is rid and not any response field.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag ())) {
						switch (tag) {
						//(0-geter/1-seter/2-has)
                        //tag 0  
						case 0: roleName = deserialize.read_string(); break;
                        //tag 1  
						case 1: roleGuildName = deserialize.read_string(); break;
                        //tag 2  
						case 2: roleWinNum = deserialize.read_integer(); break;
                        //tag 3  
						case 3: rid = deserialize.read_integer(); break;
                        //tag 4  
						case 4: damage = deserialize.read_integer(); break;
						default:
							this.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				/// <summary>
				/// Only fields set on this element are written. Elements in the same list may
				/// therefore carry different subsets of fields.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
                    //tag 0  
					if (this.has_field.has_field(0)) { this.serialize.write_string (roleName, 0); }
                    //tag 1  
					if (this.has_field.has_field(1)) { this.serialize.write_string (roleGuildName, 1); }
                    //tag 2  
					if (this.has_field.has_field(2)) { this.serialize.write_integer (roleWinNum, 2); }
                    //tag 3  
					if (this.has_field.has_field(3)) { this.serialize.write_integer (rid, 3); }
                    //tag 4  
					if (this.has_field.has_field(4)) { this.serialize.write_integer (damage, 4); }
			        return serialize.close ();
				}
				private string _roleName;//0
//战斗玩家姓名
				public string roleName
				{
					get { return _roleName; }
					set
					{
						has_field.set_field(0, true);
						_roleName = value;
					}
				}
				public bool HasRoleName { get { return has_field.has_field(0); } }
				private string _roleGuildName;//1
//战斗玩家公会姓名
				public string roleGuildName
				{
					get { return _roleGuildName; }
					set
					{
						has_field.set_field(1, true);
						_roleGuildName = value;
					}
				}
				public bool HasRoleGuildName { get { return has_field.has_field(1); } }
				private long _roleWinNum;//2
//战斗玩家当前胜利次数
				public long roleWinNum
				{
					get { return _roleWinNum; }
					set
					{
						has_field.set_field(2, true);
						_roleWinNum = value;
					}
				}
				public bool HasRoleWinNum { get { return has_field.has_field(2); } }
				private long _rid;//3
//战斗玩家rid
				public long rid
				{
					get { return _rid; }
					set
					{
						has_field.set_field(3, true);
						_rid = value;
					}
				}
				public bool HasRid { get { return has_field.has_field(3); } }
				private long _damage;//4
//战斗玩家总伤害
				public long damage
				{
					get { return _damage; }
					set
					{
						has_field.set_field(4, true);
						_damage = value;
					}
				}
				public bool HasDamage { get { return has_field.has_field(4); } }
				
			}//end of class roleFightInfo
			
			/// <summary>
			/// The setter stores the given reference, so changes made to that MvpInfo after
			/// assignment are seen by a later encode.
			/// </summary>
			private MvpInfo _mvpInfo;//0
//当前mvp
			public MvpInfo mvpInfo
			{
				get { return _mvpInfo; }
				set
				{
					has_field.set_field(0, true);
					_mvpInfo = value;
				}
			}
			public bool HasMvpInfo { get { return has_field.has_field(0); } }
			/// <summary>
			/// The setter keeps the caller's List reference rather than copying it. Items added or
			/// removed before encode change what is sent.
			/// </summary>
			private List<roleFightInfo> _roleFightInfoList;//1
			public List<roleFightInfo> roleFightInfoList
			{
				get { return _roleFightInfoList; }
				set
				{
					has_field.set_field(1, true);
					_roleFightInfoList = value;
				}
			}
			public bool HasRoleFightInfoList { get { return has_field.has_field(1); } }
			/// <summary>
			/// myRanNum defaults to 0 when tag 2 is missing; HasMyRanNum separates that case from a
			/// real 0.
			/// </summary>
			private long _myRanNum;//2
//玩家排名
			public long myRanNum
			{
				get { return _myRanNum; }
				set
				{
					has_field.set_field(2, true);
					_myRanNum = value;
				}
			}
			public bool HasMyRanNum { get { return has_field.has_field(2); } }
			
		}//end of class response
	}
}
