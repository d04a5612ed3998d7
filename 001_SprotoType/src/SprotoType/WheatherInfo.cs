/*
 * A Sproto record holding two integers, map on tag 0 and wheatherType on tag 1. Both are filled by
 * decode from a buffer or set before encode, and only set fields are written.
 */
namespace SprotoType {
	using Sproto;
	public class WheatherInfo : Sproto.SprotoTypeBase {
		private static int max_field_count = 2;
		public WheatherInfo() : base(max_field_count) {}
		public WheatherInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		protected override void decode() {
			int tag = -1;
			// Tags other than 0 and 1 are consumed and ignored.
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
				case 0 : 
					this.map = this.deserialize.read_integer ();
					break;
				case 1 : 
					this.wheatherType = this.deserialize.read_integer ();
					break;
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				// Fields without their presence bit set are left out of the encoded record.
				this.serialize.write_integer (this.map, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.wheatherType, 1);
			}
			return this.serialize.close ();
		}
		private long _map;
		public long map {
			get {
				return _map;
			}
			set {
				this.has_field.set_field (0);
				_map = value;
			}
		}
		public bool HasMap {
			get {
				return has_field.has_field (0);
			}
		}
		private long _wheatherType;
		public long wheatherType {
			get {
				return _wheatherType;
			}
			set {
				this.has_field.set_field (1);
				_wheatherType = value;
			}
		}
		public bool HasWheatherType {
			get {
				return has_field.has_field (1);
			}
		}
	}
}
