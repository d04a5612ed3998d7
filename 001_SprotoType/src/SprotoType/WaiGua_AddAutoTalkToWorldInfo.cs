/*
 * Request of five optional fields plus an empty response. The request holds a nested AutoTalkInfo
 * object at tag 0, two bools at tags 1 and 2, and two longs at tags 3 and 4. Each setter flags its
 * tag in has_field; decode reads tags back through the setters and encode writes the flagged ones
 * in ascending tag order. The tag numbers in the setters, the decode cases and the write calls
 * must stay in step.
 */
namespace SprotoType {
	public partial class WaiGua_AddAutoTalkToWorldInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 5;

			private AutoTalkInfo _autoTalkInfo;
			public AutoTalkInfo autoTalkInfo {
				get { return _autoTalkInfo; }
				// Storing null still sets slot 0, so HasAutoTalkInfo reports presence, not a
				// non-null value.
				set { base.has_field.set_field (0, true); _autoTalkInfo = value; }
			}
			public bool HasAutoTalkInfo {
				get { return base.has_field.has_field (0); }
			}

			private bool _talkFlg;
			public bool talkFlg {
				get { return _talkFlg; }
				set { base.has_field.set_field (1, true); _talkFlg = value; }
			}
			public bool HasTalkFlg {
				get { return base.has_field.has_field (1); }
			}

			private bool _colorTalkFlg;
			public bool colorTalkFlg {
				get { return _colorTalkFlg; }
				set { base.has_field.set_field (2, true); _colorTalkFlg = value; }
			}
			public bool HasColorTalkFlg {
				get { return base.has_field.has_field (2); }
			}

			private long _delayTime;
			public long delayTime {
				get { return _delayTime; }
				set { base.has_field.set_field (3, true); _delayTime = value; }
			}
			public bool HasDelayTime {
				get { return base.has_field.has_field (3); }
			}

			private long _delTalkIndex;
			public long delTalkIndex {
				get { return _delTalkIndex; }
				// Slot 4 is the highest index, one less than max_field_count.
				set { base.has_field.set_field (4, true); _delTalkIndex = value; }
			}
			public bool HasDelTalkIndex {
				get { return base.has_field.has_field (4); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// Tag 0 holds a nested AutoTalkInfo read whole by read_obj, unlike the
						// scalar tags that follow.
						this.autoTalkInfo = base.deserialize.read_obj<AutoTalkInfo> ();
						break;
					case 1:
						this.talkFlg = base.deserialize.read_boolean ();
						break;
					case 2:
						this.colorTalkFlg = base.deserialize.read_boolean ();
						break;
					case 3:
						this.delayTime = base.deserialize.read_integer ();
						break;
					case 4:
						this.delTalkIndex = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Fields are tested one by one, so any mix of them can be sent; for example,
				// setting only delayTime = 5 emits tag 3 alone.
				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.autoTalkInfo, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.talkFlg, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_boolean (this.colorTalkFlg, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.delayTime, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_integer (this.delTalkIndex, 4);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// The response declares no fields, so decode only walks past whatever tags arrive.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				return base.serialize.close ();
			}
		}
	}
}
