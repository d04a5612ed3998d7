/*
 * Defines the role attribute message and its nested record types, all encoded with Sproto. Each
 * class keeps one has_field bit per field slot, and every property setter sets that bit before it
 * stores the value. Building from bytes goes through the buffer constructor: it passes the bytes
 * to the base, then calls decode, which reads tags until read_tag returns -1 and sends each tag to
 * a setter. encode visits the slots in order and writes only the set ones under their wire tags,
 * nesting objects, lists and maps. A slot index and a wire tag are separate numbers, and in
 * RoleAttr they differ for most fields.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
	/// <summary>
	/// RoleAttr is the top-level record, with 226 optional fields in slots 0 to 225. Slots 0 to 14
	/// use their own number as the wire tag. Slots 15 to 109 use slot plus one, slots 110 to 157
	/// slot plus two, slots 158 to 207 slot plus three, and slots 208 to 225 use tags 1200 to 1217.
	/// For example, the rid setter sets bit 18, encode writes rid as tag 19, and decode reads tag
	/// 19 back into rid. Any edit must keep the setter slot, the decode case and the encode slot
	/// and tag pair in agreement.
	/// </summary>
	public class RoleAttr : SprotoTypeBase {
		/// <summary>
		/// This count goes to the base and sizes has_field. The setters here use slots 0 through
		/// 225, which leaves slots 226 to 229 unused under this value. Each nested class declares
		/// its own private static field with the same name, and each constructor passes its own
		/// class's value to the base.
		/// </summary>
		private static int max_field_count = 230;
		/// <summary>
		/// A new instance has no presence bits set, so calling encode on it before any property is
		/// assigned writes a record with no fields. Callers build a message this way and then
		/// assign only the fields they want sent.
		/// </summary>
		public RoleAttr() : base(max_field_count) {}
		/// <summary>
		/// The base constructor gets the buffer first, and decode then reads it through
		/// deserialize. Every field found in the bytes goes through its setter, so afterwards its
		/// Has property is true. Fields missing from the bytes keep the default value for their
		/// type and report false.
		/// </summary>
		public RoleAttr(byte[] buffer) : base(max_field_count, buffer) {
			decode();
		}

		/// <summary>
		/// ActiveInfo is a nested record with three fields. day uses slot 0 and tag 0, times uses
		/// slot 1 and tag 2, and the integer list extra uses slot 2 and tag 3. No case handles wire
		/// tag 1, so it falls to the skip branch. RoleAttr reads one ActiveInfo as a single nested
		/// object under tag 123 and keeps it in its active property.
		/// </summary>
		public class ActiveInfo : SprotoTypeBase {
			/// <summary>
			/// The base reserves four presence slots for ActiveInfo, but the properties below only
			/// set slots 0, 1 and 2.
			/// </summary>
			private static int max_field_count = 4;
			public ActiveInfo() : base(max_field_count) {}
			/// <summary>
			/// The buffer is decoded before the constructor returns, so the object is complete when
			/// the caller gets it. If the buffer contains wire tag 1, that value is consumed by
			/// read_unknow_data and is not stored anywhere.
			/// </summary>
			public ActiveInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _day;
			public long day {
				get {
					return _day;
				}
				// The setter marks slot 0 before it stores the value. An explicitly assigned 0
				// therefore counts as present, and encode will write it. No member shown here ever
				// clears a bit, so once a field is assigned it stays marked for the life of the
				// object.
				set {
					has_field.set_field(0, true);
					_day = value;
				}
			}
			/// <summary>
			/// This reports whether day was assigned, either directly or during decode. The day
			/// getter alone cannot tell a field that was never set from a stored 0, because both
			/// return 0.
			/// </summary>
			public bool HasDay {
				get {
					return has_field.has_field(0);
				}
			}
			private long _times;
			public long times {
				get {
					return _times;
				}
				set {
					// times sits in slot 1 but uses wire tag 2. Both decode and encode use tag 2
					// for it, so changing either side alone would stop the value from
					// round-tripping.
					has_field.set_field(1, true);
					_times = value;
				}
			}
			public bool HasTimes {
				get {
					return has_field.has_field(1);
				}
			}
			/// <summary>
			/// The setter stores the list by reference, so later changes to that same list object
			/// are what encode sees. Assigning null still sets bit 2.
			/// </summary>
			private List<long> _extra;
			public List<long> extra {
				get {
					return _extra;
				}
				set {
					has_field.set_field(2, true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// decode reads tags in buffer order until read_tag returns -1. For each known tag it
			/// reads a value of the matching kind and assigns it through the property, which also
			/// sets the presence bit. If the same tag appears twice, the later value overwrites the
			/// earlier one. Any other tag, including 1, goes through read_unknow_data so the reader
			/// moves past its data and stays in step for the next tag.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.day = this.deserialize.read_integer();
						break;
					case 2:
						this.times = this.deserialize.read_integer();
						break;
					case 3:
						// Tag 3 is read with read_integer_list into extra, which is slot 2. encode
						// writes it back with the list overload of write_integer under the same
						// tag 3, so the list survives a round trip.
						this.extra = this.deserialize.read_integer_list();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode opens the serializer on the caller's stream and writes only the fields whose
			/// bits are set: slot 0 as tag 0, slot 1 as tag 2 and slot 2 as tag 3, in rising tag
			/// order. For example, an ActiveInfo with only times assigned produces a single integer
			/// field tagged 2. The value from close is returned to the caller.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.day, 0);
				}
				if (this.has_field.has_field(1)) {
					// Slot 1 is written under tag 2, not tag 1, which matches the tag 2 case in
					// decode.
					this.serialize.write_integer(this.times, 2);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.extra, 3);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// ActiveListInfo is a three-integer record whose slots equal its wire tags: type is 0,
		/// activeNum is 1 and day is 2. RoleAttr stores these in its activeList dictionary under
		/// tag 124. When decoding, RoleAttr uses each entry's type value as that entry's key.
		/// </summary>
		public class ActiveListInfo : SprotoTypeBase {
			/// <summary>
			/// Three presence slots, and the properties below use all of them.
			/// </summary>
			private static int max_field_count = 3;
			public ActiveListInfo() : base(max_field_count) {}
			public ActiveListInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _type;
			public long type {
				get {
					return _type;
				}
				// When RoleAttr decodes activeList, it takes each key from this type value. If a
				// dictionary entry is stored under a key different from its own type, that key
				// does not survive encode followed by decode, because decode builds the key from
				// type. An entry whose type was never assigned comes back keyed as 0.
				set {
					has_field.set_field(0, true);
					_type = value;
				}
			}
			public bool HasType {
				get {
					return has_field.has_field(0);
				}
			}
			private long _activeNum;
			public long activeNum {
				get {
					return _activeNum;
				}
				set {
					has_field.set_field(1, true);
					_activeNum = value;
				}
			}
			public bool HasActiveNum {
				get {
					return has_field.has_field(1);
				}
			}
			private long _day;
			public long day {
				get {
					return _day;
				}
				set {
					has_field.set_field(2, true);
					_day = value;
				}
			}
			public bool HasDay {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tags 0 to 2 map directly onto slots 0 to 2, and any other tag is skipped with
			/// read_unknow_data. A tag that does not appear leaves its field at 0 with its Has flag
			/// false, so a reader can tell a missing activeNum from an explicit 0.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.type = this.deserialize.read_integer();
						break;
					case 1:
						this.activeNum = this.deserialize.read_integer();
						break;
					case 2:
						this.day = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes up to three integers in tag order 0, 1, 2, each only when its bit is
			/// set. An instance with no assignments writes an empty record, and a decoded instance
			/// writes back exactly the fields that were in its source bytes, apart from any skipped
			/// tags.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.type, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.activeNum, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.day, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// GuildBuildTaskInfo is a two-integer record whose slots equal its tags: buildType is 0
		/// and finishCount is 1. RoleAttr keeps these in guildBuildTaskInfo, slot 80 on tag 81, and
		/// when decoding it keys each entry by buildType.
		/// </summary>
		public class GuildBuildTaskInfo : SprotoTypeBase {
			/// <summary>
			/// Two presence slots, and both are used.
			/// </summary>
			private static int max_field_count = 2;
			public GuildBuildTaskInfo() : base(max_field_count) {}
			public GuildBuildTaskInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _buildType;
			public long buildType {
				get {
					return _buildType;
				}
				// buildType is the dictionary key when RoleAttr decodes guildBuildTaskInfo. Two
				// decoded entries with the same buildType map to the same key. Changing buildType
				// on an entry that is already in the dictionary leaves the entry under its old key
				// until the next decode.
				set {
					has_field.set_field(0, true);
					_buildType = value;
				}
			}
			public bool HasBuildType {
				get {
					return has_field.has_field(0);
				}
			}
			private long _finishCount;
			public long finishCount {
				get {
					return _finishCount;
				}
				set {
					has_field.set_field(1, true);
					_finishCount = value;
				}
			}
			public bool HasFinishCount {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tag 0 is read into buildType and tag 1 into finishCount. Every other tag is passed
			/// over, so a sender that adds fields to this record does not break this reader; the
			/// extra values are simply dropped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.buildType = this.deserialize.read_integer();
						break;
					case 1:
						this.finishCount = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes buildType and then finishCount, each checked against its own bit. A
			/// record with only finishCount set therefore carries tag 1 alone, and on decode its
			/// buildType reads as 0.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.buildType, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.finishCount, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// RoleBuff is a three-integer record whose slots match its tags: statusType is 0,
		/// statusLevel is 1 and timeout is 2. RoleAttr keeps a list of these in buffs, slot 54 on
		/// tag 55, reading them as an object list and writing them through the list form of
		/// write_obj.
		/// </summary>
		public class RoleBuff : SprotoTypeBase {
			/// <summary>
			/// Three presence slots, and the properties below set all of them.
			/// </summary>
			private static int max_field_count = 3;
			public RoleBuff() : base(max_field_count) {}
			public RoleBuff(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _statusType;
			public long statusType {
				get {
					return _statusType;
				}
				set {
					has_field.set_field(0, true);
					_statusType = value;
				}
			}
			public bool HasStatusType {
				get {
					return has_field.has_field(0);
				}
			}
			private long _statusLevel;
			public long statusLevel {
				get {
					return _statusLevel;
				}
				set {
					has_field.set_field(1, true);
					_statusLevel = value;
				}
			}
			public bool HasStatusLevel {
				get {
					return has_field.has_field(1);
				}
			}
			private long _timeout;
			public long timeout {
				get {
					return _timeout;
				}
				set {
					has_field.set_field(2, true);
					_timeout = value;
				}
			}
			public bool HasTimeout {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// This uses the same direct tag-to-slot mapping for tags 0 to 2, each read as an
			/// integer. read_unknow_data consumes any other tag, so the loop keeps going until
			/// read_tag reports -1.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.statusType = this.deserialize.read_integer();
						break;
					case 1:
						this.statusLevel = this.deserialize.read_integer();
						break;
					case 2:
						this.timeout = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes statusType, statusLevel and timeout under tags 0, 1 and 2, in that
			/// order, each only when it has been assigned. A buff with only timeout set produces a
			/// single field tagged 2.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.statusType, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.statusLevel, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.timeout, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// RolePos is a three-integer record holding x, y and z, with slots equal to tags 0 to 2.
		/// RoleAttr uses it in two fields: nowPos in slot 3 on tag 3 and targetPos in slot 4 on tag
		/// 4. Each is read with read_obj and written with the object form of write_obj.
		/// </summary>
		public class RolePos : SprotoTypeBase {
			/// <summary>
			/// Three presence slots, one for each of x, y and z.
			/// </summary>
			private static int max_field_count = 3;
			public RolePos() : base(max_field_count) {}
			public RolePos(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _x;
			public long x {
				get {
					return _x;
				}
				set {
					has_field.set_field(0, true);
					_x = value;
				}
			}
			public bool HasX {
				get {
					return has_field.has_field(0);
				}
			}
			private long _y;
			public long y {
				get {
					return _y;
				}
				set {
					has_field.set_field(1, true);
					_y = value;
				}
			}
			public bool HasY {
				get {
					return has_field.has_field(1);
				}
			}
			private long _z;
			public long z {
				get {
					return _z;
				}
				set {
					has_field.set_field(2, true);
					_z = value;
				}
			}
			public bool HasZ {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Each of tags 0, 1 and 2 reads one integer into x, y or z. A missing tag leaves that
			/// member at 0 with its Has flag false, so a reader can tell an omitted z from an
			/// explicit 0.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.x = this.deserialize.read_integer();
						break;
					case 1:
						this.y = this.deserialize.read_integer();
						break;
					case 2:
						this.z = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Only assigned members are written. For example, setting x and z but not y produces
			/// tags 0 and 2 with nothing for tag 1, and on decode HasY stays false.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.x, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.y, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.z, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// SkinInfo is a two-integer record: skinId on slot and tag 0, and skinTime on slot and tag
		/// 1. RoleAttr keeps a list of these in skinList, slot 109 on tag 110, next to the integer
		/// skinUse in slot 108 on tag 109.
		/// </summary>
		public class SkinInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public SkinInfo() : base(max_field_count) {}
			public SkinInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _skinId;
			public long skinId {
				get {
					return _skinId;
				}
				set {
					has_field.set_field(0, true);
					_skinId = value;
				}
			}
			public bool HasSkinId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _skinTime;
			public long skinTime {
				get {
					return _skinTime;
				}
				set {
					has_field.set_field(1, true);
					_skinTime = value;
				}
			}
			public bool HasSkinTime {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tags 0 and 1 are read into skinId and skinTime, and unknown tags are skipped so the
			/// reader stays in step with the buffer.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.skinId = this.deserialize.read_integer();
						break;
					case 1:
						this.skinTime = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes each of the two integers under its own tag when its bit is set. An
			/// entry created without assignments produces an empty record inside the parent list.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.skinId, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.skinTime, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// aruaInfo is a two-integer record: aruaId on tag 0 and aruaTime on tag 1, with slots
		/// matching. RoleAttr keeps a list of these in aruaIds, slot 82 on tag 83. The separate
		/// integer useAruaId follows in slot 83 on tag 84.
		/// </summary>
		public class aruaInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public aruaInfo() : base(max_field_count) {}
			public aruaInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _aruaId;
			public long aruaId {
				get {
					return _aruaId;
				}
				set {
					has_field.set_field(0, true);
					_aruaId = value;
				}
			}
			public bool HasAruaId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _aruaTime;
			public long aruaTime {
				get {
					return _aruaTime;
				}
				set {
					has_field.set_field(1, true);
					_aruaTime = value;
				}
			}
			public bool HasAruaTime {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tag 0 and tag 1 are read as integers through the setters, and anything else goes to
			/// read_unknow_data.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.aruaId = this.deserialize.read_integer();
						break;
					case 1:
						this.aruaTime = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes aruaId and then aruaTime, each only when its presence bit is set.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.aruaId, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.aruaTime, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// attributePlanInfo is a four-integer record: earth, water, fire and wind on slots and
		/// tags 0 to 3. RoleAttr keeps a list of these in attributePlanList, slot 206 on tag 209.
		/// RoleAttr also has its own earth, water, fire and wind in slots 36 to 39 on tags 37 to
		/// 40; those fields are separate from this record.
		/// </summary>
		public class attributePlanInfo : SprotoTypeBase {
			/// <summary>
			/// Four presence slots, all used.
			/// </summary>
			private static int max_field_count = 4;
			public attributePlanInfo() : base(max_field_count) {}
			public attributePlanInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _earth;
			public long earth {
				get {
					return _earth;
				}
				set {
					has_field.set_field(0, true);
					_earth = value;
				}
			}
			public bool HasEarth {
				get {
					return has_field.has_field(0);
				}
			}
			private long _water;
			public long water {
				get {
					return _water;
				}
				set {
					has_field.set_field(1, true);
					_water = value;
				}
			}
			public bool HasWater {
				get {
					return has_field.has_field(1);
				}
			}
			private long _fire;
			public long fire {
				get {
					return _fire;
				}
				set {
					has_field.set_field(2, true);
					_fire = value;
				}
			}
			public bool HasFire {
				get {
					return has_field.has_field(2);
				}
			}
			private long _wind;
			public long wind {
				get {
					return _wind;
				}
				set {
					has_field.set_field(3, true);
					_wind = value;
				}
			}
			public bool HasWind {
				get {
					return has_field.has_field(3);
				}
			}

			/// <summary>
			/// Tags 0 to 3 are mapped onto the four properties in order. An unrecognised tag is
			/// consumed and discarded, so it has no effect on the four fields.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.earth = this.deserialize.read_integer();
						break;
					case 1:
						this.water = this.deserialize.read_integer();
						break;
					case 2:
						this.fire = this.deserialize.read_integer();
						break;
					case 3:
						this.wind = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes up to four integers in tag order. For example, with only fire set, the
			/// output holds one field tagged 2; on decode, earth, water and wind read as 0 with
			/// their Has flags false.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.earth, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.water, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.fire, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.wind, 3);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// autoChangeFightPetSetInfo is a two-integer record: petIndex on tag 0 and level on tag 1.
		/// wgNomalSettingInfo stores these in its autoChangeFightPetSet dictionary, slot 5 on tag
		/// 5, and when decoding it keys each entry by petIndex.
		/// </summary>
		public class autoChangeFightPetSetInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public autoChangeFightPetSetInfo() : base(max_field_count) {}
			public autoChangeFightPetSetInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _petIndex;
			public long petIndex {
				get {
					return _petIndex;
				}
				// Because decode keys autoChangeFightPetSet by this value, changing petIndex on an
				// entry already in that dictionary leaves the entry under its old key until the
				// next decode. An entry encoded without petIndex comes back keyed as 0.
				set {
					has_field.set_field(0, true);
					_petIndex = value;
				}
			}
			public bool HasPetIndex {
				get {
					return has_field.has_field(0);
				}
			}
			private long _level;
			public long level {
				get {
					return _level;
				}
				set {
					has_field.set_field(1, true);
					_level = value;
				}
			}
			public bool HasLevel {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tag 0 is read into petIndex and tag 1 into level; every other tag is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.petIndex = this.deserialize.read_integer();
						break;
					case 1:
						this.level = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes petIndex and level under tags 0 and 1, each only when set, so the key
			/// field is sent only if it was assigned.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.petIndex, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.level, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// battleSettingInfo is a 47-field record in slots 0 to 46, each on the wire tag with the
		/// same number. It mixes flags, integers and strings. Fields come in groups that share a
		/// name prefix, such as firstRole, firstPet, hpRole, hpPet, mpRole, mpPet, revive and
		/// hpItem, each with a flag and related arguments or integer settings. RoleAttr holds one
		/// as battleSetting, slot 182 on tag 185.
		/// </summary>
		public class battleSettingInfo : SprotoTypeBase {
			/// <summary>
			/// 47 is exactly the number of slots the properties use, so there is no spare slot
			/// under this count for a 48th field.
			/// </summary>
			private static int max_field_count = 47;
			public battleSettingInfo() : base(max_field_count) {}
			public battleSettingInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private bool _firstRoleCmdFlg;
			public bool firstRoleCmdFlg {
				get {
					return _firstRoleCmdFlg;
				}
				// Boolean fields also set their bit when assigned. An explicit false is therefore
				// written by encode and reads back with HasFirstRoleCmdFlg true, which is
				// different from a flag that was never assigned.
				set {
					has_field.set_field(0, true);
					_firstRoleCmdFlg = value;
				}
			}
			public bool HasFirstRoleCmdFlg {
				get {
					return has_field.has_field(0);
				}
			}
			private long _firstRoleCmd;
			public long firstRoleCmd {
				get {
					return _firstRoleCmd;
				}
				set {
					has_field.set_field(1, true);
					_firstRoleCmd = value;
				}
			}
			public bool HasFirstRoleCmd {
				get {
					return has_field.has_field(1);
				}
			}
			/// <summary>
			/// String fields are written with write_string and read with read_string. Assigning
			/// null still marks slot 2 as present.
			/// </summary>
			private string _firstRoleCmdArg;
			public string firstRoleCmdArg {
				get {
					return _firstRoleCmdArg;
				}
				set {
					has_field.set_field(2, true);
					_firstRoleCmdArg = value;
				}
			}
			public bool HasFirstRoleCmdArg {
				get {
					return has_field.has_field(2);
				}
			}
			private string _firstRoleCmdArgEx;
			public string firstRoleCmdArgEx {
				get {
					return _firstRoleCmdArgEx;
				}
				set {
					has_field.set_field(3, true);
					_firstRoleCmdArgEx = value;
				}
			}
			public bool HasFirstRoleCmdArgEx {
				get {
					return has_field.has_field(3);
				}
			}
			private string _firstRoleCmdArgTarget;
			public string firstRoleCmdArgTarget {
				get {
					return _firstRoleCmdArgTarget;
				}
				set {
					has_field.set_field(4, true);
					_firstRoleCmdArgTarget = value;
				}
			}
			public bool HasFirstRoleCmdArgTarget {
				get {
					return has_field.has_field(4);
				}
			}
			/// <summary>
			/// firstRoleCmdArgTargetRule is an integer in slot 5 on tag 5. The pet group mirrors it
			/// with firstPetCmdArgTargetRule in slot 11, and there are two more integers with
			/// similar names at the end of the record in slots 45 and 46.
			/// </summary>
			private long _firstRoleCmdArgTargetRule;
			public long firstRoleCmdArgTargetRule {
				get {
					return _firstRoleCmdArgTargetRule;
				}
				set {
					has_field.set_field(5, true);
					_firstRoleCmdArgTargetRule = value;
				}
			}
			public bool HasFirstRoleCmdArgTargetRule {
				get {
					return has_field.has_field(5);
				}
			}
			private bool _firstPetCmdFlg;
			public bool firstPetCmdFlg {
				get {
					return _firstPetCmdFlg;
				}
				set {
					has_field.set_field(6, true);
					_firstPetCmdFlg = value;
				}
			}
			public bool HasFirstPetCmdFlg {
				get {
					return has_field.has_field(6);
				}
			}
			private long _firstPetCmd;
			public long firstPetCmd {
				get {
					return _firstPetCmd;
				}
				set {
					has_field.set_field(7, true);
					_firstPetCmd = value;
				}
			}
			public bool HasFirstPetCmd {
				get {
					return has_field.has_field(7);
				}
			}
			private string _firstPetCmdArg;
			public string firstPetCmdArg {
				get {
					return _firstPetCmdArg;
				}
				set {
					has_field.set_field(8, true);
					_firstPetCmdArg = value;
				}
			}
			public bool HasFirstPetCmdArg {
				get {
					return has_field.has_field(8);
				}
			}
			private string _firstPetCmdArgEx;
			public string firstPetCmdArgEx {
				get {
					return _firstPetCmdArgEx;
				}
				set {
					has_field.set_field(9, true);
					_firstPetCmdArgEx = value;
				}
			}
			public bool HasFirstPetCmdArgEx {
				get {
					return has_field.has_field(9);
				}
			}
			private string _firstPetCmdArgTarget;
			public string firstPetCmdArgTarget {
				get {
					return _firstPetCmdArgTarget;
				}
				set {
					has_field.set_field(10, true);
					_firstPetCmdArgTarget = value;
				}
			}
			public bool HasFirstPetCmdArgTarget {
				get {
					return has_field.has_field(10);
				}
			}
			private long _firstPetCmdArgTargetRule;
			public long firstPetCmdArgTargetRule {
				get {
					return _firstPetCmdArgTargetRule;
				}
				set {
					has_field.set_field(11, true);
					_firstPetCmdArgTargetRule = value;
				}
			}
			public bool HasFirstPetCmdArgTargetRule {
				get {
					return has_field.has_field(11);
				}
			}
			private bool _hpRoleCmdFlg;
			public bool hpRoleCmdFlg {
				get {
					return _hpRoleCmdFlg;
				}
				set {
					has_field.set_field(12, true);
					_hpRoleCmdFlg = value;
				}
			}
			public bool HasHpRoleCmdFlg {
				get {
					return has_field.has_field(12);
				}
			}
			private string _hpRoleCmdArg;
			public string hpRoleCmdArg {
				get {
					return _hpRoleCmdArg;
				}
				set {
					has_field.set_field(13, true);
					_hpRoleCmdArg = value;
				}
			}
			public bool HasHpRoleCmdArg {
				get {
					return has_field.has_field(13);
				}
			}
			private string _hpRoleCmdArgEx;
			public string hpRoleCmdArgEx {
				get {
					return _hpRoleCmdArgEx;
				}
				set {
					has_field.set_field(14, true);
					_hpRoleCmdArgEx = value;
				}
			}
			public bool HasHpRoleCmdArgEx {
				get {
					return has_field.has_field(14);
				}
			}
			/// <summary>
			/// Slots 15, 16 and 17 hold three integers with the hpRole prefix, on tags 15, 16 and
			/// 17. The hpPet group mirrors them in slots 21 to 23, and the hpItem group in slots 42
			/// to 44.
			/// </summary>
			private long _hpRoleHpRolePer;
			public long hpRoleHpRolePer {
				get {
					return _hpRoleHpRolePer;
				}
				set {
					has_field.set_field(15, true);
					_hpRoleHpRolePer = value;
				}
			}
			public bool HasHpRoleHpRolePer {
				get {
					return has_field.has_field(15);
				}
			}
			private long _hpRoleHpPetPer;
			public long hpRoleHpPetPer {
				get {
					return _hpRoleHpPetPer;
				}
				set {
					has_field.set_field(16, true);
					_hpRoleHpPetPer = value;
				}
			}
			public bool HasHpRoleHpPetPer {
				get {
					return has_field.has_field(16);
				}
			}
			private long _hpRoleHpRidePer;
			public long hpRoleHpRidePer {
				get {
					return _hpRoleHpRidePer;
				}
				set {
					has_field.set_field(17, true);
					_hpRoleHpRidePer = value;
				}
			}
			public bool HasHpRoleHpRidePer {
				get {
					return has_field.has_field(17);
				}
			}
			private bool _hpPetCmdFlg;
			public bool hpPetCmdFlg {
				get {
					return _hpPetCmdFlg;
				}
				set {
					has_field.set_field(18, true);
					_hpPetCmdFlg = value;
				}
			}
			public bool HasHpPetCmdFlg {
				get {
					return has_field.has_field(18);
				}
			}
			private string _hpPetCmdArg;
			public string hpPetCmdArg {
				get {
					return _hpPetCmdArg;
				}
				set {
					has_field.set_field(19, true);
					_hpPetCmdArg = value;
				}
			}
			public bool HasHpPetCmdArg {
				get {
					return has_field.has_field(19);
				}
			}
			private string _hpPetCmdArgEx;
			public string hpPetCmdArgEx {
				get {
					return _hpPetCmdArgEx;
				}
				set {
					has_field.set_field(20, true);
					_hpPetCmdArgEx = value;
				}
			}
			public bool HasHpPetCmdArgEx {
				get {
					return has_field.has_field(20);
				}
			}
			private long _hpPetHpRolePer;
			public long hpPetHpRolePer {
				get {
					return _hpPetHpRolePer;
				}
				set {
					has_field.set_field(21, true);
					_hpPetHpRolePer = value;
				}
			}
			public bool HasHpPetHpRolePer {
				get {
					return has_field.has_field(21);
				}
			}
			private long _hpPetHpPetPer;
			public long hpPetHpPetPer {
				get {
					return _hpPetHpPetPer;
				}
				set {
					has_field.set_field(22, true);
					_hpPetHpPetPer = value;
				}
			}
			public bool HasHpPetHpPetPer {
				get {
					return has_field.has_field(22);
				}
			}
			private long _hpPetHpRidePer;
			public long hpPetHpRidePer {
				get {
					return _hpPetHpRidePer;
				}
				set {
					has_field.set_field(23, true);
					_hpPetHpRidePer = value;
				}
			}
			public bool HasHpPetHpRidePer {
				get {
					return has_field.has_field(23);
				}
			}
			/// <summary>
			/// MpRoleItemFlg and MpRoleItemPer, in slots 24 and 25, sit between the hpPet group and
			/// the mpRole group. They start with a capital M, unlike their neighbours, and are
			/// referred to by exactly these names in decode and encode.
			/// </summary>
			private bool _MpRoleItemFlg;
			public bool MpRoleItemFlg {
				get {
					return _MpRoleItemFlg;
				}
				set {
					has_field.set_field(24, true);
					_MpRoleItemFlg = value;
				}
			}
			public bool HasMpRoleItemFlg {
				get {
					return has_field.has_field(24);
				}
			}
			private long _MpRoleItemPer;
			public long MpRoleItemPer {
				get {
					return _MpRoleItemPer;
				}
				set {
					has_field.set_field(25, true);
					_MpRoleItemPer = value;
				}
			}
			public bool HasMpRoleItemPer {
				get {
					return has_field.has_field(25);
				}
			}
			private bool _mpRoleCmdFlg;
			public bool mpRoleCmdFlg {
				get {
					return _mpRoleCmdFlg;
				}
				set {
					has_field.set_field(26, true);
					_mpRoleCmdFlg = value;
				}
			}
			public bool HasMpRoleCmdFlg {
				get {
					return has_field.has_field(26);
				}
			}
			private string _mpRoleCmdArg;
			public string mpRoleCmdArg {
				get {
					return _mpRoleCmdArg;
				}
				set {
					has_field.set_field(27, true);
					_mpRoleCmdArg = value;
				}
			}
			public bool HasMpRoleCmdArg {
				get {
					return has_field.has_field(27);
				}
			}
			private string _mpRoleCmdArgEx;
			public string mpRoleCmdArgEx {
				get {
					return _mpRoleCmdArgEx;
				}
				set {
					has_field.set_field(28, true);
					_mpRoleCmdArgEx = value;
				}
			}
			public bool HasMpRoleCmdArgEx {
				get {
					return has_field.has_field(28);
				}
			}
			private long _mpRoleMpRolePer;
			public long mpRoleMpRolePer {
				get {
					return _mpRoleMpRolePer;
				}
				set {
					has_field.set_field(29, true);
					_mpRoleMpRolePer = value;
				}
			}
			public bool HasMpRoleMpRolePer {
				get {
					return has_field.has_field(29);
				}
			}
			private bool _mpPetCmdFlg;
			public bool mpPetCmdFlg {
				get {
					return _mpPetCmdFlg;
				}
				set {
					has_field.set_field(30, true);
					_mpPetCmdFlg = value;
				}
			}
			public bool HasMpPetCmdFlg {
				get {
					return has_field.has_field(30);
				}
			}
			private string _mpPetCmdArg;
			public string mpPetCmdArg {
				get {
					return _mpPetCmdArg;
				}
				set {
					has_field.set_field(31, true);
					_mpPetCmdArg = value;
				}
			}
			public bool HasMpPetCmdArg {
				get {
					return has_field.has_field(31);
				}
			}
			private string _mpPetCmdArgEx;
			public string mpPetCmdArgEx {
				get {
					return _mpPetCmdArgEx;
				}
				set {
					has_field.set_field(32, true);
					_mpPetCmdArgEx = value;
				}
			}
			public bool HasMpPetCmdArgEx {
				get {
					return has_field.has_field(32);
				}
			}
			private long _mpPetMpRolePer;
			public long mpPetMpRolePer {
				get {
					return _mpPetMpRolePer;
				}
				set {
					has_field.set_field(33, true);
					_mpPetMpRolePer = value;
				}
			}
			public bool HasMpPetMpRolePer {
				get {
					return has_field.has_field(33);
				}
			}
			/// <summary>
			/// The revive group takes slots 34 to 39: a flag, two strings, an integer, another flag
			/// and another integer, each on the tag with the same number.
			/// </summary>
			private bool _reviveRoleFlg;
			public bool reviveRoleFlg {
				get {
					return _reviveRoleFlg;
				}
				set {
					has_field.set_field(34, true);
					_reviveRoleFlg = value;
				}
			}
			public bool HasReviveRoleFlg {
				get {
					return has_field.has_field(34);
				}
			}
			private string _reviveRoleCmdArg;
			public string reviveRoleCmdArg {
				get {
					return _reviveRoleCmdArg;
				}
				set {
					has_field.set_field(35, true);
					_reviveRoleCmdArg = value;
				}
			}
			public bool HasReviveRoleCmdArg {
				get {
					return has_field.has_field(35);
				}
			}
			private string _reviveRoleCmdArgEx;
			public string reviveRoleCmdArgEx {
				get {
					return _reviveRoleCmdArgEx;
				}
				set {
					has_field.set_field(36, true);
					_reviveRoleCmdArgEx = value;
				}
			}
			public bool HasReviveRoleCmdArgEx {
				get {
					return has_field.has_field(36);
				}
			}
			private long _reviveTargetRule;
			public long reviveTargetRule {
				get {
					return _reviveTargetRule;
				}
				set {
					has_field.set_field(37, true);
					_reviveTargetRule = value;
				}
			}
			public bool HasReviveTargetRule {
				get {
					return has_field.has_field(37);
				}
			}
			private bool _reviveItemFlg;
			public bool reviveItemFlg {
				get {
					return _reviveItemFlg;
				}
				set {
					has_field.set_field(38, true);
					_reviveItemFlg = value;
				}
			}
			public bool HasReviveItemFlg {
				get {
					return has_field.has_field(38);
				}
			}
			private long _reviveItemTargetRule;
			public long reviveItemTargetRule {
				get {
					return _reviveItemTargetRule;
				}
				set {
					has_field.set_field(39, true);
					_reviveItemTargetRule = value;
				}
			}
			public bool HasReviveItemTargetRule {
				get {
					return has_field.has_field(39);
				}
			}
			/// <summary>
			/// isAutoEscape is a single flag in slot 40 on tag 40, between the revive group and the
			/// hpItem group.
			/// </summary>
			private bool _isAutoEscape;
			public bool isAutoEscape {
				get {
					return _isAutoEscape;
				}
				set {
					has_field.set_field(40, true);
					_isAutoEscape = value;
				}
			}
			public bool HasIsAutoEscape {
				get {
					return has_field.has_field(40);
				}
			}
			private bool _hpItemCmdFlg;
			public bool hpItemCmdFlg {
				get {
					return _hpItemCmdFlg;
				}
				set {
					has_field.set_field(41, true);
					_hpItemCmdFlg = value;
				}
			}
			public bool HasHpItemCmdFlg {
				get {
					return has_field.has_field(41);
				}
			}
			private long _hpItemHpRolePer;
			public long hpItemHpRolePer {
				get {
					return _hpItemHpRolePer;
				}
				set {
					has_field.set_field(42, true);
					_hpItemHpRolePer = value;
				}
			}
			public bool HasHpItemHpRolePer {
				get {
					return has_field.has_field(42);
				}
			}
			private long _hpItemHpPetPer;
			public long hpItemHpPetPer {
				get {
					return _hpItemHpPetPer;
				}
				set {
					has_field.set_field(43, true);
					_hpItemHpPetPer = value;
				}
			}
			public bool HasHpItemHpPetPer {
				get {
					return has_field.has_field(43);
				}
			}
			private long _hpItemHpRidePer;
			public long hpItemHpRidePer {
				get {
					return _hpItemHpRidePer;
				}
				set {
					has_field.set_field(44, true);
					_hpItemHpRidePer = value;
				}
			}
			public bool HasHpItemHpRidePer {
				get {
					return has_field.has_field(44);
				}
			}
			/// <summary>
			/// Slots 45 and 46 are the last two fields. They are distinct from
			/// firstRoleCmdArgTargetRule in slot 5 and firstPetCmdArgTargetRule in slot 11, and
			/// each has its own tag.
			/// </summary>
			private long _roleCmdArgTargetRule;
			public long roleCmdArgTargetRule {
				get {
					return _roleCmdArgTargetRule;
				}
				set {
					has_field.set_field(45, true);
					_roleCmdArgTargetRule = value;
				}
			}
			public bool HasRoleCmdArgTargetRule {
				get {
					return has_field.has_field(45);
				}
			}
			private long _petCmdArgTargetRule;
			public long petCmdArgTargetRule {
				get {
					return _petCmdArgTargetRule;
				}
				set {
					has_field.set_field(46, true);
					_petCmdArgTargetRule = value;
				}
			}
			public bool HasPetCmdArgTargetRule {
				get {
					return has_field.has_field(46);
				}
			}

			/// <summary>
			/// Tags 0 to 46 map one-to-one onto the slots. Each case uses read_boolean,
			/// read_integer or read_string to match the property's type. If a property's type
			/// changes, both this case and the matching write call in encode must change together.
			/// Tags above 46 are skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.firstRoleCmdFlg = this.deserialize.read_boolean();
						break;
					case 1:
						this.firstRoleCmd = this.deserialize.read_integer();
						break;
					case 2:
						this.firstRoleCmdArg = this.deserialize.read_string();
						break;
					case 3:
						this.firstRoleCmdArgEx = this.deserialize.read_string();
						break;
					case 4:
						this.firstRoleCmdArgTarget = this.deserialize.read_string();
						break;
					case 5:
						this.firstRoleCmdArgTargetRule = this.deserialize.read_integer();
						break;
					case 6:
						this.firstPetCmdFlg = this.deserialize.read_boolean();
						break;
					case 7:
						this.firstPetCmd = this.deserialize.read_integer();
						break;
					case 8:
						this.firstPetCmdArg = this.deserialize.read_string();
						break;
					case 9:
						this.firstPetCmdArgEx = this.deserialize.read_string();
						break;
					case 10:
						this.firstPetCmdArgTarget = this.deserialize.read_string();
						break;
					case 11:
						this.firstPetCmdArgTargetRule = this.deserialize.read_integer();
						break;
					case 12:
						this.hpRoleCmdFlg = this.deserialize.read_boolean();
						break;
					case 13:
						this.hpRoleCmdArg = this.deserialize.read_string();
						break;
					case 14:
						this.hpRoleCmdArgEx = this.deserialize.read_string();
						break;
					case 15:
						this.hpRoleHpRolePer = this.deserialize.read_integer();
						break;
					case 16:
						this.hpRoleHpPetPer = this.deserialize.read_integer();
						break;
					case 17:
						this.hpRoleHpRidePer = this.deserialize.read_integer();
						break;
					case 18:
						this.hpPetCmdFlg = this.deserialize.read_boolean();
						break;
					case 19:
						this.hpPetCmdArg = this.deserialize.read_string();
						break;
					case 20:
						this.hpPetCmdArgEx = this.deserialize.read_string();
						break;
					case 21:
						this.hpPetHpRolePer = this.deserialize.read_integer();
						break;
					case 22:
						this.hpPetHpPetPer = this.deserialize.read_integer();
						break;
					case 23:
						this.hpPetHpRidePer = this.deserialize.read_integer();
						break;
					case 24:
						this.MpRoleItemFlg = this.deserialize.read_boolean();
						break;
					case 25:
						this.MpRoleItemPer = this.deserialize.read_integer();
						break;
					case 26:
						this.mpRoleCmdFlg = this.deserialize.read_boolean();
						break;
					case 27:
						this.mpRoleCmdArg = this.deserialize.read_string();
						break;
					case 28:
						this.mpRoleCmdArgEx = this.deserialize.read_string();
						break;
					case 29:
						this.mpRoleMpRolePer = this.deserialize.read_integer();
						break;
					case 30:
						this.mpPetCmdFlg = this.deserialize.read_boolean();
						break;
					case 31:
						this.mpPetCmdArg = this.deserialize.read_string();
						break;
					case 32:
						this.mpPetCmdArgEx = this.deserialize.read_string();
						break;
					case 33:
						this.mpPetMpRolePer = this.deserialize.read_integer();
						break;
					case 34:
						this.reviveRoleFlg = this.deserialize.read_boolean();
						break;
					case 35:
						this.reviveRoleCmdArg = this.deserialize.read_string();
						break;
					case 36:
						this.reviveRoleCmdArgEx = this.deserialize.read_string();
						break;
					case 37:
						this.reviveTargetRule = this.deserialize.read_integer();
						break;
					case 38:
						this.reviveItemFlg = this.deserialize.read_boolean();
						break;
					case 39:
						this.reviveItemTargetRule = this.deserialize.read_integer();
						break;
					case 40:
						this.isAutoEscape = this.deserialize.read_boolean();
						break;
					case 41:
						this.hpItemCmdFlg = this.deserialize.read_boolean();
						break;
					case 42:
						this.hpItemHpRolePer = this.deserialize.read_integer();
						break;
					case 43:
						this.hpItemHpPetPer = this.deserialize.read_integer();
						break;
					case 44:
						this.hpItemHpRidePer = this.deserialize.read_integer();
						break;
					case 45:
						this.roleCmdArgTargetRule = this.deserialize.read_integer();
						break;
					case 46:
						this.petCmdArgTargetRule = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode visits slots 0 to 46 in rising order and writes each set field under the tag
			/// with the same number, using the writer that fits its type. For example, a record
			/// with only isAutoEscape assigned produces a single boolean field tagged 40.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.firstRoleCmdFlg, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.firstRoleCmd, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_string(this.firstRoleCmdArg, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_string(this.firstRoleCmdArgEx, 3);
				}
				if (this.has_field.has_field(4)) {
					this.serialize.write_string(this.firstRoleCmdArgTarget, 4);
				}
				if (this.has_field.has_field(5)) {
					this.serialize.write_integer(this.firstRoleCmdArgTargetRule, 5);
				}
				if (this.has_field.has_field(6)) {
					this.serialize.write_boolean(this.firstPetCmdFlg, 6);
				}
				if (this.has_field.has_field(7)) {
					this.serialize.write_integer(this.firstPetCmd, 7);
				}
				if (this.has_field.has_field(8)) {
					this.serialize.write_string(this.firstPetCmdArg, 8);
				}
				if (this.has_field.has_field(9)) {
					this.serialize.write_string(this.firstPetCmdArgEx, 9);
				}
				if (this.has_field.has_field(10)) {
					this.serialize.write_string(this.firstPetCmdArgTarget, 10);
				}
				if (this.has_field.has_field(11)) {
					this.serialize.write_integer(this.firstPetCmdArgTargetRule, 11);
				}
				if (this.has_field.has_field(12)) {
					this.serialize.write_boolean(this.hpRoleCmdFlg, 12);
				}
				if (this.has_field.has_field(13)) {
					this.serialize.write_string(this.hpRoleCmdArg, 13);
				}
				if (this.has_field.has_field(14)) {
					this.serialize.write_string(this.hpRoleCmdArgEx, 14);
				}
				if (this.has_field.has_field(15)) {
					this.serialize.write_integer(this.hpRoleHpRolePer, 15);
				}
				if (this.has_field.has_field(16)) {
					this.serialize.write_integer(this.hpRoleHpPetPer, 16);
				}
				if (this.has_field.has_field(17)) {
					this.serialize.write_integer(this.hpRoleHpRidePer, 17);
				}
				if (this.has_field.has_field(18)) {
					this.serialize.write_boolean(this.hpPetCmdFlg, 18);
				}
				if (this.has_field.has_field(19)) {
					this.serialize.write_string(this.hpPetCmdArg, 19);
				}
				if (this.has_field.has_field(20)) {
					this.serialize.write_string(this.hpPetCmdArgEx, 20);
				}
				if (this.has_field.has_field(21)) {
					this.serialize.write_integer(this.hpPetHpRolePer, 21);
				}
				if (this.has_field.has_field(22)) {
					this.serialize.write_integer(this.hpPetHpPetPer, 22);
				}
				if (this.has_field.has_field(23)) {
					this.serialize.write_integer(this.hpPetHpRidePer, 23);
				}
				if (this.has_field.has_field(24)) {
					this.serialize.write_boolean(this.MpRoleItemFlg, 24);
				}
				if (this.has_field.has_field(25)) {
					this.serialize.write_integer(this.MpRoleItemPer, 25);
				}
				if (this.has_field.has_field(26)) {
					this.serialize.write_boolean(this.mpRoleCmdFlg, 26);
				}
				if (this.has_field.has_field(27)) {
					this.serialize.write_string(this.mpRoleCmdArg, 27);
				}
				if (this.has_field.has_field(28)) {
					this.serialize.write_string(this.mpRoleCmdArgEx, 28);
				}
				if (this.has_field.has_field(29)) {
					this.serialize.write_integer(this.mpRoleMpRolePer, 29);
				}
				if (this.has_field.has_field(30)) {
					this.serialize.write_boolean(this.mpPetCmdFlg, 30);
				}
				if (this.has_field.has_field(31)) {
					this.serialize.write_string(this.mpPetCmdArg, 31);
				}
				if (this.has_field.has_field(32)) {
					this.serialize.write_string(this.mpPetCmdArgEx, 32);
				}
				if (this.has_field.has_field(33)) {
					this.serialize.write_integer(this.mpPetMpRolePer, 33);
				}
				if (this.has_field.has_field(34)) {
					this.serialize.write_boolean(this.reviveRoleFlg, 34);
				}
				if (this.has_field.has_field(35)) {
					this.serialize.write_string(this.reviveRoleCmdArg, 35);
				}
				if (this.has_field.has_field(36)) {
					this.serialize.write_string(this.reviveRoleCmdArgEx, 36);
				}
				if (this.has_field.has_field(37)) {
					this.serialize.write_integer(this.reviveTargetRule, 37);
				}
				if (this.has_field.has_field(38)) {
					this.serialize.write_boolean(this.reviveItemFlg, 38);
				}
				if (this.has_field.has_field(39)) {
					this.serialize.write_integer(this.reviveItemTargetRule, 39);
				}
				if (this.has_field.has_field(40)) {
					this.serialize.write_boolean(this.isAutoEscape, 40);
				}
				if (this.has_field.has_field(41)) {
					this.serialize.write_boolean(this.hpItemCmdFlg, 41);
				}
				if (this.has_field.has_field(42)) {
					this.serialize.write_integer(this.hpItemHpRolePer, 42);
				}
				if (this.has_field.has_field(43)) {
					this.serialize.write_integer(this.hpItemHpPetPer, 43);
				}
				if (this.has_field.has_field(44)) {
					this.serialize.write_integer(this.hpItemHpRidePer, 44);
				}
				if (this.has_field.has_field(45)) {
					this.serialize.write_integer(this.roleCmdArgTargetRule, 45);
				}
				if (this.has_field.has_field(46)) {
					this.serialize.write_integer(this.petCmdArgTargetRule, 46);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// catchPetSettingInfo is an eight-field record with slots equal to tags 0 to 7: a flag,
		/// petId, four integers hp, gj, fy and mj, and two more flags, autoSaveDepot and
		/// autoDelete. RoleAttr holds one as catchPetSetting, slot 183 on tag 186.
		/// </summary>
		public class catchPetSettingInfo : SprotoTypeBase {
			/// <summary>
			/// Eight presence slots, all used.
			/// </summary>
			private static int max_field_count = 8;
			public catchPetSettingInfo() : base(max_field_count) {}
			public catchPetSettingInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private bool _catchPetSettingFlg;
			public bool catchPetSettingFlg {
				get {
					return _catchPetSettingFlg;
				}
				set {
					has_field.set_field(0, true);
					_catchPetSettingFlg = value;
				}
			}
			public bool HasCatchPetSettingFlg {
				get {
					return has_field.has_field(0);
				}
			}
			private long _petId;
			public long petId {
				get {
					return _petId;
				}
				set {
					has_field.set_field(1, true);
					_petId = value;
				}
			}
			public bool HasPetId {
				get {
					return has_field.has_field(1);
				}
			}
			/// <summary>
			/// Slots 2 to 5 hold hp, gj, fy and mj on tags 2 to 5. pointSaveInfo has four members
			/// with the same names, but in its slots and tags 0 to 3.
			/// </summary>
			private long _hp;
			public long hp {
				get {
					return _hp;
				}
				set {
					has_field.set_field(2, true);
					_hp = value;
				}
			}
			public bool HasHp {
				get {
					return has_field.has_field(2);
				}
			}
			private long _gj;
			public long gj {
				get {
					return _gj;
				}
				set {
					has_field.set_field(3, true);
					_gj = value;
				}
			}
			public bool HasGj {
				get {
					return has_field.has_field(3);
				}
			}
			private long _fy;
			public long fy {
				get {
					return _fy;
				}
				set {
					has_field.set_field(4, true);
					_fy = value;
				}
			}
			public bool HasFy {
				get {
					return has_field.has_field(4);
				}
			}
			private long _mj;
			public long mj {
				get {
					return _mj;
				}
				set {
					has_field.set_field(5, true);
					_mj = value;
				}
			}
			public bool HasMj {
				get {
					return has_field.has_field(5);
				}
			}
			private bool _autoSaveDepot;
			public bool autoSaveDepot {
				get {
					return _autoSaveDepot;
				}
				set {
					has_field.set_field(6, true);
					_autoSaveDepot = value;
				}
			}
			public bool HasAutoSaveDepot {
				get {
					return has_field.has_field(6);
				}
			}
			private bool _autoDelete;
			public bool autoDelete {
				get {
					return _autoDelete;
				}
				set {
					has_field.set_field(7, true);
					_autoDelete = value;
				}
			}
			public bool HasAutoDelete {
				get {
					return has_field.has_field(7);
				}
			}

			/// <summary>
			/// Tags 0, 6 and 7 are read as booleans and tags 1 to 5 as integers; any other tag is
			/// skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.catchPetSettingFlg = this.deserialize.read_boolean();
						break;
					case 1:
						this.petId = this.deserialize.read_integer();
						break;
					case 2:
						this.hp = this.deserialize.read_integer();
						break;
					case 3:
						this.gj = this.deserialize.read_integer();
						break;
					case 4:
						this.fy = this.deserialize.read_integer();
						break;
					case 5:
						this.mj = this.deserialize.read_integer();
						break;
					case 6:
						this.autoSaveDepot = this.deserialize.read_boolean();
						break;
					case 7:
						this.autoDelete = this.deserialize.read_boolean();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode matches decode's types tag by tag: booleans for tags 0, 6 and 7, integers for
			/// tags 1 to 5. Each is written only when its bit is set.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.catchPetSettingFlg, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.petId, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.hp, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.gj, 3);
				}
				if (this.has_field.has_field(4)) {
					this.serialize.write_integer(this.fy, 4);
				}
				if (this.has_field.has_field(5)) {
					this.serialize.write_integer(this.mj, 5);
				}
				if (this.has_field.has_field(6)) {
					this.serialize.write_boolean(this.autoSaveDepot, 6);
				}
				if (this.has_field.has_field(7)) {
					this.serialize.write_boolean(this.autoDelete, 7);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// everyDayRewardInfo is a three-field record: day on slot and tag 0, the integer list
		/// extra on slot and tag 1, and times on slot and tag 2. ActiveInfo has members with the
		/// same names, but there extra uses tag 3 and tag 1 is unused. RoleAttr holds one
		/// everyDayRewardInfo as everyDayReward, slot 120 on tag 122.
		/// </summary>
		public class everyDayRewardInfo : SprotoTypeBase {
			private static int max_field_count = 3;
			public everyDayRewardInfo() : base(max_field_count) {}
			public everyDayRewardInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _day;
			public long day {
				get {
					return _day;
				}
				set {
					has_field.set_field(0, true);
					_day = value;
				}
			}
			public bool HasDay {
				get {
					return has_field.has_field(0);
				}
			}
			private List<long> _extra;
			public List<long> extra {
				get {
					return _extra;
				}
				// The setter stores the list by reference and sets bit 1 even when the value is
				// null.
				set {
					has_field.set_field(1, true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get {
					return has_field.has_field(1);
				}
			}
			private long _times;
			public long times {
				get {
					return _times;
				}
				set {
					has_field.set_field(2, true);
					_times = value;
				}
			}
			public bool HasTimes {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tag 1 is read with read_integer_list into extra; tags 0 and 2 are single integers.
			/// Any other tag is consumed and ignored.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.day = this.deserialize.read_integer();
						break;
					case 1:
						this.extra = this.deserialize.read_integer_list();
						break;
					case 2:
						this.times = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// The list in extra is written through the list overload of write_integer on tag 1,
			/// between day and times, so the tags still reach the serializer in rising order.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.day, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.extra, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.times, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// exchangeVipLimitInfo is a three-integer record: id, vip and count on slots and tags 0 to
		/// 2. RoleAttr keeps a list of these in exchangeVipLimit, slot 132 on tag 134. The vip
		/// member here is an integer, unlike RoleAttr's own vip, which is a vipListInfo object.
		/// </summary>
		public class exchangeVipLimitInfo : SprotoTypeBase {
			private static int max_field_count = 3;
			public exchangeVipLimitInfo() : base(max_field_count) {}
			public exchangeVipLimitInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _id;
			public long id {
				get {
					return _id;
				}
				set {
					has_field.set_field(0, true);
					_id = value;
				}
			}
			public bool HasId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _vip;
			public long vip {
				get {
					return _vip;
				}
				set {
					has_field.set_field(1, true);
					_vip = value;
				}
			}
			public bool HasVip {
				get {
					return has_field.has_field(1);
				}
			}
			private long _count;
			public long count {
				get {
					return _count;
				}
				set {
					has_field.set_field(2, true);
					_count = value;
				}
			}
			public bool HasCount {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tags 0 to 2 are read as integers into id, vip and count; any other tag is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.id = this.deserialize.read_integer();
						break;
					case 1:
						this.vip = this.deserialize.read_integer();
						break;
					case 2:
						this.count = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes id, vip and count under tags 0, 1 and 2, each only when assigned.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.id, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.vip, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.count, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// mapTimeLimitInfo is a three-integer record: mapID, mapTimer and enterTimer on slots and
		/// tags 0 to 2. RoleAttr's mapTimeLimited dictionary, slot 205 on tag 208, holds these
		/// entries and, when decoding, keys each one by mapID.
		/// </summary>
		public class mapTimeLimitInfo : SprotoTypeBase {
			private static int max_field_count = 3;
			public mapTimeLimitInfo() : base(max_field_count) {}
			public mapTimeLimitInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _mapID;
			public long mapID {
				get {
					return _mapID;
				}
				// Decode uses this value as the entry's key in RoleAttr.mapTimeLimited. If an
				// entry is encoded without mapID, the field is not sent, the selector sees 0, and
				// the entry is keyed under 0; several such entries would all share key 0.
				set {
					has_field.set_field(0, true);
					_mapID = value;
				}
			}
			public bool HasMapID {
				get {
					return has_field.has_field(0);
				}
			}
			private long _mapTimer;
			public long mapTimer {
				get {
					return _mapTimer;
				}
				set {
					has_field.set_field(1, true);
					_mapTimer = value;
				}
			}
			public bool HasMapTimer {
				get {
					return has_field.has_field(1);
				}
			}
			private long _enterTimer;
			public long enterTimer {
				get {
					return _enterTimer;
				}
				set {
					has_field.set_field(2, true);
					_enterTimer = value;
				}
			}
			public bool HasEnterTimer {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tags 0 to 2 are read as integers into their three properties, and other tags are
			/// consumed and discarded.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.mapID = this.deserialize.read_integer();
						break;
					case 1:
						this.mapTimer = this.deserialize.read_integer();
						break;
					case 2:
						this.enterTimer = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes mapID, mapTimer and enterTimer under tags 0 to 2 when set. Leaving
			/// mapID unset also leaves decode without a real key.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.mapID, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.mapTimer, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.enterTimer, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// pointSaveInfo is a four-integer record: hp, gj, fy and mj on slots and tags 0 to 3.
		/// RoleAttr keeps a list of these in pointSave, slot 125 on tag 127.
		/// </summary>
		public class pointSaveInfo : SprotoTypeBase {
			private static int max_field_count = 4;
			public pointSaveInfo() : base(max_field_count) {}
			public pointSaveInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _hp;
			public long hp {
				get {
					return _hp;
				}
				set {
					has_field.set_field(0, true);
					_hp = value;
				}
			}
			public bool HasHp {
				get {
					return has_field.has_field(0);
				}
			}
			private long _gj;
			public long gj {
				get {
					return _gj;
				}
				set {
					has_field.set_field(1, true);
					_gj = value;
				}
			}
			public bool HasGj {
				get {
					return has_field.has_field(1);
				}
			}
			private long _fy;
			public long fy {
				get {
					return _fy;
				}
				set {
					has_field.set_field(2, true);
					_fy = value;
				}
			}
			public bool HasFy {
				get {
					return has_field.has_field(2);
				}
			}
			private long _mj;
			public long mj {
				get {
					return _mj;
				}
				set {
					has_field.set_field(3, true);
					_mj = value;
				}
			}
			public bool HasMj {
				get {
					return has_field.has_field(3);
				}
			}

			/// <summary>
			/// Tags 0 to 3 map onto hp, gj, fy and mj in order, and other tags are skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.hp = this.deserialize.read_integer();
						break;
					case 1:
						this.gj = this.deserialize.read_integer();
						break;
					case 2:
						this.fy = this.deserialize.read_integer();
						break;
					case 3:
						this.mj = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes up to four integers in tag order; for example, only gj set gives a
			/// single field tagged 1.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.hp, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.gj, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.fy, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.mj, 3);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// questionTimesInfo is a four-integer record: no, times, rightTimes and day on slots and
		/// tags 0 to 3. RoleAttr holds one as questionTimes, slot 118 on tag 120.
		/// </summary>
		public class questionTimesInfo : SprotoTypeBase {
			private static int max_field_count = 4;
			public questionTimesInfo() : base(max_field_count) {}
			public questionTimesInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _no;
			public long no {
				get {
					return _no;
				}
				set {
					has_field.set_field(0, true);
					_no = value;
				}
			}
			public bool HasNo {
				get {
					return has_field.has_field(0);
				}
			}
			private long _times;
			public long times {
				get {
					return _times;
				}
				set {
					has_field.set_field(1, true);
					_times = value;
				}
			}
			public bool HasTimes {
				get {
					return has_field.has_field(1);
				}
			}
			private long _rightTimes;
			public long rightTimes {
				get {
					return _rightTimes;
				}
				set {
					has_field.set_field(2, true);
					_rightTimes = value;
				}
			}
			public bool HasRightTimes {
				get {
					return has_field.has_field(2);
				}
			}
			private long _day;
			public long day {
				get {
					return _day;
				}
				set {
					has_field.set_field(3, true);
					_day = value;
				}
			}
			public bool HasDay {
				get {
					return has_field.has_field(3);
				}
			}

			/// <summary>
			/// Tags 0 to 3 are read as integers into no, times, rightTimes and day; anything else
			/// is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.no = this.deserialize.read_integer();
						break;
					case 1:
						this.times = this.deserialize.read_integer();
						break;
					case 2:
						this.rightTimes = this.deserialize.read_integer();
						break;
					case 3:
						this.day = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes the four integers under tags 0 to 3, each only when its bit is set.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.no, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.times, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.rightTimes, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.day, 3);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// tileInfo is a two-integer record: tileId on tag 0 and tileTime on tag 1. RoleAttr keeps
		/// a list of these in tileIds, slot 84 on tag 85, next to the integer useTileId in slot 85
		/// on tag 86.
		/// </summary>
		public class tileInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public tileInfo() : base(max_field_count) {}
			public tileInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _tileId;
			public long tileId {
				get {
					return _tileId;
				}
				set {
					has_field.set_field(0, true);
					_tileId = value;
				}
			}
			public bool HasTileId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _tileTime;
			public long tileTime {
				get {
					return _tileTime;
				}
				set {
					has_field.set_field(1, true);
					_tileTime = value;
				}
			}
			public bool HasTileTime {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tags 0 and 1 are read as integers and every other tag is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.tileId = this.deserialize.read_integer();
						break;
					case 1:
						this.tileTime = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes tileId and tileTime under tags 0 and 1 when assigned.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.tileId, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.tileTime, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// trailInfo is a two-integer record: id on tag 0 and time on tag 1. RoleAttr keeps a list
		/// of these in trailIds, slot 148 on tag 150. The integers useTrailId and trailAttrId
		/// follow in slots 149 and 150.
		/// </summary>
		public class trailInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public trailInfo() : base(max_field_count) {}
			public trailInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _id;
			public long id {
				get {
					return _id;
				}
				set {
					has_field.set_field(0, true);
					_id = value;
				}
			}
			public bool HasId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _time;
			public long time {
				get {
					return _time;
				}
				set {
					has_field.set_field(1, true);
					_time = value;
				}
			}
			public bool HasTime {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tag 0 is read into id and tag 1 into time; other tags are consumed without effect.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.id = this.deserialize.read_integer();
						break;
					case 1:
						this.time = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes id and time under tags 0 and 1, each only when set.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.id, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.time, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// vipListInfo is a three-integer record: level, date and exp on slots and tags 0 to 2.
		/// RoleAttr holds one as vip, slot 124 on tag 126.
		/// </summary>
		public class vipListInfo : SprotoTypeBase {
			private static int max_field_count = 3;
			public vipListInfo() : base(max_field_count) {}
			public vipListInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _level;
			public long level {
				get {
					return _level;
				}
				set {
					has_field.set_field(0, true);
					_level = value;
				}
			}
			public bool HasLevel {
				get {
					return has_field.has_field(0);
				}
			}
			private long _date;
			public long date {
				get {
					return _date;
				}
				set {
					has_field.set_field(1, true);
					_date = value;
				}
			}
			public bool HasDate {
				get {
					return has_field.has_field(1);
				}
			}
			private long _exp;
			public long exp {
				get {
					return _exp;
				}
				set {
					has_field.set_field(2, true);
					_exp = value;
				}
			}
			public bool HasExp {
				get {
					return has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tags 0 to 2 are read as integers into level, date and exp; anything else is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.level = this.deserialize.read_integer();
						break;
					case 1:
						this.date = this.deserialize.read_integer();
						break;
					case 2:
						this.exp = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes level, date and exp under tags 0 to 2 when assigned.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.level, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.date, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.exp, 2);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// wgNomalSettingInfo is a 15-field record in slots 0 to 14, each on the tag with the same
		/// number. It mixes integers, flags, an integer list and a dictionary of
		/// autoChangeFightPetSetInfo. RoleAttr holds one as wgNomalSetting, slot 184 on tag 187, so
		/// decoding a RoleAttr can go three levels deep: RoleAttr, then this record, then each
		/// dictionary entry.
		/// </summary>
		public class wgNomalSettingInfo : SprotoTypeBase {
			/// <summary>
			/// Fifteen presence slots, all used.
			/// </summary>
			private static int max_field_count = 15;
			public wgNomalSettingInfo() : base(max_field_count) {}
			public wgNomalSettingInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _fightPetIndex;
			public long fightPetIndex {
				get {
					return _fightPetIndex;
				}
				set {
					has_field.set_field(0, true);
					_fightPetIndex = value;
				}
			}
			public bool HasFightPetIndex {
				get {
					return has_field.has_field(0);
				}
			}
			private long _ridePetIndex;
			public long ridePetIndex {
				get {
					return _ridePetIndex;
				}
				set {
					has_field.set_field(1, true);
					_ridePetIndex = value;
				}
			}
			public bool HasRidePetIndex {
				get {
					return has_field.has_field(1);
				}
			}
			private bool _autoChangeFightPetFlg;
			public bool autoChangeFightPetFlg {
				get {
					return _autoChangeFightPetFlg;
				}
				set {
					has_field.set_field(2, true);
					_autoChangeFightPetFlg = value;
				}
			}
			public bool HasAutoChangeFightPetFlg {
				get {
					return has_field.has_field(2);
				}
			}
			private bool _autoEatExpItemFlg;
			public bool autoEatExpItemFlg {
				get {
					return _autoEatExpItemFlg;
				}
				set {
					has_field.set_field(3, true);
					_autoEatExpItemFlg = value;
				}
			}
			public bool HasAutoEatExpItemFlg {
				get {
					return has_field.has_field(3);
				}
			}
			/// <summary>
			/// eatTypeList is an integer list in slot 4 on tag 4, stored by reference as given.
			/// Assigning null still sets bit 4.
			/// </summary>
			private List<long> _eatTypeList;
			public List<long> eatTypeList {
				get {
					return _eatTypeList;
				}
				set {
					has_field.set_field(4, true);
					_eatTypeList = value;
				}
			}
			public bool HasEatTypeList {
				get {
					return has_field.has_field(4);
				}
			}
			/// <summary>
			/// autoChangeFightPetSet is a dictionary of autoChangeFightPetSetInfo in slot 5. decode
			/// fills it keyed by each entry's petIndex, and encode passes the whole dictionary to
			/// write_obj&lt;long, autoChangeFightPetSetInfo&gt; under tag 5.
			/// </summary>
			private Dictionary<long, autoChangeFightPetSetInfo> _autoChangeFightPetSet;
			public Dictionary<long, autoChangeFightPetSetInfo> autoChangeFightPetSet {
				get {
					return _autoChangeFightPetSet;
				}
				set {
					has_field.set_field(5, true);
					_autoChangeFightPetSet = value;
				}
			}
			public bool HasAutoChangeFightPetSet {
				get {
					return has_field.has_field(5);
				}
			}
			private bool _autoRoleSkillHealFlg;
			public bool autoRoleSkillHealFlg {
				get {
					return _autoRoleSkillHealFlg;
				}
				set {
					has_field.set_field(6, true);
					_autoRoleSkillHealFlg = value;
				}
			}
			public bool HasAutoRoleSkillHealFlg {
				get {
					return has_field.has_field(6);
				}
			}
			private long _autoRoleSkillHealSkillId;
			public long autoRoleSkillHealSkillId {
				get {
					return _autoRoleSkillHealSkillId;
				}
				set {
					has_field.set_field(7, true);
					_autoRoleSkillHealSkillId = value;
				}
			}
			public bool HasAutoRoleSkillHealSkillId {
				get {
					return has_field.has_field(7);
				}
			}
			private long _autoRoleSkillHealSkillLevel;
			public long autoRoleSkillHealSkillLevel {
				get {
					return _autoRoleSkillHealSkillLevel;
				}
				set {
					has_field.set_field(8, true);
					_autoRoleSkillHealSkillLevel = value;
				}
			}
			public bool HasAutoRoleSkillHealSkillLevel {
				get {
					return has_field.has_field(8);
				}
			}
			private long _autoRoleSkillHealRolePer;
			public long autoRoleSkillHealRolePer {
				get {
					return _autoRoleSkillHealRolePer;
				}
				set {
					has_field.set_field(9, true);
					_autoRoleSkillHealRolePer = value;
				}
			}
			public bool HasAutoRoleSkillHealRolePer {
				get {
					return has_field.has_field(9);
				}
			}
			private long _autoRoleSkillHealPetPer;
			public long autoRoleSkillHealPetPer {
				get {
					return _autoRoleSkillHealPetPer;
				}
				set {
					has_field.set_field(10, true);
					_autoRoleSkillHealPetPer = value;
				}
			}
			public bool HasAutoRoleSkillHealPetPer {
				get {
					return has_field.has_field(10);
				}
			}
			private bool _autoItemMpFlg;
			public bool autoItemMpFlg {
				get {
					return _autoItemMpFlg;
				}
				set {
					has_field.set_field(11, true);
					_autoItemMpFlg = value;
				}
			}
			public bool HasAutoItemMpFlg {
				get {
					return has_field.has_field(11);
				}
			}
			private long _autoItemMpPer;
			public long autoItemMpPer {
				get {
					return _autoItemMpPer;
				}
				set {
					has_field.set_field(12, true);
					_autoItemMpPer = value;
				}
			}
			public bool HasAutoItemMpPer {
				get {
					return has_field.has_field(12);
				}
			}
			private bool _autoUseMpItemBagFullFlg;
			public bool autoUseMpItemBagFullFlg {
				get {
					return _autoUseMpItemBagFullFlg;
				}
				set {
					has_field.set_field(13, true);
					_autoUseMpItemBagFullFlg = value;
				}
			}
			public bool HasAutoUseMpItemBagFullFlg {
				get {
					return has_field.has_field(13);
				}
			}
			private long _autoUseMpItemBagFullNum;
			public long autoUseMpItemBagFullNum {
				get {
					return _autoUseMpItemBagFullNum;
				}
				set {
					has_field.set_field(14, true);
					_autoUseMpItemBagFullNum = value;
				}
			}
			public bool HasAutoUseMpItemBagFullNum {
				get {
					return has_field.has_field(14);
				}
			}

			/// <summary>
			/// Besides the scalar tags, tag 4 reads an integer list and tag 5 reads a map. Both are
			/// assigned through their setters, so slots 4 and 5 report as present after decode even
			/// if the list or map is empty.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.fightPetIndex = this.deserialize.read_integer();
						break;
					case 1:
						this.ridePetIndex = this.deserialize.read_integer();
						break;
					case 2:
						this.autoChangeFightPetFlg = this.deserialize.read_boolean();
						break;
					case 3:
						this.autoEatExpItemFlg = this.deserialize.read_boolean();
						break;
					case 4:
						this.eatTypeList = this.deserialize.read_integer_list();
						break;
					case 5:
						// The lambda returns each decoded element's petIndex, and that value
						// becomes the element's dictionary key. An element sent without petIndex
						// has 0 there and is keyed as 0.
						this.autoChangeFightPetSet = this.deserialize.read_map<long, autoChangeFightPetSetInfo>((autoChangeFightPetSetInfo v) => { return v.petIndex; });
						break;
					case 6:
						this.autoRoleSkillHealFlg = this.deserialize.read_boolean();
						break;
					case 7:
						this.autoRoleSkillHealSkillId = this.deserialize.read_integer();
						break;
					case 8:
						this.autoRoleSkillHealSkillLevel = this.deserialize.read_integer();
						break;
					case 9:
						this.autoRoleSkillHealRolePer = this.deserialize.read_integer();
						break;
					case 10:
						this.autoRoleSkillHealPetPer = this.deserialize.read_integer();
						break;
					case 11:
						this.autoItemMpFlg = this.deserialize.read_boolean();
						break;
					case 12:
						this.autoItemMpPer = this.deserialize.read_integer();
						break;
					case 13:
						this.autoUseMpItemBagFullFlg = this.deserialize.read_boolean();
						break;
					case 14:
						this.autoUseMpItemBagFullNum = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes slots 0 to 14 under tags 0 to 14 in order. The dictionary in slot 5
			/// goes through the map form of write_obj, and the list in slot 4 through the list
			/// overload of write_integer.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.fightPetIndex, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.ridePetIndex, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_boolean(this.autoChangeFightPetFlg, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_boolean(this.autoEatExpItemFlg, 3);
				}
				if (this.has_field.has_field(4)) {
					this.serialize.write_integer(this.eatTypeList, 4);
				}
				if (this.has_field.has_field(5)) {
					this.serialize.write_obj<long, autoChangeFightPetSetInfo>(this.autoChangeFightPetSet, 5);
				}
				if (this.has_field.has_field(6)) {
					this.serialize.write_boolean(this.autoRoleSkillHealFlg, 6);
				}
				if (this.has_field.has_field(7)) {
					this.serialize.write_integer(this.autoRoleSkillHealSkillId, 7);
				}
				if (this.has_field.has_field(8)) {
					this.serialize.write_integer(this.autoRoleSkillHealSkillLevel, 8);
				}
				if (this.has_field.has_field(9)) {
					this.serialize.write_integer(this.autoRoleSkillHealRolePer, 9);
				}
				if (this.has_field.has_field(10)) {
					this.serialize.write_integer(this.autoRoleSkillHealPetPer, 10);
				}
				if (this.has_field.has_field(11)) {
					this.serialize.write_boolean(this.autoItemMpFlg, 11);
				}
				if (this.has_field.has_field(12)) {
					this.serialize.write_integer(this.autoItemMpPer, 12);
				}
				if (this.has_field.has_field(13)) {
					this.serialize.write_boolean(this.autoUseMpItemBagFullFlg, 13);
				}
				if (this.has_field.has_field(14)) {
					this.serialize.write_integer(this.autoUseMpItemBagFullNum, 14);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// wingInfo is a two-integer record: wingId on tag 0 and wingTime on tag 1. RoleAttr keeps
		/// a list of these in wingIds, slot 202 on tag 205, followed by wingAttrId and
		/// wingAttrIdList in slots 203 and 204.
		/// </summary>
		public class wingInfo : SprotoTypeBase {
			private static int max_field_count = 2;
			public wingInfo() : base(max_field_count) {}
			public wingInfo(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _wingId;
			public long wingId {
				get {
					return _wingId;
				}
				set {
					has_field.set_field(0, true);
					_wingId = value;
				}
			}
			public bool HasWingId {
				get {
					return has_field.has_field(0);
				}
			}
			private long _wingTime;
			public long wingTime {
				get {
					return _wingTime;
				}
				set {
					has_field.set_field(1, true);
					_wingTime = value;
				}
			}
			public bool HasWingTime {
				get {
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Tags 0 and 1 are read as integers and other tags are skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.wingId = this.deserialize.read_integer();
						break;
					case 1:
						this.wingTime = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// encode writes wingId and wingTime under tags 0 and 1 when set.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.wingId, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.wingTime, 1);
				}
				return this.serialize.close();
			}
		}

		/// <summary>
		/// name is RoleAttr's first field: a string in slot 0 on tag 0. For example, a RoleAttr
		/// with only name and rid assigned encodes as a string tagged 0 followed by an integer
		/// tagged 19.
		/// </summary>
		private string _name;
		public string name {
			get {
				return _name;
			}
			set {
				has_field.set_field(0, true);
				_name = value;
			}
		}
		public bool HasName {
			get {
				return has_field.has_field(0);
			}
		}
		private long _level;
		public long level {
			get {
				return _level;
			}
			set {
				has_field.set_field(1, true);
				_level = value;
			}
		}
		public bool HasLevel {
			get {
				return has_field.has_field(1);
			}
		}
		private long _map;
		public long map {
			get {
				return _map;
			}
			set {
				has_field.set_field(2, true);
				_map = value;
			}
		}
		public bool HasMap {
			get {
				return has_field.has_field(2);
			}
		}
		/// <summary>
		/// nowPos is a nested RolePos in slot 3. encode writes it with the object form of write_obj
		/// on tag 3, and decode assigns whatever read_obj&lt;RolePos&gt; returns. The nested object
		/// carries its own presence bits for x, y and z, separate from RoleAttr's bit for slot 3.
		/// </summary>
		private RolePos _nowPos;
		public RolePos nowPos {
			get {
				return _nowPos;
			}
			set {
				has_field.set_field(3, true);
				_nowPos = value;
			}
		}
		public bool HasNowPos {
			get {
				return has_field.has_field(3);
			}
		}
		/// <summary>
		/// targetPos is a second RolePos field, in slot 4 on tag 4, with its own presence bit
		/// separate from nowPos.
		/// </summary>
		private RolePos _targetPos;
		public RolePos targetPos {
			get {
				return _targetPos;
			}
			set {
				has_field.set_field(4, true);
				_targetPos = value;
			}
		}
		public bool HasTargetPos {
			get {
				return has_field.has_field(4);
			}
		}
		private long _imageId;
		public long imageId {
			get {
				return _imageId;
			}
			set {
				has_field.set_field(5, true);
				_imageId = value;
			}
		}
		public bool HasImageId {
			get {
				return has_field.has_field(5);
			}
		}
		private long _headId;
		public long headId {
			get {
				return _headId;
			}
			set {
				has_field.set_field(6, true);
				_headId = value;
			}
		}
		public bool HasHeadId {
			get {
				return has_field.has_field(6);
			}
		}
		/// <summary>
		/// Slots 7 to 9 hold the integers hp, mp and sp on tags 7 to 9. hpMax, mpMax and spMax come
		/// later in slots 19 to 21 on tags 20 to 22, where the tags are offset by one.
		/// </summary>
		private long _hp;
		public long hp {
			get {
				return _hp;
			}
			set {
				has_field.set_field(7, true);
				_hp = value;
			}
		}
		public bool HasHp {
			get {
				return has_field.has_field(7);
			}
		}
		private long _mp;
		public long mp {
			get {
				return _mp;
			}
			set {
				has_field.set_field(8, true);
				_mp = value;
			}
		}
		public bool HasMp {
			get {
				return has_field.has_field(8);
			}
		}
		private long _sp;
		public long sp {
			get {
				return _sp;
			}
			set {
				has_field.set_field(9, true);
				_sp = value;
			}
		}
		public bool HasSp {
			get {
				return has_field.has_field(9);
			}
		}
		private long _exp;
		public long exp {
			get {
				return _exp;
			}
			set {
				has_field.set_field(10, true);
				_exp = value;
			}
		}
		public bool HasExp {
			get {
				return has_field.has_field(10);
			}
		}
		private long _vitality;
		public long vitality {
			get {
				return _vitality;
			}
			set {
				has_field.set_field(11, true);
				_vitality = value;
			}
		}
		public bool HasVitality {
			get {
				return has_field.has_field(11);
			}
		}
		private long _strength;
		public long strength {
			get {
				return _strength;
			}
			set {
				has_field.set_field(12, true);
				_strength = value;
			}
		}
		public bool HasStrength {
			get {
				return has_field.has_field(12);
			}
		}
		private long _stamina;
		public long stamina {
			get {
				return _stamina;
			}
			set {
				has_field.set_field(13, true);
				_stamina = value;
			}
		}
		public bool HasStamina {
			get {
				return has_field.has_field(13);
			}
		}
		/// <summary>
		/// speed, in slot 14 on tag 14, is the last field whose wire tag equals its slot.
		/// </summary>
		private long _speed;
		public long speed {
			get {
				return _speed;
			}
			set {
				has_field.set_field(14, true);
				_speed = value;
			}
		}
		public bool HasSpeed {
			get {
				return has_field.has_field(14);
			}
		}
		/// <summary>
		/// potentialPoint is the first field whose wire tag differs from its slot: it is in slot 15
		/// but uses tag 16. Tag 15 has no decode case and is skipped if it arrives. From here
		/// through slot 109, every tag is the slot plus one, so a field's slot number equals the
		/// tag of the field before it.
		/// </summary>
		private long _potentialPoint;
		public long potentialPoint {
			get {
				return _potentialPoint;
			}
			set {
				has_field.set_field(15, true);
				_potentialPoint = value;
			}
		}
		public bool HasPotentialPoint {
			get {
				return has_field.has_field(15);
			}
		}
		/// <summary>
		/// job is in slot 16 on tag 17. Assigning job sets bit 16, encode writes it as tag 17, and
		/// decode reads tag 17 back into job. Passing 16 to set_field here would mark
		/// potentialPoint's slot instead.
		/// </summary>
		private long _job;
		public long job {
			get {
				return _job;
			}
			set {
				has_field.set_field(16, true);
				_job = value;
			}
		}
		public bool HasJob {
			get {
				return has_field.has_field(16);
			}
		}
		private long _nextExp;
		public long nextExp {
			get {
				return _nextExp;
			}
			set {
				has_field.set_field(17, true);
				_nextExp = value;
			}
		}
		public bool HasNextExp {
			get {
				return has_field.has_field(17);
			}
		}
		/// <summary>
		/// rid is in slot 18 on tag 19. followRid, tRid, canSeeRid, tRidList and teamRids have
		/// similar names but each has its own slot and tag.
		/// </summary>
		private long _rid;
		public long rid {
			get {
				return _rid;
			}
			set {
				has_field.set_field(18, true);
				_rid = value;
			}
		}
		public bool HasRid {
			get {
				return has_field.has_field(18);
			}
		}
		private long _hpMax;
		public long hpMax {
			get {
				return _hpMax;
			}
			set {
				has_field.set_field(19, true);
				_hpMax = value;
			}
		}
		public bool HasHpMax {
			get {
				return has_field.has_field(19);
			}
		}
		private long _mpMax;
		public long mpMax {
			get {
				return _mpMax;
			}
			set {
				has_field.set_field(20, true);
				_mpMax = value;
			}
		}
		public bool HasMpMax {
			get {
				return has_field.has_field(20);
			}
		}
		private long _spMax;
		public long spMax {
			get {
				return _spMax;
			}
			set {
				has_field.set_field(21, true);
				_spMax = value;
			}
		}
		public bool HasSpMax {
			get {
				return has_field.has_field(21);
			}
		}
		private long _dir;
		public long dir {
			get {
				return _dir;
			}
			set {
				has_field.set_field(22, true);
				_dir = value;
			}
		}
		public bool HasDir {
			get {
				return has_field.has_field(22);
			}
		}
		private long _action;
		public long action {
			get {
				return _action;
			}
			set {
				has_field.set_field(23, true);
				_action = value;
			}
		}
		public bool HasAction {
			get {
				return has_field.has_field(23);
			}
		}
		/// <summary>
		/// finishTasks is an integer list in slot 24 on tag 25. It is read with read_integer_list
		/// and written with the list overload of write_integer.
		/// </summary>
		private List<long> _finishTasks;
		public List<long> finishTasks {
			get {
				return _finishTasks;
			}
			set {
				has_field.set_field(24, true);
				_finishTasks = value;
			}
		}
		public bool HasFinishTasks {
			get {
				return has_field.has_field(24);
			}
		}
		private long _bagNum;
		public long bagNum {
			get {
				return _bagNum;
			}
			set {
				has_field.set_field(25, true);
				_bagNum = value;
			}
		}
		public bool HasBagNum {
			get {
				return has_field.has_field(25);
			}
		}
		private long _trans;
		public long trans {
			get {
				return _trans;
			}
			set {
				has_field.set_field(26, true);
				_trans = value;
			}
		}
		public bool HasTrans {
			get {
				return has_field.has_field(26);
			}
		}
		private long _roleType;
		public long roleType {
			get {
				return _roleType;
			}
			set {
				has_field.set_field(27, true);
				_roleType = value;
			}
		}
		public bool HasRoleType {
			get {
				return has_field.has_field(27);
			}
		}
		private long _teamIndex;
		public long teamIndex {
			get {
				return _teamIndex;
			}
			set {
				has_field.set_field(28, true);
				_teamIndex = value;
			}
		}
		public bool HasTeamIndex {
			get {
				return has_field.has_field(28);
			}
		}
		private long _teamStatus;
		public long teamStatus {
			get {
				return _teamStatus;
			}
			set {
				has_field.set_field(29, true);
				_teamStatus = value;
			}
		}
		public bool HasTeamStatus {
			get {
				return has_field.has_field(29);
			}
		}
		private long _teamPos;
		public long teamPos {
			get {
				return _teamPos;
			}
			set {
				has_field.set_field(30, true);
				_teamPos = value;
			}
		}
		public bool HasTeamPos {
			get {
				return has_field.has_field(30);
			}
		}
		/// <summary>
		/// isWarp is a flag in slot 31 on tag 32, written with write_boolean. An assigned false is
		/// still sent and reads back as present.
		/// </summary>
		private bool _isWarp;
		public bool isWarp {
			get {
				return _isWarp;
			}
			set {
				has_field.set_field(31, true);
				_isWarp = value;
			}
		}
		public bool HasIsWarp {
			get {
				return has_field.has_field(31);
			}
		}
		private long _status;
		public long status {
			get {
				return _status;
			}
			set {
				has_field.set_field(32, true);
				_status = value;
			}
		}
		public bool HasStatus {
			get {
				return has_field.has_field(32);
			}
		}
		/// <summary>
		/// skills is a list of SkillInfo objects in slot 33 on tag 34. It is read as an object list
		/// and written through the list form of write_obj, each element encoding its own fields.
		/// </summary>
		private List<SkillInfo> _skills;
		public List<SkillInfo> skills {
			get {
				return _skills;
			}
			set {
				has_field.set_field(33, true);
				_skills = value;
			}
		}
		public bool HasSkills {
			get {
				return has_field.has_field(33);
			}
		}
		private long _stone;
		public long stone {
			get {
				return _stone;
			}
			set {
				has_field.set_field(34, true);
				_stone = value;
			}
		}
		public bool HasStone {
			get {
				return has_field.has_field(34);
			}
		}
		private long _gold;
		public long gold {
			get {
				return _gold;
			}
			set {
				has_field.set_field(35, true);
				_gold = value;
			}
		}
		public bool HasGold {
			get {
				return has_field.has_field(35);
			}
		}
		/// <summary>
		/// RoleAttr's own earth, water, fire and wind are in slots 36 to 39 on tags 37 to 40.
		/// attributePlanInfo has members with the same names on its own tags 0 to 3.
		/// </summary>
		private long _earth;
		public long earth {
			get {
				return _earth;
			}
			set {
				has_field.set_field(36, true);
				_earth = value;
			}
		}
		public bool HasEarth {
			get {
				return has_field.has_field(36);
			}
		}
		private long _water;
		public long water {
			get {
				return _water;
			}
			set {
				has_field.set_field(37, true);
				_water = value;
			}
		}
		public bool HasWater {
			get {
				return has_field.has_field(37);
			}
		}
		private long _fire;
		public long fire {
			get {
				return _fire;
			}
			set {
				has_field.set_field(38, true);
				_fire = value;
			}
		}
		public bool HasFire {
			get {
				return has_field.has_field(38);
			}
		}
		private long _wind;
		public long wind {
			get {
				return _wind;
			}
			set {
				has_field.set_field(39, true);
				_wind = value;
			}
		}
		public bool HasWind {
			get {
				return has_field.has_field(39);
			}
		}
		private long _guildId;
		public long guildId {
			get {
				return _guildId;
			}
			set {
				has_field.set_field(40, true);
				_guildId = value;
			}
		}
		public bool HasGuildId {
			get {
				return has_field.has_field(40);
			}
		}
		/// <summary>
		/// guildName is a string in slot 41 on tag 42, next to the integer guildId in slot 40 on
		/// tag 41.
		/// </summary>
		private string _guildName;
		public string guildName {
			get {
				return _guildName;
			}
			set {
				has_field.set_field(41, true);
				_guildName = value;
			}
		}
		public bool HasGuildName {
			get {
				return has_field.has_field(41);
			}
		}
		private long _denar;
		public long denar {
			get {
				return _denar;
			}
			set {
				has_field.set_field(42, true);
				_denar = value;
			}
		}
		public bool HasDenar {
			get {
				return has_field.has_field(42);
			}
		}
		private long _ridePetImage;
		public long ridePetImage {
			get {
				return _ridePetImage;
			}
			set {
				has_field.set_field(43, true);
				_ridePetImage = value;
			}
		}
		public bool HasRidePetImage {
			get {
				return has_field.has_field(43);
			}
		}
		private long _heal;
		public long heal {
			get {
				return _heal;
			}
			set {
				has_field.set_field(44, true);
				_heal = value;
			}
		}
		public bool HasHeal {
			get {
				return has_field.has_field(44);
			}
		}
		/// <summary>
		/// The flags in slots 45 to 50, isOnline through guildInviteFlag, are written with
		/// write_boolean on tags 46 to 51. An assigned false is still written.
		/// </summary>
		private bool _isOnline;
		public bool isOnline {
			get {
				return _isOnline;
			}
			set {
				has_field.set_field(45, true);
				_isOnline = value;
			}
		}
		public bool HasIsOnline {
			get {
				return has_field.has_field(45);
			}
		}
		private bool _delFlag;
		public bool delFlag {
			get {
				return _delFlag;
			}
			set {
				has_field.set_field(46, true);
				_delFlag = value;
			}
		}
		public bool HasDelFlag {
			get {
				return has_field.has_field(46);
			}
		}
		private bool _teamInviteFlag;
		public bool teamInviteFlag {
			get {
				return _teamInviteFlag;
			}
			set {
				has_field.set_field(47, true);
				_teamInviteFlag = value;
			}
		}
		public bool HasTeamInviteFlag {
			get {
				return has_field.has_field(47);
			}
		}
		private bool _systemPushFlag;
		public bool systemPushFlag {
			get {
				return _systemPushFlag;
			}
			set {
				has_field.set_field(48, true);
				_systemPushFlag = value;
			}
		}
		public bool HasSystemPushFlag {
			get {
				return has_field.has_field(48);
			}
		}
		private bool _pvpInviteFlag;
		public bool pvpInviteFlag {
			get {
				return _pvpInviteFlag;
			}
			set {
				has_field.set_field(49, true);
				_pvpInviteFlag = value;
			}
		}
		public bool HasPvpInviteFlag {
			get {
				return has_field.has_field(49);
			}
		}
		private bool _guildInviteFlag;
		public bool guildInviteFlag {
			get {
				return _guildInviteFlag;
			}
			set {
				has_field.set_field(50, true);
				_guildInviteFlag = value;
			}
		}
		public bool HasGuildInviteFlag {
			get {
				return has_field.has_field(50);
			}
		}
		private long _followRid;
		public long followRid {
			get {
				return _followRid;
			}
			set {
				has_field.set_field(51, true);
				_followRid = value;
			}
		}
		public bool HasFollowRid {
			get {
				return has_field.has_field(51);
			}
		}
		private long _hpReserve;
		public long hpReserve {
			get {
				return _hpReserve;
			}
			set {
				has_field.set_field(52, true);
				_hpReserve = value;
			}
		}
		public bool HasHpReserve {
			get {
				return has_field.has_field(52);
			}
		}
		private long _mpReserve;
		public long mpReserve {
			get {
				return _mpReserve;
			}
			set {
				has_field.set_field(53, true);
				_mpReserve = value;
			}
		}
		public bool HasMpReserve {
			get {
				return has_field.has_field(53);
			}
		}
		/// <summary>
		/// buffs is a list of RoleBuff in slot 54 on tag 55. Each element carries its own three
		/// presence bits.
		/// </summary>
		private List<RoleBuff> _buffs;
		public List<RoleBuff> buffs {
			get {
				return _buffs;
			}
			set {
				has_field.set_field(54, true);
				_buffs = value;
			}
		}
		public bool HasBuffs {
			get {
				return has_field.has_field(54);
			}
		}
		/// <summary>
		/// Ten equipment integers fill slots 55 to 64 on tags 56 to 65, from weaponEquip through
		/// amuletEquip, in the order declared here.
		/// </summary>
		private long _weaponEquip;
		public long weaponEquip {
			get {
				return _weaponEquip;
			}
			set {
				has_field.set_field(55, true);
				_weaponEquip = value;
			}
		}
		public bool HasWeaponEquip {
			get {
				return has_field.has_field(55);
			}
		}
		private long _shieldEquip;
		public long shieldEquip {
			get {
				return _shieldEquip;
			}
			set {
				has_field.set_field(56, true);
				_shieldEquip = value;
			}
		}
		public bool HasShieldEquip {
			get {
				return has_field.has_field(56);
			}
		}
		private long _headEquip;
		public long headEquip {
			get {
				return _headEquip;
			}
			set {
				has_field.set_field(57, true);
				_headEquip = value;
			}
		}
		public bool HasHeadEquip {
			get {
				return has_field.has_field(57);
			}
		}
		private long _armorEquip;
		public long armorEquip {
			get {
				return _armorEquip;
			}
			set {
				has_field.set_field(58, true);
				_armorEquip = value;
			}
		}
		public bool HasArmorEquip {
			get {
				return has_field.has_field(58);
			}
		}
		private long _shoesEquip;
		public long shoesEquip {
			get {
				return _shoesEquip;
			}
			set {
				has_field.set_field(59, true);
				_shoesEquip = value;
			}
		}
		public bool HasShoesEquip {
			get {
				return has_field.has_field(59);
			}
		}
		private long _beltEquip;
		public long beltEquip {
			get {
				return _beltEquip;
			}
			set {
				has_field.set_field(60, true);
				_beltEquip = value;
			}
		}
		public bool HasBeltEquip {
			get {
				return has_field.has_field(60);
			}
		}
		private long _gloveEquip;
		public long gloveEquip {
			get {
				return _gloveEquip;
			}
			set {
				has_field.set_field(61, true);
				_gloveEquip = value;
			}
		}
		public bool HasGloveEquip {
			get {
				return has_field.has_field(61);
			}
		}
		private long _necklaceEquip;
		public long necklaceEquip {
			get {
				return _necklaceEquip;
			}
			set {
				has_field.set_field(62, true);
				_necklaceEquip = value;
			}
		}
		public bool HasNecklaceEquip {
			get {
				return has_field.has_field(62);
			}
		}
		private long _ringEquip;
		public long ringEquip {
			get {
				return _ringEquip;
			}
			set {
				has_field.set_field(63, true);
				_ringEquip = value;
			}
		}
		public bool HasRingEquip {
			get {
				return has_field.has_field(63);
			}
		}
		private long _amuletEquip;
		public long amuletEquip {
			get {
				return _amuletEquip;
			}
			set {
				has_field.set_field(64, true);
				_amuletEquip = value;
			}
		}
		public bool HasAmuletEquip {
			get {
				return has_field.has_field(64);
			}
		}
		/// <summary>
		/// bornMap, bornX and bornY are in slots 65 to 67 on tags 66 to 68.
		/// </summary>
		private long _bornMap;
		public long bornMap {
			get {
				return _bornMap;
			}
			set {
				has_field.set_field(65, true);
				_bornMap = value;
			}
		}
		public bool HasBornMap {
			get {
				return has_field.has_field(65);
			}
		}
		private long _bornX;
		public long bornX {
			get {
				return _bornX;
			}
			set {
				has_field.set_field(66, true);
				_bornX = value;
			}
		}
		public bool HasBornX {
			get {
				return has_field.has_field(66);
			}
		}
		private long _bornY;
		public long bornY {
			get {
				return _bornY;
			}
			set {
				has_field.set_field(67, true);
				_bornY = value;
			}
		}
		public bool HasBornY {
			get {
				return has_field.has_field(67);
			}
		}
		private long _guildIcon;
		public long guildIcon {
			get {
				return _guildIcon;
			}
			set {
				has_field.set_field(68, true);
				_guildIcon = value;
			}
		}
		public bool HasGuildIcon {
			get {
				return has_field.has_field(68);
			}
		}
		private long _itemDepotPlace;
		public long itemDepotPlace {
			get {
				return _itemDepotPlace;
			}
			set {
				has_field.set_field(69, true);
				_itemDepotPlace = value;
			}
		}
		public bool HasItemDepotPlace {
			get {
				return has_field.has_field(69);
			}
		}
		private long _petDepotPlace;
		public long petDepotPlace {
			get {
				return _petDepotPlace;
			}
			set {
				has_field.set_field(70, true);
				_petDepotPlace = value;
			}
		}
		public bool HasPetDepotPlace {
			get {
				return has_field.has_field(70);
			}
		}
		private long _rideLevel;
		public long rideLevel {
			get {
				return _rideLevel;
			}
			set {
				has_field.set_field(71, true);
				_rideLevel = value;
			}
		}
		public bool HasRideLevel {
			get {
				return has_field.has_field(71);
			}
		}
		/// <summary>
		/// rideRule is an integer list in slot 72 on tag 73, stored by reference as given.
		/// </summary>
		private List<long> _rideRule;
		public List<long> rideRule {
			get {
				return _rideRule;
			}
			set {
				has_field.set_field(72, true);
				_rideRule = value;
			}
		}
		public bool HasRideRule {
			get {
				return has_field.has_field(72);
			}
		}
		private bool _isPetNpc;
		public bool isPetNpc {
			get {
				return _isPetNpc;
			}
			set {
				has_field.set_field(73, true);
				_isPetNpc = value;
			}
		}
		public bool HasIsPetNpc {
			get {
				return has_field.has_field(73);
			}
		}
		private long _lockDenar;
		public long lockDenar {
			get {
				return _lockDenar;
			}
			set {
				has_field.set_field(74, true);
				_lockDenar = value;
			}
		}
		public bool HasLockDenar {
			get {
				return has_field.has_field(74);
			}
		}
		private long _rechargeDenar;
		public long rechargeDenar {
			get {
				return _rechargeDenar;
			}
			set {
				has_field.set_field(75, true);
				_rechargeDenar = value;
			}
		}
		public bool HasRechargeDenar {
			get {
				return has_field.has_field(75);
			}
		}
		private long _battlePetImage;
		public long battlePetImage {
			get {
				return _battlePetImage;
			}
			set {
				has_field.set_field(76, true);
				_battlePetImage = value;
			}
		}
		public bool HasBattlePetImage {
			get {
				return has_field.has_field(76);
			}
		}
		private long _sroleId;
		public long sroleId {
			get {
				return _sroleId;
			}
			set {
				has_field.set_field(77, true);
				_sroleId = value;
			}
		}
		public bool HasSroleId {
			get {
				return has_field.has_field(77);
			}
		}
		private long _wingImage;
		public long wingImage {
			get {
				return _wingImage;
			}
			set {
				has_field.set_field(78, true);
				_wingImage = value;
			}
		}
		public bool HasWingImage {
			get {
				return has_field.has_field(78);
			}
		}
		private long _haloImage;
		public long haloImage {
			get {
				return _haloImage;
			}
			set {
				has_field.set_field(79, true);
				_haloImage = value;
			}
		}
		public bool HasHaloImage {
			get {
				return has_field.has_field(79);
			}
		}
		/// <summary>
		/// guildBuildTaskInfo is a dictionary in slot 80 on tag 81. decode keys each
		/// GuildBuildTaskInfo by its buildType, and encode hands the whole dictionary to the map
		/// form of write_obj.
		/// </summary>
		private Dictionary<long, GuildBuildTaskInfo> _guildBuildTaskInfo;
		public Dictionary<long, GuildBuildTaskInfo> guildBuildTaskInfo {
			get {
				return _guildBuildTaskInfo;
			}
			set {
				has_field.set_field(80, true);
				_guildBuildTaskInfo = value;
			}
		}
		public bool HasGuildBuildTaskInfo {
			get {
				return has_field.has_field(80);
			}
		}
		private long _guildDedicationPoint;
		public long guildDedicationPoint {
			get {
				return _guildDedicationPoint;
			}
			set {
				has_field.set_field(81, true);
				_guildDedicationPoint = value;
			}
		}
		public bool HasGuildDedicationPoint {
			get {
				return has_field.has_field(81);
			}
		}
		/// <summary>
		/// aruaIds is a list of aruaInfo in slot 82 on tag 83, and useAruaId follows in slot 83 on
		/// tag 84. In this range each slot number equals the tag of the field before it, so
		/// confusing the two numbers picks the neighbouring field.
		/// </summary>
		private List<aruaInfo> _aruaIds;
		public List<aruaInfo> aruaIds {
			get {
				return _aruaIds;
			}
			set {
				has_field.set_field(82, true);
				_aruaIds = value;
			}
		}
		public bool HasAruaIds {
			get {
				return has_field.has_field(82);
			}
		}
		private long _useAruaId;
		public long useAruaId {
			get {
				return _useAruaId;
			}
			set {
				has_field.set_field(83, true);
				_useAruaId = value;
			}
		}
		public bool HasUseAruaId {
			get {
				return has_field.has_field(83);
			}
		}
		/// <summary>
		/// tileIds is a list of tileInfo in slot 84 on tag 85, and useTileId follows in slot 85 on
		/// tag 86.
		/// </summary>
		private List<tileInfo> _tileIds;
		public List<tileInfo> tileIds {
			get {
				return _tileIds;
			}
			set {
				has_field.set_field(84, true);
				_tileIds = value;
			}
		}
		public bool HasTileIds {
			get {
				return has_field.has_field(84);
			}
		}
		private long _useTileId;
		public long useTileId {
			get {
				return _useTileId;
			}
			set {
				has_field.set_field(85, true);
				_useTileId = value;
			}
		}
		public bool HasUseTileId {
			get {
				return has_field.has_field(85);
			}
		}
		private bool _firstReChargeReward;
		public bool firstReChargeReward {
			get {
				return _firstReChargeReward;
			}
			set {
				has_field.set_field(86, true);
				_firstReChargeReward = value;
			}
		}
		public bool HasFirstReChargeReward {
			get {
				return has_field.has_field(86);
			}
		}
		/// <summary>
		/// The card timers and their last-get counters are in slots 87 to 90 on tags 88 to 91.
		/// Related yearCardTime and jiCardTime fields appear later under other offsets.
		/// </summary>
		private long _monthCardTime;
		public long monthCardTime {
			get {
				return _monthCardTime;
			}
			set {
				has_field.set_field(87, true);
				_monthCardTime = value;
			}
		}
		public bool HasMonthCardTime {
			get {
				return has_field.has_field(87);
			}
		}
		private long _weekCardTime;
		public long weekCardTime {
			get {
				return _weekCardTime;
			}
			set {
				has_field.set_field(88, true);
				_weekCardTime = value;
			}
		}
		public bool HasWeekCardTime {
			get {
				return has_field.has_field(88);
			}
		}
		private long _lastMonthCardGet;
		public long lastMonthCardGet {
			get {
				return _lastMonthCardGet;
			}
			set {
				has_field.set_field(89, true);
				_lastMonthCardGet = value;
			}
		}
		public bool HasLastMonthCardGet {
			get {
				return has_field.has_field(89);
			}
		}
		private long _lastWeekCardGet;
		public long lastWeekCardGet {
			get {
				return _lastWeekCardGet;
			}
			set {
				has_field.set_field(90, true);
				_lastWeekCardGet = value;
			}
		}
		public bool HasLastWeekCardGet {
			get {
				return has_field.has_field(90);
			}
		}
		private long _rechargeGrowLv;
		public long rechargeGrowLv {
			get {
				return _rechargeGrowLv;
			}
			set {
				has_field.set_field(91, true);
				_rechargeGrowLv = value;
			}
		}
		public bool HasRechargeGrowLv {
			get {
				return has_field.has_field(91);
			}
		}
		private long _addRechargeGet;
		public long addRechargeGet {
			get {
				return _addRechargeGet;
			}
			set {
				has_field.set_field(92, true);
				_addRechargeGet = value;
			}
		}
		public bool HasAddRechargeGet {
			get {
				return has_field.has_field(92);
			}
		}
		private long _runcount;
		public long runcount {
			get {
				return _runcount;
			}
			set {
				has_field.set_field(93, true);
				_runcount = value;
			}
		}
		public bool HasRuncount {
			get {
				return has_field.has_field(93);
			}
		}
		private bool _teamJoinFlag;
		public bool teamJoinFlag {
			get {
				return _teamJoinFlag;
			}
			set {
				has_field.set_field(94, true);
				_teamJoinFlag = value;
			}
		}
		public bool HasTeamJoinFlag {
			get {
				return has_field.has_field(94);
			}
		}
		private long _offLineTime;
		public long offLineTime {
			get {
				return _offLineTime;
			}
			set {
				has_field.set_field(95, true);
				_offLineTime = value;
			}
		}
		public bool HasOffLineTime {
			get {
				return has_field.has_field(95);
			}
		}
		private bool _eatMeatFlag;
		public bool eatMeatFlag {
			get {
				return _eatMeatFlag;
			}
			set {
				has_field.set_field(96, true);
				_eatMeatFlag = value;
			}
		}
		public bool HasEatMeatFlag {
			get {
				return has_field.has_field(96);
			}
		}
		private bool _autoEncountFlag;
		public bool autoEncountFlag {
			get {
				return _autoEncountFlag;
			}
			set {
				has_field.set_field(97, true);
				_autoEncountFlag = value;
			}
		}
		public bool HasAutoEncountFlag {
			get {
				return has_field.has_field(97);
			}
		}
		private long _afkTeamTime;
		public long afkTeamTime {
			get {
				return _afkTeamTime;
			}
			set {
				has_field.set_field(98, true);
				_afkTeamTime = value;
			}
		}
		public bool HasAfkTeamTime {
			get {
				return has_field.has_field(98);
			}
		}
		private long _springCount;
		public long springCount {
			get {
				return _springCount;
			}
			set {
				has_field.set_field(99, true);
				_springCount = value;
			}
		}
		public bool HasSpringCount {
			get {
				return has_field.has_field(99);
			}
		}
		private long _autoCmd;
		public long autoCmd {
			get {
				return _autoCmd;
			}
			set {
				has_field.set_field(100, true);
				_autoCmd = value;
			}
		}
		public bool HasAutoCmd {
			get {
				return has_field.has_field(100);
			}
		}
		/// <summary>
		/// autoCmdArg and autoCmdArgEx are strings in slots 101 and 102 on tags 102 and 103.
		/// autoCmdArgTarget, in slot 103 on tag 104, is an integer. The pet versions follow the
		/// same pattern in slots 104 to 106.
		/// </summary>
		private string _autoCmdArg;
		public string autoCmdArg {
			get {
				return _autoCmdArg;
			}
			set {
				has_field.set_field(101, true);
				_autoCmdArg = value;
			}
		}
		public bool HasAutoCmdArg {
			get {
				return has_field.has_field(101);
			}
		}
		private string _autoCmdArgEx;
		public string autoCmdArgEx {
			get {
				return _autoCmdArgEx;
			}
			set {
				has_field.set_field(102, true);
				_autoCmdArgEx = value;
			}
		}
		public bool HasAutoCmdArgEx {
			get {
				return has_field.has_field(102);
			}
		}
		private long _autoCmdArgTarget;
		public long autoCmdArgTarget {
			get {
				return _autoCmdArgTarget;
			}
			set {
				has_field.set_field(103, true);
				_autoCmdArgTarget = value;
			}
		}
		public bool HasAutoCmdArgTarget {
			get {
				return has_field.has_field(103);
			}
		}
		private string _petAutoCmdArg;
		public string petAutoCmdArg {
			get {
				return _petAutoCmdArg;
			}
			set {
				has_field.set_field(104, true);
				_petAutoCmdArg = value;
			}
		}
		public bool HasPetAutoCmdArg {
			get {
				return has_field.has_field(104);
			}
		}
		private string _petAutoCmdArgEx;
		public string petAutoCmdArgEx {
			get {
				return _petAutoCmdArgEx;
			}
			set {
				has_field.set_field(105, true);
				_petAutoCmdArgEx = value;
			}
		}
		public bool HasPetAutoCmdArgEx {
			get {
				return has_field.has_field(105);
			}
		}
		private long _petAutoCmdArgTarget;
		public long petAutoCmdArgTarget {
			get {
				return _petAutoCmdArgTarget;
			}
			set {
				has_field.set_field(106, true);
				_petAutoCmdArgTarget = value;
			}
		}
		public bool HasPetAutoCmdArgTarget {
			get {
				return has_field.has_field(106);
			}
		}
		private long _petAutoCmdType;
		public long petAutoCmdType {
			get {
				return _petAutoCmdType;
			}
			set {
				has_field.set_field(107, true);
				_petAutoCmdType = value;
			}
		}
		public bool HasPetAutoCmdType {
			get {
				return has_field.has_field(107);
			}
		}
		private long _skinUse;
		public long skinUse {
			get {
				return _skinUse;
			}
			set {
				has_field.set_field(108, true);
				_skinUse = value;
			}
		}
		public bool HasSkinUse {
			get {
				return has_field.has_field(108);
			}
		}
		/// <summary>
		/// skinList is the last field under the plus-one offset: slot 109 on tag 110. The next
		/// field, yearCardTime, jumps to tag 112.
		/// </summary>
		private List<SkinInfo> _skinList;
		public List<SkinInfo> skinList {
			get {
				return _skinList;
			}
			set {
				has_field.set_field(109, true);
				_skinList = value;
			}
		}
		public bool HasSkinList {
			get {
				return has_field.has_field(109);
			}
		}
		/// <summary>
		/// yearCardTime is in slot 110 on tag 112. Tag 111 has no decode case, and from here
		/// through slot 157 every tag is the slot plus two.
		/// </summary>
		private long _yearCardTime;
		public long yearCardTime {
			get {
				return _yearCardTime;
			}
			set {
				has_field.set_field(110, true);
				_yearCardTime = value;
			}
		}
		public bool HasYearCardTime {
			get {
				return has_field.has_field(110);
			}
		}
		private long _lastYearCardGet;
		public long lastYearCardGet {
			get {
				return _lastYearCardGet;
			}
			set {
				has_field.set_field(111, true);
				_lastYearCardGet = value;
			}
		}
		public bool HasLastYearCardGet {
			get {
				return has_field.has_field(111);
			}
		}
		private long _pItemDepotPlace;
		public long pItemDepotPlace {
			get {
				return _pItemDepotPlace;
			}
			set {
				has_field.set_field(112, true);
				_pItemDepotPlace = value;
			}
		}
		public bool HasPItemDepotPlace {
			get {
				return has_field.has_field(112);
			}
		}
		private long _pPetDepotPlace;
		public long pPetDepotPlace {
			get {
				return _pPetDepotPlace;
			}
			set {
				has_field.set_field(113, true);
				_pPetDepotPlace = value;
			}
		}
		public bool HasPPetDepotPlace {
			get {
				return has_field.has_field(113);
			}
		}
		private long _npcExtraType;
		public long npcExtraType {
			get {
				return _npcExtraType;
			}
			set {
				has_field.set_field(114, true);
				_npcExtraType = value;
			}
		}
		public bool HasNpcExtraType {
			get {
				return has_field.has_field(114);
			}
		}
		private long _npcExtraId;
		public long npcExtraId {
			get {
				return _npcExtraId;
			}
			set {
				has_field.set_field(115, true);
				_npcExtraId = value;
			}
		}
		public bool HasNpcExtraId {
			get {
				return has_field.has_field(115);
			}
		}
		private long _randTaskType;
		public long randTaskType {
			get {
				return _randTaskType;
			}
			set {
				has_field.set_field(116, true);
				_randTaskType = value;
			}
		}
		public bool HasRandTaskType {
			get {
				return has_field.has_field(116);
			}
		}
		/// <summary>
		/// randTaskId is an integer list in slot 117 on tag 119.
		/// </summary>
		private List<long> _randTaskId;
		public List<long> randTaskId {
			get {
				return _randTaskId;
			}
			set {
				has_field.set_field(117, true);
				_randTaskId = value;
			}
		}
		public bool HasRandTaskId {
			get {
				return has_field.has_field(117);
			}
		}
		/// <summary>
		/// questionTimes is a single nested questionTimesInfo in slot 118 on tag 120, written with
		/// the object form of write_obj.
		/// </summary>
		private questionTimesInfo _questionTimes;
		public questionTimesInfo questionTimes {
			get {
				return _questionTimes;
			}
			set {
				has_field.set_field(118, true);
				_questionTimes = value;
			}
		}
		public bool HasQuestionTimes {
			get {
				return has_field.has_field(118);
			}
		}
		private long _randTaskTimes;
		public long randTaskTimes {
			get {
				return _randTaskTimes;
			}
			set {
				has_field.set_field(119, true);
				_randTaskTimes = value;
			}
		}
		public bool HasRandTaskTimes {
			get {
				return has_field.has_field(119);
			}
		}
		/// <summary>
		/// everyDayReward is a nested everyDayRewardInfo in slot 120 on tag 122, and its extra list
		/// travels inside it.
		/// </summary>
		private everyDayRewardInfo _everyDayReward;
		public everyDayRewardInfo everyDayReward {
			get {
				return _everyDayReward;
			}
			set {
				has_field.set_field(120, true);
				_everyDayReward = value;
			}
		}
		public bool HasEveryDayReward {
			get {
				return has_field.has_field(120);
			}
		}
		/// <summary>
		/// active is a nested ActiveInfo in slot 121 on tag 123. Its day, times and extra come back
		/// with their own presence bits, and any tag 1 inside it is dropped.
		/// </summary>
		private ActiveInfo _active;
		public ActiveInfo active {
			get {
				return _active;
			}
			set {
				has_field.set_field(121, true);
				_active = value;
			}
		}
		public bool HasActive {
			get {
				return has_field.has_field(121);
			}
		}
		/// <summary>
		/// activeList is a dictionary of ActiveListInfo in slot 122 on tag 124. decode keys each
		/// entry by its type.
		/// </summary>
		private Dictionary<long, ActiveListInfo> _activeList;
		public Dictionary<long, ActiveListInfo> activeList {
			get {
				return _activeList;
			}
			set {
				has_field.set_field(122, true);
				_activeList = value;
			}
		}
		public bool HasActiveList {
			get {
				return has_field.has_field(122);
			}
		}
		private long _randTaskDay;
		public long randTaskDay {
			get {
				return _randTaskDay;
			}
			set {
				has_field.set_field(123, true);
				_randTaskDay = value;
			}
		}
		public bool HasRandTaskDay {
			get {
				return has_field.has_field(123);
			}
		}
		/// <summary>
		/// vip is a vipListInfo object in slot 124 on tag 126, not an integer like the vip member
		/// of exchangeVipLimitInfo.
		/// </summary>
		private vipListInfo _vip;
		public vipListInfo vip {
			get {
				return _vip;
			}
			set {
				has_field.set_field(124, true);
				_vip = value;
			}
		}
		public bool HasVip {
			get {
				return has_field.has_field(124);
			}
		}
		/// <summary>
		/// pointSave is a list of pointSaveInfo in slot 125 on tag 127.
		/// </summary>
		private List<pointSaveInfo> _pointSave;
		public List<pointSaveInfo> pointSave {
			get {
				return _pointSave;
			}
			set {
				has_field.set_field(125, true);
				_pointSave = value;
			}
		}
		public bool HasPointSave {
			get {
				return has_field.has_field(125);
			}
		}
		private long _createRoleNum;
		public long createRoleNum {
			get {
				return _createRoleNum;
			}
			set {
				has_field.set_field(126, true);
				_createRoleNum = value;
			}
		}
		public bool HasCreateRoleNum {
			get {
				return has_field.has_field(126);
			}
		}
		private long _allRideTime;
		public long allRideTime {
			get {
				return _allRideTime;
			}
			set {
				has_field.set_field(127, true);
				_allRideTime = value;
			}
		}
		public bool HasAllRideTime {
			get {
				return has_field.has_field(127);
			}
		}
		private long _luckDrawTimes;
		public long luckDrawTimes {
			get {
				return _luckDrawTimes;
			}
			set {
				has_field.set_field(128, true);
				_luckDrawTimes = value;
			}
		}
		public bool HasLuckDrawTimes {
			get {
				return has_field.has_field(128);
			}
		}
		private long _aruaAttrId;
		public long aruaAttrId {
			get {
				return _aruaAttrId;
			}
			set {
				has_field.set_field(129, true);
				_aruaAttrId = value;
			}
		}
		public bool HasAruaAttrId {
			get {
				return has_field.has_field(129);
			}
		}
		private long _titleAttrId;
		public long titleAttrId {
			get {
				return _titleAttrId;
			}
			set {
				has_field.set_field(130, true);
				_titleAttrId = value;
			}
		}
		public bool HasTitleAttrId {
			get {
				return has_field.has_field(130);
			}
		}
		private long _skinAttrId;
		public long skinAttrId {
			get {
				return _skinAttrId;
			}
			set {
				has_field.set_field(131, true);
				_skinAttrId = value;
			}
		}
		public bool HasSkinAttrId {
			get {
				return has_field.has_field(131);
			}
		}
		/// <summary>
		/// exchangeVipLimit is a list of exchangeVipLimitInfo in slot 132 on tag 134.
		/// </summary>
		private List<exchangeVipLimitInfo> _exchangeVipLimit;
		public List<exchangeVipLimitInfo> exchangeVipLimit {
			get {
				return _exchangeVipLimit;
			}
			set {
				has_field.set_field(132, true);
				_exchangeVipLimit = value;
			}
		}
		public bool HasExchangeVipLimit {
			get {
				return has_field.has_field(132);
			}
		}
		private long _zhanling;
		public long zhanling {
			get {
				return _zhanling;
			}
			set {
				has_field.set_field(133, true);
				_zhanling = value;
			}
		}
		public bool HasZhanling {
			get {
				return has_field.has_field(133);
			}
		}
		private long _zhanlingGet;
		public long zhanlingGet {
			get {
				return _zhanlingGet;
			}
			set {
				has_field.set_field(134, true);
				_zhanlingGet = value;
			}
		}
		public bool HasZhanlingGet {
			get {
				return has_field.has_field(134);
			}
		}
		private long _everyDayRecharge;
		public long everyDayRecharge {
			get {
				return _everyDayRecharge;
			}
			set {
				has_field.set_field(135, true);
				_everyDayRecharge = value;
			}
		}
		public bool HasEveryDayRecharge {
			get {
				return has_field.has_field(135);
			}
		}
		private long _everyDayRechargeTime;
		public long everyDayRechargeTime {
			get {
				return _everyDayRechargeTime;
			}
			set {
				has_field.set_field(136, true);
				_everyDayRechargeTime = value;
			}
		}
		public bool HasEveryDayRechargeTime {
			get {
				return has_field.has_field(136);
			}
		}
		private bool _isRemoteWeapon;
		public bool isRemoteWeapon {
			get {
				return _isRemoteWeapon;
			}
			set {
				has_field.set_field(137, true);
				_isRemoteWeapon = value;
			}
		}
		public bool HasIsRemoteWeapon {
			get {
				return has_field.has_field(137);
			}
		}
		/// <summary>
		/// Although its name starts with "is", isAuto is a long. It is read with read_integer on
		/// tag 140 and written with write_integer from slot 138.
		/// </summary>
		private long _isAuto;
		public long isAuto {
			get {
				return _isAuto;
			}
			set {
				has_field.set_field(138, true);
				_isAuto = value;
			}
		}
		public bool HasIsAuto {
			get {
				return has_field.has_field(138);
			}
		}
		private long _tRid;
		public long tRid {
			get {
				return _tRid;
			}
			set {
				has_field.set_field(139, true);
				_tRid = value;
			}
		}
		public bool HasTRid {
			get {
				return has_field.has_field(139);
			}
		}
		/// <summary>
		/// tRidList is an integer list in slot 140 on tag 142, followed by the string tRidName in
		/// slot 141 on tag 143.
		/// </summary>
		private List<long> _tRidList;
		public List<long> tRidList {
			get {
				return _tRidList;
			}
			set {
				has_field.set_field(140, true);
				_tRidList = value;
			}
		}
		public bool HasTRidList {
			get {
				return has_field.has_field(140);
			}
		}
		private string _tRidName;
		public string tRidName {
			get {
				return _tRidName;
			}
			set {
				has_field.set_field(141, true);
				_tRidName = value;
			}
		}
		public bool HasTRidName {
			get {
				return has_field.has_field(141);
			}
		}
		private long _canSeeRid;
		public long canSeeRid {
			get {
				return _canSeeRid;
			}
			set {
				has_field.set_field(142, true);
				_canSeeRid = value;
			}
		}
		public bool HasCanSeeRid {
			get {
				return has_field.has_field(142);
			}
		}
		private List<long> _zhanlingList;
		public List<long> zhanlingList {
			get {
				return _zhanlingList;
			}
			set {
				has_field.set_field(143, true);
				_zhanlingList = value;
			}
		}
		public bool HasZhanlingList {
			get {
				return has_field.has_field(143);
			}
		}
		private List<long> _everyDayRechargeList;
		public List<long> everyDayRechargeList {
			get {
				return _everyDayRechargeList;
			}
			set {
				has_field.set_field(144, true);
				_everyDayRechargeList = value;
			}
		}
		public bool HasEveryDayRechargeList {
			get {
				return has_field.has_field(144);
			}
		}
		private long _manorId;
		public long manorId {
			get {
				return _manorId;
			}
			set {
				has_field.set_field(145, true);
				_manorId = value;
			}
		}
		public bool HasManorId {
			get {
				return has_field.has_field(145);
			}
		}
		private long _manorPost;
		public long manorPost {
			get {
				return _manorPost;
			}
			set {
				has_field.set_field(146, true);
				_manorPost = value;
			}
		}
		public bool HasManorPost {
			get {
				return has_field.has_field(146);
			}
		}
		private long _hideMode;
		public long hideMode {
			get {
				return _hideMode;
			}
			set {
				has_field.set_field(147, true);
				_hideMode = value;
			}
		}
		public bool HasHideMode {
			get {
				return has_field.has_field(147);
			}
		}
		/// <summary>
		/// trailIds is a list of trailInfo in slot 148 on tag 150.
		/// </summary>
		private List<trailInfo> _trailIds;
		public List<trailInfo> trailIds {
			get {
				return _trailIds;
			}
			set {
				has_field.set_field(148, true);
				_trailIds = value;
			}
		}
		public bool HasTrailIds {
			get {
				return has_field.has_field(148);
			}
		}
		private long _useTrailId;
		public long useTrailId {
			get {
				return _useTrailId;
			}
			set {
				has_field.set_field(149, true);
				_useTrailId = value;
			}
		}
		public bool HasUseTrailId {
			get {
				return has_field.has_field(149);
			}
		}
		private long _trailAttrId;
		public long trailAttrId {
			get {
				return _trailAttrId;
			}
			set {
				has_field.set_field(150, true);
				_trailAttrId = value;
			}
		}
		public bool HasTrailAttrId {
			get {
				return has_field.has_field(150);
			}
		}
		private bool _tradeInviteFlag;
		public bool tradeInviteFlag {
			get {
				return _tradeInviteFlag;
			}
			set {
				has_field.set_field(151, true);
				_tradeInviteFlag = value;
			}
		}
		public bool HasTradeInviteFlag {
			get {
				return has_field.has_field(151);
			}
		}
		private List<long> _teamRids;
		public List<long> teamRids {
			get {
				return _teamRids;
			}
			set {
				has_field.set_field(152, true);
				_teamRids = value;
			}
		}
		public bool HasTeamRids {
			get {
				return has_field.has_field(152);
			}
		}
		private long _aoiDelMap;
		public long aoiDelMap {
			get {
				return _aoiDelMap;
			}
			set {
				has_field.set_field(153, true);
				_aoiDelMap = value;
			}
		}
		public bool HasAoiDelMap {
			get {
				return has_field.has_field(153);
			}
		}
		private bool _aoiDelete;
		public bool aoiDelete {
			get {
				return _aoiDelete;
			}
			set {
				has_field.set_field(154, true);
				_aoiDelete = value;
			}
		}
		public bool HasAoiDelete {
			get {
				return has_field.has_field(154);
			}
		}
		private long _giftTime;
		public long giftTime {
			get {
				return _giftTime;
			}
			set {
				has_field.set_field(155, true);
				_giftTime = value;
			}
		}
		public bool HasGiftTime {
			get {
				return has_field.has_field(155);
			}
		}
		private List<long> _newGiftList;
		public List<long> newGiftList {
			get {
				return _newGiftList;
			}
			set {
				has_field.set_field(156, true);
				_newGiftList = value;
			}
		}
		public bool HasNewGiftList {
			get {
				return has_field.has_field(156);
			}
		}
		/// <summary>
		/// monthYearExtra is the last field under the plus-two offset: slot 157 on tag 159.
		/// </summary>
		private long _monthYearExtra;
		public long monthYearExtra {
			get {
				return _monthYearExtra;
			}
			set {
				has_field.set_field(157, true);
				_monthYearExtra = value;
			}
		}
		public bool HasMonthYearExtra {
			get {
				return has_field.has_field(157);
			}
		}
		/// <summary>
		/// lightEffectId is in slot 158 on tag 161. Tag 160 has no decode case, and from here
		/// through slot 207 every tag is the slot plus three.
		/// </summary>
		private long _lightEffectId;
		public long lightEffectId {
			get {
				return _lightEffectId;
			}
			set {
				has_field.set_field(158, true);
				_lightEffectId = value;
			}
		}
		public bool HasLightEffectId {
			get {
				return has_field.has_field(158);
			}
		}
		private long _changeImageTimeout;
		public long changeImageTimeout {
			get {
				return _changeImageTimeout;
			}
			set {
				has_field.set_field(159, true);
				_changeImageTimeout = value;
			}
		}
		public bool HasChangeImageTimeout {
			get {
				return has_field.has_field(159);
			}
		}
		/// <summary>
		/// skillLimitInfo is a list of SkillLimitInfoEx in slot 160 on tag 163.
		/// </summary>
		private List<SkillLimitInfoEx> _skillLimitInfo;
		public List<SkillLimitInfoEx> skillLimitInfo {
			get {
				return _skillLimitInfo;
			}
			set {
				has_field.set_field(160, true);
				_skillLimitInfo = value;
			}
		}
		public bool HasSkillLimitInfo {
			get {
				return has_field.has_field(160);
			}
		}
		private long _chrismaDenar;
		public long chrismaDenar {
			get {
				return _chrismaDenar;
			}
			set {
				has_field.set_field(161, true);
				_chrismaDenar = value;
			}
		}
		public bool HasChrismaDenar {
			get {
				return has_field.has_field(161);
			}
		}
		private List<long> _chrismaDenarGet;
		public List<long> chrismaDenarGet {
			get {
				return _chrismaDenarGet;
			}
			set {
				has_field.set_field(162, true);
				_chrismaDenarGet = value;
			}
		}
		public bool HasChrismaDenarGet {
			get {
				return has_field.has_field(162);
			}
		}
		private long _jiCardTime;
		public long jiCardTime {
			get {
				return _jiCardTime;
			}
			set {
				has_field.set_field(163, true);
				_jiCardTime = value;
			}
		}
		public bool HasJiCardTime {
			get {
				return has_field.has_field(163);
			}
		}
		private long _lastJiCardGet;
		public long lastJiCardGet {
			get {
				return _lastJiCardGet;
			}
			set {
				has_field.set_field(164, true);
				_lastJiCardGet = value;
			}
		}
		public bool HasLastJiCardGet {
			get {
				return has_field.has_field(164);
			}
		}
		private string _guildDiyIcon;
		public string guildDiyIcon {
			get {
				return _guildDiyIcon;
			}
			set {
				has_field.set_field(165, true);
				_guildDiyIcon = value;
			}
		}
		public bool HasGuildDiyIcon {
			get {
				return has_field.has_field(165);
			}
		}
		/// <summary>
		/// newRolebuffs is a dictionary in slot 166 on tag 169. decode keys each entry by the
		/// element's buffId. The property and its element type have the same name.
		/// </summary>
		private Dictionary<long, newRolebuffs> _newRolebuffs;
		public Dictionary<long, newRolebuffs> newRolebuffs {
			get {
				return _newRolebuffs;
			}
			set {
				has_field.set_field(166, true);
				_newRolebuffs = value;
			}
		}
		public bool HasNewRolebuffs {
			get {
				return has_field.has_field(166);
			}
		}
		private long _weight;
		public long weight {
			get {
				return _weight;
			}
			set {
				has_field.set_field(167, true);
				_weight = value;
			}
		}
		public bool HasWeight {
			get {
				return has_field.has_field(167);
			}
		}
		private bool _tradeDepotFlg;
		public bool tradeDepotFlg {
			get {
				return _tradeDepotFlg;
			}
			set {
				has_field.set_field(168, true);
				_tradeDepotFlg = value;
			}
		}
		public bool HasTradeDepotFlg {
			get {
				return has_field.has_field(168);
			}
		}
		private long _roleBattleIndex;
		public long roleBattleIndex {
			get {
				return _roleBattleIndex;
			}
			set {
				has_field.set_field(169, true);
				_roleBattleIndex = value;
			}
		}
		public bool HasRoleBattleIndex {
			get {
				return has_field.has_field(169);
			}
		}
		private List<long> _aruaAttrIdList;
		public List<long> aruaAttrIdList {
			get {
				return _aruaAttrIdList;
			}
			set {
				has_field.set_field(170, true);
				_aruaAttrIdList = value;
			}
		}
		public bool HasAruaAttrIdList {
			get {
				return has_field.has_field(170);
			}
		}
		private List<long> _titleAttrIdList;
		public List<long> titleAttrIdList {
			get {
				return _titleAttrIdList;
			}
			set {
				has_field.set_field(171, true);
				_titleAttrIdList = value;
			}
		}
		public bool HasTitleAttrIdList {
			get {
				return has_field.has_field(171);
			}
		}
		private List<long> _skinAttrIdList;
		public List<long> skinAttrIdList {
			get {
				return _skinAttrIdList;
			}
			set {
				has_field.set_field(172, true);
				_skinAttrIdList = value;
			}
		}
		public bool HasSkinAttrIdList {
			get {
				return has_field.has_field(172);
			}
		}
		private List<long> _trailAttrIdList;
		public List<long> trailAttrIdList {
			get {
				return _trailAttrIdList;
			}
			set {
				has_field.set_field(173, true);
				_trailAttrIdList = value;
			}
		}
		public bool HasTrailAttrIdList {
			get {
				return has_field.has_field(173);
			}
		}
		private List<long> _addRechargeGetList;
		public List<long> addRechargeGetList {
			get {
				return _addRechargeGetList;
			}
			set {
				has_field.set_field(174, true);
				_addRechargeGetList = value;
			}
		}
		public bool HasAddRechargeGetList {
			get {
				return has_field.has_field(174);
			}
		}
		private long _cashPoint;
		public long cashPoint {
			get {
				return _cashPoint;
			}
			set {
				has_field.set_field(175, true);
				_cashPoint = value;
			}
		}
		public bool HasCashPoint {
			get {
				return has_field.has_field(175);
			}
		}
		private List<long> _manorIdList;
		public List<long> manorIdList {
			get {
				return _manorIdList;
			}
			set {
				has_field.set_field(176, true);
				_manorIdList = value;
			}
		}
		public bool HasManorIdList {
			get {
				return has_field.has_field(176);
			}
		}
		private long _rawImageId;
		public long rawImageId {
			get {
				return _rawImageId;
			}
			set {
				has_field.set_field(177, true);
				_rawImageId = value;
			}
		}
		public bool HasRawImageId {
			get {
				return has_field.has_field(177);
			}
		}
		private bool _fastBattleFlg;
		public bool fastBattleFlg {
			get {
				return _fastBattleFlg;
			}
			set {
				has_field.set_field(178, true);
				_fastBattleFlg = value;
			}
		}
		public bool HasFastBattleFlg {
			get {
				return has_field.has_field(178);
			}
		}
		private long _uid;
		public long uid {
			get {
				return _uid;
			}
			set {
				has_field.set_field(179, true);
				_uid = value;
			}
		}
		public bool HasUid {
			get {
				return has_field.has_field(179);
			}
		}
		private List<long> _addScriptList;
		public List<long> addScriptList {
			get {
				return _addScriptList;
			}
			set {
				has_field.set_field(180, true);
				_addScriptList = value;
			}
		}
		public bool HasAddScriptList {
			get {
				return has_field.has_field(180);
			}
		}
		private long _allActive;
		public long allActive {
			get {
				return _allActive;
			}
			set {
				has_field.set_field(181, true);
				_allActive = value;
			}
		}
		public bool HasAllActive {
			get {
				return has_field.has_field(181);
			}
		}
		/// <summary>
		/// battleSetting, catchPetSetting and wgNomalSetting are nested settings objects in slots
		/// 182 to 184 on tags 185 to 187, each written with the object form of write_obj.
		/// </summary>
		private battleSettingInfo _battleSetting;
		public battleSettingInfo battleSetting {
			get {
				return _battleSetting;
			}
			set {
				has_field.set_field(182, true);
				_battleSetting = value;
			}
		}
		public bool HasBattleSetting {
			get {
				return has_field.has_field(182);
			}
		}
		private catchPetSettingInfo _catchPetSetting;
		public catchPetSettingInfo catchPetSetting {
			get {
				return _catchPetSetting;
			}
			set {
				has_field.set_field(183, true);
				_catchPetSetting = value;
			}
		}
		public bool HasCatchPetSetting {
			get {
				return has_field.has_field(183);
			}
		}
		private wgNomalSettingInfo _wgNomalSetting;
		public wgNomalSettingInfo wgNomalSetting {
			get {
				return _wgNomalSetting;
			}
			set {
				has_field.set_field(184, true);
				_wgNomalSetting = value;
			}
		}
		public bool HasWgNomalSetting {
			get {
				return has_field.has_field(184);
			}
		}
		private long _talkColor;
		public long talkColor {
			get {
				return _talkColor;
			}
			set {
				has_field.set_field(185, true);
				_talkColor = value;
			}
		}
		public bool HasTalkColor {
			get {
				return has_field.has_field(185);
			}
		}
		private bool _banTrade;
		public bool banTrade {
			get {
				return _banTrade;
			}
			set {
				has_field.set_field(186, true);
				_banTrade = value;
			}
		}
		public bool HasBanTrade {
			get {
				return has_field.has_field(186);
			}
		}
		private bool _allRoleSetFlg;
		public bool allRoleSetFlg {
			get {
				return _allRoleSetFlg;
			}
			set {
				has_field.set_field(187, true);
				_allRoleSetFlg = value;
			}
		}
		public bool HasAllRoleSetFlg {
			get {
				return has_field.has_field(187);
			}
		}
		/// <summary>
		/// autoPointDiyList is a dictionary of diyPointListInfo in slot 188 on tag 191. decode keys
		/// each entry by the element's type.
		/// </summary>
		private Dictionary<long, diyPointListInfo> _autoPointDiyList;
		public Dictionary<long, diyPointListInfo> autoPointDiyList {
			get {
				return _autoPointDiyList;
			}
			set {
				has_field.set_field(188, true);
				_autoPointDiyList = value;
			}
		}
		public bool HasAutoPointDiyList {
			get {
				return has_field.has_field(188);
			}
		}
		private long _autoSetPointType;
		public long autoSetPointType {
			get {
				return _autoSetPointType;
			}
			set {
				has_field.set_field(189, true);
				_autoSetPointType = value;
			}
		}
		public bool HasAutoSetPointType {
			get {
				return has_field.has_field(189);
			}
		}
		private bool _autoEatOffLineItem;
		public bool autoEatOffLineItem {
			get {
				return _autoEatOffLineItem;
			}
			set {
				has_field.set_field(190, true);
				_autoEatOffLineItem = value;
			}
		}
		public bool HasAutoEatOffLineItem {
			get {
				return has_field.has_field(190);
			}
		}
		private long _lotteryAllTimes;
		public long lotteryAllTimes {
			get {
				return _lotteryAllTimes;
			}
			set {
				has_field.set_field(191, true);
				_lotteryAllTimes = value;
			}
		}
		public bool HasLotteryAllTimes {
			get {
				return has_field.has_field(191);
			}
		}
		private long _levelUpExtra;
		public long levelUpExtra {
			get {
				return _levelUpExtra;
			}
			set {
				has_field.set_field(192, true);
				_levelUpExtra = value;
			}
		}
		public bool HasLevelUpExtra {
			get {
				return has_field.has_field(192);
			}
		}
		private long _useWingId;
		public long useWingId {
			get {
				return _useWingId;
			}
			set {
				has_field.set_field(193, true);
				_useWingId = value;
			}
		}
		public bool HasUseWingId {
			get {
				return has_field.has_field(193);
			}
		}
		private long _itemAruaUseId;
		public long itemAruaUseId {
			get {
				return _itemAruaUseId;
			}
			set {
				has_field.set_field(194, true);
				_itemAruaUseId = value;
			}
		}
		public bool HasItemAruaUseId {
			get {
				return has_field.has_field(194);
			}
		}
		private bool _isAfk;
		public bool isAfk {
			get {
				return _isAfk;
			}
			set {
				has_field.set_field(195, true);
				_isAfk = value;
			}
		}
		public bool HasIsAfk {
			get {
				return has_field.has_field(195);
			}
		}
		private long _itemAruaUseIdA;
		public long itemAruaUseIdA {
			get {
				return _itemAruaUseIdA;
			}
			set {
				has_field.set_field(196, true);
				_itemAruaUseIdA = value;
			}
		}
		public bool HasItemAruaUseIdA {
			get {
				return has_field.has_field(196);
			}
		}
		private long _walkSpeedUp;
		public long walkSpeedUp {
			get {
				return _walkSpeedUp;
			}
			set {
				has_field.set_field(197, true);
				_walkSpeedUp = value;
			}
		}
		public bool HasWalkSpeedUp {
			get {
				return has_field.has_field(197);
			}
		}
		/// <summary>
		/// warOrder is a WarOrderData object in slot 198 on tag 201. warOrderTaskList follows as a
		/// list of WarOrderTaskData in slot 199 on tag 202.
		/// </summary>
		private WarOrderData _warOrder;
		public WarOrderData warOrder {
			get {
				return _warOrder;
			}
			set {
				has_field.set_field(198, true);
				_warOrder = value;
			}
		}
		public bool HasWarOrder {
			get {
				return has_field.has_field(198);
			}
		}
		private List<WarOrderTaskData> _warOrderTaskList;
		public List<WarOrderTaskData> warOrderTaskList {
			get {
				return _warOrderTaskList;
			}
			set {
				has_field.set_field(199, true);
				_warOrderTaskList = value;
			}
		}
		public bool HasWarOrderTaskList {
			get {
				return has_field.has_field(199);
			}
		}
		private List<long> _dareBarrierPass;
		public List<long> dareBarrierPass {
			get {
				return _dareBarrierPass;
			}
			set {
				has_field.set_field(200, true);
				_dareBarrierPass = value;
			}
		}
		public bool HasDareBarrierPass {
			get {
				return has_field.has_field(200);
			}
		}
		private long _mopUpCount;
		public long mopUpCount {
			get {
				return _mopUpCount;
			}
			set {
				has_field.set_field(201, true);
				_mopUpCount = value;
			}
		}
		public bool HasMopUpCount {
			get {
				return has_field.has_field(201);
			}
		}
		/// <summary>
		/// wingIds is a list of wingInfo in slot 202 on tag 205, followed by wingAttrId in slot 203
		/// and wingAttrIdList in slot 204.
		/// </summary>
		private List<wingInfo> _wingIds;
		public List<wingInfo> wingIds {
			get {
				return _wingIds;
			}
			set {
				has_field.set_field(202, true);
				_wingIds = value;
			}
		}
		public bool HasWingIds {
			get {
				return has_field.has_field(202);
			}
		}
		private long _wingAttrId;
		public long wingAttrId {
			get {
				return _wingAttrId;
			}
			set {
				has_field.set_field(203, true);
				_wingAttrId = value;
			}
		}
		public bool HasWingAttrId {
			get {
				return has_field.has_field(203);
			}
		}
		private List<long> _wingAttrIdList;
		public List<long> wingAttrIdList {
			get {
				return _wingAttrIdList;
			}
			set {
				has_field.set_field(204, true);
				_wingAttrIdList = value;
			}
		}
		public bool HasWingAttrIdList {
			get {
				return has_field.has_field(204);
			}
		}
		/// <summary>
		/// mapTimeLimited is a dictionary of mapTimeLimitInfo in slot 205 on tag 208. decode keys
		/// each entry by its mapID.
		/// </summary>
		private Dictionary<long, mapTimeLimitInfo> _mapTimeLimited;
		public Dictionary<long, mapTimeLimitInfo> mapTimeLimited {
			get {
				return _mapTimeLimited;
			}
			set {
				has_field.set_field(205, true);
				_mapTimeLimited = value;
			}
		}
		public bool HasMapTimeLimited {
			get {
				return has_field.has_field(205);
			}
		}
		private List<attributePlanInfo> _attributePlanList;
		public List<attributePlanInfo> attributePlanList {
			get {
				return _attributePlanList;
			}
			set {
				has_field.set_field(206, true);
				_attributePlanList = value;
			}
		}
		public bool HasAttributePlanList {
			get {
				return has_field.has_field(206);
			}
		}
		/// <summary>
		/// violationEndTimer is the last field under the plus-three offset: slot 207 on tag 210.
		/// </summary>
		private long _violationEndTimer;
		public long violationEndTimer {
			get {
				return _violationEndTimer;
			}
			set {
				has_field.set_field(207, true);
				_violationEndTimer = value;
			}
		}
		public bool HasViolationEndTimer {
			get {
				return has_field.has_field(207);
			}
		}
		/// <summary>
		/// physicalAttack is in slot 208 but uses tag 1200. The last 18 fields, physicalAttack
		/// through silenceResist, take slots 208 to 225 and tags 1200 to 1217, so the tag is the
		/// slot plus 992. Tags 211 to 1199 have no decode case and are skipped.
		/// </summary>
		private long _physicalAttack;
		public long physicalAttack {
			get {
				return _physicalAttack;
			}
			set {
				has_field.set_field(208, true);
				_physicalAttack = value;
			}
		}
		public bool HasPhysicalAttack {
			get {
				return has_field.has_field(208);
			}
		}
		private long _physicalDefense;
		public long physicalDefense {
			get {
				return _physicalDefense;
			}
			set {
				has_field.set_field(209, true);
				_physicalDefense = value;
			}
		}
		public bool HasPhysicalDefense {
			get {
				return has_field.has_field(209);
			}
		}
		private long _physicalCrit;
		public long physicalCrit {
			get {
				return _physicalCrit;
			}
			set {
				has_field.set_field(210, true);
				_physicalCrit = value;
			}
		}
		public bool HasPhysicalCrit {
			get {
				return has_field.has_field(210);
			}
		}
		private long _physicalHit;
		public long physicalHit {
			get {
				return _physicalHit;
			}
			set {
				has_field.set_field(211, true);
				_physicalHit = value;
			}
		}
		public bool HasPhysicalHit {
			get {
				return has_field.has_field(211);
			}
		}
		private long _physicalResistCrit;
		public long physicalResistCrit {
			get {
				return _physicalResistCrit;
			}
			set {
				has_field.set_field(212, true);
				_physicalResistCrit = value;
			}
		}
		public bool HasPhysicalResistCrit {
			get {
				return has_field.has_field(212);
			}
		}
		private long _physicalCritDamage;
		public long physicalCritDamage {
			get {
				return _physicalCritDamage;
			}
			set {
				has_field.set_field(213, true);
				_physicalCritDamage = value;
			}
		}
		public bool HasPhysicalCritDamage {
			get {
				return has_field.has_field(213);
			}
		}
		private long _physicalPenetrate;
		public long physicalPenetrate {
			get {
				return _physicalPenetrate;
			}
			set {
				has_field.set_field(214, true);
				_physicalPenetrate = value;
			}
		}
		public bool HasPhysicalPenetrate {
			get {
				return has_field.has_field(214);
			}
		}
		private long _physicalDodge;
		public long physicalDodge {
			get {
				return _physicalDodge;
			}
			set {
				has_field.set_field(215, true);
				_physicalDodge = value;
			}
		}
		public bool HasPhysicalDodge {
			get {
				return has_field.has_field(215);
			}
		}
		private long _agile;
		public long agile {
			get {
				return _agile;
			}
			set {
				has_field.set_field(216, true);
				_agile = value;
			}
		}
		public bool HasAgile {
			get {
				return has_field.has_field(216);
			}
		}
		private long _poisonResist;
		public long poisonResist {
			get {
				return _poisonResist;
			}
			set {
				has_field.set_field(217, true);
				_poisonResist = value;
			}
		}
		public bool HasPoisonResist {
			get {
				return has_field.has_field(217);
			}
		}
		private long _paralysisResist;
		public long paralysisResist {
			get {
				return _paralysisResist;
			}
			set {
				has_field.set_field(218, true);
				_paralysisResist = value;
			}
		}
		public bool HasParalysisResist {
			get {
				return has_field.has_field(218);
			}
		}
		private long _sleepResist;
		public long sleepResist {
			get {
				return _sleepResist;
			}
			set {
				has_field.set_field(219, true);
				_sleepResist = value;
			}
		}
		public bool HasSleepResist {
			get {
				return has_field.has_field(219);
			}
		}
		private long _stoneResist;
		public long stoneResist {
			get {
				return _stoneResist;
			}
			set {
				has_field.set_field(220, true);
				_stoneResist = value;
			}
		}
		public bool HasStoneResist {
			get {
				return has_field.has_field(220);
			}
		}
		private long _drunkResist;
		public long drunkResist {
			get {
				return _drunkResist;
			}
			set {
				has_field.set_field(221, true);
				_drunkResist = value;
			}
		}
		public bool HasDrunkResist {
			get {
				return has_field.has_field(221);
			}
		}
		private long _chaosResist;
		public long chaosResist {
			get {
				return _chaosResist;
			}
			set {
				has_field.set_field(222, true);
				_chaosResist = value;
			}
		}
		public bool HasChaosResist {
			get {
				return has_field.has_field(222);
			}
		}
		private long _dizzinessResist;
		public long dizzinessResist {
			get {
				return _dizzinessResist;
			}
			set {
				has_field.set_field(223, true);
				_dizzinessResist = value;
			}
		}
		public bool HasDizzinessResist {
			get {
				return has_field.has_field(223);
			}
		}
		private long _barrierResist;
		public long barrierResist {
			get {
				return _barrierResist;
			}
			set {
				has_field.set_field(224, true);
				_barrierResist = value;
			}
		}
		public bool HasBarrierResist {
			get {
				return has_field.has_field(224);
			}
		}
		/// <summary>
		/// silenceResist uses the highest slot in use, 225, and is written as tag 1217. This is
		/// still below the max_field_count of 230 given to the base.
		/// </summary>
		private long _silenceResist;
		public long silenceResist {
			get {
				return _silenceResist;
			}
			set {
				has_field.set_field(225, true);
				_silenceResist = value;
			}
		}
		public bool HasSilenceResist {
			get {
				return has_field.has_field(225);
			}
		}

		/// <summary>
		/// decode reads tags until read_tag returns -1 and assigns each value through the matching
		/// setter, which sets the presence bit. The case labels are wire tags, not slots, so a case
		/// number is one, two, three or 992 higher than its property's slot, depending on the
		/// range. Tags 15, 111, 160 and 211 to 1199, and any other unlisted tag, go to
		/// read_unknow_data.
		/// </summary>
		protected override void decode() {
			int tag = -1;
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
				case 0:
					this.name = this.deserialize.read_string();
					break;
				case 1:
					this.level = this.deserialize.read_integer();
					break;
				case 2:
					this.map = this.deserialize.read_integer();
					break;
				case 3:
					// read_obj<RolePos> decodes the nested record for tag 3; the same call handles
					// targetPos on tag 4.
					this.nowPos = this.deserialize.read_obj<RolePos>();
					break;
				case 4:
					this.targetPos = this.deserialize.read_obj<RolePos>();
					break;
				case 5:
					this.imageId = this.deserialize.read_integer();
					break;
				case 6:
					this.headId = this.deserialize.read_integer();
					break;
				case 7:
					this.hp = this.deserialize.read_integer();
					break;
				case 8:
					this.mp = this.deserialize.read_integer();
					break;
				case 9:
					this.sp = this.deserialize.read_integer();
					break;
				case 10:
					this.exp = this.deserialize.read_integer();
					break;
				case 11:
					this.vitality = this.deserialize.read_integer();
					break;
				case 12:
					this.strength = this.deserialize.read_integer();
					break;
				case 13:
					this.stamina = this.deserialize.read_integer();
					break;
				case 14:
					this.speed = this.deserialize.read_integer();
					break;
				// There is no case for tag 15: potentialPoint, in slot 15, is read from tag 16.
				case 16:
					this.potentialPoint = this.deserialize.read_integer();
					break;
				case 17:
					this.job = this.deserialize.read_integer();
					break;
				case 18:
					this.nextExp = this.deserialize.read_integer();
					break;
				case 19:
					this.rid = this.deserialize.read_integer();
					break;
				case 20:
					this.hpMax = this.deserialize.read_integer();
					break;
				case 21:
					this.mpMax = this.deserialize.read_integer();
					break;
				case 22:
					this.spMax = this.deserialize.read_integer();
					break;
				case 23:
					this.dir = this.deserialize.read_integer();
					break;
				case 24:
					this.action = this.deserialize.read_integer();
					break;
				case 25:
					this.finishTasks = this.deserialize.read_integer_list();
					break;
				case 26:
					this.bagNum = this.deserialize.read_integer();
					break;
				case 27:
					this.trans = this.deserialize.read_integer();
					break;
				case 28:
					this.roleType = this.deserialize.read_integer();
					break;
				case 29:
					this.teamIndex = this.deserialize.read_integer();
					break;
				case 30:
					this.teamStatus = this.deserialize.read_integer();
					break;
				case 31:
					this.teamPos = this.deserialize.read_integer();
					break;
				case 32:
					this.isWarp = this.deserialize.read_boolean();
					break;
				case 33:
					this.status = this.deserialize.read_integer();
					break;
				case 34:
					// Tag 34 is read as an object list of SkillInfo into skills, which is slot 33.
					this.skills = this.deserialize.read_obj_list<SkillInfo>();
					break;
				case 35:
					this.stone = this.deserialize.read_integer();
					break;
				case 36:
					this.gold = this.deserialize.read_integer();
					break;
				case 37:
					this.earth = this.deserialize.read_integer();
					break;
				case 38:
					this.water = this.deserialize.read_integer();
					break;
				case 39:
					this.fire = this.deserialize.read_integer();
					break;
				case 40:
					this.wind = this.deserialize.read_integer();
					break;
				case 41:
					this.guildId = this.deserialize.read_integer();
					break;
				case 42:
					this.guildName = this.deserialize.read_string();
					break;
				case 43:
					this.denar = this.deserialize.read_integer();
					break;
				case 44:
					this.ridePetImage = this.deserialize.read_integer();
					break;
				case 45:
					this.heal = this.deserialize.read_integer();
					break;
				case 46:
					this.isOnline = this.deserialize.read_boolean();
					break;
				case 47:
					this.delFlag = this.deserialize.read_boolean();
					break;
				case 48:
					this.teamInviteFlag = this.deserialize.read_boolean();
					break;
				case 49:
					this.systemPushFlag = this.deserialize.read_boolean();
					break;
				case 50:
					this.pvpInviteFlag = this.deserialize.read_boolean();
					break;
				case 51:
					this.guildInviteFlag = this.deserialize.read_boolean();
					break;
				case 52:
					this.followRid = this.deserialize.read_integer();
					break;
				case 53:
					this.hpReserve = this.deserialize.read_integer();
					break;
				case 54:
					this.mpReserve = this.deserialize.read_integer();
					break;
				case 55:
					this.buffs = this.deserialize.read_obj_list<RoleBuff>();
					break;
				case 56:
					this.weaponEquip = this.deserialize.read_integer();
					break;
				case 57:
					this.shieldEquip = this.deserialize.read_integer();
					break;
				case 58:
					this.headEquip = this.deserialize.read_integer();
					break;
				case 59:
					this.armorEquip = this.deserialize.read_integer();
					break;
				case 60:
					this.shoesEquip = this.deserialize.read_integer();
					break;
				case 61:
					this.beltEquip = this.deserialize.read_integer();
					break;
				case 62:
					this.gloveEquip = this.deserialize.read_integer();
					break;
				case 63:
					this.necklaceEquip = this.deserialize.read_integer();
					break;
				case 64:
					this.ringEquip = this.deserialize.read_integer();
					break;
				case 65:
					this.amuletEquip = this.deserialize.read_integer();
					break;
				case 66:
					this.bornMap = this.deserialize.read_integer();
					break;
				case 67:
					this.bornX = this.deserialize.read_integer();
					break;
				case 68:
					this.bornY = this.deserialize.read_integer();
					break;
				case 69:
					this.guildIcon = this.deserialize.read_integer();
					break;
				case 70:
					this.itemDepotPlace = this.deserialize.read_integer();
					break;
				case 71:
					this.petDepotPlace = this.deserialize.read_integer();
					break;
				case 72:
					this.rideLevel = this.deserialize.read_integer();
					break;
				case 73:
					this.rideRule = this.deserialize.read_integer_list();
					break;
				case 74:
					this.isPetNpc = this.deserialize.read_boolean();
					break;
				case 75:
					this.lockDenar = this.deserialize.read_integer();
					break;
				case 76:
					this.rechargeDenar = this.deserialize.read_integer();
					break;
				case 77:
					this.battlePetImage = this.deserialize.read_integer();
					break;
				case 78:
					this.sroleId = this.deserialize.read_integer();
					break;
				case 79:
					this.wingImage = this.deserialize.read_integer();
					break;
				case 80:
					this.haloImage = this.deserialize.read_integer();
					break;
				case 81:
					// This reads the map for tag 81. The lambda returns each GuildBuildTaskInfo's
					// buildType, which becomes its key, so entries sent without buildType are all
					// keyed as 0.
					this.guildBuildTaskInfo = this.deserialize.read_map<long, GuildBuildTaskInfo>((GuildBuildTaskInfo v) => { return v.buildType; });
					break;
				case 82:
					this.guildDedicationPoint = this.deserialize.read_integer();
					break;
				case 83:
					this.aruaIds = this.deserialize.read_obj_list<aruaInfo>();
					break;
				case 84:
					this.useAruaId = this.deserialize.read_integer();
					break;
				case 85:
					this.tileIds = this.deserialize.read_obj_list<tileInfo>();
					break;
				case 86:
					this.useTileId = this.deserialize.read_integer();
					break;
				case 87:
					this.firstReChargeReward = this.deserialize.read_boolean();
					break;
				case 88:
					this.monthCardTime = this.deserialize.read_integer();
					break;
				case 89:
					this.weekCardTime = this.deserialize.read_integer();
					break;
				case 90:
					this.lastMonthCardGet = this.deserialize.read_integer();
					break;
				case 91:
					this.lastWeekCardGet = this.deserialize.read_integer();
					break;
				case 92:
					this.rechargeGrowLv = this.deserialize.read_integer();
					break;
				case 93:
					this.addRechargeGet = this.deserialize.read_integer();
					break;
				case 94:
					this.runcount = this.deserialize.read_integer();
					break;
				case 95:
					this.teamJoinFlag = this.deserialize.read_boolean();
					break;
				case 96:
					this.offLineTime = this.deserialize.read_integer();
					break;
				case 97:
					this.eatMeatFlag = this.deserialize.read_boolean();
					break;
				case 98:
					this.autoEncountFlag = this.deserialize.read_boolean();
					break;
				case 99:
					this.afkTeamTime = this.deserialize.read_integer();
					break;
				case 100:
					this.springCount = this.deserialize.read_integer();
					break;
				case 101:
					this.autoCmd = this.deserialize.read_integer();
					break;
				case 102:
					this.autoCmdArg = this.deserialize.read_string();
					break;
				case 103:
					this.autoCmdArgEx = this.deserialize.read_string();
					break;
				case 104:
					this.autoCmdArgTarget = this.deserialize.read_integer();
					break;
				case 105:
					this.petAutoCmdArg = this.deserialize.read_string();
					break;
				case 106:
					this.petAutoCmdArgEx = this.deserialize.read_string();
					break;
				case 107:
					this.petAutoCmdArgTarget = this.deserialize.read_integer();
					break;
				case 108:
					this.petAutoCmdType = this.deserialize.read_integer();
					break;
				case 109:
					this.skinUse = this.deserialize.read_integer();
					break;
				case 110:
					this.skinList = this.deserialize.read_obj_list<SkinInfo>();
					break;
				// There is no case 111: tag 112 is yearCardTime, in slot 110.
				case 112:
					this.yearCardTime = this.deserialize.read_integer();
					break;
				case 113:
					this.lastYearCardGet = this.deserialize.read_integer();
					break;
				case 114:
					this.pItemDepotPlace = this.deserialize.read_integer();
					break;
				case 115:
					this.pPetDepotPlace = this.deserialize.read_integer();
					break;
				case 116:
					this.npcExtraType = this.deserialize.read_integer();
					break;
				case 117:
					this.npcExtraId = this.deserialize.read_integer();
					break;
				case 118:
					this.randTaskType = this.deserialize.read_integer();
					break;
				case 119:
					this.randTaskId = this.deserialize.read_integer_list();
					break;
				case 120:
					this.questionTimes = this.deserialize.read_obj<questionTimesInfo>();
					break;
				case 121:
					this.randTaskTimes = this.deserialize.read_integer();
					break;
				case 122:
					this.everyDayReward = this.deserialize.read_obj<everyDayRewardInfo>();
					break;
				case 123:
					this.active = this.deserialize.read_obj<ActiveInfo>();
					break;
				case 124:
					// activeList entries are keyed by their type field. For example, elements with
					// type 3 and type 5 end up under keys 3 and 5, whatever keys the sending side
					// used.
					this.activeList = this.deserialize.read_map<long, ActiveListInfo>((ActiveListInfo v) => { return v.type; });
					break;
				case 125:
					this.randTaskDay = this.deserialize.read_integer();
					break;
				case 126:
					this.vip = this.deserialize.read_obj<vipListInfo>();
					break;
				case 127:
					this.pointSave = this.deserialize.read_obj_list<pointSaveInfo>();
					break;
				case 128:
					this.createRoleNum = this.deserialize.read_integer();
					break;
				case 129:
					this.allRideTime = this.deserialize.read_integer();
					break;
				case 130:
					this.luckDrawTimes = this.deserialize.read_integer();
					break;
				case 131:
					this.aruaAttrId = this.deserialize.read_integer();
					break;
				case 132:
					this.titleAttrId = this.deserialize.read_integer();
					break;
				case 133:
					this.skinAttrId = this.deserialize.read_integer();
					break;
				case 134:
					this.exchangeVipLimit = this.deserialize.read_obj_list<exchangeVipLimitInfo>();
					break;
				case 135:
					this.zhanling = this.deserialize.read_integer();
					break;
				case 136:
					this.zhanlingGet = this.deserialize.read_integer();
					break;
				case 137:
					this.everyDayRecharge = this.deserialize.read_integer();
					break;
				case 138:
					this.everyDayRechargeTime = this.deserialize.read_integer();
					break;
				case 139:
					this.isRemoteWeapon = this.deserialize.read_boolean();
					break;
				case 140:
					this.isAuto = this.deserialize.read_integer();
					break;
				case 141:
					this.tRid = this.deserialize.read_integer();
					break;
				case 142:
					this.tRidList = this.deserialize.read_integer_list();
					break;
				case 143:
					this.tRidName = this.deserialize.read_string();
					break;
				case 144:
					this.canSeeRid = this.deserialize.read_integer();
					break;
				case 145:
					this.zhanlingList = this.deserialize.read_integer_list();
					break;
				case 146:
					this.everyDayRechargeList = this.deserialize.read_integer_list();
					break;
				case 147:
					this.manorId = this.deserialize.read_integer();
					break;
				case 148:
					this.manorPost = this.deserialize.read_integer();
					break;
				case 149:
					this.hideMode = this.deserialize.read_integer();
					break;
				case 150:
					this.trailIds = this.deserialize.read_obj_list<trailInfo>();
					break;
				case 151:
					this.useTrailId = this.deserialize.read_integer();
					break;
				case 152:
					this.trailAttrId = this.deserialize.read_integer();
					break;
				case 153:
					this.tradeInviteFlag = this.deserialize.read_boolean();
					break;
				case 154:
					this.teamRids = this.deserialize.read_integer_list();
					break;
				case 155:
					this.aoiDelMap = this.deserialize.read_integer();
					break;
				case 156:
					this.aoiDelete = this.deserialize.read_boolean();
					break;
				case 157:
					this.giftTime = this.deserialize.read_integer();
					break;
				case 158:
					this.newGiftList = this.deserialize.read_integer_list();
					break;
				case 159:
					this.monthYearExtra = this.deserialize.read_integer();
					break;
				// There is no case 160: lightEffectId, in slot 158, is read from tag 161.
				case 161:
					this.lightEffectId = this.deserialize.read_integer();
					break;
				case 162:
					this.changeImageTimeout = this.deserialize.read_integer();
					break;
				case 163:
					this.skillLimitInfo = this.deserialize.read_obj_list<SkillLimitInfoEx>();
					break;
				case 164:
					this.chrismaDenar = this.deserialize.read_integer();
					break;
				case 165:
					this.chrismaDenarGet = this.deserialize.read_integer_list();
					break;
				case 166:
					this.jiCardTime = this.deserialize.read_integer();
					break;
				case 167:
					this.lastJiCardGet = this.deserialize.read_integer();
					break;
				case 168:
					this.guildDiyIcon = this.deserialize.read_string();
					break;
				case 169:
					// newRolebuffs entries are keyed by each element's buffId.
					this.newRolebuffs = this.deserialize.read_map<long, newRolebuffs>((newRolebuffs v) => { return v.buffId; });
					break;
				case 170:
					this.weight = this.deserialize.read_integer();
					break;
				case 171:
					this.tradeDepotFlg = this.deserialize.read_boolean();
					break;
				case 172:
					this.roleBattleIndex = this.deserialize.read_integer();
					break;
				case 173:
					this.aruaAttrIdList = this.deserialize.read_integer_list();
					break;
				case 174:
					this.titleAttrIdList = this.deserialize.read_integer_list();
					break;
				case 175:
					this.skinAttrIdList = this.deserialize.read_integer_list();
					break;
				case 176:
					this.trailAttrIdList = this.deserialize.read_integer_list();
					break;
				case 177:
					this.addRechargeGetList = this.deserialize.read_integer_list();
					break;
				case 178:
					this.cashPoint = this.deserialize.read_integer();
					break;
				case 179:
					this.manorIdList = this.deserialize.read_integer_list();
					break;
				case 180:
					this.rawImageId = this.deserialize.read_integer();
					break;
				case 181:
					this.fastBattleFlg = this.deserialize.read_boolean();
					break;
				case 182:
					this.uid = this.deserialize.read_integer();
					break;
				case 183:
					this.addScriptList = this.deserialize.read_integer_list();
					break;
				case 184:
					this.allActive = this.deserialize.read_integer();
					break;
				case 185:
					this.battleSetting = this.deserialize.read_obj<battleSettingInfo>();
					break;
				case 186:
					this.catchPetSetting = this.deserialize.read_obj<catchPetSettingInfo>();
					break;
				case 187:
					this.wgNomalSetting = this.deserialize.read_obj<wgNomalSettingInfo>();
					break;
				case 188:
					this.talkColor = this.deserialize.read_integer();
					break;
				case 189:
					this.banTrade = this.deserialize.read_boolean();
					break;
				case 190:
					this.allRoleSetFlg = this.deserialize.read_boolean();
					break;
				case 191:
					// diyPointListInfo entries are keyed by their type.
					this.autoPointDiyList = this.deserialize.read_map<long, diyPointListInfo>((diyPointListInfo v) => { return v.type; });
					break;
				case 192:
					this.autoSetPointType = this.deserialize.read_integer();
					break;
				case 193:
					this.autoEatOffLineItem = this.deserialize.read_boolean();
					break;
				case 194:
					this.lotteryAllTimes = this.deserialize.read_integer();
					break;
				case 195:
					this.levelUpExtra = this.deserialize.read_integer();
					break;
				case 196:
					this.useWingId = this.deserialize.read_integer();
					break;
				case 197:
					this.itemAruaUseId = this.deserialize.read_integer();
					break;
				case 198:
					this.isAfk = this.deserialize.read_boolean();
					break;
				case 199:
					this.itemAruaUseIdA = this.deserialize.read_integer();
					break;
				case 200:
					this.walkSpeedUp = this.deserialize.read_integer();
					break;
				case 201:
					this.warOrder = this.deserialize.read_obj<WarOrderData>();
					break;
				case 202:
					this.warOrderTaskList = this.deserialize.read_obj_list<WarOrderTaskData>();
					break;
				case 203:
					this.dareBarrierPass = this.deserialize.read_integer_list();
					break;
				case 204:
					this.mopUpCount = this.deserialize.read_integer();
					break;
				case 205:
					this.wingIds = this.deserialize.read_obj_list<wingInfo>();
					break;
				case 206:
					this.wingAttrId = this.deserialize.read_integer();
					break;
				case 207:
					this.wingAttrIdList = this.deserialize.read_integer_list();
					break;
				case 208:
					// mapTimeLimitInfo entries are keyed by their mapID.
					this.mapTimeLimited = this.deserialize.read_map<long, mapTimeLimitInfo>((mapTimeLimitInfo v) => { return v.mapID; });
					break;
				case 209:
					this.attributePlanList = this.deserialize.read_obj_list<attributePlanInfo>();
					break;
				case 210:
					this.violationEndTimer = this.deserialize.read_integer();
					break;
				// The tags jump from 210 to 1200. The eighteen integer fields here fill slots 208
				// to 225.
				case 1200:
					this.physicalAttack = this.deserialize.read_integer();
					break;
				case 1201:
					this.physicalDefense = this.deserialize.read_integer();
					break;
				case 1202:
					this.physicalCrit = this.deserialize.read_integer();
					break;
				case 1203:
					this.physicalHit = this.deserialize.read_integer();
					break;
				case 1204:
					this.physicalResistCrit = this.deserialize.read_integer();
					break;
				case 1205:
					this.physicalCritDamage = this.deserialize.read_integer();
					break;
				case 1206:
					this.physicalPenetrate = this.deserialize.read_integer();
					break;
				case 1207:
					this.physicalDodge = this.deserialize.read_integer();
					break;
				case 1208:
					this.agile = this.deserialize.read_integer();
					break;
				case 1209:
					this.poisonResist = this.deserialize.read_integer();
					break;
				case 1210:
					this.paralysisResist = this.deserialize.read_integer();
					break;
				case 1211:
					this.sleepResist = this.deserialize.read_integer();
					break;
				case 1212:
					this.stoneResist = this.deserialize.read_integer();
					break;
				case 1213:
					this.drunkResist = this.deserialize.read_integer();
					break;
				case 1214:
					this.chaosResist = this.deserialize.read_integer();
					break;
				case 1215:
					this.dizzinessResist = this.deserialize.read_integer();
					break;
				case 1216:
					this.barrierResist = this.deserialize.read_integer();
					break;
				case 1217:
					this.silenceResist = this.deserialize.read_integer();
					break;
				// Unlisted tags are consumed without storing anything. Their data does not reach
				// any property, and a later encode does not reproduce it.
				default:
					this.deserialize.read_unknow_data();
					break;
				}
			}
		}

		/// <summary>
		/// encode visits slots 0 to 225 in order and writes each set field under its wire tag.
		/// Because slot and tag rise together, tags reach the serializer in increasing order.
		/// Integers, booleans and strings use their own writers. Integer lists use the list
		/// overload of write_integer. Nested objects, object lists and dictionaries use the three
		/// forms of write_obj.
		/// </summary>
		public override int encode(SprotoStream stream) {
			this.serialize.open(stream);
			if (this.has_field.has_field(0)) {
				this.serialize.write_string(this.name, 0);
			}
			if (this.has_field.has_field(1)) {
				this.serialize.write_integer(this.level, 1);
			}
			if (this.has_field.has_field(2)) {
				this.serialize.write_integer(this.map, 2);
			}
			if (this.has_field.has_field(3)) {
				this.serialize.write_obj(this.nowPos, 3);
			}
			if (this.has_field.has_field(4)) {
				this.serialize.write_obj(this.targetPos, 4);
			}
			if (this.has_field.has_field(5)) {
				this.serialize.write_integer(this.imageId, 5);
			}
			if (this.has_field.has_field(6)) {
				this.serialize.write_integer(this.headId, 6);
			}
			if (this.has_field.has_field(7)) {
				this.serialize.write_integer(this.hp, 7);
			}
			if (this.has_field.has_field(8)) {
				this.serialize.write_integer(this.mp, 8);
			}
			if (this.has_field.has_field(9)) {
				this.serialize.write_integer(this.sp, 9);
			}
			if (this.has_field.has_field(10)) {
				this.serialize.write_integer(this.exp, 10);
			}
			if (this.has_field.has_field(11)) {
				this.serialize.write_integer(this.vitality, 11);
			}
			if (this.has_field.has_field(12)) {
				this.serialize.write_integer(this.strength, 12);
			}
			if (this.has_field.has_field(13)) {
				this.serialize.write_integer(this.stamina, 13);
			}
			if (this.has_field.has_field(14)) {
				this.serialize.write_integer(this.speed, 14);
			}
			// From here on, each write passes the slot plus one as the tag: slot 15 is written as
			// tag 16.
			if (this.has_field.has_field(15)) {
				this.serialize.write_integer(this.potentialPoint, 16);
			}
			if (this.has_field.has_field(16)) {
				this.serialize.write_integer(this.job, 17);
			}
			if (this.has_field.has_field(17)) {
				this.serialize.write_integer(this.nextExp, 18);
			}
			if (this.has_field.has_field(18)) {
				this.serialize.write_integer(this.rid, 19);
			}
			if (this.has_field.has_field(19)) {
				this.serialize.write_integer(this.hpMax, 20);
			}
			if (this.has_field.has_field(20)) {
				this.serialize.write_integer(this.mpMax, 21);
			}
			if (this.has_field.has_field(21)) {
				this.serialize.write_integer(this.spMax, 22);
			}
			if (this.has_field.has_field(22)) {
				this.serialize.write_integer(this.dir, 23);
			}
			if (this.has_field.has_field(23)) {
				this.serialize.write_integer(this.action, 24);
			}
			if (this.has_field.has_field(24)) {
				this.serialize.write_integer(this.finishTasks, 25);
			}
			if (this.has_field.has_field(25)) {
				this.serialize.write_integer(this.bagNum, 26);
			}
			if (this.has_field.has_field(26)) {
				this.serialize.write_integer(this.trans, 27);
			}
			if (this.has_field.has_field(27)) {
				this.serialize.write_integer(this.roleType, 28);
			}
			if (this.has_field.has_field(28)) {
				this.serialize.write_integer(this.teamIndex, 29);
			}
			if (this.has_field.has_field(29)) {
				this.serialize.write_integer(this.teamStatus, 30);
			}
			if (this.has_field.has_field(30)) {
				this.serialize.write_integer(this.teamPos, 31);
			}
			if (this.has_field.has_field(31)) {
				this.serialize.write_boolean(this.isWarp, 32);
			}
			if (this.has_field.has_field(32)) {
				this.serialize.write_integer(this.status, 33);
			}
			if (this.has_field.has_field(33)) {
				// This is the object-list form: each SkillInfo in skills is written under tag 34.
				this.serialize.write_obj<SkillInfo>(this.skills, 34);
			}
			if (this.has_field.has_field(34)) {
				this.serialize.write_integer(this.stone, 35);
			}
			if (this.has_field.has_field(35)) {
				this.serialize.write_integer(this.gold, 36);
			}
			if (this.has_field.has_field(36)) {
				this.serialize.write_integer(this.earth, 37);
			}
			if (this.has_field.has_field(37)) {
				this.serialize.write_integer(this.water, 38);
			}
			if (this.has_field.has_field(38)) {
				this.serialize.write_integer(this.fire, 39);
			}
			if (this.has_field.has_field(39)) {
				this.serialize.write_integer(this.wind, 40);
			}
			if (this.has_field.has_field(40)) {
				this.serialize.write_integer(this.guildId, 41);
			}
			if (this.has_field.has_field(41)) {
				this.serialize.write_string(this.guildName, 42);
			}
			if (this.has_field.has_field(42)) {
				this.serialize.write_integer(this.denar, 43);
			}
			if (this.has_field.has_field(43)) {
				this.serialize.write_integer(this.ridePetImage, 44);
			}
			if (this.has_field.has_field(44)) {
				this.serialize.write_integer(this.heal, 45);
			}
			if (this.has_field.has_field(45)) {
				this.serialize.write_boolean(this.isOnline, 46);
			}
			if (this.has_field.has_field(46)) {
				this.serialize.write_boolean(this.delFlag, 47);
			}
			if (this.has_field.has_field(47)) {
				this.serialize.write_boolean(this.teamInviteFlag, 48);
			}
			if (this.has_field.has_field(48)) {
				this.serialize.write_boolean(this.systemPushFlag, 49);
			}
			if (this.has_field.has_field(49)) {
				this.serialize.write_boolean(this.pvpInviteFlag, 50);
			}
			if (this.has_field.has_field(50)) {
				this.serialize.write_boolean(this.guildInviteFlag, 51);
			}
			if (this.has_field.has_field(51)) {
				this.serialize.write_integer(this.followRid, 52);
			}
			if (this.has_field.has_field(52)) {
				this.serialize.write_integer(this.hpReserve, 53);
			}
			if (this.has_field.has_field(53)) {
				this.serialize.write_integer(this.mpReserve, 54);
			}
			if (this.has_field.has_field(54)) {
				this.serialize.write_obj<RoleBuff>(this.buffs, 55);
			}
			if (this.has_field.has_field(55)) {
				this.serialize.write_integer(this.weaponEquip, 56);
			}
			if (this.has_field.has_field(56)) {
				this.serialize.write_integer(this.shieldEquip, 57);
			}
			if (this.has_field.has_field(57)) {
				this.serialize.write_integer(this.headEquip, 58);
			}
			if (this.has_field.has_field(58)) {
				this.serialize.write_integer(this.armorEquip, 59);
			}
			if (this.has_field.has_field(59)) {
				this.serialize.write_integer(this.shoesEquip, 60);
			}
			if (this.has_field.has_field(60)) {
				this.serialize.write_integer(this.beltEquip, 61);
			}
			if (this.has_field.has_field(61)) {
				this.serialize.write_integer(this.gloveEquip, 62);
			}
			if (this.has_field.has_field(62)) {
				this.serialize.write_integer(this.necklaceEquip, 63);
			}
			if (this.has_field.has_field(63)) {
				this.serialize.write_integer(this.ringEquip, 64);
			}
			if (this.has_field.has_field(64)) {
				this.serialize.write_integer(this.amuletEquip, 65);
			}
			if (this.has_field.has_field(65)) {
				this.serialize.write_integer(this.bornMap, 66);
			}
			if (this.has_field.has_field(66)) {
				this.serialize.write_integer(this.bornX, 67);
			}
			if (this.has_field.has_field(67)) {
				this.serialize.write_integer(this.bornY, 68);
			}
			if (this.has_field.has_field(68)) {
				this.serialize.write_integer(this.guildIcon, 69);
			}
			if (this.has_field.has_field(69)) {
				this.serialize.write_integer(this.itemDepotPlace, 70);
			}
			if (this.has_field.has_field(70)) {
				this.serialize.write_integer(this.petDepotPlace, 71);
			}
			if (this.has_field.has_field(71)) {
				this.serialize.write_integer(this.rideLevel, 72);
			}
			if (this.has_field.has_field(72)) {
				this.serialize.write_integer(this.rideRule, 73);
			}
			if (this.has_field.has_field(73)) {
				this.serialize.write_boolean(this.isPetNpc, 74);
			}
			if (this.has_field.has_field(74)) {
				this.serialize.write_integer(this.lockDenar, 75);
			}
			if (this.has_field.has_field(75)) {
				this.serialize.write_integer(this.rechargeDenar, 76);
			}
			if (this.has_field.has_field(76)) {
				this.serialize.write_integer(this.battlePetImage, 77);
			}
			if (this.has_field.has_field(77)) {
				this.serialize.write_integer(this.sroleId, 78);
			}
			if (this.has_field.has_field(78)) {
				this.serialize.write_integer(this.wingImage, 79);
			}
			if (this.has_field.has_field(79)) {
				this.serialize.write_integer(this.haloImage, 80);
			}
			if (this.has_field.has_field(80)) {
				// This is the map form of write_obj for tag 81. decode rebuilds the keys from
				// buildType, not from this dictionary's keys.
				this.serialize.write_obj<long, GuildBuildTaskInfo>(this.guildBuildTaskInfo, 81);
			}
			if (this.has_field.has_field(81)) {
				this.serialize.write_integer(this.guildDedicationPoint, 82);
			}
			if (this.has_field.has_field(82)) {
				this.serialize.write_obj<aruaInfo>(this.aruaIds, 83);
			}
			if (this.has_field.has_field(83)) {
				this.serialize.write_integer(this.useAruaId, 84);
			}
			if (this.has_field.has_field(84)) {
				this.serialize.write_obj<tileInfo>(this.tileIds, 85);
			}
			if (this.has_field.has_field(85)) {
				this.serialize.write_integer(this.useTileId, 86);
			}
			if (this.has_field.has_field(86)) {
				this.serialize.write_boolean(this.firstReChargeReward, 87);
			}
			if (this.has_field.has_field(87)) {
				this.serialize.write_integer(this.monthCardTime, 88);
			}
			if (this.has_field.has_field(88)) {
				this.serialize.write_integer(this.weekCardTime, 89);
			}
			if (this.has_field.has_field(89)) {
				this.serialize.write_integer(this.lastMonthCardGet, 90);
			}
			if (this.has_field.has_field(90)) {
				this.serialize.write_integer(this.lastWeekCardGet, 91);
			}
			if (this.has_field.has_field(91)) {
				this.serialize.write_integer(this.rechargeGrowLv, 92);
			}
			if (this.has_field.has_field(92)) {
				this.serialize.write_integer(this.addRechargeGet, 93);
			}
			if (this.has_field.has_field(93)) {
				this.serialize.write_integer(this.runcount, 94);
			}
			if (this.has_field.has_field(94)) {
				this.serialize.write_boolean(this.teamJoinFlag, 95);
			}
			if (this.has_field.has_field(95)) {
				this.serialize.write_integer(this.offLineTime, 96);
			}
			if (this.has_field.has_field(96)) {
				this.serialize.write_boolean(this.eatMeatFlag, 97);
			}
			if (this.has_field.has_field(97)) {
				this.serialize.write_boolean(this.autoEncountFlag, 98);
			}
			if (this.has_field.has_field(98)) {
				this.serialize.write_integer(this.afkTeamTime, 99);
			}
			if (this.has_field.has_field(99)) {
				this.serialize.write_integer(this.springCount, 100);
			}
			if (this.has_field.has_field(100)) {
				this.serialize.write_integer(this.autoCmd, 101);
			}
			if (this.has_field.has_field(101)) {
				this.serialize.write_string(this.autoCmdArg, 102);
			}
			if (this.has_field.has_field(102)) {
				this.serialize.write_string(this.autoCmdArgEx, 103);
			}
			if (this.has_field.has_field(103)) {
				this.serialize.write_integer(this.autoCmdArgTarget, 104);
			}
			if (this.has_field.has_field(104)) {
				this.serialize.write_string(this.petAutoCmdArg, 105);
			}
			if (this.has_field.has_field(105)) {
				this.serialize.write_string(this.petAutoCmdArgEx, 106);
			}
			if (this.has_field.has_field(106)) {
				this.serialize.write_integer(this.petAutoCmdArgTarget, 107);
			}
			if (this.has_field.has_field(107)) {
				this.serialize.write_integer(this.petAutoCmdType, 108);
			}
			if (this.has_field.has_field(108)) {
				this.serialize.write_integer(this.skinUse, 109);
			}
			if (this.has_field.has_field(109)) {
				this.serialize.write_obj<SkinInfo>(this.skinList, 110);
			}
			// The offset becomes two here: slot 110 is written as tag 112.
			if (this.has_field.has_field(110)) {
				this.serialize.write_integer(this.yearCardTime, 112);
			}
			if (this.has_field.has_field(111)) {
				this.serialize.write_integer(this.lastYearCardGet, 113);
			}
			if (this.has_field.has_field(112)) {
				this.serialize.write_integer(this.pItemDepotPlace, 114);
			}
			if (this.has_field.has_field(113)) {
				this.serialize.write_integer(this.pPetDepotPlace, 115);
			}
			if (this.has_field.has_field(114)) {
				this.serialize.write_integer(this.npcExtraType, 116);
			}
			if (this.has_field.has_field(115)) {
				this.serialize.write_integer(this.npcExtraId, 117);
			}
			if (this.has_field.has_field(116)) {
				this.serialize.write_integer(this.randTaskType, 118);
			}
			if (this.has_field.has_field(117)) {
				this.serialize.write_integer(this.randTaskId, 119);
			}
			if (this.has_field.has_field(118)) {
				this.serialize.write_obj(this.questionTimes, 120);
			}
			if (this.has_field.has_field(119)) {
				this.serialize.write_integer(this.randTaskTimes, 121);
			}
			if (this.has_field.has_field(120)) {
				this.serialize.write_obj(this.everyDayReward, 122);
			}
			if (this.has_field.has_field(121)) {
				this.serialize.write_obj(this.active, 123);
			}
			if (this.has_field.has_field(122)) {
				this.serialize.write_obj<long, ActiveListInfo>(this.activeList, 124);
			}
			if (this.has_field.has_field(123)) {
				this.serialize.write_integer(this.randTaskDay, 125);
			}
			if (this.has_field.has_field(124)) {
				this.serialize.write_obj(this.vip, 126);
			}
			if (this.has_field.has_field(125)) {
				this.serialize.write_obj<pointSaveInfo>(this.pointSave, 127);
			}
			if (this.has_field.has_field(126)) {
				this.serialize.write_integer(this.createRoleNum, 128);
			}
			if (this.has_field.has_field(127)) {
				this.serialize.write_integer(this.allRideTime, 129);
			}
			if (this.has_field.has_field(128)) {
				this.serialize.write_integer(this.luckDrawTimes, 130);
			}
			if (this.has_field.has_field(129)) {
				this.serialize.write_integer(this.aruaAttrId, 131);
			}
			if (this.has_field.has_field(130)) {
				this.serialize.write_integer(this.titleAttrId, 132);
			}
			if (this.has_field.has_field(131)) {
				this.serialize.write_integer(this.skinAttrId, 133);
			}
			if (this.has_field.has_field(132)) {
				this.serialize.write_obj<exchangeVipLimitInfo>(this.exchangeVipLimit, 134);
			}
			if (this.has_field.has_field(133)) {
				this.serialize.write_integer(this.zhanling, 135);
			}
			if (this.has_field.has_field(134)) {
				this.serialize.write_integer(this.zhanlingGet, 136);
			}
			if (this.has_field.has_field(135)) {
				this.serialize.write_integer(this.everyDayRecharge, 137);
			}
			if (this.has_field.has_field(136)) {
				this.serialize.write_integer(this.everyDayRechargeTime, 138);
			}
			if (this.has_field.has_field(137)) {
				this.serialize.write_boolean(this.isRemoteWeapon, 139);
			}
			if (this.has_field.has_field(138)) {
				this.serialize.write_integer(this.isAuto, 140);
			}
			if (this.has_field.has_field(139)) {
				this.serialize.write_integer(this.tRid, 141);
			}
			if (this.has_field.has_field(140)) {
				this.serialize.write_integer(this.tRidList, 142);
			}
			if (this.has_field.has_field(141)) {
				this.serialize.write_string(this.tRidName, 143);
			}
			if (this.has_field.has_field(142)) {
				this.serialize.write_integer(this.canSeeRid, 144);
			}
			if (this.has_field.has_field(143)) {
				this.serialize.write_integer(this.zhanlingList, 145);
			}
			if (this.has_field.has_field(144)) {
				this.serialize.write_integer(this.everyDayRechargeList, 146);
			}
			if (this.has_field.has_field(145)) {
				this.serialize.write_integer(this.manorId, 147);
			}
			if (this.has_field.has_field(146)) {
				this.serialize.write_integer(this.manorPost, 148);
			}
			if (this.has_field.has_field(147)) {
				this.serialize.write_integer(this.hideMode, 149);
			}
			if (this.has_field.has_field(148)) {
				this.serialize.write_obj<trailInfo>(this.trailIds, 150);
			}
			if (this.has_field.has_field(149)) {
				this.serialize.write_integer(this.useTrailId, 151);
			}
			if (this.has_field.has_field(150)) {
				this.serialize.write_integer(this.trailAttrId, 152);
			}
			if (this.has_field.has_field(151)) {
				this.serialize.write_boolean(this.tradeInviteFlag, 153);
			}
			if (this.has_field.has_field(152)) {
				this.serialize.write_integer(this.teamRids, 154);
			}
			if (this.has_field.has_field(153)) {
				this.serialize.write_integer(this.aoiDelMap, 155);
			}
			if (this.has_field.has_field(154)) {
				this.serialize.write_boolean(this.aoiDelete, 156);
			}
			if (this.has_field.has_field(155)) {
				this.serialize.write_integer(this.giftTime, 157);
			}
			if (this.has_field.has_field(156)) {
				this.serialize.write_integer(this.newGiftList, 158);
			}
			if (this.has_field.has_field(157)) {
				this.serialize.write_integer(this.monthYearExtra, 159);
			}
			// The offset becomes three here: slot 158 is written as tag 161.
			if (this.has_field.has_field(158)) {
				this.serialize.write_integer(this.lightEffectId, 161);
			}
			if (this.has_field.has_field(159)) {
				this.serialize.write_integer(this.changeImageTimeout, 162);
			}
			if (this.has_field.has_field(160)) {
				this.serialize.write_obj<SkillLimitInfoEx>(this.skillLimitInfo, 163);
			}
			if (this.has_field.has_field(161)) {
				this.serialize.write_integer(this.chrismaDenar, 164);
			}
			if (this.has_field.has_field(162)) {
				this.serialize.write_integer(this.chrismaDenarGet, 165);
			}
			if (this.has_field.has_field(163)) {
				this.serialize.write_integer(this.jiCardTime, 166);
			}
			if (this.has_field.has_field(164)) {
				this.serialize.write_integer(this.lastJiCardGet, 167);
			}
			if (this.has_field.has_field(165)) {
				this.serialize.write_string(this.guildDiyIcon, 168);
			}
			if (this.has_field.has_field(166)) {
				this.serialize.write_obj<long, newRolebuffs>(this.newRolebuffs, 169);
			}
			if (this.has_field.has_field(167)) {
				this.serialize.write_integer(this.weight, 170);
			}
			if (this.has_field.has_field(168)) {
				this.serialize.write_boolean(this.tradeDepotFlg, 171);
			}
			if (this.has_field.has_field(169)) {
				this.serialize.write_integer(this.roleBattleIndex, 172);
			}
			if (this.has_field.has_field(170)) {
				this.serialize.write_integer(this.aruaAttrIdList, 173);
			}
			if (this.has_field.has_field(171)) {
				this.serialize.write_integer(this.titleAttrIdList, 174);
			}
			if (this.has_field.has_field(172)) {
				this.serialize.write_integer(this.skinAttrIdList, 175);
			}
			if (this.has_field.has_field(173)) {
				this.serialize.write_integer(this.trailAttrIdList, 176);
			}
			if (this.has_field.has_field(174)) {
				this.serialize.write_integer(this.addRechargeGetList, 177);
			}
			if (this.has_field.has_field(175)) {
				this.serialize.write_integer(this.cashPoint, 178);
			}
			if (this.has_field.has_field(176)) {
				this.serialize.write_integer(this.manorIdList, 179);
			}
			if (this.has_field.has_field(177)) {
				this.serialize.write_integer(this.rawImageId, 180);
			}
			if (this.has_field.has_field(178)) {
				this.serialize.write_boolean(this.fastBattleFlg, 181);
			}
			if (this.has_field.has_field(179)) {
				this.serialize.write_integer(this.uid, 182);
			}
			if (this.has_field.has_field(180)) {
				this.serialize.write_integer(this.addScriptList, 183);
			}
			if (this.has_field.has_field(181)) {
				this.serialize.write_integer(this.allActive, 184);
			}
			if (this.has_field.has_field(182)) {
				this.serialize.write_obj(this.battleSetting, 185);
			}
			if (this.has_field.has_field(183)) {
				this.serialize.write_obj(this.catchPetSetting, 186);
			}
			if (this.has_field.has_field(184)) {
				this.serialize.write_obj(this.wgNomalSetting, 187);
			}
			if (this.has_field.has_field(185)) {
				this.serialize.write_integer(this.talkColor, 188);
			}
			if (this.has_field.has_field(186)) {
				this.serialize.write_boolean(this.banTrade, 189);
			}
			if (this.has_field.has_field(187)) {
				this.serialize.write_boolean(this.allRoleSetFlg, 190);
			}
			if (this.has_field.has_field(188)) {
				this.serialize.write_obj<long, diyPointListInfo>(this.autoPointDiyList, 191);
			}
			if (this.has_field.has_field(189)) {
				this.serialize.write_integer(this.autoSetPointType, 192);
			}
			if (this.has_field.has_field(190)) {
				this.serialize.write_boolean(this.autoEatOffLineItem, 193);
			}
			if (this.has_field.has_field(191)) {
				this.serialize.write_integer(this.lotteryAllTimes, 194);
			}
			if (this.has_field.has_field(192)) {
				this.serialize.write_integer(this.levelUpExtra, 195);
			}
			if (this.has_field.has_field(193)) {
				this.serialize.write_integer(this.useWingId, 196);
			}
			if (this.has_field.has_field(194)) {
				this.serialize.write_integer(this.itemAruaUseId, 197);
			}
			if (this.has_field.has_field(195)) {
				this.serialize.write_boolean(this.isAfk, 198);
			}
			if (this.has_field.has_field(196)) {
				this.serialize.write_integer(this.itemAruaUseIdA, 199);
			}
			if (this.has_field.has_field(197)) {
				this.serialize.write_integer(this.walkSpeedUp, 200);
			}
			if (this.has_field.has_field(198)) {
				this.serialize.write_obj(this.warOrder, 201);
			}
			if (this.has_field.has_field(199)) {
				this.serialize.write_obj<WarOrderTaskData>(this.warOrderTaskList, 202);
			}
			if (this.has_field.has_field(200)) {
				this.serialize.write_integer(this.dareBarrierPass, 203);
			}
			if (this.has_field.has_field(201)) {
				this.serialize.write_integer(this.mopUpCount, 204);
			}
			if (this.has_field.has_field(202)) {
				this.serialize.write_obj<wingInfo>(this.wingIds, 205);
			}
			if (this.has_field.has_field(203)) {
				this.serialize.write_integer(this.wingAttrId, 206);
			}
			if (this.has_field.has_field(204)) {
				this.serialize.write_integer(this.wingAttrIdList, 207);
			}
			if (this.has_field.has_field(205)) {
				this.serialize.write_obj<long, mapTimeLimitInfo>(this.mapTimeLimited, 208);
			}
			if (this.has_field.has_field(206)) {
				this.serialize.write_obj<attributePlanInfo>(this.attributePlanList, 209);
			}
			if (this.has_field.has_field(207)) {
				this.serialize.write_integer(this.violationEndTimer, 210);
			}
			// Slot 208 is written as tag 1200, and the remaining fields follow in step up to slot
			// 225 on tag 1217.
			if (this.has_field.has_field(208)) {
				this.serialize.write_integer(this.physicalAttack, 1200);
			}
			if (this.has_field.has_field(209)) {
				this.serialize.write_integer(this.physicalDefense, 1201);
			}
			if (this.has_field.has_field(210)) {
				this.serialize.write_integer(this.physicalCrit, 1202);
			}
			if (this.has_field.has_field(211)) {
				this.serialize.write_integer(this.physicalHit, 1203);
			}
			if (this.has_field.has_field(212)) {
				this.serialize.write_integer(this.physicalResistCrit, 1204);
			}
			if (this.has_field.has_field(213)) {
				this.serialize.write_integer(this.physicalCritDamage, 1205);
			}
			if (this.has_field.has_field(214)) {
				this.serialize.write_integer(this.physicalPenetrate, 1206);
			}
			if (this.has_field.has_field(215)) {
				this.serialize.write_integer(this.physicalDodge, 1207);
			}
			if (this.has_field.has_field(216)) {
				this.serialize.write_integer(this.agile, 1208);
			}
			if (this.has_field.has_field(217)) {
				this.serialize.write_integer(this.poisonResist, 1209);
			}
			if (this.has_field.has_field(218)) {
				this.serialize.write_integer(this.paralysisResist, 1210);
			}
			if (this.has_field.has_field(219)) {
				this.serialize.write_integer(this.sleepResist, 1211);
			}
			if (this.has_field.has_field(220)) {
				this.serialize.write_integer(this.stoneResist, 1212);
			}
			if (this.has_field.has_field(221)) {
				this.serialize.write_integer(this.drunkResist, 1213);
			}
			if (this.has_field.has_field(222)) {
				this.serialize.write_integer(this.chaosResist, 1214);
			}
			if (this.has_field.has_field(223)) {
				this.serialize.write_integer(this.dizzinessResist, 1215);
			}
			if (this.has_field.has_field(224)) {
				this.serialize.write_integer(this.barrierResist, 1216);
			}
			if (this.has_field.has_field(225)) {
				this.serialize.write_integer(this.silenceResist, 1217);
			}
			// close's result is returned only after every set field has been written.
			return this.serialize.close();
		}
	}
}
