/*
 * A Sproto request with three integer tags, 0 to 2, and a response with no fields. Setters flag
 * each tag, encode writes only flagged tags, and the buffer constructor decodes at once. The
 * response exists only to frame an empty message.
 */
using Sproto;

namespace SprotoType
{
	public class Guild_PlaceBuild
	{
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Tags 0 to 2, the same numbering as the first three tags of Guild_MoveBuild's
			/// request.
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
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				// Example: with buildType = 2, x = 10 and y = 4 all set, encode writes tags 0, 1
				// and 2 in that order. Leaving y unset drops tag 2, and a decoder then reports
				// HasY false with y at 0.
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
		}
		public class response : SprotoTypeBase
		{
			/// <summary>
			/// No tags; the base is given a field count of 0.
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
				// Having no cases, the loop passes every tag it finds to read_unknow_data.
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
				this.serialize.open(stream);
				return this.serialize.close();
			}
		}
	}
}
