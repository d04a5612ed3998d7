/*
 * Defines a single activity ranking entry holding a rank order, points, a name, an extra string
 * and a time at tags 0 to 4. Setters mark each field present, encode writes only the present
 * fields in tag order, and decode rebuilds them through the setters while skipping tags it does
 * not know.
 */
namespace SprotoType
{
	public class ActvityRankInfo: Sproto.SprotoTypeBase
	{
		/// <summary>
		/// Five slots, for tags 0 to 4.
		/// </summary>
		private static int max_field_count = 5;	

		//序数
		private long _order;		
		/// <summary>
		/// Rank order is stored as sent; this class does not relate it to point or time.
		/// </summary>
		public long order {
			get{ return _order; }
			set {
				has_field.set_field(0,true);
				_order = value;
			}
		}
		public bool HasOrder {
			get{ return has_field.has_field (0); }
		}		
		//积分
		private long _point;		
		public long point {
			get{ return _point; }
			set {
				has_field.set_field(1,true);
				_point = value;
			}
		}
		public bool HasPoint {
			get{ return has_field.has_field (1); }
		}		
		//姓名
		private string _name;		
		public string name {
			get{ return _name; }
			set {
				has_field.set_field(2,true);
				_name = value;
			}
		}
		public bool HasName {
			get{ return has_field.has_field (2); }
		}		
		//额外信息
		private string _extra;		
		public string extra {
			get{ return _extra; }
			set {
				has_field.set_field(3,true);
				_extra = value;
			}
		}
		public bool HasExtra {
			get{ return has_field.has_field (3); }
		}		
		//到达时间
		private long _time;		
		public long time {
			get{ return _time; }
			set {
				has_field.set_field(4,true);
				_time = value;
			}
		}
		public bool HasTime {
			get{ return has_field.has_field (4); }
		}		
		public ActvityRankInfo() : base(max_field_count)
		{
		}
		/// <summary>
		/// Decodes right away, so an entry built from bytes is ready to read.
		/// </summary>
		public ActvityRankInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			decode ();
		}
		protected override void decode ()
		{
			int tag = -1;
			// Reads until read_tag gives -1; tags beyond 4 are consumed and ignored.
			while(-1 != (tag = deserialize.read_tag()))
			{
				switch(tag)
				{
				case 0:
					order = deserialize.read_integer();
					break;
				case 1:
					point = deserialize.read_integer();
					break;
				case 2:
					name = deserialize.read_string();
					break;
				case 3:
					extra = deserialize.read_string();
					break;
				case 4:
					time = deserialize.read_integer();
					break;
				default:
					deserialize.read_unknow_data();
					break;
				}
			}
		}
		/// <summary>
		/// Example: an entry with order = 1 and name set writes tags 0 and 2 only, and the receiver
		/// gets point and time as 0 with HasPoint and HasTime false.
		/// </summary>
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.order, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.point, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_string (this.name, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_string (this.extra, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_integer (this.time, 4);
			}
			return this.serialize.close ();
		}
	}
}
