/*
 * Defines the request and response for a summary of one manor's fight, serialized through the
 * Sproto base class. The request names a manor and a begin date. The response echoes both and adds
 * a map of guilds keyed by guild id, one MvpInfo object, one WinGuildInfo object, a list of
 * per-role fight entries and an isOK flag. Every type follows the same pattern: setters set a
 * presence bit, encode writes only flagged fields, and decode reads tags until -1 and hands each
 * value to the matching setter. Nested types are read by deserializer calls on the parent's tags
 * and written through write_obj.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Other_GetManorFightNewspaper
	{

		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Two tags, 0 and 1. The count passed to base must cover each index used by set_field
			/// and has_field.
			/// </summary>
			static int max_field_count = 2;

			public request() : base(max_field_count)
			{
			}

			/// <summary>
			/// Decodes immediately. Fields absent from the buffer keep their defaults (0 for longs)
			/// and report false from their Has properties.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}

			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						// The request puts beginDate at tag 0 and manorId at tag 1, the reverse of
						// the response below. Swapping them would make each side read the other's
						// value.
						case 0:
							this.beginDate = this.deserialize.read_integer();
							break;
						case 1:
							this.manorId = this.deserialize.read_integer();
							break;
						// Unknown tags are skipped rather than rejected, so senders with extra
						// fields still decode.
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				// Fields are written in ascending tag order and only when flagged. An unset
				// beginDate is left out entirely rather than sent as 0.
				if (this.has_field.has_field (0)) {
				this.serialize.write_integer(this.beginDate,0);
				}
				if (this.has_field.has_field (1)) {
				this.serialize.write_integer(this.manorId,1);
				}
				return this.serialize.close();
			}


			private long _beginDate;
			public long beginDate
			{
				set
				{
					// Setting beginDate to 0 still marks it present, so it will be encoded.
					this.has_field.set_field(0, true);
					this._beginDate = value;
				}
				get{
					return this._beginDate;
				}
			}

			public bool HasBeginDate{
				get { return this.has_field.has_field(0); }
			}
			private long _manorId;
			public long manorId
			{
				set
				{
					this.has_field.set_field(1, true);
					this._manorId = value;
				}
				get{
					return this._manorId;
				}
			}

			public bool HasManorId{
				get { return this.has_field.has_field(1); }
			}

		} // end of request


		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Seven tags, 0 through 6, matching the seven cases in decode and the seven guarded
			/// writes in encode.
			/// </summary>
			static int max_field_count = 7;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}

			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							this.manorId = this.deserialize.read_integer();
							break;
						case 1:
							this.beginDate = this.deserialize.read_integer();
							break;
						case 2:
							// Builds the GuildInfo dictionary from the received entries, using
							// each entry's guildId as the key. This is the nested guildInfo below,
							// not the one in Other_GetManorFightGuildInfoList, whose tag 3 is an
							// integer role count instead of a string icon.
							this.GuildInfo = this.deserialize.read_map<long,SprotoType.Other_GetManorFightNewspaper.response.guildInfo>((v) => v.guildId);
							break;
						case 3:
							// Tag 3 holds a single nested object, not a list, and is read into one
							// MvpInfo.
							this.mvpInfo = this.deserialize.read_obj<SprotoType.Other_GetManorFightNewspaper.response.MvpInfo>();
							break;
						case 4:
							this.winGuildInfo = this.deserialize.read_obj<SprotoType.Other_GetManorFightNewspaper.response.WinGuildInfo>();
							break;
						case 5:
							// Read into a plain list rather than a map, so entries with the same
							// rid are all kept.
							this.roleFightInfoList = this.deserialize.read_obj_list<SprotoType.Other_GetManorFightNewspaper.response.roleFightInfo>();
							break;
						case 6:
							// When tag 6 is absent, isOK stays false. Check HasIsOK to tell a
							// missing flag from a false one.
							this.isOK = this.deserialize.read_boolean();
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
				if (this.has_field.has_field (0)) {
				this.serialize.write_integer(this.manorId,0);
				}
				if (this.has_field.has_field (1)) {
				this.serialize.write_integer(this.beginDate,1);
				}
				if (this.has_field.has_field (2)) {
				// Decode rekeys the map by guildId, so each dictionary key should equal its
				// entry's guildId.
				this.serialize.write_obj<long,SprotoType.Other_GetManorFightNewspaper.response.guildInfo>(this.GuildInfo,2);
				}
				if (this.has_field.has_field (3)) {
				// The same write_obj name serves the single objects at tags 3 and 4 and the list
				// at tag 5. C# overload resolution picks the form from the argument type.
				this.serialize.write_obj(this.mvpInfo,3);
				}
				if (this.has_field.has_field (4)) {
				this.serialize.write_obj(this.winGuildInfo,4);
				}
				if (this.has_field.has_field (5)) {
				this.serialize.write_obj(this.roleFightInfoList,5);
				}
				if (this.has_field.has_field (6)) {
				// isOK is written only when it was assigned. A response whose isOK was never set
				// decodes with false and with HasIsOK false.
				this.serialize.write_boolean(this.isOK,6);
				}
				return this.serialize.close();
			}


			/// <summary>
			/// Nested record for a single player, with two names, a win count and two image ids
			/// across tags 0 to 4.
			/// </summary>
			public class MvpInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 5;

				public MvpInfo() : base(max_field_count)
				{
				}

				public MvpInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							// Strings and integers share one tag space. The reader must call
							// read_string or read_integer to match what encode wrote at that tag,
							// so changing a field's type means changing both sides.
							case 0:
								this.mvpName = this.deserialize.read_string();
								break;
							case 1:
								this.mvpGuildName = this.deserialize.read_string();
								break;
							case 2:
								this.mvpWinNum = this.deserialize.read_integer();
								break;
							case 3:
								this.mvpImageId = this.deserialize.read_integer();
								break;
							case 4:
								this.mvpRideImageId = this.deserialize.read_integer();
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
					if (this.has_field.has_field (0)) {
					this.serialize.write_string(this.mvpName,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.mvpGuildName,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.mvpWinNum,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.mvpImageId,3);
					}
					if (this.has_field.has_field (4)) {
					this.serialize.write_integer(this.mvpRideImageId,4);
					}
					return this.serialize.close();
				}


				/// <summary>
				/// mvpName stays null after decoding when tag 0 was absent, because nothing assigns
				/// the field otherwise. HasMvpName tells which case applies.
				/// </summary>
				private string _mvpName;
				public string mvpName
				{
					set
					{
						this.has_field.set_field(0, true);
						this._mvpName = value;
					}
					get{
						return this._mvpName;
					}
				}

				public bool HasMvpName{
					get { return this.has_field.has_field(0); }
				}
				private string _mvpGuildName;
				public string mvpGuildName
				{
					set
					{
						this.has_field.set_field(1, true);
						this._mvpGuildName = value;
					}
					get{
						return this._mvpGuildName;
					}
				}

				public bool HasMvpGuildName{
					get { return this.has_field.has_field(1); }
				}
				private long _mvpWinNum;
				public long mvpWinNum
				{
					set
					{
						this.has_field.set_field(2, true);
						this._mvpWinNum = value;
					}
					get{
						return this._mvpWinNum;
					}
				}

				public bool HasMvpWinNum{
					get { return this.has_field.has_field(2); }
				}
				/// <summary>
				/// mvpImageId and mvpRideImageId are plain long values carried through unchanged,
				/// and nothing here checks their range.
				/// </summary>
				private long _mvpImageId;
				public long mvpImageId
				{
					set
					{
						this.has_field.set_field(3, true);
						this._mvpImageId = value;
					}
					get{
						return this._mvpImageId;
					}
				}

				public bool HasMvpImageId{
					get { return this.has_field.has_field(3); }
				}
				private long _mvpRideImageId;
				public long mvpRideImageId
				{
					set
					{
						this.has_field.set_field(4, true);
						this._mvpRideImageId = value;
					}
					get{
						return this._mvpRideImageId;
					}
				}

				public bool HasMvpRideImageId{
					get { return this.has_field.has_field(4); }
				}

			} // end of MvpInfo


			/// <summary>
			/// Nested record for the winning guild, mixing three strings and two integers across
			/// tags 0 to 4.
			/// </summary>
			public class WinGuildInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 5;

				public WinGuildInfo() : base(max_field_count)
				{
				}

				public WinGuildInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							// Tag 3 is a string placed between integer tags, so the readers
							// alternate by tag rather than grouping strings first.
							case 0:
								this.winGuildName = this.deserialize.read_string();
								break;
							case 1:
								this.winGuilderName = this.deserialize.read_string();
								break;
							case 2:
								this.winGuildWinNum = this.deserialize.read_integer();
								break;
							case 3:
								this.winGuildDiyIcon = this.deserialize.read_string();
								break;
							case 4:
								this.winGuildRoleNum = this.deserialize.read_integer();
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
					if (this.has_field.has_field (0)) {
					this.serialize.write_string(this.winGuildName,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.winGuilderName,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.winGuildWinNum,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_string(this.winGuildDiyIcon,3);
					}
					if (this.has_field.has_field (4)) {
					this.serialize.write_integer(this.winGuildRoleNum,4);
					}
					return this.serialize.close();
				}


				private string _winGuildName;
				public string winGuildName
				{
					set
					{
						this.has_field.set_field(0, true);
						this._winGuildName = value;
					}
					get{
						return this._winGuildName;
					}
				}

				public bool HasWinGuildName{
					get { return this.has_field.has_field(0); }
				}
				/// <summary>
				/// winGuilderName is tag 1 and is a separate field from winGuildName at tag 0.
				/// Setting one does not set the other.
				/// </summary>
				private string _winGuilderName;
				public string winGuilderName
				{
					set
					{
						this.has_field.set_field(1, true);
						this._winGuilderName = value;
					}
					get{
						return this._winGuilderName;
					}
				}

				public bool HasWinGuilderName{
					get { return this.has_field.has_field(1); }
				}
				private long _winGuildWinNum;
				public long winGuildWinNum
				{
					set
					{
						this.has_field.set_field(2, true);
						this._winGuildWinNum = value;
					}
					get{
						return this._winGuildWinNum;
					}
				}

				public bool HasWinGuildWinNum{
					get { return this.has_field.has_field(2); }
				}
				private string _winGuildDiyIcon;
				public string winGuildDiyIcon
				{
					set
					{
						this.has_field.set_field(3, true);
						this._winGuildDiyIcon = value;
					}
					get{
						return this._winGuildDiyIcon;
					}
				}

				public bool HasWinGuildDiyIcon{
					get { return this.has_field.has_field(3); }
				}
				private long _winGuildRoleNum;
				public long winGuildRoleNum
				{
					set
					{
						this.has_field.set_field(4, true);
						this._winGuildRoleNum = value;
					}
					get{
						return this._winGuildRoleNum;
					}
				}

				public bool HasWinGuildRoleNum{
					get { return this.has_field.has_field(4); }
				}

			} // end of WinGuildInfo


			/// <summary>
			/// Entry type for the GuildInfo map. Tags 0 to 3 are guildId, guildName,
			/// guildAllRoleNum and guildDiyIcon.
			/// </summary>
			public class guildInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 4;

				public guildInfo() : base(max_field_count)
				{
				}

				public guildInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							case 0:
								this.guildId = this.deserialize.read_integer();
								break;
							case 1:
								this.guildName = this.deserialize.read_string();
								break;
							case 2:
								this.guildAllRoleNum = this.deserialize.read_integer();
								break;
							case 3:
								this.guildDiyIcon = this.deserialize.read_string();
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
					if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.guildId,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.guildName,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.guildAllRoleNum,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_string(this.guildDiyIcon,3);
					}
					return this.serialize.close();
				}


				/// <summary>
				/// guildId also serves as the dictionary key when the parent decodes tag 2, so an
				/// entry without it lands under key 0.
				/// </summary>
				private long _guildId;
				public long guildId
				{
					set
					{
						this.has_field.set_field(0, true);
						this._guildId = value;
					}
					get{
						return this._guildId;
					}
				}

				public bool HasGuildId{
					get { return this.has_field.has_field(0); }
				}
				private string _guildName;
				public string guildName
				{
					set
					{
						this.has_field.set_field(1, true);
						this._guildName = value;
					}
					get{
						return this._guildName;
					}
				}

				public bool HasGuildName{
					get { return this.has_field.has_field(1); }
				}
				private long _guildAllRoleNum;
				public long guildAllRoleNum
				{
					set
					{
						this.has_field.set_field(2, true);
						this._guildAllRoleNum = value;
					}
					get{
						return this._guildAllRoleNum;
					}
				}

				public bool HasGuildAllRoleNum{
					get { return this.has_field.has_field(2); }
				}
				private string _guildDiyIcon;
				public string guildDiyIcon
				{
					set
					{
						this.has_field.set_field(3, true);
						this._guildDiyIcon = value;
					}
					get{
						return this._guildDiyIcon;
					}
				}

				public bool HasGuildDiyIcon{
					get { return this.has_field.has_field(3); }
				}

			} // end of guildInfo


			/// <summary>
			/// Per-role fight entry with two strings and four integers across tags 0 to 5.
			/// </summary>
			public class roleFightInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 6;

				public roleFightInfo() : base(max_field_count)
				{
				}

				public roleFightInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							case 0:
								this.roleName = this.deserialize.read_string();
								break;
							case 1:
								this.roleGuildName = this.deserialize.read_string();
								break;
							case 2:
								this.roleWinNum = this.deserialize.read_integer();
								break;
							case 3:
								this.useTime = this.deserialize.read_integer();
								break;
							case 4:
								this.rid = this.deserialize.read_integer();
								break;
							case 5:
								this.damage = this.deserialize.read_integer();
								break;
							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				/// <summary>
				/// Six guarded writes. An entry with only rid set encodes just tag 4.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					this.serialize.open(stream);
					if (this.has_field.has_field (0)) {
					this.serialize.write_string(this.roleName,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.roleGuildName,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.roleWinNum,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.useTime,3);
					}
					if (this.has_field.has_field (4)) {
					this.serialize.write_integer(this.rid,4);
					}
					if (this.has_field.has_field (5)) {
					this.serialize.write_integer(this.damage,5);
					}
					return this.serialize.close();
				}


				private string _roleName;
				public string roleName
				{
					set
					{
						this.has_field.set_field(0, true);
						this._roleName = value;
					}
					get{
						return this._roleName;
					}
				}

				public bool HasRoleName{
					get { return this.has_field.has_field(0); }
				}
				private string _roleGuildName;
				public string roleGuildName
				{
					set
					{
						this.has_field.set_field(1, true);
						this._roleGuildName = value;
					}
					get{
						return this._roleGuildName;
					}
				}

				public bool HasRoleGuildName{
					get { return this.has_field.has_field(1); }
				}
				private long _roleWinNum;
				public long roleWinNum
				{
					set
					{
						this.has_field.set_field(2, true);
						this._roleWinNum = value;
					}
					get{
						return this._roleWinNum;
					}
				}

				public bool HasRoleWinNum{
					get { return this.has_field.has_field(2); }
				}
				private long _useTime;
				public long useTime
				{
					set
					{
						this.has_field.set_field(3, true);
						this._useTime = value;
					}
					get{
						return this._useTime;
					}
				}

				public bool HasUseTime{
					get { return this.has_field.has_field(3); }
				}
				private long _rid;
				public long rid
				{
					set
					{
						this.has_field.set_field(4, true);
						this._rid = value;
					}
					get{
						return this._rid;
					}
				}

				public bool HasRid{
					get { return this.has_field.has_field(4); }
				}
				private long _damage;
				public long damage
				{
					set
					{
						this.has_field.set_field(5, true);
						this._damage = value;
					}
					get{
						return this._damage;
					}
				}

				public bool HasDamage{
					get { return this.has_field.has_field(5); }
				}

			} // end of roleFightInfo


			/// <summary>
			/// The setters below must use the same tag indices as the case labels in decode and the
			/// has_field checks in encode.
			/// </summary>
			private long _manorId;
			public long manorId
			{
				set
				{
					this.has_field.set_field(0, true);
					this._manorId = value;
				}
				get{
					return this._manorId;
				}
			}

			public bool HasManorId{
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// beginDate is tag 1 in the response but tag 0 in the request.
			/// </summary>
			private long _beginDate;
			public long beginDate
			{
				set
				{
					this.has_field.set_field(1, true);
					this._beginDate = value;
				}
				get{
					return this._beginDate;
				}
			}

			public bool HasBeginDate{
				get { return this.has_field.has_field(1); }
			}
			/// <summary>
			/// Setting this marks tag 2 present even when the dictionary is null or empty.
			/// </summary>
			private Dictionary<long,response.guildInfo> _GuildInfo;
			public Dictionary<long,response.guildInfo> GuildInfo
			{
				set
				{
					this.has_field.set_field(2, true);
					this._GuildInfo = value;
				}
				get{
					return this._GuildInfo;
				}
			}

			public bool HasGuildInfo{
				get { return this.has_field.has_field(2); }
			}
			/// <summary>
			/// The response keeps the reference it was given, so changes made to that MvpInfo after
			/// assignment appear in the next encode.
			/// </summary>
			private response.MvpInfo _mvpInfo;
			public response.MvpInfo mvpInfo
			{
				set
				{
					this.has_field.set_field(3, true);
					this._mvpInfo = value;
				}
				get{
					return this._mvpInfo;
				}
			}

			public bool HasMvpInfo{
				get { return this.has_field.has_field(3); }
			}
			/// <summary>
			/// When tag 4 was absent, winGuildInfo stays null after decode and HasWinGuildInfo is
			/// false. Check it before reading the nested fields.
			/// </summary>
			private response.WinGuildInfo _winGuildInfo;
			public response.WinGuildInfo winGuildInfo
			{
				set
				{
					this.has_field.set_field(4, true);
					this._winGuildInfo = value;
				}
				get{
					return this._winGuildInfo;
				}
			}

			public bool HasWinGuildInfo{
				get { return this.has_field.has_field(4); }
			}
			/// <summary>
			/// An assigned empty list encodes tag 5 and sets HasRoleFightInfoList to true. A list
			/// that was never assigned leaves the tag out.
			/// </summary>
			private List<response.roleFightInfo> _roleFightInfoList;
			public List<response.roleFightInfo> roleFightInfoList
			{
				set
				{
					this.has_field.set_field(5, true);
					this._roleFightInfoList = value;
				}
				get{
					return this._roleFightInfoList;
				}
			}

			public bool HasRoleFightInfoList{
				get { return this.has_field.has_field(5); }
			}
			private bool _isOK;
			public bool isOK
			{
				set
				{
					this.has_field.set_field(6, true);
					this._isOK = value;
				}
				get{
					return this._isOK;
				}
			}

			public bool HasIsOK{
				get { return this.has_field.has_field(6); }
			}

		} // end of response


	} // end of Other_GetManorFightNewspaper
}
