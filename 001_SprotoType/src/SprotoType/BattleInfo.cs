/*
 * Defines battle message types that convert between C# objects and Sproto-encoded bytes, each
 * derived from SprotoTypeBase. Each type pairs a decode method with an encode method. Decode reads
 * tags from the deserializer until it gets -1 and routes each tag number to a property. Encode
 * opens the serializer on a stream, writes every field whose presence bit is set in ascending tag
 * order, and returns what close reports. Property setters set the presence bit for their tag, so a
 * caller's assignment and a decoded value both mark a field present, and the Has properties read
 * those same bits. The Battle_ classes only wrap a nested request type.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Three integer fields at tags 0, 1 and 2. For example, setting skillId to 5 and type to 1
    /// gives a message with tags 0 and 2 only, and the receiver sees HasSkillLevel as false.
    /// </summary>
    public class AddPowerSkillInfo : SprotoTypeBase
    {
        /// <summary>
        /// Equals the number of tags this class uses (0 through 2, so 3). Adding a field means
        /// raising it together with a new decode case, a new encode block and a new property at the
        /// next tag.
        /// </summary>
        readonly static int max_field_count = 3;
        /// <summary>
        /// Used when building a message to send: assign the properties, then call encode. Decoding
        /// is not involved on this path.
        /// </summary>
        public AddPowerSkillInfo() : base(max_field_count) {}

        /// <summary>
        /// The base constructor runs before this body, so decode reads from whatever the base
        /// prepared from the buffer. The object is fully populated by the time the constructor
        /// returns.
        /// </summary>
        public AddPowerSkillInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Assigns each value through its property setter rather than the backing field, which is
        /// what makes HasSkillId and the others true after decoding. If a tag repeats in the input,
        /// the later value overwrites the earlier one.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            // The tag is fetched and tested in one expression. A result of -1 ends the loop, and
            // any other value picks a branch below.
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.skillId = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.skillLevel = this.deserialize.read_integer();
                        break;
                    case 2:
                        this.type = this.deserialize.read_integer();
                        break;
                    // Any tag without a case is passed to read_unknow_data and assigns nothing.
                    // The loop then goes on to the next tag, so a buffer carrying extra tags still
                    // decodes the three known ones.
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Checks presence, not value, so a field explicitly set to 0 is still written while a
        /// field never set is left out. Fields are written in tag order 0, 1, 2, matching the order
        /// decode expects to see them.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(skillId, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(skillLevel, 1);
            }
            if (this.has_field.has_field(2))
            {
                this.serialize.write_integer(type, 2);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Reads as 0 until set. A caller that needs to tell "sent as 0" from "not sent" must check
        /// HasSkillId instead.
        /// </summary>
        private long _skillId;
        public long skillId
        {
            get { return _skillId; }
            set{ 
                // Any assignment sets the bit, including 0. No member shown here clears it, so
                // once set the field is encoded from then on.
                this.has_field.set_field(0, true);
                _skillId = value;
            }
        }
        /// <summary>
        /// True after a caller assignment or after decoding a tag 0 from the buffer.
        /// </summary>
        public bool HasSkillId {
            get{return this.has_field.has_field(0); }
        }
        private long _skillLevel;
        public long skillLevel
        {
            get { return _skillLevel; }
            set{ 
                this.has_field.set_field(1, true);
                _skillLevel = value;
            }
        }
        public bool HasSkillLevel {
            get{return this.has_field.has_field(1); }
        }
        private long _type;
        public long type
        {
            get { return _type; }
            set{ 
                this.has_field.set_field(2, true);
                _type = value;
            }
        }
        public bool HasType {
            get{return this.has_field.has_field(2); }
        }
    }
    /// <summary>
    /// Holds a string at tag 0, an integer at tag 1 and a boolean at tag 2. The three branches use
    /// three different reader and writer calls matched by tag.
    /// </summary>
    public class AutoTalkInfo : SprotoTypeBase
    {
        readonly static int max_field_count = 3;
        public AutoTalkInfo() : base(max_field_count) {}

        public AutoTalkInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Same tag loop as the other types, but tag 0 goes to read_string and tag 2 to
        /// read_boolean. Changing a field's type here also requires changing the matching write
        /// call in encode.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        // The string is assigned through str, so HasStr becomes true even if the
                        // decoded text is empty.
                        this.str = this.deserialize.read_string();
                        break;
                    case 1:
                        this.color = this.deserialize.read_integer();
                        break;
                    case 2:
                        this.flg = this.deserialize.read_boolean();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only the fields marked present, in tag order. A message where only flg was set
        /// produces just tag 2.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                // Presence is checked, not the string's content, so an assigned null or empty
                // string still reaches write_string.
                this.serialize.write_string(str, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(color, 1);
            }
            if (this.has_field.has_field(2))
            {
                this.serialize.write_boolean(flg, 2);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Null until assigned or decoded.
        /// </summary>
        private string _str;
        public string str
        {
            get { return _str; }
            set{ 
                this.has_field.set_field(0, true);
                _str = value;
            }
        }
        public bool HasStr {
            get{return this.has_field.has_field(0); }
        }
        private long _color;
        public long color
        {
            get { return _color; }
            set{ 
                this.has_field.set_field(1, true);
                _color = value;
            }
        }
        public bool HasColor {
            get{return this.has_field.has_field(1); }
        }
        /// <summary>
        /// Defaults to false, so a received false and a missing tag look the same here. HasFlg is
        /// the only way to tell them apart.
        /// </summary>
        private bool _flg;
        public bool flg
        {
            get { return _flg; }
            set{ 
                this.has_field.set_field(2, true);
                _flg = value;
            }
        }
        public bool HasFlg {
            get{return this.has_field.has_field(2); }
        }
    }
    /// <summary>
    /// Twelve tags mixing integers, booleans, two single RoleAttr objects (tags 2 and 7), three
    /// lists of objects and one list of integers. The nested objects and lists are decoded by
    /// element type from the same buffer.
    /// </summary>
    public class BattleRoleInfo : SprotoTypeBase
    {
        /// <summary>
        /// Covers tags 0 through 11. Tag 11 is the highest case in decode and the highest block in
        /// encode.
        /// </summary>
        readonly static int max_field_count = 12;
        public BattleRoleInfo() : base(max_field_count) {}

        public BattleRoleInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Nested objects and lists are built by the deserializer from the generic type named in
        /// each branch. That type must match what the sender encoded at that tag. A tag of 12 or
        /// above falls to the default branch and is skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.rolePos = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.readyStatus = this.deserialize.read_integer();
                        break;
                    case 2:
                        // Tags 2 and 7 both read a RoleAttr, so roleAttr and rideAttr end up as
                        // two separate decoded instances.
                        this.roleAttr = this.deserialize.read_obj<RoleAttr>();
                        break;
                    case 3:
                        // Reads a whole list of BuffInfo in one call. Tag 6 reads BuffInfoEx
                        // instead, so the two buff lists are not interchangeable on the wire.
                        this.roleBuffs = this.deserialize.read_obj_list<BuffInfo>();
                        break;
                    case 4:
                        // Tag 4 is a list of integers, not a single integer. Encode writes it with
                        // a write_integer overload that takes the list.
                        this.enterBattlePetIndexs = this.deserialize.read_integer_list();
                        break;
                    case 5:
                        this.shieldAbsorb = this.deserialize.read_integer();
                        break;
                    case 6:
                        this.haloBuffs = this.deserialize.read_obj_list<BuffInfoEx>();
                        break;
                    case 7:
                        this.rideAttr = this.deserialize.read_obj<RoleAttr>();
                        break;
                    case 8:
                        this.roleSkills = this.deserialize.read_obj_list<SkillInfo>();
                        break;
                    case 9:
                        // Tags 9 and 10 are booleans read with read_boolean. They are written back
                        // with write_boolean in encode.
                        this.canSendCmd = this.deserialize.read_boolean();
                        break;
                    case 10:
                        this.earthAroundFlg = this.deserialize.read_boolean();
                        break;
                    case 11:
                        this.skillRoleUseTimesInfo = this.deserialize.read_obj_list<SkillUseTimesInfoEx>();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Example: with only rolePos = 3 and canSendCmd = true set, all twelve checks run but only
        /// tags 0 and 9 are written. Decoding those bytes loops twice before read_tag returns -1,
        /// leaving HasRolePos and HasCanSendCmd true and roleAttr null.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(rolePos, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(readyStatus, 1);
            }
            if (this.has_field.has_field(2))
            {
                // write_obj serves both single objects (tags 2, 7) and lists of objects (tags 3,
                // 6, 8, 11). The decode side chooses read_obj or read_obj_list per tag.
                this.serialize.write_obj(roleAttr, 2);
            }
            if (this.has_field.has_field(3))
            {
                this.serialize.write_obj(roleBuffs, 3);
            }
            if (this.has_field.has_field(4))
            {
                // The List<long> goes through a write_integer overload. It must stay paired with
                // read_integer_list at tag 4 in decode.
                this.serialize.write_integer(enterBattlePetIndexs, 4);
            }
            if (this.has_field.has_field(5))
            {
                this.serialize.write_integer(shieldAbsorb, 5);
            }
            if (this.has_field.has_field(6))
            {
                this.serialize.write_obj(haloBuffs, 6);
            }
            if (this.has_field.has_field(7))
            {
                this.serialize.write_obj(rideAttr, 7);
            }
            if (this.has_field.has_field(8))
            {
                this.serialize.write_obj(roleSkills, 8);
            }
            if (this.has_field.has_field(9))
            {
                this.serialize.write_boolean(canSendCmd, 9);
            }
            if (this.has_field.has_field(10))
            {
                this.serialize.write_boolean(earthAroundFlg, 10);
            }
            if (this.has_field.has_field(11))
            {
                this.serialize.write_obj(skillRoleUseTimesInfo, 11);
            }
            return this.serialize.close();
        }

        private long _rolePos;
        public long rolePos
        {
            get { return _rolePos; }
            set{ 
                this.has_field.set_field(0, true);
                _rolePos = value;
            }
        }
        public bool HasRolePos {
            get{return this.has_field.has_field(0); }
        }
        private long _readyStatus;
        public long readyStatus
        {
            get { return _readyStatus; }
            set{ 
                this.has_field.set_field(1, true);
                _readyStatus = value;
            }
        }
        public bool HasReadyStatus {
            get{return this.has_field.has_field(1); }
        }
        /// <summary>
        /// Null until set. HasRoleAttr tells whether tag 2 was assigned or decoded.
        /// </summary>
        private RoleAttr _roleAttr;
        public RoleAttr roleAttr
        {
            get { return _roleAttr; }
            set{ 
                this.has_field.set_field(2, true);
                _roleAttr = value;
            }
        }
        public bool HasRoleAttr {
            get{return this.has_field.has_field(2); }
        }
        /// <summary>
        /// The setter stores the list reference given to it without copying, so items added to that
        /// list afterward are included when encode runs.
        /// </summary>
        private List<BuffInfo> _roleBuffs;
        public List<BuffInfo> roleBuffs
        {
            get { return _roleBuffs; }
            set{ 
                this.has_field.set_field(3, true);
                _roleBuffs = value;
            }
        }
        public bool HasRoleBuffs {
            get{return this.has_field.has_field(3); }
        }
        /// <summary>
        /// Same reference semantics as the other list properties, and the presence bit at tag 4 is
        /// set even if the list is empty.
        /// </summary>
        private List<long> _enterBattlePetIndexs;
        public List<long> enterBattlePetIndexs
        {
            get { return _enterBattlePetIndexs; }
            set{ 
                this.has_field.set_field(4, true);
                _enterBattlePetIndexs = value;
            }
        }
        public bool HasEnterBattlePetIndexs {
            get{return this.has_field.has_field(4); }
        }
        private long _shieldAbsorb;
        public long shieldAbsorb
        {
            get { return _shieldAbsorb; }
            set{ 
                this.has_field.set_field(5, true);
                _shieldAbsorb = value;
            }
        }
        public bool HasShieldAbsorb {
            get{return this.has_field.has_field(5); }
        }
        private List<BuffInfoEx> _haloBuffs;
        public List<BuffInfoEx> haloBuffs
        {
            get { return _haloBuffs; }
            set{ 
                this.has_field.set_field(6, true);
                _haloBuffs = value;
            }
        }
        public bool HasHaloBuffs {
            get{return this.has_field.has_field(6); }
        }
        /// <summary>
        /// Same RoleAttr type as roleAttr but a separate field at tag 7, with its own presence bit.
        /// </summary>
        private RoleAttr _rideAttr;
        public RoleAttr rideAttr
        {
            get { return _rideAttr; }
            set{ 
                this.has_field.set_field(7, true);
                _rideAttr = value;
            }
        }
        public bool HasRideAttr {
            get{return this.has_field.has_field(7); }
        }
        private List<SkillInfo> _roleSkills;
        public List<SkillInfo> roleSkills
        {
            get { return _roleSkills; }
            set{ 
                this.has_field.set_field(8, true);
                _roleSkills = value;
            }
        }
        public bool HasRoleSkills {
            get{return this.has_field.has_field(8); }
        }
        private bool _canSendCmd;
        public bool canSendCmd
        {
            get { return _canSendCmd; }
            set{ 
                this.has_field.set_field(9, true);
                _canSendCmd = value;
            }
        }
        public bool HasCanSendCmd {
            get{return this.has_field.has_field(9); }
        }
        private bool _earthAroundFlg;
        public bool earthAroundFlg
        {
            get { return _earthAroundFlg; }
            set{ 
                this.has_field.set_field(10, true);
                _earthAroundFlg = value;
            }
        }
        public bool HasEarthAroundFlg {
            get{return this.has_field.has_field(10); }
        }
        /// <summary>
        /// Highest tag in this class. Its element type SkillUseTimesInfoEx must match read_obj_list
        /// at tag 11.
        /// </summary>
        private List<SkillUseTimesInfoEx> _skillRoleUseTimesInfo;
        public List<SkillUseTimesInfoEx> skillRoleUseTimesInfo
        {
            get { return _skillRoleUseTimesInfo; }
            set{ 
                this.has_field.set_field(11, true);
                _skillRoleUseTimesInfo = value;
            }
        }
        public bool HasSkillRoleUseTimesInfo {
            get{return this.has_field.has_field(11); }
        }
    }

    /// <summary>
    /// Holds no members of its own; it only scopes the nested request type, which callers reach as
    /// Battle_BattleAllInfo.request.
    /// </summary>
    public class Battle_BattleAllInfo
    {

    /// <summary>
    /// One integer field, Rid, at tag 0. Any other tag in the input is skipped.
    /// </summary>
    public class request : SprotoTypeBase
    {
        /// <summary>
        /// One tag, tag 0.
        /// </summary>
        readonly static int max_field_count = 1;
        public request() : base(max_field_count) {}

        /// <summary>
        /// Decodes immediately, so the new request is already populated when construction finishes.
        /// </summary>
        public request(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Only tag 0 has a case. If the buffer never carries tag 0, Rid stays 0 and HasRid stays
        /// false.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.Rid = this.deserialize.read_integer();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// If Rid was never set, nothing is written between open and close.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(Rid, 0);
            }
            return this.serialize.close();
        }

        private long _Rid;
        public long Rid
        {
            get { return _Rid; }
            set{ 
                // Marks tag 0 present so encode will include Rid, even when the value is 0.
                this.has_field.set_field(0, true);
                _Rid = value;
            }
        }
        public bool HasRid {
            get{return this.has_field.has_field(0); }
        }
    }
    }

    /// <summary>
    /// Scopes a nested request that carries one string at tag 0.
    /// </summary>
    public class Battle_BattleBarrage
    {

    /// <summary>
    /// Single string field, barrageMsg, at tag 0.
    /// </summary>
    public class request : SprotoTypeBase
    {
        readonly static int max_field_count = 1;
        public request() : base(max_field_count) {}

        public request(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Reads tag 0 with read_string and passes anything else to read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.barrageMsg = this.deserialize.read_string();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes barrageMsg only when it has been assigned.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_string(barrageMsg, 0);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Null until assigned or decoded.
        /// </summary>
        private string _barrageMsg;
        public string barrageMsg
        {
            get { return _barrageMsg; }
            set{ 
                this.has_field.set_field(0, true);
                _barrageMsg = value;
            }
        }
        public bool HasBarrageMsg {
            get{return this.has_field.has_field(0); }
        }
    }
    }

    /// <summary>
    /// Its nested request has the same layout as Battle_BattleBarrage.request: one string at tag 0.
    /// Bytes encoded by either type therefore decode into the other with the same value, even
    /// though they are distinct C# types.
    /// </summary>
    public class Battle_BattleBarrageMsg
    {

    /// <summary>
    /// Single string field at tag 0, decoded and encoded the same way as in
    /// Battle_BattleBarrage.request.
    /// </summary>
    public class request : SprotoTypeBase
    {
        readonly static int max_field_count = 1;
        public request() : base(max_field_count) {}

        public request(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Tag 0 is read as a string; other tags are skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.barrageMsg = this.deserialize.read_string();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Produces no fields if barrageMsg was never set.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_string(barrageMsg, 0);
            }
            return this.serialize.close();
        }

        private string _barrageMsg;
        public string barrageMsg
        {
            get { return _barrageMsg; }
            set{ 
                this.has_field.set_field(0, true);
                _barrageMsg = value;
            }
        }
        public bool HasBarrageMsg {
            get{return this.has_field.has_field(0); }
        }
    }
    }

    /// <summary>
    /// Six integers: the up border's type, turn and power at tags 0 to 2, and the down border's at
    /// tags 3 to 5.
    /// </summary>
    public class BattleBorderData : SprotoTypeBase
    {
        /// <summary>
        /// Covers tags 0 through 5.
        /// </summary>
        readonly static int max_field_count = 6;
        public BattleBorderData() : base(max_field_count) {}

        public BattleBorderData(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Each tag maps to one integer property. Tags 6 and higher fall to the default branch and
        /// are skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.upborderType = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.upborderTurn = this.deserialize.read_integer();
                        break;
                    case 2:
                        this.upborderPower = this.deserialize.read_integer();
                        break;
                    case 3:
                        this.downborderType = this.deserialize.read_integer();
                        break;
                    case 4:
                        this.downborderTurn = this.deserialize.read_integer();
                        break;
                    case 5:
                        this.downborderPower = this.deserialize.read_integer();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the set fields from tag 0 to tag 5. A border side whose fields were never
        /// assigned is left out entirely.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(upborderType, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(upborderTurn, 1);
            }
            if (this.has_field.has_field(2))
            {
                this.serialize.write_integer(upborderPower, 2);
            }
            if (this.has_field.has_field(3))
            {
                this.serialize.write_integer(downborderType, 3);
            }
            if (this.has_field.has_field(4))
            {
                this.serialize.write_integer(downborderTurn, 4);
            }
            if (this.has_field.has_field(5))
            {
                this.serialize.write_integer(downborderPower, 5);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Tag 0 here, whereas BattleSceneInfo carries a field with the same name at tag 11.
        /// </summary>
        private long _upborderType;
        public long upborderType
        {
            get { return _upborderType; }
            set{ 
                this.has_field.set_field(0, true);
                _upborderType = value;
            }
        }
        public bool HasUpborderType {
            get{return this.has_field.has_field(0); }
        }
        private long _upborderTurn;
        public long upborderTurn
        {
            get { return _upborderTurn; }
            set{ 
                this.has_field.set_field(1, true);
                _upborderTurn = value;
            }
        }
        public bool HasUpborderTurn {
            get{return this.has_field.has_field(1); }
        }
        private long _upborderPower;
        public long upborderPower
        {
            get { return _upborderPower; }
            set{ 
                this.has_field.set_field(2, true);
                _upborderPower = value;
            }
        }
        public bool HasUpborderPower {
            get{return this.has_field.has_field(2); }
        }
        private long _downborderType;
        public long downborderType
        {
            get { return _downborderType; }
            set{ 
                this.has_field.set_field(3, true);
                _downborderType = value;
            }
        }
        public bool HasDownborderType {
            get{return this.has_field.has_field(3); }
        }
        private long _downborderTurn;
        public long downborderTurn
        {
            get { return _downborderTurn; }
            set{ 
                this.has_field.set_field(4, true);
                _downborderTurn = value;
            }
        }
        public bool HasDownborderTurn {
            get{return this.has_field.has_field(4); }
        }
        /// <summary>
        /// Highest tag in this class, 5.
        /// </summary>
        private long _downborderPower;
        public long downborderPower
        {
            get { return _downborderPower; }
            set{ 
                this.has_field.set_field(5, true);
                _downborderPower = value;
            }
        }
        public bool HasDownborderPower {
            get{return this.has_field.has_field(5); }
        }
    }
    /// <summary>
    /// Nineteen tags of scene state: mostly integers, plus booleans at tags 6 and 17. It repeats
    /// the six border fields at tags 11 to 16, not 0 to 5 as in BattleBorderData, so copying
    /// between the two types must go property by property and not by reusing bytes.
    /// </summary>
    public class BattleSceneInfo : SprotoTypeBase
    {
        /// <summary>
        /// Covers tags 0 through 18. battleMap at tag 18 is the highest.
        /// </summary>
        readonly static int max_field_count = 19;
        public BattleSceneInfo() : base(max_field_count) {}

        public BattleSceneInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Tags 6 and 17 go through read_boolean and all other known tags through read_integer. Any
        /// tag above 18 is skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.mode = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.turn = this.deserialize.read_integer();
                        break;
                    case 2:
                        this.playTimeOut = this.deserialize.read_integer();
                        break;
                    case 3:
                        this.cmdTimeOut = this.deserialize.read_integer();
                        break;
                    case 4:
                        this.battleIndex = this.deserialize.read_integer();
                        break;
                    case 5:
                        this.triggerType = this.deserialize.read_integer();
                        break;
                    case 6:
                        // Boolean among integers. If tag 6 is absent, isWatch reads false and
                        // HasIsWatch separates that from a sent false.
                        this.isWatch = this.deserialize.read_boolean();
                        break;
                    case 7:
                        this.battleType = this.deserialize.read_integer();
                        break;
                    case 8:
                        this.battleField = this.deserialize.read_integer();
                        break;
                    case 9:
                        this.battleFieldPower = this.deserialize.read_integer();
                        break;
                    case 10:
                        this.battleFieldTurn = this.deserialize.read_integer();
                        break;
                    case 11:
                        this.upborderType = this.deserialize.read_integer();
                        break;
                    case 12:
                        this.upborderTurn = this.deserialize.read_integer();
                        break;
                    case 13:
                        this.upborderPower = this.deserialize.read_integer();
                        break;
                    case 14:
                        this.downborderType = this.deserialize.read_integer();
                        break;
                    case 15:
                        this.downborderTurn = this.deserialize.read_integer();
                        break;
                    case 16:
                        this.downborderPower = this.deserialize.read_integer();
                        break;
                    case 17:
                        this.banAuto = this.deserialize.read_boolean();
                        break;
                    case 18:
                        this.battleMap = this.deserialize.read_integer();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Checks all nineteen bits in tag order. For example, a message with only turn = 4 and
        /// banAuto = true writes tags 1 and 17 and nothing else.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(mode, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(turn, 1);
            }
            if (this.has_field.has_field(2))
            {
                this.serialize.write_integer(playTimeOut, 2);
            }
            if (this.has_field.has_field(3))
            {
                this.serialize.write_integer(cmdTimeOut, 3);
            }
            if (this.has_field.has_field(4))
            {
                this.serialize.write_integer(battleIndex, 4);
            }
            if (this.has_field.has_field(5))
            {
                this.serialize.write_integer(triggerType, 5);
            }
            if (this.has_field.has_field(6))
            {
                this.serialize.write_boolean(isWatch, 6);
            }
            if (this.has_field.has_field(7))
            {
                this.serialize.write_integer(battleType, 7);
            }
            if (this.has_field.has_field(8))
            {
                this.serialize.write_integer(battleField, 8);
            }
            if (this.has_field.has_field(9))
            {
                this.serialize.write_integer(battleFieldPower, 9);
            }
            if (this.has_field.has_field(10))
            {
                this.serialize.write_integer(battleFieldTurn, 10);
            }
            if (this.has_field.has_field(11))
            {
                this.serialize.write_integer(upborderType, 11);
            }
            if (this.has_field.has_field(12))
            {
                this.serialize.write_integer(upborderTurn, 12);
            }
            if (this.has_field.has_field(13))
            {
                this.serialize.write_integer(upborderPower, 13);
            }
            if (this.has_field.has_field(14))
            {
                this.serialize.write_integer(downborderType, 14);
            }
            if (this.has_field.has_field(15))
            {
                this.serialize.write_integer(downborderTurn, 15);
            }
            if (this.has_field.has_field(16))
            {
                this.serialize.write_integer(downborderPower, 16);
            }
            if (this.has_field.has_field(17))
            {
                this.serialize.write_boolean(banAuto, 17);
            }
            if (this.has_field.has_field(18))
            {
                this.serialize.write_integer(battleMap, 18);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Tag 0, the first field written.
        /// </summary>
        private long _mode;
        public long mode
        {
            get { return _mode; }
            set{ 
                this.has_field.set_field(0, true);
                _mode = value;
            }
        }
        public bool HasMode {
            get{return this.has_field.has_field(0); }
        }
        private long _turn;
        public long turn
        {
            get { return _turn; }
            set{ 
                this.has_field.set_field(1, true);
                _turn = value;
            }
        }
        public bool HasTurn {
            get{return this.has_field.has_field(1); }
        }
        private long _playTimeOut;
        public long playTimeOut
        {
            get { return _playTimeOut; }
            set{ 
                this.has_field.set_field(2, true);
                _playTimeOut = value;
            }
        }
        public bool HasPlayTimeOut {
            get{return this.has_field.has_field(2); }
        }
        private long _cmdTimeOut;
        public long cmdTimeOut
        {
            get { return _cmdTimeOut; }
            set{ 
                this.has_field.set_field(3, true);
                _cmdTimeOut = value;
            }
        }
        public bool HasCmdTimeOut {
            get{return this.has_field.has_field(3); }
        }
        private long _battleIndex;
        public long battleIndex
        {
            get { return _battleIndex; }
            set{ 
                this.has_field.set_field(4, true);
                _battleIndex = value;
            }
        }
        public bool HasBattleIndex {
            get{return this.has_field.has_field(4); }
        }
        private long _triggerType;
        public long triggerType
        {
            get { return _triggerType; }
            set{ 
                this.has_field.set_field(5, true);
                _triggerType = value;
            }
        }
        public bool HasTriggerType {
            get{return this.has_field.has_field(5); }
        }
        private bool _isWatch;
        public bool isWatch
        {
            get { return _isWatch; }
            set{ 
                this.has_field.set_field(6, true);
                _isWatch = value;
            }
        }
        public bool HasIsWatch {
            get{return this.has_field.has_field(6); }
        }
        private long _battleType;
        public long battleType
        {
            get { return _battleType; }
            set{ 
                this.has_field.set_field(7, true);
                _battleType = value;
            }
        }
        public bool HasBattleType {
            get{return this.has_field.has_field(7); }
        }
        private long _battleField;
        public long battleField
        {
            get { return _battleField; }
            set{ 
                this.has_field.set_field(8, true);
                _battleField = value;
            }
        }
        public bool HasBattleField {
            get{return this.has_field.has_field(8); }
        }
        private long _battleFieldPower;
        public long battleFieldPower
        {
            get { return _battleFieldPower; }
            set{ 
                this.has_field.set_field(9, true);
                _battleFieldPower = value;
            }
        }
        public bool HasBattleFieldPower {
            get{return this.has_field.has_field(9); }
        }
        private long _battleFieldTurn;
        public long battleFieldTurn
        {
            get { return _battleFieldTurn; }
            set{ 
                this.has_field.set_field(10, true);
                _battleFieldTurn = value;
            }
        }
        public bool HasBattleFieldTurn {
            get{return this.has_field.has_field(10); }
        }
        /// <summary>
        /// Tag 11 here, shifted from tag 0 in BattleBorderData.
        /// </summary>
        private long _upborderType;
        public long upborderType
        {
            get { return _upborderType; }
            set{ 
                this.has_field.set_field(11, true);
                _upborderType = value;
            }
        }
        public bool HasUpborderType {
            get{return this.has_field.has_field(11); }
        }
        private long _upborderTurn;
        public long upborderTurn
        {
            get { return _upborderTurn; }
            set{ 
                this.has_field.set_field(12, true);
                _upborderTurn = value;
            }
        }
        public bool HasUpborderTurn {
            get{return this.has_field.has_field(12); }
        }
        private long _upborderPower;
        public long upborderPower
        {
            get { return _upborderPower; }
            set{ 
                this.has_field.set_field(13, true);
                _upborderPower = value;
            }
        }
        public bool HasUpborderPower {
            get{return this.has_field.has_field(13); }
        }
        private long _downborderType;
        public long downborderType
        {
            get { return _downborderType; }
            set{ 
                this.has_field.set_field(14, true);
                _downborderType = value;
            }
        }
        public bool HasDownborderType {
            get{return this.has_field.has_field(14); }
        }
        private long _downborderTurn;
        public long downborderTurn
        {
            get { return _downborderTurn; }
            set{ 
                this.has_field.set_field(15, true);
                _downborderTurn = value;
            }
        }
        public bool HasDownborderTurn {
            get{return this.has_field.has_field(15); }
        }
        /// <summary>
        /// Tag 16 here, the last of the six border fields.
        /// </summary>
        private long _downborderPower;
        public long downborderPower
        {
            get { return _downborderPower; }
            set{ 
                this.has_field.set_field(16, true);
                _downborderPower = value;
            }
        }
        public bool HasDownborderPower {
            get{return this.has_field.has_field(16); }
        }
        /// <summary>
        /// Tag 17, written with write_boolean.
        /// </summary>
        private bool _banAuto;
        public bool banAuto
        {
            get { return _banAuto; }
            set{ 
                this.has_field.set_field(17, true);
                _banAuto = value;
            }
        }
        public bool HasBanAuto {
            get{return this.has_field.has_field(17); }
        }
        /// <summary>
        /// Tag 18, the last field checked in encode.
        /// </summary>
        private long _battleMap;
        public long battleMap
        {
            get { return _battleMap; }
            set{ 
                this.has_field.set_field(18, true);
                _battleMap = value;
            }
        }
        public bool HasBattleMap {
            get{return this.has_field.has_field(18); }
        }
    }
    /// <summary>
    /// Scopes a nested request carrying a command timeout, two send flags and a turn number.
    /// </summary>
    public class Battle_BattleCmdBegin
    {

    /// <summary>
    /// Four fields: integers at tags 0 and 3, booleans at tags 1 and 2.
    /// </summary>
    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Covers tags 0 through 3.
        /// </summary>
        readonly static int max_field_count = 4;
        public request() : base(max_field_count) {}

        public request(byte[] buffer) : base(max_field_count, buffer)
        {
            decode();
        }

        /// <summary>
        /// Tags 1 and 2 go to read_boolean, while tags 0 and 3 go to read_integer. Any other tag is
        /// skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.cmdTimeOut = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.canRoleSend = this.deserialize.read_boolean();
                        break;
                    case 2:
                        this.canPetSend = this.deserialize.read_boolean();
                        break;
                    case 3:
                        this.turn = this.deserialize.read_integer();
                        break;
                    default:
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only the set fields in order 0 to 3. A request with just canPetSend = false set
        /// still writes tag 2, because presence and not value decides.
        /// </summary>
        public override int encode(SprotoStream stream)
        {
            this.serialize.open(stream);
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(cmdTimeOut, 0);
            }
            if (this.has_field.has_field(1))
            {
                this.serialize.write_boolean(canRoleSend, 1);
            }
            if (this.has_field.has_field(2))
            {
                this.serialize.write_boolean(canPetSend, 2);
            }
            if (this.has_field.has_field(3))
            {
                this.serialize.write_integer(turn, 3);
            }
            return this.serialize.close();
        }

        private long _cmdTimeOut;
        public long cmdTimeOut
        {
            get { return _cmdTimeOut; }
            set{ 
                this.has_field.set_field(0, true);
                _cmdTimeOut = value;
            }
        }
        public bool HasCmdTimeOut {
            get{return this.has_field.has_field(0); }
        }
        /// <summary>
        /// Defaults to false. HasCanRoleSend tells whether tag 1 was actually set or received.
        /// </summary>
        private bool _canRoleSend;
        public bool canRoleSend
        {
            get { return _canRoleSend; }
            set{ 
                this.has_field.set_field(1, true);
                _canRoleSend = value;
            }
        }
        public bool HasCanRoleSend {
            get{return this.has_field.has_field(1); }
        }
        private bool _canPetSend;
        public bool canPetSend
        {
            get { return _canPetSend; }
            set{ 
                this.has_field.set_field(2, true);
                _canPetSend = value;
            }
        }
        public bool HasCanPetSend {
            get{return this.has_field.has_field(2); }
        }
        /// <summary>
        /// Tag 3 here, while BattleSceneInfo keeps its own turn at tag 1.
        /// </summary>
        private long _turn;
        public long turn
        {
            get { return _turn; }
            set{ 
                this.has_field.set_field(3, true);
                _turn = value;
            }
        }
        public bool HasTurn {
            get{return this.has_field.has_field(3); }
        }
    }
}
}
