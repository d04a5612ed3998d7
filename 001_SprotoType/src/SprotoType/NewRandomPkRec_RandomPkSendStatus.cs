/*
 * Defines one outgoing request carrying a single integer status at tag 0. The request encodes the
 * value only when it has been set and decodes it from a buffer. Any other tags are skipped.
 */
namespace SprotoType
{
	using Sproto;
	public class NewRandomPkRec_RandomPkSendStatus
	{
		public NewRandomPkRec_RandomPkSendStatus()
		{
		}
		//向服务器发送当前状态请求参数
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// One tag is tracked, so assigning status is the only way a field gets encoded.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {	}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: status = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (status, 0); }
		        return serialize.close ();
			}
			private long _status;//0
			public long status
			{
				get { return _status; }
				set
				{
					has_field.set_field(0, true);
					_status = value;
				}
			}
			/// <summary>
			/// Assigning status, even to 0, marks tag 0 present. A request built with the default
			/// constructor and never assigned sends no status.
			/// </summary>
			public bool HasStatus { get { return has_field.has_field(0); } }
			
		}//end of class request
	}
}
