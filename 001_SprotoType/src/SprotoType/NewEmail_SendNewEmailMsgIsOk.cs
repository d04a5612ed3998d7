/*
 * Defines only a request type. It carries isOK on tag 0 and one nested NewEmailfMsgInfo message on
 * tag 1. Setters mark presence bits, encode writes only the marked tags, and the byte-array
 * constructor decodes immediately.
 */
namespace SprotoType
{
	///request 发送新邮件成功
	///response 
	public class NewEmail_SendNewEmailMsgIsOk
	{
		public NewEmail_SendNewEmailMsgIsOk(){}
		/// <summary>
		/// request
		/// 发送新邮件成功
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private bool _isOK;
			/// <summary>
			/// The property has the same name as its type. C# allows this, and the name resolves to
			/// the type wherever a type is expected.
			/// </summary>
			private NewEmailfMsgInfo _NewEmailfMsgInfo;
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
			public NewEmailfMsgInfo NewEmailfMsgInfo {
				get { 
					return _NewEmailfMsgInfo;
				}
				set { 
					base.has_field.set_field(1, true);
					_NewEmailfMsgInfo = value;
				}
			}
			public bool HasNewEmailfMsgInfo {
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
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean ();
						break;
					case 1:
						// read_obj decodes one nested message, not a list. The generic argument
						// here names the type, not the property.
						this.NewEmailfMsgInfo = this.deserialize.read_obj<NewEmailfMsgInfo> ();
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
				if (base.has_field.has_field (1)) {
					// Writes the single nested object under tag 1. The generic type is inferred
					// from the property.
					this.serialize.write_obj (this.NewEmailfMsgInfo, 1);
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
