/*
 * Defines a Sproto message pair where the request has no fields and the response carries headId,
 * uid and isStranger. The empty request encodes to a message with no fields and, on decode, skips
 * every tag it meets. The response follows the usual pattern: setters mark presence bits and
 * encode writes only the marked tags.
 */
namespace SprotoType
{
	///request 新的陌生人
	///response 
	public class NewEmail_NewFriendRedTip
	{
		public NewEmail_NewFriendRedTip(){}
		/// <summary>
		/// request
		/// 新的陌生人
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// With zero fields the presence bitmap is empty, and no setter exists to mark
			/// anything.
			/// </summary>
			static int max_field_count = 0;
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				// Only the default case exists, so every tag in the buffer is consumed and
				// dropped.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				// Nothing is written between open and close, giving an empty message.
				this.serialize.open (stream);
				return this.serialize.close();
			}
		}
		
		/// <summary>
		/// response
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private long _headId;
			private long _uid;
			private bool _isStranger;
			public long headId {
				get { 
					return _headId;
				}
				set { 
					base.has_field.set_field(0, true);
					_headId = value;
				}
			}
			public bool HasHeadId {
				get {
					return base.has_field.has_field(0);
				}
			}
			public long uid {
				get { 
					return _uid;
				}
				set { 
					base.has_field.set_field(1, true);
					_uid = value;
				}
			}
			public bool HasUid {
				get {
					return base.has_field.has_field(1);
				}
			}
			public bool isStranger {
				get { 
					return _isStranger;
				}
				set { 
					// Setting isStranger to false still sets bit 2, so false is sent rather than
					// left out.
					base.has_field.set_field(2, true);
					_isStranger = value;
				}
			}
			public bool HasIsStranger {
				get {
					return base.has_field.has_field(2);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.headId = this.deserialize.read_integer ();
						break;
					case 1:
						this.uid = this.deserialize.read_integer ();
						break;
					case 2:
						this.isStranger = this.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (base.has_field.has_field (0)) {
					this.serialize.write_integer (this.headId, 0);
				}
				if (base.has_field.has_field (1)) {
					this.serialize.write_integer (this.uid, 1);
				}
				if (base.has_field.has_field (2)) {
					this.serialize.write_boolean (this.isStranger, 2);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Three bits for tags 0 to 2.
			/// </summary>
			static int max_field_count = 3;
		}
	}
}
