/*
 * Defines the request and response for deleting a role by phone code. It uses the same scheme as
 * role creation: setters mark their tag in has_field, encode writes only marked tags in ascending
 * order, and decode reads tags until -1 and assigns each through its property. The tag numbers are
 * local to each class. Here account is tag 0 and pcId is tag 4, unlike in the creation request.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
public class AccountProtocol_NewDeleteRoleByPhoneCode{

public class request : SprotoTypeBase {
	/// <summary>
	/// Five tags, 0 through 4. The buffer constructor decodes immediately.
	/// </summary>
	private static int max_field_count = 5;
	public request() : base (max_field_count) {}
	public request(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		// Each known tag is stored through its property, so the matching Has property becomes
		// true. Unmatched tags fall to read_unknow_data.
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.account = this.deserialize.read_string ();
				break;
			case 1:
				this.gameNode = this.deserialize.read_string ();
				break;
			case 2:
				this.rid = this.deserialize.read_integer ();
				break;
			case 3:
				this.language = this.deserialize.read_integer ();
				break;
			case 4:
				this.pcId = this.deserialize.read_string ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
/// <summary>
/// Only marked fields are written. For example, a request with only rid set carries tag 2 alone.
/// </summary>
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	if (has_field.has_field (0)) {serialize.write_string (this.account, 0);
	}
	if (has_field.has_field (1)) {serialize.write_string (this.gameNode, 1);
	}
	if (has_field.has_field (2)) {serialize.write_integer (this.rid, 2);
	}
	if (has_field.has_field (3)) {serialize.write_integer (this.language, 3);
	}
	if (has_field.has_field (4)) {serialize.write_string (this.pcId, 4);
	}
	return this.serialize.close ();
}
	/// <summary>
	/// Setting any property, even to null, marks its tag, and nothing in this class unmarks it.
	/// </summary>
	private string _account;
	public string account {
		set { 
			has_field.set_field (0, true);
			_account = value; 
		} 
		get { return _account; }
	}
	public bool HasAccount {
		get  {
			return has_field.has_field (0);
		}
	}
	private string _gameNode;
	public string gameNode {
		set { 
			has_field.set_field (1, true);
			_gameNode = value; 
		} 
		get { return _gameNode; }
	}
	public bool HasGameNode {
		get  {
			return has_field.has_field (1);
		}
	}
	private long _rid;
	public long rid {
		set { 
			has_field.set_field (2, true);
			_rid = value; 
		} 
		get { return _rid; }
	}
	public bool HasRid {
		get  {
			return has_field.has_field (2);
		}
	}
	private long _language;
	public long language {
		set { 
			has_field.set_field (3, true);
			_language = value; 
		} 
		get { return _language; }
	}
	public bool HasLanguage {
		get  {
			return has_field.has_field (3);
		}
	}
	private string _pcId;
	public string pcId {
		set { 
			has_field.set_field (4, true);
			_pcId = value; 
		} 
		get { return _pcId; }
	}
	public bool HasPcId {
		get  {
			return has_field.has_field (4);
		}
	}

}

/// <summary>
/// The reply carries gameNode, rid, errorNo and the area list at tags 0 to 3, so errorNo sits at
/// tag 2, not tag 0.
/// </summary>
public class response : SprotoTypeBase {
	private static int max_field_count = 4;
	public response() : base (max_field_count) {}
	public response(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.gameNode = this.deserialize.read_string ();
				break;
			case 1:
				this.rid = this.deserialize.read_integer ();
				break;
			case 2:
				this.errorNo = this.deserialize.read_integer ();
				break;
			case 3:
				// Tag 3 is decoded as a list of NewAreaList and written back through
				// write_obj<NewAreaList>.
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
	if (has_field.has_field (0)) {serialize.write_string (this.gameNode, 0);
	}
	if (has_field.has_field (1)) {serialize.write_integer (this.rid, 1);
	}
	if (has_field.has_field (2)) {serialize.write_integer (this.errorNo, 2);
	}
	if (has_field.has_field (3)) {serialize.write_obj<NewAreaList> (this.areaList, 3);
	}
	return this.serialize.close ();
}
	private string _gameNode;
	public string gameNode {
		set { 
			has_field.set_field (0, true);
			_gameNode = value; 
		} 
		get { return _gameNode; }
	}
	public bool HasGameNode {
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
	private long _errorNo;
	public long errorNo {
		set { 
			has_field.set_field (2, true);
			_errorNo = value; 
		} 
		get { return _errorNo; }
	}
	public bool HasErrorNo {
		get  {
			return has_field.has_field (2);
		}
	}
	/// <summary>
	/// The list is kept by reference, not copied.
	/// </summary>
	private List<NewAreaList> _areaList;
	public List<NewAreaList> areaList {
		set { 
			has_field.set_field (3, true);
			_areaList = value; 
		} 
		get { return _areaList; }
	}
	public bool HasAreaList {
		get  {
			return has_field.has_field (3);
		}
	}

}
	}
}
