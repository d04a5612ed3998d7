/*
 * Uses the same layout as the daily reward claim, except that the request field at tag 0 is extra
 * instead of day. The response again holds neweveryDayRewardInfo at tag 0 and isOK at tag 1. Each
 * is written only when its bit is set.
 */
using Sproto;

namespace SprotoType
{
public class Activity_EveryDayRewardGetExtra{

public class request : SprotoTypeBase {
	private static int max_field_count = 1;
	public request() : base (max_field_count) {}
	public request(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		// Any tag other than 0 goes to read_unknow_data.
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.extra = this.deserialize.read_integer ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	// If extra was never assigned, encode writes an empty message.
	if (has_field.has_field (0)) {serialize.write_integer (this.extra, 0);
	}
	return this.serialize.close ();
}
	private long _extra;
	public long extra {
		set { 
			has_field.set_field (0, true);
			_extra = value; 
		} 
		get { return _extra; }
	}
	public bool HasExtra {
		get  {
			return has_field.has_field (0);
		}
	}

}

public class response : SprotoTypeBase {
	private static int max_field_count = 2;
	public response() : base (max_field_count) {}
	public response(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		// Tags 0 and 1 are the only known ones; anything else goes to read_unknow_data.
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.everyDayRewardInfo = this.deserialize.read_obj<neweveryDayRewardInfo> ();
				break;
			case 1:
				this.isOK = this.deserialize.read_boolean ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	if (has_field.has_field (0)) {serialize.write_obj (this.everyDayRewardInfo, 0);
	}
	if (has_field.has_field (1)) {serialize.write_boolean (this.isOK, 1);
	}
	return this.serialize.close ();
}
	private neweveryDayRewardInfo _everyDayRewardInfo;
	public neweveryDayRewardInfo everyDayRewardInfo {
		set { 
			has_field.set_field (0, true);
			_everyDayRewardInfo = value; 
		} 
		get { return _everyDayRewardInfo; }
	}
	public bool HasEveryDayRewardInfo {
		get  {
			return has_field.has_field (0);
		}
	}
	private bool _isOK;
	public bool isOK {
		set { 
			has_field.set_field (1, true);
			_isOK = value; 
		} 
		get { return _isOK; }
	}
	/// <summary>
	/// Lets a caller tell an explicit false from a flag that was absent in the decoded buffer.
	/// </summary>
	public bool HasIsOK {
		get  {
			return has_field.has_field (1);
		}
	}

}
	}
}
