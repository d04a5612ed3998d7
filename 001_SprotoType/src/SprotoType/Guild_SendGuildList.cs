/*
 * A Sproto request carrying a list of GuildSimpleInfo records at tag 0 and two integers at tags 1
 * and 2. The element type is declared outside this class, and read_obj_list decodes each element
 * as that type. Setters flag presence, and encode writes only flagged tags in ascending order.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Guild_SendGuildList
	{
		public class request : SprotoTypeBase
		{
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
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							// Each element is decoded by GuildSimpleInfo's own decode; the setter
							// flags tag 0 even when the list is empty.
							guildLists = this.deserialize.read_obj_list<GuildSimpleInfo>();
							break;
						case 1:
							curPage = this.deserialize.read_integer();
							break;
						case 2:
							allPage = this.deserialize.read_integer();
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
				// Example: with guildLists, curPage = 1 and allPage = 3 set, encode writes tags 0,
				// 1 and 2. If the list is never assigned, only the two integers are sent.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_obj(this.guildLists, 0);
				}
				if (this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.curPage, 1);
				}
				if (this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.allPage, 2);
				}
				return this.serialize.close();
			}

			private List<GuildSimpleInfo> _guildLists;
			public List<GuildSimpleInfo> guildLists
			{
				get { return _guildLists; }
				set 
				{
					this.has_field.set_field(0, true);
					_guildLists = value; 
				}
			}
			public bool HasGuildLists
			{
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// Both page values default to 0 when absent, so HasCurPage and HasAllPage tell a
			/// missing value from a sent 0.
			/// </summary>
			private long _curPage;
			public long curPage
			{
				get { return _curPage; }
				set 
				{
					this.has_field.set_field(1, true);
					_curPage = value; 
				}
			}
			public bool HasCurPage
			{
				get { return this.has_field.has_field(1); }
			}
			private long _allPage;
			public long allPage
			{
				get { return _allPage; }
				set 
				{
					this.has_field.set_field(2, true);
					_allPage = value; 
				}
			}
			public bool HasAllPage
			{
				get { return this.has_field.has_field(2); }
			}
		}
	}
}
