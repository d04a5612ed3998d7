/*
 * Request and response messages for one Sproto exchange: the request carries action and addIndex,
 * and the response returns them after an isOK flag. Each property setter marks its field in
 * has_field. The buffer constructor runs decode, which assigns through those setters, so decoded
 * fields count as present. Encode then writes only the marked fields, each under its own tag.
 */
namespace SprotoType
{
	public class Role_RoleAttributePlanSave
	{
		public Role_RoleAttributePlanSave ()
		{
		}

        public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2 ; 
			private long _action ;
			public long action {
				get{ return this._action; }
				set{ 
					// The field is marked before the value is stored, so assigning even the
					// default 0 makes it present and it will be encoded.
					this.has_field.set_field(0, true);
					this._action = value; 
				}
			}
			public bool HasAction{
				get{ return this.has_field.has_field(0); }
			}
			private long _addIndex ;
			public long addIndex {
				get{ return this._addIndex; }
				set{ 
					this.has_field.set_field(1, true);
					this._addIndex = value; 
				}
			}
			public bool HasAddIndex{
				get{ return this.has_field.has_field(1); }
			}
			public request() : base(max_field_count) {}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				// The loop reads tags until read_tag returns -1. Tags other than 0 and 1 are
				// skipped with read_unknow_data, so a buffer carrying extra fields still yields
				// its known ones.
				while (-1 != (tag = this.deserialize.read_tag ())) {
					
					switch (tag) {
						case 0:
							this.action = this.deserialize.read_integer ();
							break;
						case 1:
							this.addIndex = this.deserialize.read_integer ();
							break;
				
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
					
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);

				// An unset field is left out of the stream, so decoding this output gives
				// HasAction false rather than action 0.
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.action, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.addIndex, 1);
				}

				return this.serialize.close ();
			}
			
		}
        
        public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The tags here are shifted by one from the request: isOK is 0, action is 1 and
			/// addIndex is 2.
			/// </summary>
			private static int max_field_count = 3 ; 
			private bool _isOK ;
			public bool isOK {
				get{ return this._isOK; }
				set{ 
					this.has_field.set_field(0, true);
					this._isOK = value; 
				}
			}
			public bool HasIsOK{
				get{ return this.has_field.has_field(0); }
			}
			private long _action ;
			public long action {
				get{ return this._action; }
				set{ 
					this.has_field.set_field(1, true);
					this._action = value; 
				}
			}
			public bool HasAction{
				get{ return this.has_field.has_field(1); }
			}
			private long _addIndex ;
			public long addIndex {
				get{ return this._addIndex; }
				set{ 
					this.has_field.set_field(2, true);
					this._addIndex = value; 
				}
			}
			public bool HasAddIndex{
				get{ return this.has_field.has_field(2); }
			}
			public response() : base(max_field_count) {}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag ())) {
					
					switch (tag) {
						case 0:
							// Tag 0 is read as a boolean here but as an integer in the request, so
							// one class's buffer decodes wrongly as the other.
							this.isOK = this.deserialize.read_boolean ();
							break;
						case 1:
							this.action = this.deserialize.read_integer ();
							break;
						case 2:
							this.addIndex = this.deserialize.read_integer ();
							break;
				
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
					
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.action, 1);
				}

				if (this.has_field.has_field(2)) {
					this.serialize.write_integer (this.addIndex, 2);
				}

				return this.serialize.close ();
			}
			
		}
		
	}
}
