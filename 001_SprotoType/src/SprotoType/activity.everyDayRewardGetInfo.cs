/*
 * Asks for the daily reward info and receives it. The request has no fields, and the response
 * carries a neweveryDayRewardInfo at tag 0. Both follow the presence-bit scheme of the other
 * messages.
 */
using Sproto;

namespace SprotoType
{
public class Activity_EveryDayRewardGetInfo{

public class request : SprotoTypeBase {
	/// <summary>
	/// With zero tags, every tag met while decoding goes to read_unknow_data.
	/// </summary>
	private static int max_field_count = 0;
	public request() : base (max_field_count) {}
	public request(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
/// <summary>
/// Writes nothing between open and close, so the result depends only on the serializer.
/// </summary>
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	return this.serialize.close ();
}

}

public class response : SprotoTypeBase {
	private static int max_field_count = 1;
	public response() : base (max_field_count) {}
	public response(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
	}
	protected override void decode(){
		int tag;
		while (-1 != (tag = this.deserialize.read_tag ())) {
			switch (tag) {
			case 0:
				this.everyDayRewardInfo = this.deserialize.read_obj<neweveryDayRewardInfo> ();
				break;
			default:
				deserialize.read_unknow_data ();
				break;
		}
	}
}
/// <summary>
/// Writes tag 0 only if everyDayRewardInfo was assigned, even if it was assigned null.
/// </summary>
public override int encode(SprotoStream stream) {
	this.serialize.open (stream);
	if (has_field.has_field (0)) {serialize.write_obj (this.everyDayRewardInfo, 0);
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

}
	}
}
