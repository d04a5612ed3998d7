/*
 * A pushed chat message with ten optional fields at tags 0 to 9: a RoleAttr object; integers for
 * channelType, toRid, timeStamp, uniqueIndex and color; a string msg; a bool isRoll; and two
 * nested objects. systemMsgInfo carries no fields, while newMsgInfo holds a languageId and a list
 * of SpecilPara. Decoding assigns through the property setters, so each tag read sets its Has
 * flag, and encode writes only flagged fields in ascending tag order. Nested objects go through
 * read_obj and write_obj, and each nested class has its own field count, decode and encode.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Chat_PushMsg {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Counts only the outer tags 0 to 9; each nested class declares its own count.
			/// </summary>
			private static int max_field_count = 10;

			/// <summary>
			/// Has no fields, so assigning systemMsg marks tag 3 present while the nested body it
			/// encodes is empty.
			/// </summary>
			public class systemMsgInfo : Sproto.SprotoTypeBase {
				private static int max_field_count = 0;

				public systemMsgInfo () : base(max_field_count) {}

				public systemMsgInfo (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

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

			/// <summary>
			/// Declares no fields; encode writes an empty body and decode skips every tag.
			/// </summary>
			public class voiceTypeInfo : Sproto.SprotoTypeBase {
				private static int max_field_count = 0;

				public voiceTypeInfo () : base(max_field_count) {}

				public voiceTypeInfo (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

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

			public class newMsgInfo : Sproto.SprotoTypeBase {
				/// <summary>
				/// Separate from the outer count of 10; this one covers tags 0 and 1 only.
				/// </summary>
				private static int max_field_count = 2;

				private long _languageId;
				public long languageId {
					get { return _languageId; }
					set { base.has_field.set_field (0, true); _languageId = value; }
				}
				public bool HasLanguageId {
					get { return base.has_field.has_field (0); }
				}

				/// <summary>
				/// Each SpecilPara element is decoded as its own object by read_obj_list.
				/// </summary>
				private List<SpecilPara> _paraList;
				public List<SpecilPara> paraList {
					get { return _paraList; }
					set { base.has_field.set_field (1, true); _paraList = value; }
				}
				public bool HasParaList {
					get { return base.has_field.has_field (1); }
				}

				public newMsgInfo () : base(max_field_count) {}

				public newMsgInfo (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.languageId = base.deserialize.read_integer ();
							break;
						case 1:
							// A repeated tag 1 replaces the list rather than appending to it.
							this.paraList = base.deserialize.read_obj_list<SpecilPara> ();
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
						base.serialize.write_integer (this.languageId, 0);
					}

					if (base.has_field.has_field (1)) {
						base.serialize.write_obj (this.paraList, 1);
					}

					return base.serialize.close ();
				}
			}

			/// <summary>
			/// The outer fields below use tags 0 to 9; each setter's index must match its case in
			/// decode and its check in encode.
			/// </summary>
			private RoleAttr _roleAttr;
			public RoleAttr roleAttr {
				get { return _roleAttr; }
				set { base.has_field.set_field (0, true); _roleAttr = value; }
			}
			public bool HasRoleAttr {
				get { return base.has_field.has_field (0); }
			}

			private long _channelType;
			public long channelType {
				get { return _channelType; }
				set { base.has_field.set_field (1, true); _channelType = value; }
			}
			public bool HasChannelType {
				get { return base.has_field.has_field (1); }
			}

			private long _toRid;
			public long toRid {
				get { return _toRid; }
				set { base.has_field.set_field (2, true); _toRid = value; }
			}
			public bool HasToRid {
				get { return base.has_field.has_field (2); }
			}

			/// <summary>
			/// Tag 3 is written only when systemMsg was assigned, even though the nested type has
			/// no fields.
			/// </summary>
			private systemMsgInfo _systemMsg;
			public systemMsgInfo systemMsg {
				get { return _systemMsg; }
				set { base.has_field.set_field (3, true); _systemMsg = value; }
			}
			public bool HasSystemMsg {
				get { return base.has_field.has_field (3); }
			}

			private newMsgInfo _newMsg;
			public newMsgInfo newMsg {
				get { return _newMsg; }
				set { base.has_field.set_field (4, true); _newMsg = value; }
			}
			public bool HasNewMsg {
				get { return base.has_field.has_field (4); }
			}

			/// <summary>
			/// Text at tag 5, read and written as a string, distinct from newMsg at tag 4.
			/// </summary>
			private string _msg;
			public string msg {
				get { return _msg; }
				set { base.has_field.set_field (5, true); _msg = value; }
			}
			public bool HasMsg {
				get { return base.has_field.has_field (5); }
			}

			private long _timeStamp;
			public long timeStamp {
				get { return _timeStamp; }
				set { base.has_field.set_field (6, true); _timeStamp = value; }
			}
			public bool HasTimeStamp {
				get { return base.has_field.has_field (6); }
			}

			private long _uniqueIndex;
			public long uniqueIndex {
				get { return _uniqueIndex; }
				set { base.has_field.set_field (7, true); _uniqueIndex = value; }
			}
			public bool HasUniqueIndex {
				get { return base.has_field.has_field (7); }
			}

			/// <summary>
			/// A false value is still sent once assigned, because presence comes from the flag, not
			/// the value.
			/// </summary>
			private bool _isRoll;
			public bool isRoll {
				get { return _isRoll; }
				set { base.has_field.set_field (8, true); _isRoll = value; }
			}
			public bool HasIsRoll {
				get { return base.has_field.has_field (8); }
			}

			private long _color;
			public long color {
				get { return _color; }
				set { base.has_field.set_field (9, true); _color = value; }
			}
			public bool HasColor {
				get { return base.has_field.has_field (9); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				// Tags may come in any order; an unexpected one, such as 12, falls to the default
				// case and is skipped.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// The nested RoleAttr decodes with its own layout and tags.
						this.roleAttr = base.deserialize.read_obj<RoleAttr> ();
						break;
					case 1:
						this.channelType = base.deserialize.read_integer ();
						break;
					case 2:
						this.toRid = base.deserialize.read_integer ();
						break;
					case 3:
						this.systemMsg = base.deserialize.read_obj<systemMsgInfo> ();
						break;
					case 4:
						this.newMsg = base.deserialize.read_obj<newMsgInfo> ();
						break;
					case 5:
						this.msg = base.deserialize.read_string ();
						break;
					case 6:
						this.timeStamp = base.deserialize.read_integer ();
						break;
					case 7:
						this.uniqueIndex = base.deserialize.read_integer ();
						break;
					case 8:
						this.isRoll = base.deserialize.read_boolean ();
						break;
					case 9:
						this.color = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Writing goes in ascending tag order 0 to 9, mirroring the cases in decode.
				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.roleAttr, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.channelType, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.toRid, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_obj (this.systemMsg, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_obj (this.newMsg, 4);
				}

				// An assigned null still counts as present, so the check passes.
				if (base.has_field.has_field (5)) {
					base.serialize.write_string (this.msg, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_integer (this.timeStamp, 6);
				}

				if (base.has_field.has_field (7)) {
					base.serialize.write_integer (this.uniqueIndex, 7);
				}

				if (base.has_field.has_field (8)) {
					base.serialize.write_boolean (this.isRoll, 8);
				}

				if (base.has_field.has_field (9)) {
					base.serialize.write_integer (this.color, 9);
				}

				return base.serialize.close ();
			}
		}
	}
}
