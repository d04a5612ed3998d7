/*
 * A Sproto request holding one integer at tag 0. The setter flags it, encode writes it only when
 * flagged, and the buffer constructor decodes immediately.
 */
using Sproto;

namespace SprotoType
{
	public class Guild_RefuseApplyGuild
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
				// read_tag returns -1 at the end of the fields, and any tag other than 0 is
				// consumed without being stored.
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							applyRid = this.deserialize.read_integer();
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
					this.serialize.write_integer(this.applyRid, 0);
				}
				return this.serialize.close();
			}

			private long _applyRid;
			public long applyRid
			{
				get { return _applyRid; }
				set 
				{
					this.has_field.set_field(0, true);
					_applyRid = value; 
				}
			}
			public bool HasApplyRid
			{
				get { return this.has_field.has_field(0); }
			}
		}
	}
}
