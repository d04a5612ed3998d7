/*
 * Carries the daily reward claim. The request sends one day number at tag 0. The response returns
 * a neweveryDayRewardInfo object at tag 0 and an isOK flag at tag 1. As in the other messages,
 * setters mark presence, encode writes only marked tags, and decode stops when read_tag returns
 * -1.
 */
using Sproto;

namespace SprotoType
{
public class Activity_EveryDayRewardGet{

public class request : SprotoTypeBase {
	private static int max_field_count = 1;
	public request() : base (max_field_count) {}
	public request(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.day = this.deserialize.read_integer ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	// A request whose day was never set encodes with no fields at all.
	if (has_field.has_field (0)) {serialize.write_integer (this.day, 0);
	}
	return this.serialize.close ();
}
	private long _day;
	public long day {
		set { 
			has_field.set_field (0, true);
			_day = value; 
		} 
		get { return _day; }
	}
	public bool HasDay {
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
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				// Tag 0 holds a nested message, which read_obj<neweveryDayRewardInfo> reads as a
				// whole.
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
	// write_obj infers its generic type from the field.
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
	/// <summary>
	/// Only HasIsOK tells false apart from not sent, because isOK alone reads false in both cases.
	/// </summary>
	public bool isOK {
		set { 
			has_field.set_field (1, true);
			_isOK = value; 
		} 
		get { return _isOK; }
	}
	public bool HasIsOK {
		get  {
			return has_field.has_field (1);
		}
	}

}
	}
}
