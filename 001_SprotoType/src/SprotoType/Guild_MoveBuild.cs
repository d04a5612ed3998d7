/*
 * A Sproto request with four integer tags, 0 to 3, and a response that has no fields. The request
 * follows the usual pattern: setters flag presence, encode writes flagged tags in order, and the
 * buffer constructor decodes at once. The response only frames an empty message.
 */
using Sproto;
	
namespace SprotoType
{
	public class Guild_MoveBuild
	{
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Tags 0 to 3. The first three match Guild_PlaceBuild's request layout, and tag 3 is
			/// added here.
			/// </summary>
			private static int max_field_count = 4;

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
							buildType = this.deserialize.read_integer();
							break;
						case 1:
							x = this.deserialize.read_integer();
							break;
						case 2:
							y = this.deserialize.read_integer();
							break;
						case 3:
							npcIndex = this.deserialize.read_integer();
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
				// Example: setting x = 5 and y = 0 but not buildType writes tags 1 and 2. y is
				// sent even though it is 0, because presence comes from the flag, not the value.
				if (this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.buildType, 0);
				}
				if (this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.x, 1);
				}
				if (this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.y, 2);
				}
				if (this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.npcIndex, 3);
				}
				return this.serialize.close();
			}

			private long _buildType;
			public long buildType
			{
				get { return _buildType; }
				set 
				{
					this.has_field.set_field(0, true);
					_buildType = value; 
				}
			}
			public bool HasBuildType
			{
				get { return this.has_field.has_field(0); }
			}
			private long _x;
			public long x
			{
				get { return _x; }
				set 
				{
					this.has_field.set_field(1, true);
					_x = value; 
				}
			}
			public bool HasX
			{
				get { return this.has_field.has_field(1); }
			}
			private long _y;
			public long y
			{
				get { return _y; }
				set 
				{
					this.has_field.set_field(2, true);
					_y = value; 
				}
			}
			public bool HasY
			{
				get { return this.has_field.has_field(2); }
			}
			private long _npcIndex;
			public long npcIndex
			{
				get { return _npcIndex; }
				set 
				{
					this.has_field.set_field(3, true);
					_npcIndex = value; 
				}
			}
			public bool HasNpcIndex
			{
				get { return this.has_field.has_field(3); }
			}
		}
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Zero tags; the field count passed to the base is 0.
			/// </summary>
			private static int max_field_count = 0;

			public response() : base(max_field_count)
			{}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void decode()
			{
				int tag = -1;
				// With no cases, every tag present in the buffer is consumed by read_unknow_data
				// and discarded.
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				// Opens and closes the stream without writing fields, producing an empty encoded
				// message whose size close returns.
				this.serialize.open(stream);
				return this.serialize.close();
			}
		}
	}
}
