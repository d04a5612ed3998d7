/*
 * A Sproto request holding one integer at tag 0. The buffer constructor decodes it, and encode
 * writes it only once the setter has flagged it.
 */
using Sproto;

namespace SprotoType
{
	public class Guild_RefreshApplyList
	{
		public class request : SprotoTypeBase
		{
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
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							guildId = this.deserialize.read_integer();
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
				// An unset guildId sends an empty message; setting it to 0 still writes tag 0,
				// because presence comes from the flag.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.guildId, 0);
				}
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
		}
	}
}
