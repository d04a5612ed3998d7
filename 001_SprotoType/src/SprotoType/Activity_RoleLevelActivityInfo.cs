/*
 * Defines the messages for querying growth-fund status. The request has no fields. The response
 * holds an opened flag, a claimed flag and an end-time integer at tags 0 to 2. As in the other
 * message classes, setters mark presence, encode writes only the marked fields, and decode fills
 * fields through the setters.
 */
namespace SprotoType
{
	//活动—成长基金：信息
	public class Activity_RoleLevelActivityInfo
	{
		//活动—成长基金：信息
		public class request: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Zero presence slots, so the request exposes no properties and always encodes empty.
			/// </summary>
			private static int max_field_count = 0;	

			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				// With no case labels, every tag read here goes to read_unknow_data, so any
				// incoming content is consumed and dropped.
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				// Opens and closes the serializer with nothing written in between, giving an empty
				// message.
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		//活动—成长基金：信息
		public class response: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Three slots, for tags 0 to 2.
			/// </summary>
			private static int max_field_count = 3;	

			//是否开启
			private bool _isOK;			
			public bool isOK {
				get{ return _isOK; }
				set {
					has_field.set_field(0,true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get{ return has_field.has_field (0); }
			}			
			//是否领取
			private bool _isGet;			
			public bool isGet {
				get{ return _isGet; }
				set {
					has_field.set_field(1,true);
					_isGet = value;
				}
			}
			public bool HasIsGet {
				get{ return has_field.has_field (1); }
			}			
			//活动结束时间
			private long _overDate;			
			/// <summary>
			/// Stored as the raw integer received; this class does no conversion or range check on
			/// it.
			/// </summary>
			public long overDate {
				get{ return _overDate; }
				set {
					has_field.set_field(2,true);
					_overDate = value;
				}
			}
			public bool HasOverDate {
				get{ return has_field.has_field (2); }
			}			
			public response() : base(max_field_count)
			{
			}
			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					case 0:
						isOK = deserialize.read_boolean();
						break;
					case 1:
						isGet = deserialize.read_boolean();
						break;
					case 2:
						overDate = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				// Booleans are written whenever they were set, so false values travel explicitly
				// when they were assigned.
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_boolean (this.isGet, 1);
				}
				if (this.has_field.has_field (2)) {
					// overDate is written last because encode follows ascending tag order.
					this.serialize.write_integer (this.overDate, 2);
				}
				return this.serialize.close ();
			}
		}
	}
}
