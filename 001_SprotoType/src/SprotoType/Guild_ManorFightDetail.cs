/*
 * Defines a Sproto message whose request carries one list of nested records, each holding a text
 * value at tag 0 and an integer at tag 1. An object is built in one of two ways: empty, then
 * filled through the setters and written with encode, or from a byte buffer that the constructor
 * decodes at once. Each setter flags its tag as present. Encode writes only flagged tags, and
 * decode assigns through the same setters, so presence carries across a round trip.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Guild_ManorFightDetail
	{
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Number of tag slots given to the base; the tags used here run from 0 up to one less
			/// than this value.
			/// </summary>
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void decode()
			{
				int tag = -1;
				// read_tag yields -1 once no fields remain. Unknown tags go to the default branch
				// and are consumed by read_unknow_data, so decoding moves on to the next tag.
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							manorFightDetail = this.deserialize.read_obj_list<ManorFightDetail>();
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
				// Written only if the setter has run; assigning null still sets the flag, because
				// the setter does not look at the value.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_obj(this.manorFightDetail, 0);
				}
				return this.serialize.close();
			}

			private List<Guild_ManorFightDetail.request.ManorFightDetail> _manorFightDetail;
			public List<Guild_ManorFightDetail.request.ManorFightDetail> manorFightDetail
			{
				get { return _manorFightDetail; }
				set 
				{
					this.has_field.set_field(0, true);
					_manorFightDetail = value; 
				}
			}
			public bool HasManorFightDetail
			{
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// Example: if only guildName is set, encode emits tag 0 alone. A decoder then leaves
			/// fightMemberCount at 0 with HasFightMemberCount false, which tells an absent count
			/// apart from a sent 0.
			/// </summary>
			public class ManorFightDetail : SprotoTypeBase
			{
				private static int max_field_count = 2;

				public ManorFightDetail() : base(max_field_count)
				{}

				public ManorFightDetail(byte[] buffer) : base(max_field_count, buffer)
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
								guildName = this.deserialize.read_string();
								break;
							case 1:
								fightMemberCount = this.deserialize.read_integer();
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
					if (this.has_field.has_field(0))
					{
						this.serialize.write_string(this.guildName, 0);
					}
					if (this.has_field.has_field(1))
					{
						this.serialize.write_integer(this.fightMemberCount, 1);
					}
					return this.serialize.close();
				}

				private string _guildName;
				public string guildName
				{
					get { return _guildName; }
					set 
					{
						this.has_field.set_field(0, true);
						_guildName = value; 
					}
				}
				public bool HasGuildName
				{
					get { return this.has_field.has_field(0); }
				}
				private long _fightMemberCount;
				public long fightMemberCount
				{
					get { return _fightMemberCount; }
					set 
					{
						this.has_field.set_field(1, true);
						_fightMemberCount = value; 
					}
				}
				public bool HasFightMemberCount
				{
					get { return this.has_field.has_field(1); }
				}
			}
		}
	}
}
