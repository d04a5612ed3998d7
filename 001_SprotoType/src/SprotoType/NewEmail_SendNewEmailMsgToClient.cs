/*
 * Defines a request message with thirteen integer, string and boolean fields, converted to and
 * from the Sproto wire format. A caller either fills fields through the properties and calls
 * encode, or passes a received buffer to the byte[] constructor, which decodes at once. Each
 * setter marks a slot in the inherited has_field set, and encode emits only marked fields. Slots
 * follow declaration order and run 0 to 12, but wire tags skip 7 and 8. From lanId onward, a
 * field's slot is therefore two less than its tag.
 */
namespace SprotoType
{
	using Sproto;
	public class NewEmail_SendNewEmailMsgToClient
	{
		public NewEmail_SendNewEmailMsgToClient ()
		{

		}
	/*
.request {
	senderRid 0 : integer
	reciveRid 1 : integer
	msg 2 : string
	hasThing 3 : boolean
	thingDate 4 : integer
	date 5 : integer
	msgUniqueIndex 6 : integer
	lanId 9 : integer
	senderHeadId 10 : integer
	senderName 11 : string
	thingGetRid 12 : integer
	thingGetName 13 : string
	thingGetHeadId 14 : integer
}
*/
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Passed to both base constructors; the has_field slots this type actually uses are 0
			/// through 12.
			/// </summary>
			private const int max_field_count = 14;
			public request() : base(max_field_count)
			{
			}
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode()
			{
				int tag = -1;
				// Loops until read_tag returns -1. Each value is stored through its property, so
				// decoding marks the same has_field slots as a caller's assignment would. Fields
				// absent from the buffer stay unmarked and keep their defaults of 0, false or
				// null.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch(tag)
					{
						case 0 :
							this.senderRid = this.deserialize.read_integer ();
							break;
						case 1 :
							this.reciveRid = this.deserialize.read_integer ();
							break;
						case 2 :
							this.msg = this.deserialize.read_string ();
							break;
						case 3 :
							this.hasThing = this.deserialize.read_boolean ();
							break;
						case 4 :
							this.thingDate = this.deserialize.read_integer ();
							break;
						case 5 :
							this.date = this.deserialize.read_integer ();
							break;
						case 6 :
							this.msgUniqueIndex = this.deserialize.read_integer ();
							break;
						// Wire tag 9 lands in lanId, whose setter marks slot 7, not 9. Tag and
						// slot numbering diverge from here through tag 14.
						case 9 :
							this.lanId = this.deserialize.read_integer ();
							break;
						case 10 :
							this.senderHeadId = this.deserialize.read_integer ();
							break;
						case 11 :
							this.senderName = this.deserialize.read_string ();
							break;
						case 12 :
							this.thingGetRid = this.deserialize.read_integer ();
							break;
						case 13 :
							this.thingGetName = this.deserialize.read_string ();
							break;
						case 14 :
							this.thingGetHeadId = this.deserialize.read_integer ();
							break;
						// Tags 7 and 8 and any other unlisted tag are consumed and dropped,
						// keeping the reader aligned on the next field.
						default :
							this.deserialize.read_unknow_data ();
							break;
					}
				}
				return ;
			}
			public override int encode(Sproto.SprotoStream stream)
			{
				// Fields are written in ascending tag order, each checked by its slot. A field
				// explicitly set to 0 or false is still marked and therefore still written.
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.senderRid, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.reciveRid, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_string (this.msg, 2);
				}
				if (this.has_field.has_field (3)) {
					this.serialize.write_boolean (this.hasThing, 3);
				}
				if (this.has_field.has_field (4)) {
					this.serialize.write_integer (this.thingDate, 4);
				}
				if (this.has_field.has_field (5)) {
					this.serialize.write_integer (this.date, 5);
				}
				if (this.has_field.has_field (6)) {
					this.serialize.write_integer (this.msgUniqueIndex, 6);
				}
				// Slot 7 is checked but tag 9 is written. For example, assigning lanId = 3 marks
				// slot 7 and emits tag 9 with value 3, which decode maps back to lanId.
				if (this.has_field.has_field (7)) {
					this.serialize.write_integer (this.lanId, 9);
				}
				if (this.has_field.has_field (8)) {
					this.serialize.write_integer (this.senderHeadId, 10);
				}
				if (this.has_field.has_field (9)) {
					this.serialize.write_string (this.senderName, 11);
				}
				if (this.has_field.has_field (10)) {
					this.serialize.write_integer (this.thingGetRid, 12);
				}
				if (this.has_field.has_field (11)) {
					this.serialize.write_string (this.thingGetName, 13);
				}
				if (this.has_field.has_field (12)) {
					this.serialize.write_integer (this.thingGetHeadId, 14);
				}
				// Returns the int reported by close; open and close bracket all writes on the same
				// serializer.
				return this.serialize.close ();
			}
			private long _senderRid;
			public long senderRid
			{
				// Marks the slot before storing the value. Nothing in this type clears a mark, so
				// once assigned, the field stays present for encode.
				set
				{
					has_field.set_field(0, true);
					_senderRid = value;
				}
				get
				{
					return this._senderRid;
				}
			}
			/// <summary>
			/// Reports whether senderRid was assigned or decoded, which separates a real 0 from an
			/// absent field.
			/// </summary>
			public bool HasSenderRid
			{
				get
				{
					return has_field.has_field(0);
				}
			}
			private long _reciveRid;
			public long reciveRid
			{
				set
				{
					has_field.set_field(1, true);
					_reciveRid = value;
				}
				get
				{
					return this._reciveRid;
				}
			}
			public bool HasReciveRid
			{
				get
				{
					return has_field.has_field(1);
				}
			}
			private string _msg;
			public string msg
			{
				set
				{
					has_field.set_field(2, true);
					_msg = value;
				}
				get
				{
					return this._msg;
				}
			}
			public bool HasMsg
			{
				get
				{
					return has_field.has_field(2);
				}
			}
			private bool _hasThing;
			public bool hasThing
			{
				set
				{
					has_field.set_field(3, true);
					_hasThing = value;
				}
				get
				{
					return this._hasThing;
				}
			}
			public bool HasHasThing
			{
				get
				{
					return has_field.has_field(3);
				}
			}
			private long _thingDate;
			public long thingDate
			{
				set
				{
					has_field.set_field(4, true);
					_thingDate = value;
				}
				get
				{
					return this._thingDate;
				}
			}
			public bool HasThingDate
			{
				get
				{
					return has_field.has_field(4);
				}
			}
			private long _date;
			public long date
			{
				set
				{
					has_field.set_field(5, true);
					_date = value;
				}
				get
				{
					return this._date;
				}
			}
			public bool HasDate
			{
				get
				{
					return has_field.has_field(5);
				}
			}
			private long _msgUniqueIndex;
			public long msgUniqueIndex
			{
				set
				{
					has_field.set_field(6, true);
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
					return has_field.has_field(6);
				}
			}
			private long _lanId;
			public long lanId
			{
				// lanId uses slot 7 even though its wire tag is 9, and HasLanId must check that
				// same slot.
				set
				{
					has_field.set_field(7, true);
					_lanId = value;
				}
				get
				{
					return this._lanId;
				}
			}
			public bool HasLanId
			{
				get
				{
					return has_field.has_field(7);
				}
			}
			private long _senderHeadId;
			public long senderHeadId
			{
				set
				{
					has_field.set_field(8, true);
					_senderHeadId = value;
				}
				get
				{
					return this._senderHeadId;
				}
			}
			public bool HasSenderHeadId
			{
				get
				{
					return has_field.has_field(8);
				}
			}
			private string _senderName;
			public string senderName
			{
				set
				{
					has_field.set_field(9, true);
					_senderName = value;
				}
				get
				{
					return this._senderName;
				}
			}
			public bool HasSenderName
			{
				get
				{
					return has_field.has_field(9);
				}
			}
			private long _thingGetRid;
			public long thingGetRid
			{
				set
				{
					has_field.set_field(10, true);
					_thingGetRid = value;
				}
				get
				{
					return this._thingGetRid;
				}
			}
			public bool HasThingGetRid
			{
				get
				{
					return has_field.has_field(10);
				}
			}
			private string _thingGetName;
			public string thingGetName
			{
				set
				{
					has_field.set_field(11, true);
					_thingGetName = value;
				}
				get
				{
					return this._thingGetName;
				}
			}
			public bool HasThingGetName
			{
				get
				{
					return has_field.has_field(11);
				}
			}
			private long _thingGetHeadId;
			public long thingGetHeadId
			{
				set
				{
					// Last slot, 12, which encode pairs with wire tag 14.
					has_field.set_field(12, true);
					_thingGetHeadId = value;
				}
				get
				{
					return this._thingGetHeadId;
				}
			}
			public bool HasThingGetHeadId
			{
				get
				{
					return has_field.has_field(12);
				}
			}
		}
	}
}
