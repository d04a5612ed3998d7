/*
 * Defines the Sproto message pair for changing a block list. The request carries buid and acion.
 * The response returns isOK followed by the same two values on tags 1 and 2. In each class,
 * setters mark presence bits, encode writes only marked tags in ascending order, and the buffer
 * constructor decodes at once.
 */
namespace SprotoType
{
	///request 
	///response 
	public class NewEmail_NewBlackListManage
	{
		public NewEmail_NewBlackListManage(){}
		/// <summary>
		/// request
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private long _buid;
			/// <summary>
			/// A numeric code that this class passes through unchanged. No allowed values are
			/// checked here.
			/// </summary>
			private long _acion;
			public long buid {
				get { 
					return _buid;
				}
				set { 
					// Any assignment sets bit 0, including 0.
					base.has_field.set_field(0, true);
					_buid = value;
				}
			}
			public bool HasBuid {
				get {
					return base.has_field.has_field(0);
				}
			}
			public long acion {
				get { 
					return _acion;
				}
				set { 
					base.has_field.set_field(1, true);
					_acion = value;
				}
			}
			public bool HasAcion {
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
				// Reads until read_tag returns -1 and skips tags other than 0 and 1.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.buid = this.deserialize.read_integer ();
						break;
					case 1:
						this.acion = this.deserialize.read_integer ();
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
					this.serialize.write_integer (this.buid, 0);
				}
				if (base.has_field.has_field (1)) {
					this.serialize.write_integer (this.acion, 1);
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
			/// <summary>
			/// The response shifts buid and acion to tags 1 and 2 because isOK takes tag 0. Request
			/// and response tags therefore do not line up.
			/// </summary>
			private bool _isOK;
			private long _buid;
			private long _acion;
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
			public long buid {
				get { 
					return _buid;
				}
				set { 
					base.has_field.set_field(1, true);
					_buid = value;
				}
			}
			public bool HasBuid {
				get {
					return base.has_field.has_field(1);
				}
			}
			public long acion {
				get { 
					return _acion;
				}
				set { 
					base.has_field.set_field(2, true);
					_acion = value;
				}
			}
			public bool HasAcion {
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
						this.isOK = this.deserialize.read_boolean ();
						break;
					case 1:
						this.buid = this.deserialize.read_integer ();
						break;
					case 2:
						this.acion = this.deserialize.read_integer ();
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
					this.serialize.write_integer (this.buid, 1);
				}
				// acion is written only if it was assigned, so an unset action is left out instead
				// of being sent as 0.
				if (base.has_field.has_field (2)) {
					this.serialize.write_integer (this.acion, 2);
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
