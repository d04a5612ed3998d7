/*
 * Defines the Role_RoleModifyFlag request, a set of eight boolean flags at tags 0 to 7 plus two
 * integers, taskwaitThing and taskwaitType, at tags 8 and 9. Each property setter marks its index
 * in has_field, so a sender can transmit just the settings it wants to change. Encode skips every
 * unmarked field. Decode assigns through the same setters, so the receiver can use the HasX
 * properties to see which settings were actually included.
 */
namespace SprotoType {
	public partial class Role_RoleModifyFlag {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Ten indices, 0 to 9, are used below. The count must stay at least one more than the
			/// highest index passed to set_field.
			/// </summary>
			private static int max_field_count = 10;

			private bool _teamJoinFlag;
			public bool teamJoinFlag {
				get { return _teamJoinFlag; }
				// The presence bit is set even when the value is false. So teamJoinFlag = false is
				// sent as an explicit false, not left out.
				set { base.has_field.set_field (0, true); _teamJoinFlag = value; }
			}
			public bool HasTeamJoinFlag {
				get { return base.has_field.has_field (0); }
			}

			private bool _teamInviteFlag;
			public bool teamInviteFlag {
				get { return _teamInviteFlag; }
				set { base.has_field.set_field (1, true); _teamInviteFlag = value; }
			}
			public bool HasTeamInviteFlag {
				get { return base.has_field.has_field (1); }
			}

			private bool _systemPushFlag;
			public bool systemPushFlag {
				get { return _systemPushFlag; }
				set { base.has_field.set_field (2, true); _systemPushFlag = value; }
			}
			public bool HasSystemPushFlag {
				get { return base.has_field.has_field (2); }
			}

			private bool _pvpInviteFlag;
			public bool pvpInviteFlag {
				get { return _pvpInviteFlag; }
				set { base.has_field.set_field (3, true); _pvpInviteFlag = value; }
			}
			public bool HasPvpInviteFlag {
				get { return base.has_field.has_field (3); }
			}

			private bool _guildInviteFlag;
			public bool guildInviteFlag {
				get { return _guildInviteFlag; }
				set { base.has_field.set_field (4, true); _guildInviteFlag = value; }
			}
			public bool HasGuildInviteFlag {
				get { return base.has_field.has_field (4); }
			}

			private bool _eatMeatFlag;
			public bool eatMeatFlag {
				get { return _eatMeatFlag; }
				set { base.has_field.set_field (5, true); _eatMeatFlag = value; }
			}
			public bool HasEatMeatFlag {
				get { return base.has_field.has_field (5); }
			}

			private bool _autoEncountFlag;
			public bool autoEncountFlag {
				get { return _autoEncountFlag; }
				set { base.has_field.set_field (6, true); _autoEncountFlag = value; }
			}
			public bool HasAutoEncountFlag {
				get { return base.has_field.has_field (6); }
			}

			private bool _tradeInviteFlag;
			public bool tradeInviteFlag {
				get { return _tradeInviteFlag; }
				set { base.has_field.set_field (7, true); _tradeInviteFlag = value; }
			}
			public bool HasTradeInviteFlag {
				get { return base.has_field.has_field (7); }
			}

			private long _taskwaitThing;
			public long taskwaitThing {
				get { return _taskwaitThing; }
				// taskwaitThing shares the same pattern with an integer: index 8 is both its
				// presence bit and its wire tag.
				set { base.has_field.set_field (8, true); _taskwaitThing = value; }
			}
			public bool HasTaskwaitThing {
				get { return base.has_field.has_field (8); }
			}

			private long _taskwaitType;
			public long taskwaitType {
				get { return _taskwaitType; }
				set { base.has_field.set_field (9, true); _taskwaitType = value; }
			}
			public bool HasTaskwaitType {
				get { return base.has_field.has_field (9); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Cases 0 to 7 read booleans and cases 8 and 9 read integers, matching the writers in
			/// encode. Swapping a reader for a tag would misread the stream.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.teamJoinFlag = base.deserialize.read_boolean ();
						break;
					case 1:
						this.teamInviteFlag = base.deserialize.read_boolean ();
						break;
					case 2:
						this.systemPushFlag = base.deserialize.read_boolean ();
						break;
					case 3:
						this.pvpInviteFlag = base.deserialize.read_boolean ();
						break;
					case 4:
						this.guildInviteFlag = base.deserialize.read_boolean ();
						break;
					case 5:
						this.eatMeatFlag = base.deserialize.read_boolean ();
						break;
					case 6:
						this.autoEncountFlag = base.deserialize.read_boolean ();
						break;
					case 7:
						this.tradeInviteFlag = base.deserialize.read_boolean ();
						break;
					case 8:
						this.taskwaitThing = base.deserialize.read_integer ();
						break;
					case 9:
						this.taskwaitType = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Only marked fields are written. For example, setting systemPushFlag = true and
			/// taskwaitType = 5 on a new request writes tag 2 with true and tag 9 with 5, and
			/// nothing else. A receiver then sees HasSystemPushFlag and HasTaskwaitType as true and
			/// the other eight Has properties as false.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Each check reads the bit set by the matching property setter. The bit index and
				// the tag argument must stay equal for decode to route the value back to the same
				// property.
				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.teamJoinFlag, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.teamInviteFlag, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_boolean (this.systemPushFlag, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_boolean (this.pvpInviteFlag, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.guildInviteFlag, 4);
				}

				if (base.has_field.has_field (5)) {
					base.serialize.write_boolean (this.eatMeatFlag, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_boolean (this.autoEncountFlag, 6);
				}

				if (base.has_field.has_field (7)) {
					base.serialize.write_boolean (this.tradeInviteFlag, 7);
				}

				// Integer fields go through write_integer, which pairs with read_integer in decode
				// case 8.
				if (base.has_field.has_field (8)) {
					base.serialize.write_integer (this.taskwaitThing, 8);
				}

				if (base.has_field.has_field (9)) {
					base.serialize.write_integer (this.taskwaitType, 9);
				}

				return base.serialize.close ();
			}
		}
	}
}
