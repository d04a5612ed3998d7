/*
 * Defines the request and response messages that carry an integer action, with a success flag
 * added on the reply. Both are SprotoTypeBase subclasses that encode their fields by numeric tag
 * and decode them back from a byte buffer. Each property setter marks its tag as present, and
 * encode writes only tags marked present. A field left unset is therefore absent on the wire,
 * while a field set to 0 or false is still sent.
 */
namespace SprotoType
{
	using Sproto;
	//随机争霸加退出随机争霸
	public class NewRandomPkRec_JoinorLeaveRandomPk
	{
		public NewRandomPkRec_JoinorLeaveRandomPk()
		{
		}
		//请求参数
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Presence is tracked for tags 0..max_field_count-1. Adding a field means raising this
			/// count and adding a matching case in decode and a matching write in encode under the
			/// same tag.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {	}
			/// <summary>
			/// The buffer constructor decodes at once, so the fields are filled and marked present
			/// when construction returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			/// <summary>
			/// Reads tags until read_tag returns -1. Each known tag is assigned through its setter,
			/// so it is also marked present and is sent again if this object is re-encoded. Any
			/// other tag goes to read_unknow_data and is dropped. For example, a buffer holding
			/// tags 0 and 3 yields action from tag 0 and skips tag 3.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: action = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			/// <summary>
			/// open must come before the writes and close after them. The int that close returns is
			/// passed through as encode's result.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_integer (action, 0); }
		        return serialize.close ();
			}
			private long _action;//0
			public long action
			{
				get { return _action; }
				set
				{
					has_field.set_field(0, true);
					_action = value;
				}
			}
			/// <summary>
			/// The action getter returns 0 both when the field was never set and when it was set to
			/// 0. This flag is the only way to tell those cases apart.
			/// </summary>
			public bool HasAction { get { return has_field.has_field(0); } }
			
		}//end of class request
		//返回结果
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;
			public response() : base(max_field_count) {	}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					switch (tag) {
					//(0-geter/1-seter/2-has)
                    //tag 0  
					case 0: isOK = deserialize.read_boolean(); break;
                    //tag 1  
					case 1: action = deserialize.read_integer(); break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
                //tag 0  
				if (this.has_field.has_field(0)) { this.serialize.write_boolean (isOK, 0); }
                //tag 1  
				if (this.has_field.has_field(1)) { this.serialize.write_integer (action, 1); }
		        return serialize.close ();
			}
			/// <summary>
			/// isOK reads false both when the peer sent false and when tag 0 was absent, so check
			/// HasIsOK before treating false as a reply.
			/// </summary>
			private bool _isOK;//0
			public bool isOK
			{
				get { return _isOK; }
				set
				{
					has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK { get { return has_field.has_field(0); } }
			private long _action;//1
			public long action
			{
				get { return _action; }
				set
				{
					has_field.set_field(1, true);
					_action = value;
				}
			}
			public bool HasAction { get { return has_field.has_field(1); } }
			
		}//end of class response
	}
}
