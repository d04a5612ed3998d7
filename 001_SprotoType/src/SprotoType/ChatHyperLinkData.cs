/*
 * An integer dataType at tag 0 paired with raw bytes at tag 1. The bytes are read with read_binary
 * and written with write_binary, and nothing here interprets their contents.
 */
namespace SprotoType {
	public class ChatHyperLinkData : Sproto.SprotoTypeBase {
		private static int max_field_count = 2;

		private long _dataType;
		public long dataType {
			get { return _dataType; }
			set { base.has_field.set_field (0, true); _dataType = value; }
		}
		public bool HasDataType {
			get { return base.has_field.has_field (0); }
		}

		private byte[] _dataInfo;
		public byte[] dataInfo {
			get { return _dataInfo; }
			// The array is kept by reference, so changing its bytes after assignment changes what
			// encode writes.
			set { base.has_field.set_field (1, true); _dataInfo = value; }
		}
		public bool HasDataInfo {
			get { return base.has_field.has_field (1); }
		}

		public ChatHyperLinkData () : base(max_field_count) {}

		public ChatHyperLinkData (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Fields may arrive in any order; each case fills only its own property.
					this.dataType = base.deserialize.read_integer ();
					break;
				case 1:
					this.dataInfo = base.deserialize.read_binary ();
					break;
				default:
					base.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (Sproto.SprotoStream stream) {
			base.serialize.open (stream);

			if (base.has_field.has_field (0)) {
				base.serialize.write_integer (this.dataType, 0);
			}

			if (base.has_field.has_field (1)) {
				base.serialize.write_binary (this.dataInfo, 1);
			}

			return base.serialize.close ();
		}
	}
}
