/*
 * Describes a Sproto request with an integer at tag 0, a list of per-guild records at tag 1 and a
 * single, richer record at tag 2. Each record type is its own SprotoTypeBase with tags counted
 * from 0. A received buffer is decoded in the constructor, and nested records come from
 * read_obj_list and read_obj, which decode each element as the named type. On the way out, encode
 * walks the tags in ascending order, hands lists and records to write_obj, and writes only tags
 * whose setter has run. Tag numbers inside a nested type are local to it, so tag 1 names different
 * fields at different levels.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Guild_ManorFightGuildList
	{
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Three top-level tags, 0 through 2; the nested types keep their own counts of 4 and
			/// 6.
			/// </summary>
			private static int max_field_count = 3;

			public request() : base(max_field_count)
			{}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void decode()
			{
				int tag = -1;
				// Each case assigns through the property setter, so every field found in the
				// buffer is also flagged present and will be written again by encode.
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							manorId = this.deserialize.read_integer();
							break;
						case 1:
							// Whenever tag 1 appears the setter runs, so the field is flagged
							// present even if the list it yields is empty.
							manorFightGuildInfo = this.deserialize.read_obj_list<ManorFightGuildInfo>();
							break;
						case 2:
							// Tag 2 holds one record rather than a list, decoded as
							// ManorOwnerInfo.
							manorOwnerInfo = this.deserialize.read_obj<ManorOwnerInfo>();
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
				// Example: a request with only manorId set encodes tag 0 alone, and the other two
				// Has properties stay false on the receiving side.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.manorId, 0);
				}
				if (this.has_field.has_field(1))
				{
					// write_obj gets the whole list here; for tag 2 the same call gets a single
					// record.
					this.serialize.write_obj(this.manorFightGuildInfo, 1);
				}
				if (this.has_field.has_field(2))
				{
					this.serialize.write_obj(this.manorOwnerInfo, 2);
				}
				return this.serialize.close();
			}

			private long _manorId;
			public long manorId
			{
				get { return _manorId; }
				set 
				{
					this.has_field.set_field(0, true);
					_manorId = value; 
				}
			}
			public bool HasManorId
			{
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// The flag is set before the value is stored and the value is never checked, so
			/// assigning null still marks tag 1 present.
			/// </summary>
			private List<Guild_ManorFightGuildList.request.ManorFightGuildInfo> _manorFightGuildInfo;
			public List<Guild_ManorFightGuildList.request.ManorFightGuildInfo> manorFightGuildInfo
			{
				get { return _manorFightGuildInfo; }
				set 
				{
					this.has_field.set_field(1, true);
					_manorFightGuildInfo = value; 
				}
			}
			public bool HasManorFightGuildInfo
			{
				get { return this.has_field.has_field(1); }
			}
			private Guild_ManorFightGuildList.request.ManorOwnerInfo _manorOwnerInfo;
			public Guild_ManorFightGuildList.request.ManorOwnerInfo manorOwnerInfo
			{
				get { return _manorOwnerInfo; }
				set 
				{
					this.has_field.set_field(2, true);
					_manorOwnerInfo = value; 
				}
			}
			/// <summary>
			/// Check this before reading manorOwnerInfo from a decoded message, because an absent
			/// tag leaves that property null.
			/// </summary>
			public bool HasManorOwnerInfo
			{
				get { return this.has_field.has_field(2); }
			}
			/// <summary>
			/// One guild row in the list: an id, name, level and member count at tags 0 to 3,
			/// numbered independently of the enclosing request.
			/// </summary>
			public class ManorFightGuildInfo : SprotoTypeBase
			{
				private static int max_field_count = 4;

				public ManorFightGuildInfo() : base(max_field_count)
				{}

				public ManorFightGuildInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				protected override void decode()
				{
					int tag = -1;
					// Same loop as the outer request, but read_tag here walks the element's own
					// encoded fields, which read_obj_list passes in.
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							case 0:
								guildId = this.deserialize.read_integer();
								break;
							case 1:
								guildName = this.deserialize.read_string();
								break;
							case 2:
								guildLevel = this.deserialize.read_integer();
								break;
							case 3:
								guildMemberCount = this.deserialize.read_integer();
								break;
							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				/// <summary>
				/// Example: with guildId = 7 and guildLevel = 3 set, encode emits tags 0 and 2
				/// only. Decoding that output gives HasGuildName and HasGuildMemberCount false and
				/// leaves those members at null and 0.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					this.serialize.open(stream);
					if (this.has_field.has_field(0))
					{
						this.serialize.write_integer(this.guildId, 0);
					}
					if (this.has_field.has_field(1))
					{
						this.serialize.write_string(this.guildName, 1);
					}
					if (this.has_field.has_field(2))
					{
						this.serialize.write_integer(this.guildLevel, 2);
					}
					if (this.has_field.has_field(3))
					{
						this.serialize.write_integer(this.guildMemberCount, 3);
					}
					return this.serialize.close();
				}

				/// <summary>
				/// long default is 0, so after decode HasGuildId is the only way to tell a sent 0
				/// from a missing id.
				/// </summary>
				private long _guildId;
				public long guildId
				{
					get { return _guildId; }
					set 
					{
						this.has_field.set_field(0, true);
						_guildId = value; 
					}
				}
				public bool HasGuildId
				{
					get { return this.has_field.has_field(0); }
				}
				private string _guildName;
				public string guildName
				{
					get { return _guildName; }
					set 
					{
						this.has_field.set_field(1, true);
						_guildName = value; 
					}
				}
				public bool HasGuildName
				{
					get { return this.has_field.has_field(1); }
				}
				private long _guildLevel;
				public long guildLevel
				{
					get { return _guildLevel; }
					set 
					{
						this.has_field.set_field(2, true);
						_guildLevel = value; 
					}
				}
				public bool HasGuildLevel
				{
					get { return this.has_field.has_field(2); }
				}
				private long _guildMemberCount;
				public long guildMemberCount
				{
					get { return _guildMemberCount; }
					set 
					{
						this.has_field.set_field(3, true);
						_guildMemberCount = value; 
					}
				}
				public bool HasGuildMemberCount
				{
					get { return this.has_field.has_field(3); }
				}
			}
			/// <summary>
			/// Repeats ManorFightGuildInfo's tags 0 to 3 in the same order and adds tag 4, an
			/// integer, and tag 5, a string. The two are still separate classes, and the decoder
			/// builds whichever type the caller names.
			/// </summary>
			public class ManorOwnerInfo : SprotoTypeBase
			{
				private static int max_field_count = 6;

				public ManorOwnerInfo() : base(max_field_count)
				{}

				public ManorOwnerInfo(byte[] buffer) : base(max_field_count, buffer)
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
								guildId = this.deserialize.read_integer();
								break;
							case 1:
								guildName = this.deserialize.read_string();
								break;
							case 2:
								guildLevel = this.deserialize.read_integer();
								break;
							case 3:
								guildMemberCount = this.deserialize.read_integer();
								break;
							case 4:
								guildOnlineCount = this.deserialize.read_integer();
								break;
							case 5:
								guildLeaderName = this.deserialize.read_string();
								break;
							default:
								// Unknown tags, including any beyond 5, are consumed by
								// read_unknow_data, so decoding continues with the next tag.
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
						this.serialize.write_integer(this.guildId, 0);
					}
					if (this.has_field.has_field(1))
					{
						this.serialize.write_string(this.guildName, 1);
					}
					if (this.has_field.has_field(2))
					{
						this.serialize.write_integer(this.guildLevel, 2);
					}
					if (this.has_field.has_field(3))
					{
						this.serialize.write_integer(this.guildMemberCount, 3);
					}
					if (this.has_field.has_field(4))
					{
						this.serialize.write_integer(this.guildOnlineCount, 4);
					}
					if (this.has_field.has_field(5))
					{
						this.serialize.write_string(this.guildLeaderName, 5);
					}
					// close ends the write, and its int result is what encode returns to the
					// caller.
					return this.serialize.close();
				}

				private long _guildId;
				public long guildId
				{
					get { return _guildId; }
					set 
					{
						this.has_field.set_field(0, true);
						_guildId = value; 
					}
				}
				public bool HasGuildId
				{
					get { return this.has_field.has_field(0); }
				}
				private string _guildName;
				public string guildName
				{
					get { return _guildName; }
					set 
					{
						this.has_field.set_field(1, true);
						_guildName = value; 
					}
				}
				public bool HasGuildName
				{
					get { return this.has_field.has_field(1); }
				}
				private long _guildLevel;
				public long guildLevel
				{
					get { return _guildLevel; }
					set 
					{
						this.has_field.set_field(2, true);
						_guildLevel = value; 
					}
				}
				public bool HasGuildLevel
				{
					get { return this.has_field.has_field(2); }
				}
				private long _guildMemberCount;
				public long guildMemberCount
				{
					get { return _guildMemberCount; }
					set 
					{
						this.has_field.set_field(3, true);
						_guildMemberCount = value; 
					}
				}
				public bool HasGuildMemberCount
				{
					get { return this.has_field.has_field(3); }
				}
				/// <summary>
				/// A decoded 0 and an absent tag 4 look the same here unless HasGuildOnlineCount is
				/// checked.
				/// </summary>
				private long _guildOnlineCount;
				public long guildOnlineCount
				{
					get { return _guildOnlineCount; }
					set 
					{
						this.has_field.set_field(4, true);
						_guildOnlineCount = value; 
					}
				}
				public bool HasGuildOnlineCount
				{
					get { return this.has_field.has_field(4); }
				}
				/// <summary>
				/// String tags keep a null reference until set or decoded; HasGuildLeaderName tells
				/// whether tag 5 was present.
				/// </summary>
				private string _guildLeaderName;
				public string guildLeaderName
				{
					get { return _guildLeaderName; }
					set 
					{
						this.has_field.set_field(5, true);
						_guildLeaderName = value; 
					}
				}
				public bool HasGuildLeaderName
				{
					get { return this.has_field.has_field(5); }
				}
			}
		}
	}
}
