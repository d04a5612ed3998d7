/*
 * Carries a two-integer request message in the Sproto wire format. The nested request type either
 * starts empty for the caller to fill and encode, or decodes a received buffer as it is
 * constructed. Each property setter records presence in the inherited has_field set, and encode
 * writes only the fields marked there.
 */
namespace SprotoType
{
	using Sproto;
	public class NewEmail_SendNewEmailMsgIsReaded
	{
		public NewEmail_SendNewEmailMsgIsReaded ()
		{

		}
	/*
.request {
	fUid 0 : integer
	msgUniqueIndex 1 : integer
}
*/
		public class request : SprotoTypeBase
		{
			private const int max_field_count = 2;
			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				// Decoding runs inside the constructor, so the object is fully populated before
				// the caller gets it.
				this.decode ();
			}
			protected override void decode()
			{
				int tag = -1;
				// read_tag returns -1 once no fields remain. Tags other than 0 and 1 are skipped,
				// so extra fields from a wider schema do not stop decoding.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch(tag)
					{
						case 0 :
							this.fUid = this.deserialize.read_integer ();
							break;
						case 1 :
							this.msgUniqueIndex = this.deserialize.read_integer ();
							break;
						default :
							this.deserialize.read_unknow_data ();
							break;
					}
				}
				return ;
			}
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.fUid, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.msgUniqueIndex, 1);
				}
				return this.serialize.close ();
			}
			private long _fUid;
			public long fUid
			{
				set
				{
					has_field.set_field(0, true);
					_fUid = value;
				}
				get
				{
					return this._fUid;
				}
			}
			public bool HasFUid
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			private long _msgUniqueIndex;
			public long msgUniqueIndex
			{
				set
				{
					has_field.set_field(1, true);
					_msgUniqueIndex = value;
				}
				get
				{
					return this._msgUniqueIndex;
				}
			}
			public bool HasMsgUniqueIndex
			{
				get
				{
					return has_field.has_field(1);
				}
			}
		}
	}
}
