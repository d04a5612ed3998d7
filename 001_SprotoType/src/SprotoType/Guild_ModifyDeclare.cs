/*
 * A Sproto request holding one string at tag 0. The buffer constructor decodes it immediately, and
 * encode writes the string only after the setter has run.
 */
using Sproto;

namespace SprotoType
{
	public class Guild_ModifyDeclare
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
							declare = this.deserialize.read_string();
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
				// With the flag unset, encode writes no fields at all. Setting declare to an empty
				// string still flags tag 0 and writes it.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_string(this.declare, 0);
				}
				return this.serialize.close();
			}

			private string _declare;
			public string declare
			{
				get { return _declare; }
				set 
				{
					this.has_field.set_field(0, true);
					_declare = value; 
				}
			}
			public bool HasDeclare
			{
				get { return this.has_field.has_field(0); }
			}
		}
	}
}
