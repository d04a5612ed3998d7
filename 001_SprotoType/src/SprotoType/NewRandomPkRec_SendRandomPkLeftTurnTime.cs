/*
 * Defines one message carrying a single integer leftTime at tag 0, encoded only when set and read
 * back from a buffer. Unknown tags are skipped during decoding.
 */
namespace SprotoType
{
	using Sproto;
	public class NewRandomPkRec_SendRandomPkLeftTurnTime
	{
		public NewRandomPkRec_SendRandomPkLeftTurnTime()
		{
		}
		//随机争霸，倒计时返回
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Only tag 0 (leftTime) is tracked for this message.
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
					case 0: leftTime = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (leftTime, 0); }
		        return serialize.close ();
			}
			private long _leftTime;//0
			public long leftTime
			{
				get { return _leftTime; }
				set
				{
					has_field.set_field(0, true);
					_leftTime = value;
				}
			}
			/// <summary>
			/// Receivers should test HasLeftTime before using leftTime, because a missing tag 0 and
			/// a real value of 0 both read as 0.
			/// </summary>
			public bool HasLeftTime { get { return has_field.has_field(0); } }
			
		}//end of class request
	}
}
