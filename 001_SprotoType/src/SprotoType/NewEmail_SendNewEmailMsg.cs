/*
 * Defines the Sproto message pair for sending a message with attachments. The request carries a
 * target rid and a text. It also carries a map of thingIndexInfo keyed by index, a plain list of
 * long pet indices, and a map of thingInfo keyed by id. The response has no fields. Setters mark
 * presence bits and encode writes only marked tags. On decode, both maps rebuild their keys from a
 * field of each element.
 */
namespace SprotoType
{
	///request 发送一封新邮件
	///response 
	public class NewEmail_SendNewEmailMsg
	{
		public NewEmail_SendNewEmailMsg(){}
		/// <summary>
		/// request
		/// 发送一封新邮件
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private long _toRid;
			private string _msg;
			/// <summary>
			/// Keyed by long. On decode each key is the element's index field.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, thingIndexInfo> _itemIndexList;
			/// <summary>
			/// A plain list of integers, not nested messages, so it uses the integer list read and
			/// write calls.
			/// </summary>
			private System.Collections.Generic.List<long> _petIndexList;
			/// <summary>
			/// Keyed by long. On decode each key is the element's id field.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, thingInfo> _currecyList;
			public long toRid {
				get { 
					return _toRid;
				}
				set { 
					base.has_field.set_field(0, true);
					_toRid = value;
				}
			}
			public bool HasToRid {
				get {
					return base.has_field.has_field(0);
				}
			}
			public string msg {
				get { 
					return _msg;
				}
				set { 
					base.has_field.set_field(1, true);
					_msg = value;
				}
			}
			public bool HasMsg {
				get {
					return base.has_field.has_field(1);
				}
			}
			public System.Collections.Generic.Dictionary<long, thingIndexInfo> itemIndexList {
				get { 
					return _itemIndexList;
				}
				set { 
					base.has_field.set_field(2, true);
					_itemIndexList = value;
				}
			}
			public bool HasItemIndexList {
				get {
					return base.has_field.has_field(2);
				}
			}
			public System.Collections.Generic.List<long> petIndexList {
				get { 
					return _petIndexList;
				}
				set { 
					base.has_field.set_field(3, true);
					_petIndexList = value;
				}
			}
			public bool HasPetIndexList {
				get {
					return base.has_field.has_field(3);
				}
			}
			public System.Collections.Generic.Dictionary<long, thingInfo> currecyList {
				get { 
					return _currecyList;
				}
				set { 
					base.has_field.set_field(4, true);
					_currecyList = value;
				}
			}
			public bool HasCurrecyList {
				get {
					return base.has_field.has_field(4);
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
						this.toRid = this.deserialize.read_integer ();
						break;
					case 1:
						this.msg = this.deserialize.read_string ();
						break;
					case 2:
						// Example: elements whose index is 3 and 5 produce keys 3 and 5. An
						// element without an index tag gets key 0.
						this.itemIndexList = this.deserialize.read_map<long,thingIndexInfo>((v) => {return v.index;});
						break;
					case 3:
						// read_integer_list returns the whole list in one call, with no
						// per-element decode.
						this.petIndexList = this.deserialize.read_integer_list ();
						break;
					case 4:
						// Keys come from each thingInfo's id, so two elements with the same id
						// would compete for one key.
						this.currecyList = this.deserialize.read_map<long,thingInfo>((v) => {return v.id;});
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
					this.serialize.write_integer (this.toRid, 0);
				}
				if (base.has_field.has_field (1)) {
					this.serialize.write_string (this.msg, 1);
				}
				if (base.has_field.has_field (2)) {
					// Decode derives keys from index, so a key that differs from its value's index
					// does not come back as written.
					this.serialize.write_obj <long,thingIndexInfo>(this.itemIndexList, 2);
				}
				if (base.has_field.has_field (3)) {
					// The write_integer overload that takes a list writes all the values under tag
					// 3.
					this.serialize.write_integer(this.petIndexList, 3);
				}
				if (base.has_field.has_field (4)) {
					this.serialize.write_obj <long,thingInfo>(this.currecyList, 4);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Five bits for tags 0 to 4.
			/// </summary>
			static int max_field_count = 5;
		}
		
		/// <summary>
		/// response
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// The response has no fields. Its encode writes an empty message and its decode
			/// discards every tag.
			/// </summary>
			static int max_field_count = 0;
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
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close();
			}
		}
	}
}
