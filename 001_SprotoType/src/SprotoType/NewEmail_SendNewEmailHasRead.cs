/*
 * Defines the Sproto message pair that sends senderRid and msgUniqueIndex in the request. The
 * response returns isOK together with msgUniqueIndex, which lets a reply be paired with the
 * message it concerns. Setters mark presence bits, encode writes only the marked tags, and the
 * byte-array constructors decode immediately.
 */
namespace SprotoType
{
	///request 发送一封未读邮件给客户端隐藏界面小红点
	///response 
	public class NewEmail_SendNewEmailHasRead
	{
		public NewEmail_SendNewEmailHasRead(){}
		/// <summary>
		/// request
		/// 发送一封未读邮件给客户端隐藏界面小红点
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private long _senderRid;
			/// <summary>
			/// Sits on tag 1 here and again on tag 1 in the response, so the same index keeps the
			/// same tag in both directions.
			/// </summary>
			private long _msgUniqueIndex;
			public long senderRid {
				get { 
					return _senderRid;
				}
				set { 
					base.has_field.set_field(0, true);
					_senderRid = value;
				}
			}
			public bool HasSenderRid {
				get {
					return base.has_field.has_field(0);
				}
			}
			public long msgUniqueIndex {
				get { 
					return _msgUniqueIndex;
				}
				set { 
					base.has_field.set_field(1, true);
					_msgUniqueIndex = value;
				}
			}
			public bool HasMsgUniqueIndex {
				get {
					return base.has_field.has_field(1);
				}
			}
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
				// Fields may be missing. An absent senderRid leaves HasSenderRid false and the
				// value 0.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.senderRid = this.deserialize.read_integer ();
						break;
					case 1:
						this.msgUniqueIndex = this.deserialize.read_integer ();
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
					this.serialize.write_integer (this.senderRid, 0);
				}
				if (base.has_field.has_field (1)) {
					this.serialize.write_integer (this.msgUniqueIndex, 1);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Two bits for tags 0 and 1.
			/// </summary>
			static int max_field_count = 2;
		}
		
		/// <summary>
		/// response
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private bool _isOK;
			private long _msgUniqueIndex;
			public bool isOK {
				get { 
					return _isOK;
				}
				set { 
					base.has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return base.has_field.has_field(0);
				}
			}
			public long msgUniqueIndex {
				get { 
					return _msgUniqueIndex;
				}
				set { 
					base.has_field.set_field(1, true);
					_msgUniqueIndex = value;
				}
			}
			public bool HasMsgUniqueIndex {
				get {
					return base.has_field.has_field(1);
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
				// Tags other than 0 and 1 are skipped through read_unknow_data.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean ();
						break;
					case 1:
						this.msgUniqueIndex = this.deserialize.read_integer ();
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
					this.serialize.write_boolean (this.isOK, 0);
				}
				// The index is echoed only if it was assigned. Without that assignment the
				// response carries only isOK.
				if (base.has_field.has_field (1)) {
					this.serialize.write_integer (this.msgUniqueIndex, 1);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Two bits for tags 0 and 1.
			/// </summary>
			static int max_field_count = 2;
		}
	}
}
