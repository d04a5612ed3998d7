/*
 * Represents one record with thirteen fields, including a list of SpecilPara values, serialized in
 * the Sproto format. It has no outer wrapper, so it can be used directly or embedded in other
 * messages. Construction from a buffer decodes immediately; otherwise properties are assigned and
 * encode writes each marked field. Slot and wire tag coincide for every field, 0 to 12. Each
 * property's presence flag lives in the inherited has_field set.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	/*
.NewEmailfMsgInfo {
	msg 0 : string
	readFlg 1 : boolean
	msgUniqueIndex 2 : integer
	date 3 : integer
	senderRid 4 : integer
	lanId 5 : integer
	hasThing 6 : boolean
	thingDate 7 : integer
	thingIsEmpty 8 : boolean
	thingGetRid 9 : integer
	thingGetName 10 : string
	thingGetHeadId 11 : integer
	lanPara 12 : *SpecilPara
}
*/
	public class NewEmailfMsgInfo : SprotoTypeBase
	{
		/// <summary>
		/// Equal to the number of fields; slots 0 to 12 are all in use.
		/// </summary>
		private const int max_field_count = 13;
		public NewEmailfMsgInfo() : base(max_field_count)
		{
		}
		public NewEmailfMsgInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode()
		{
			int tag = -1;
			// The loop ends when read_tag returns -1. A buffer with no fields leaves every
			// property unmarked and at its default.
			while(-1 != (tag = this.deserialize.read_tag()))
			{
				switch(tag)
				{
					case 0 :
						this.msg = this.deserialize.read_string ();
						break;
					case 1 :
						// Boolean fields decode through read_boolean and are marked by their
						// setters in the same way as integers and strings.
						this.readFlg = this.deserialize.read_boolean ();
						break;
					case 2 :
						this.msgUniqueIndex = this.deserialize.read_integer ();
						break;
					case 3 :
						this.date = this.deserialize.read_integer ();
						break;
					case 4 :
						this.senderRid = this.deserialize.read_integer ();
						break;
					case 5 :
						this.lanId = this.deserialize.read_integer ();
						break;
					case 6 :
						this.hasThing = this.deserialize.read_boolean ();
						break;
					case 7 :
						this.thingDate = this.deserialize.read_integer ();
						break;
					case 8 :
						this.thingIsEmpty = this.deserialize.read_boolean ();
						break;
					case 9 :
						this.thingGetRid = this.deserialize.read_integer ();
						break;
					case 10 :
						this.thingGetName = this.deserialize.read_string ();
						break;
					case 11 :
						this.thingGetHeadId = this.deserialize.read_integer ();
						break;
					// The list is read in one call and assigned through the setter. A present list
					// therefore marks slot 12 regardless of how many elements it holds.
					case 12 :
						this.lanPara = this.deserialize.read_obj_list<SpecilPara>();
						break;
					// Skipping unknown tags keeps decoding working when the buffer holds fields
					// this type does not declare.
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
			// Each field is written only when its slot is marked, in ascending tag order. For
			// example, setting only msg and date yields a message with just tags 0 and 3.
			if (this.has_field.has_field (0)) {
				this.serialize.write_string (this.msg, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_boolean (this.readFlg, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.msgUniqueIndex, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.date, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_integer (this.senderRid, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_integer (this.lanId, 5);
			}
			if (this.has_field.has_field (6)) {
				this.serialize.write_boolean (this.hasThing, 6);
			}
			if (this.has_field.has_field (7)) {
				this.serialize.write_integer (this.thingDate, 7);
			}
			if (this.has_field.has_field (8)) {
				this.serialize.write_boolean (this.thingIsEmpty, 8);
			}
			if (this.has_field.has_field (9)) {
				this.serialize.write_integer (this.thingGetRid, 9);
			}
			if (this.has_field.has_field (10)) {
				this.serialize.write_string (this.thingGetName, 10);
			}
			if (this.has_field.has_field (11)) {
				this.serialize.write_integer (this.thingGetHeadId, 11);
			}
			// The list is written with write_obj<SpecilPara> under the same tag that decode reads
			// as an object list.
			if (this.has_field.has_field (12)) {
				this.serialize.write_obj<SpecilPara> (this.lanPara, 12);
			}
			// close finishes the output opened above, and its int result is handed back to the
			// caller.
			return this.serialize.close ();
		}
		private string _msg;
		public string msg
		{
			set
			{
				has_field.set_field(0, true);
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
				return has_field.has_field(0);
			}
		}
		private bool _readFlg;
		public bool readFlg
		{
			// Assigning false still marks slot 1, so encode will send it.
			set
			{
				has_field.set_field(1, true);
				_readFlg = value;
			}
			get
			{
				return this._readFlg;
			}
		}
		public bool HasReadFlg
		{
			get
			{
				return has_field.has_field(1);
			}
		}
		/// <summary>
		/// Stored as a long, the C# type this record uses for every integer field.
		/// </summary>
		private long _msgUniqueIndex;
		public long msgUniqueIndex
		{
			set
			{
				has_field.set_field(2, true);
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
				return has_field.has_field(2);
			}
		}
		private long _date;
		public long date
		{
			set
			{
				has_field.set_field(3, true);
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
				return has_field.has_field(3);
			}
		}
		private long _senderRid;
		public long senderRid
		{
			set
			{
				has_field.set_field(4, true);
				_senderRid = value;
			}
			get
			{
				return this._senderRid;
			}
		}
		public bool HasSenderRid
		{
			get
			{
				return has_field.has_field(4);
			}
		}
		private long _lanId;
		public long lanId
		{
			set
			{
				has_field.set_field(5, true);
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
				return has_field.has_field(5);
			}
		}
		private bool _hasThing;
		public bool hasThing
		{
			set
			{
				has_field.set_field(6, true);
				// hasThing, thingDate and thingIsEmpty have independent presence flags; nothing
				// here sets one when another is assigned.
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
				return has_field.has_field(6);
			}
		}
		private long _thingDate;
		public long thingDate
		{
			set
			{
				has_field.set_field(7, true);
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
				return has_field.has_field(7);
			}
		}
		private bool _thingIsEmpty;
		public bool thingIsEmpty
		{
			set
			{
				has_field.set_field(8, true);
				_thingIsEmpty = value;
			}
			get
			{
				return this._thingIsEmpty;
			}
		}
		public bool HasThingIsEmpty
		{
			get
			{
				return has_field.has_field(8);
			}
		}
		private long _thingGetRid;
		public long thingGetRid
		{
			set
			{
				has_field.set_field(9, true);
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
				return has_field.has_field(9);
			}
		}
		private string _thingGetName;
		public string thingGetName
		{
			set
			{
				has_field.set_field(10, true);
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
				return has_field.has_field(10);
			}
		}
		private long _thingGetHeadId;
		public long thingGetHeadId
		{
			set
			{
				has_field.set_field(11, true);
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
				return has_field.has_field(11);
			}
		}
		/// <summary>
		/// Holds the list reference as given; the setter marks presence but stores the same list
		/// object the caller passed.
		/// </summary>
		private List<SpecilPara> _lanPara;
		public List<SpecilPara> lanPara
		{
			set
			{
				has_field.set_field(12, true);
				_lanPara = value;
			}
			get
			{
				return this._lanPara;
			}
		}
		/// <summary>
		/// True once lanPara was assigned or decoded; it does not say whether the list has any
		/// elements.
		/// </summary>
		public bool HasLanPara
		{
			get
			{
				return has_field.has_field(12);
			}
		}
	}
}
