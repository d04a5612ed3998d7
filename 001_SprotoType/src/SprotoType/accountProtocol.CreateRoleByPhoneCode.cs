/*
 * Carries the request and response for creating a role by phone code as sproto messages. Each
 * nested class keeps one private field per numbered tag and a presence bit per tag in the
 * inherited has_field. Setting a property stores the value and sets its bit. encode walks the tags
 * in ascending order and writes only the tags whose bit is set. decode reads tags until read_tag
 * returns -1 and assigns each value through its property, so decoded fields also end up marked
 * present. Build an object with the parameterless constructor and set properties before encoding,
 * or pass a buffer to have it decoded at once.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
/// <summary>
/// Holds no state of its own; it only groups the request and response pair under one name.
/// </summary>
public class AccountProtocol_CreateRoleByPhoneCode{

public class request : SprotoTypeBase {
	/// <summary>
	/// Equals the number of tags this class reads and writes, 0 through 14, and is passed to the
	/// base constructor.
	/// </summary>
	private static int max_field_count = 15;
	public request() : base (max_field_count) {}
	/// <summary>
	/// Decodes at once, so the object is filled by the time the constructor returns. Only tags
	/// present in the buffer pass through their setters.
	/// </summary>
	public request(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		// Tags are handled in whatever order the buffer holds them. A repeated tag assigns again,
		// so its later value replaces the earlier one.
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.name = this.deserialize.read_string ();
				break;
			case 1:
				this.imageId = this.deserialize.read_integer ();
				break;
			case 2:
				this.headId = this.deserialize.read_integer ();
				break;
			case 3:
				this.earth = this.deserialize.read_integer ();
				break;
			case 4:
				this.water = this.deserialize.read_integer ();
				break;
			case 5:
				this.fire = this.deserialize.read_integer ();
				break;
			case 6:
				this.wind = this.deserialize.read_integer ();
				break;
			case 7:
				this.vitality = this.deserialize.read_integer ();
				break;
			case 8:
				this.strength = this.deserialize.read_integer ();
				break;
			case 9:
				this.stamina = this.deserialize.read_integer ();
				break;
			case 10:
				this.speed = this.deserialize.read_integer ();
				break;
			case 11:
				this.phone = this.deserialize.read_string ();
				break;
			case 12:
				this.pcId = this.deserialize.read_string ();
				break;
			case 13:
				this.gameNode = this.deserialize.read_string ();
				break;
			case 14:
				this.language = this.deserialize.read_integer ();
				break;
			// Any tag without a case, such as 15, goes to read_unknow_data instead of ending the
			// loop.
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
/// <summary>
/// Opens the serializer on the stream, writes each marked field with its tag number, and returns
/// what close reports. For example, setting only name and phone writes tags 0 and 11 and nothing
/// else.
/// </summary>
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	if (has_field.has_field (0)) {serialize.write_string (this.name, 0);
	}
	if (has_field.has_field (1)) {serialize.write_integer (this.imageId, 1);
	}
	if (has_field.has_field (2)) {serialize.write_integer (this.headId, 2);
	}
	if (has_field.has_field (3)) {serialize.write_integer (this.earth, 3);
	}
	if (has_field.has_field (4)) {serialize.write_integer (this.water, 4);
	}
	if (has_field.has_field (5)) {serialize.write_integer (this.fire, 5);
	}
	if (has_field.has_field (6)) {serialize.write_integer (this.wind, 6);
	}
	if (has_field.has_field (7)) {serialize.write_integer (this.vitality, 7);
	}
	if (has_field.has_field (8)) {serialize.write_integer (this.strength, 8);
	}
	if (has_field.has_field (9)) {serialize.write_integer (this.stamina, 9);
	}
	if (has_field.has_field (10)) {serialize.write_integer (this.speed, 10);
	}
	if (has_field.has_field (11)) {serialize.write_string (this.phone, 11);
	}
	if (has_field.has_field (12)) {serialize.write_string (this.pcId, 12);
	}
	if (has_field.has_field (13)) {serialize.write_string (this.gameNode, 13);
	}
	if (has_field.has_field (14)) {serialize.write_integer (this.language, 14);
	}
	return this.serialize.close ();
}
	/// <summary>
	/// Every property below uses the same pattern. The setter sets its tag's bit whatever the
	/// value, so assigning null or 0 still makes encode write that tag. No setter clears a bit.
	/// </summary>
	private string _name;
	public string name {
		set { 
			has_field.set_field (0, true);
			_name = value; 
		} 
		get { return _name; }
	}
	/// <summary>
	/// Reports the bit, not whether name is non-null. It tells a field that was never set from one
	/// set to null or empty.
	/// </summary>
	public bool HasName {
		get  {
			return has_field.has_field (0);
		}
	}
	private long _imageId;
	public long imageId {
		set { 
			has_field.set_field (1, true);
			_imageId = value; 
		} 
		get { return _imageId; }
	}
	public bool HasImageId {
		get  {
			return has_field.has_field (1);
		}
	}
	private long _headId;
	public long headId {
		set { 
			has_field.set_field (2, true);
			_headId = value; 
		} 
		get { return _headId; }
	}
	public bool HasHeadId {
		get  {
			return has_field.has_field (2);
		}
	}
	private long _earth;
	public long earth {
		set { 
			has_field.set_field (3, true);
			_earth = value; 
		} 
		get { return _earth; }
	}
	public bool HasEarth {
		get  {
			return has_field.has_field (3);
		}
	}
	private long _water;
	public long water {
		set { 
			has_field.set_field (4, true);
			_water = value; 
		} 
		get { return _water; }
	}
	public bool HasWater {
		get  {
			return has_field.has_field (4);
		}
	}
	private long _fire;
	public long fire {
		set { 
			has_field.set_field (5, true);
			_fire = value; 
		} 
		get { return _fire; }
	}
	public bool HasFire {
		get  {
			return has_field.has_field (5);
		}
	}
	private long _wind;
	public long wind {
		set { 
			has_field.set_field (6, true);
			_wind = value; 
		} 
		get { return _wind; }
	}
	public bool HasWind {
		get  {
			return has_field.has_field (6);
		}
	}
	private long _vitality;
	public long vitality {
		set { 
			has_field.set_field (7, true);
			_vitality = value; 
		} 
		get { return _vitality; }
	}
	public bool HasVitality {
		get  {
			return has_field.has_field (7);
		}
	}
	private long _strength;
	public long strength {
		set { 
			has_field.set_field (8, true);
			_strength = value; 
		} 
		get { return _strength; }
	}
	public bool HasStrength {
		get  {
			return has_field.has_field (8);
		}
	}
	private long _stamina;
	public long stamina {
		set { 
			has_field.set_field (9, true);
			_stamina = value; 
		} 
		get { return _stamina; }
	}
	public bool HasStamina {
		get  {
			return has_field.has_field (9);
		}
	}
	private long _speed;
	public long speed {
		set { 
			has_field.set_field (10, true);
			_speed = value; 
		} 
		get { return _speed; }
	}
	public bool HasSpeed {
		get  {
			return has_field.has_field (10);
		}
	}
	private string _phone;
	public string phone {
		set { 
			has_field.set_field (11, true);
			_phone = value; 
		} 
		get { return _phone; }
	}
	public bool HasPhone {
		get  {
			return has_field.has_field (11);
		}
	}
	private string _pcId;
	public string pcId {
		set { 
			has_field.set_field (12, true);
			_pcId = value; 
		} 
		get { return _pcId; }
	}
	public bool HasPcId {
		get  {
			return has_field.has_field (12);
		}
	}
	private string _gameNode;
	public string gameNode {
		set { 
			has_field.set_field (13, true);
			_gameNode = value; 
		} 
		get { return _gameNode; }
	}
	public bool HasGameNode {
		get  {
			return has_field.has_field (13);
		}
	}
	private long _language;
	public long language {
		set { 
			has_field.set_field (14, true);
			_language = value; 
		} 
		get { return _language; }
	}
	public bool HasLanguage {
		get  {
			return has_field.has_field (14);
		}
	}

}

/// <summary>
/// Reply to the request above, using the same tag-and-bit scheme over three tags, 0 to 2.
/// </summary>
public class response : SprotoTypeBase {
	private static int max_field_count = 3;
	public response() : base (max_field_count) {}
	public response(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.result = this.deserialize.read_integer ();
				break;
			case 1:
				this.rid = this.deserialize.read_integer ();
				break;
			case 2:
				// Tag 2 is read as a list of NewAreaList objects and replaces any list assigned
				// before.
				this.areaList = this.deserialize.read_obj_list<NewAreaList> ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	if (has_field.has_field (0)) {serialize.write_integer (this.result, 0);
	}
	if (has_field.has_field (1)) {serialize.write_integer (this.rid, 1);
	}
	// Passes the whole list to write_obj<NewAreaList>; this is the counterpart of read_obj_list in
	// decode.
	if (has_field.has_field (2)) {serialize.write_obj<NewAreaList> (this.areaList, 2);
	}
	return this.serialize.close ();
}
	private long _result;
	public long result {
		set { 
			has_field.set_field (0, true);
			_result = value; 
		} 
		get { return _result; }
	}
	public bool HasResult {
		get  {
			return has_field.has_field (0);
		}
	}
	private long _rid;
	public long rid {
		set { 
			has_field.set_field (1, true);
			_rid = value; 
		} 
		get { return _rid; }
	}
	public bool HasRid {
		get  {
			return has_field.has_field (1);
		}
	}
	/// <summary>
	/// The setter stores the caller's list reference, so later changes the caller makes to that
	/// list appear when encoding.
	/// </summary>
	private List<NewAreaList> _areaList;
	public List<NewAreaList> areaList {
		set { 
			has_field.set_field (2, true);
			_areaList = value; 
		} 
		get { return _areaList; }
	}
	public bool HasAreaList {
		get  {
			return has_field.has_field (2);
		}
	}

}
	}
}
