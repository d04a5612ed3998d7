/*
 * Carries up to 28 optional values for one role, among them two skill lists, command settings for
 * the role and a pet, status codes and numeric attributes, and maps them to and from sproto tags 0
 * to 27. Every property stores its value and marks a presence slot numbered like its tag. decode
 * fills properties through those setters while reading a buffer. encode walks the slots in tag
 * order and writes only the marked ones. The slot number, the decode case and the encode tag for a
 * field must stay equal, or values land in the wrong property after a round trip.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    public class RoleSwitchInfo : SprotoTypeBase
    {
        /// <summary>
        /// Twenty-eight slots, one per tag 0 to 27, with each tag used by exactly one property.
        /// Raising a tag past 27 needs this count raised too.
        /// </summary>
        private static int max_field_count = 28;

        public RoleSwitchInfo() : base(max_field_count)
        {
        }

        /// <summary>
        /// The buffer is decoded inside the constructor, so fields are ready on return. Tags
        /// missing from the buffer leave their properties at 0 or null, with Has false.
        /// </summary>
        public RoleSwitchInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            // Reads tag after tag until read_tag returns -1. A tag seen twice overwrites the
            // earlier value, because each case is a plain assignment.
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.rid = this.deserialize.read_integer();
                        break;
                    case 1:
                        // A new SkillInfo list is read each time tag 1 arrives and replaces any
                        // earlier list; it is not appended to.
                        this.roleSkills = this.deserialize.read_obj_list<SprotoType.SkillInfo>();
                        break;
                    case 2:
                        // petSkills has the same element type as roleSkills but its own tag 2, so
                        // the two lists are read and kept independently.
                        this.petSkills = this.deserialize.read_obj_list<SprotoType.SkillInfo>();
                        break;
                    case 3:
                        // autoCmd is an integer, while its arguments at tags 4 and 5 are strings.
                        // Nothing here checks that they agree or that both are present.
                        this.autoCmd = this.deserialize.read_integer();
                        break;
                    case 4:
                        this.autoCmdArg = this.deserialize.read_string();
                        break;
                    case 5:
                        this.autoCmdArgEx = this.deserialize.read_string();
                        break;
                    case 6:
                        // The pet command values sit at tags 6 to 8, apart from the role ones at 3
                        // to 5. Note that petAutoCmdType at tag 8 is an integer.
                        this.petAutoCmdArg = this.deserialize.read_string();
                        break;
                    case 7:
                        this.petAutoCmdArgEx = this.deserialize.read_string();
                        break;
                    case 8:
                        this.petAutoCmdType = this.deserialize.read_integer();
                        break;
                    case 9:
                        this.petIndex = this.deserialize.read_integer();
                        break;
                    case 10:
                        this.hpPer = this.deserialize.read_integer();
                        break;
                    case 11:
                        this.extra = this.deserialize.read_string();
                        break;
                    case 12:
                        // isAuto comes in as an integer, not a boolean, and whatever number the
                        // peer sends is kept as is.
                        this.isAuto = this.deserialize.read_integer();
                        break;
                    case 13:
                        this.teamStatus = this.deserialize.read_integer();
                        break;
                    case 14:
                        this.status = this.deserialize.read_integer();
                        break;
                    case 15:
                        // name is tag 15 here. The same property name uses other tags in other
                        // message types, so copying between types must go by name, not by tag
                        // number.
                        this.name = this.deserialize.read_string();
                        break;
                    case 16:
                        this.level = this.deserialize.read_integer();
                        break;
                    case 17:
                        this.trans = this.deserialize.read_integer();
                        break;
                    case 18:
                        this.headId = this.deserialize.read_integer();
                        break;
                    case 19:
                        this.pos = this.deserialize.read_integer();
                        break;
                    case 20:
                        // earth, water, fire and wind, tags 20 to 23, are read independently. No
                        // sum or range over them is checked during decoding.
                        this.earth = this.deserialize.read_integer();
                        break;
                    case 21:
                        this.water = this.deserialize.read_integer();
                        break;
                    case 22:
                        this.fire = this.deserialize.read_integer();
                        break;
                    case 23:
                        this.wind = this.deserialize.read_integer();
                        break;
                    case 24:
                        this.physicalAttack = this.deserialize.read_integer();
                        break;
                    case 25:
                        this.physicalDefense = this.deserialize.read_integer();
                        break;
                    case 26:
                        this.hpMax = this.deserialize.read_integer();
                        break;
                    case 27:
                        this.agile = this.deserialize.read_integer();
                        break;
                    default:
                        // Tags above 27 or otherwise unknown go to read_unknow_data, and the loop
                        // continues with the next tag.
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(SprotoStream stream)
        {
            // open binds the serializer to the caller's stream before any write. close at the end
            // gives the method's return value.
            this.serialize.open(stream);

                        if (this.has_field.has_field(0)) {
                this.serialize.write_integer(this.rid, 0);
            }

                        if (this.has_field.has_field(1)) {
                // The whole roleSkills list goes out under tag 1 as SkillInfo objects. A list
                // assigned as null still has its slot marked, so this block still runs.
                this.serialize.write_obj<SprotoType.SkillInfo>(this.roleSkills, 1);
            }

                        if (this.has_field.has_field(2)) {
                this.serialize.write_obj<SprotoType.SkillInfo>(this.petSkills, 2);
            }

                        if (this.has_field.has_field(3)) {
                this.serialize.write_integer(this.autoCmd, 3);
            }

                        if (this.has_field.has_field(4)) {
                // Strings are written only when marked, not when non-empty. An empty autoCmdArg
                // that was assigned is still sent as tag 4.
                this.serialize.write_string(this.autoCmdArg, 4);
            }

                        if (this.has_field.has_field(5)) {
                this.serialize.write_string(this.autoCmdArgEx, 5);
            }

                        if (this.has_field.has_field(6)) {
                this.serialize.write_string(this.petAutoCmdArg, 6);
            }

                        if (this.has_field.has_field(7)) {
                this.serialize.write_string(this.petAutoCmdArgEx, 7);
            }

                        if (this.has_field.has_field(8)) {
                this.serialize.write_integer(this.petAutoCmdType, 8);
            }

                        if (this.has_field.has_field(9)) {
                this.serialize.write_integer(this.petIndex, 9);
            }

                        if (this.has_field.has_field(10)) {
                this.serialize.write_integer(this.hpPer, 10);
            }

                        if (this.has_field.has_field(11)) {
                this.serialize.write_string(this.extra, 11);
            }

                        if (this.has_field.has_field(12)) {
                // isAuto goes out with write_integer to match how decode reads it. Assigning 0
                // still sends tag 12.
                this.serialize.write_integer(this.isAuto, 12);
            }

                        if (this.has_field.has_field(13)) {
                this.serialize.write_integer(this.teamStatus, 13);
            }

                        if (this.has_field.has_field(14)) {
                this.serialize.write_integer(this.status, 14);
            }

                        if (this.has_field.has_field(15)) {
                // Tag 15 for name matches case 15 in decode and slot 15 in the property, which
                // keeps the field in place across a round trip.
                this.serialize.write_string(this.name, 15);
            }

                        if (this.has_field.has_field(16)) {
                this.serialize.write_integer(this.level, 16);
            }

                        if (this.has_field.has_field(17)) {
                this.serialize.write_integer(this.trans, 17);
            }

                        if (this.has_field.has_field(18)) {
                this.serialize.write_integer(this.headId, 18);
            }

                        if (this.has_field.has_field(19)) {
                this.serialize.write_integer(this.pos, 19);
            }

                        if (this.has_field.has_field(20)) {
                this.serialize.write_integer(this.earth, 20);
            }

                        if (this.has_field.has_field(21)) {
                this.serialize.write_integer(this.water, 21);
            }

                        if (this.has_field.has_field(22)) {
                this.serialize.write_integer(this.fire, 22);
            }

                        if (this.has_field.has_field(23)) {
                this.serialize.write_integer(this.wind, 23);
            }

                        if (this.has_field.has_field(24)) {
                this.serialize.write_integer(this.physicalAttack, 24);
            }

                        if (this.has_field.has_field(25)) {
                this.serialize.write_integer(this.physicalDefense, 25);
            }

                        if (this.has_field.has_field(26)) {
                // hpMax and hpPer at tag 10 are written separately. The code keeps no relation
                // between them.
                this.serialize.write_integer(this.hpMax, 26);
            }

                        if (this.has_field.has_field(27)) {
                this.serialize.write_integer(this.agile, 27);
            }

                        // Reached after every marked field from 0 to 27 has been written, in
                        // ascending tag order.
                        return this.serialize.close();
        }

        /// <summary>
        /// Backing value for rid. It is zero on a new object until a setter or decode assigns it.
        /// </summary>
        private long _rid;
        
                
        public long rid {
            get {
                return this._rid;
            }

            // Every setter in this class marks its slot before storing the value. The mark is
            // never cleared again, so a field once set is written by every later encode.
            set {
                this.has_field.set_field(0, true);
                this._rid = value;
            }
        }


        /// <summary>
        /// Reports slot 0. Read it before trusting rid, since an absent rid and a rid of 0 read the
        /// same.
        /// </summary>
        public bool HasRid {
            get {
                return this.has_field.has_field(0);
            }
        }
        private List<SprotoType.SkillInfo> _roleSkills;
        
                
        public List<SprotoType.SkillInfo> roleSkills {
            get {
                return this._roleSkills;
            }

            // The list is stored by reference, so later changes to it by the caller also change
            // what encode writes.
            set {
                this.has_field.set_field(1, true);
                this._roleSkills = value;
            }
        }


        /// <summary>
        /// True even when roleSkills was assigned null, because only the setter call is recorded.
        /// </summary>
        public bool HasRoleSkills {
            get {
                return this.has_field.has_field(1);
            }
        }
        private List<SprotoType.SkillInfo> _petSkills;
        
                
        public List<SprotoType.SkillInfo> petSkills {
            get {
                return this._petSkills;
            }

            set {
                this.has_field.set_field(2, true);
                // Slot 2 belongs only to petSkills. Assigning roleSkills leaves this mark
                // untouched.
                this._petSkills = value;
            }
        }


        public bool HasPetSkills {
            get {
                return this.has_field.has_field(2);
            }
        }
        private long _autoCmd;
        
                
        public long autoCmd {
            get {
                return this._autoCmd;
            }

            set {
                this.has_field.set_field(3, true);
                this._autoCmd = value;
            }
        }


        public bool HasAutoCmd {
            get {
                return this.has_field.has_field(3);
            }
        }
        private string _autoCmdArg;
        
                
        public string autoCmdArg {
            get {
                return this._autoCmdArg;
            }

            set {
                // Stored as given with no length or format check. Assigning null still marks slot
                // 4.
                this.has_field.set_field(4, true);
                this._autoCmdArg = value;
            }
        }


        public bool HasAutoCmdArg {
            get {
                return this.has_field.has_field(4);
            }
        }
        private string _autoCmdArgEx;
        
                
        public string autoCmdArgEx {
            get {
                return this._autoCmdArgEx;
            }

            set {
                this.has_field.set_field(5, true);
                this._autoCmdArgEx = value;
            }
        }


        public bool HasAutoCmdArgEx {
            get {
                return this.has_field.has_field(5);
            }
        }
        private string _petAutoCmdArg;
        
                
        public string petAutoCmdArg {
            get {
                return this._petAutoCmdArg;
            }

            set {
                this.has_field.set_field(6, true);
                this._petAutoCmdArg = value;
            }
        }


        public bool HasPetAutoCmdArg {
            get {
                return this.has_field.has_field(6);
            }
        }
        private string _petAutoCmdArgEx;
        
                
        public string petAutoCmdArgEx {
            get {
                return this._petAutoCmdArgEx;
            }

            set {
                this.has_field.set_field(7, true);
                this._petAutoCmdArgEx = value;
            }
        }


        public bool HasPetAutoCmdArgEx {
            get {
                return this.has_field.has_field(7);
            }
        }
        private long _petAutoCmdType;
        
                
        public long petAutoCmdType {
            get {
                return this._petAutoCmdType;
            }

            set {
                // Slot 8 is marked as for every integer field, so a pet command type of 0 is still
                // sent.
                this.has_field.set_field(8, true);
                this._petAutoCmdType = value;
            }
        }


        public bool HasPetAutoCmdType {
            get {
                return this.has_field.has_field(8);
            }
        }
        private long _petIndex;
        
                
        public long petIndex {
            get {
                return this._petIndex;
            }

            set {
                // petIndex is kept as received; no range against petSkills or any other list is
                // enforced here.
                this.has_field.set_field(9, true);
                this._petIndex = value;
            }
        }


        public bool HasPetIndex {
            get {
                return this.has_field.has_field(9);
            }
        }
        private long _hpPer;
        
                
        public long hpPer {
            get {
                return this._hpPer;
            }

            set {
                this.has_field.set_field(10, true);
                this._hpPer = value;
            }
        }


        public bool HasHpPer {
            get {
                return this.has_field.has_field(10);
            }
        }
        private string _extra;
        
                
        public string extra {
            get {
                return this._extra;
            }

            set {
                this.has_field.set_field(11, true);
                this._extra = value;
            }
        }


        public bool HasExtra {
            get {
                return this.has_field.has_field(11);
            }
        }
        private long _isAuto;
        
                
        public long isAuto {
            get {
                return this._isAuto;
            }

            set {
                // Slot 12. Any integer is accepted, not just 0 or 1.
                this.has_field.set_field(12, true);
                this._isAuto = value;
            }
        }


        public bool HasIsAuto {
            get {
                return this.has_field.has_field(12);
            }
        }
        private long _teamStatus;
        
                
        public long teamStatus {
            get {
                return this._teamStatus;
            }

            set {
                this.has_field.set_field(13, true);
                this._teamStatus = value;
            }
        }


        public bool HasTeamStatus {
            get {
                return this.has_field.has_field(13);
            }
        }
        private long _status;
        
                
        public long status {
            get {
                return this._status;
            }

            set {
                this.has_field.set_field(14, true);
                this._status = value;
            }
        }


        public bool HasStatus {
            get {
                return this.has_field.has_field(14);
            }
        }
        private string _name;
        
                
        public string name {
            get {
                return this._name;
            }

            set {
                // Slot 15, matching tag 15 in both decode and encode.
                this.has_field.set_field(15, true);
                this._name = value;
            }
        }


        public bool HasName {
            get {
                return this.has_field.has_field(15);
            }
        }
        private long _level;
        
                
        public long level {
            get {
                return this._level;
            }

            set {
                this.has_field.set_field(16, true);
                this._level = value;
            }
        }


        public bool HasLevel {
            get {
                return this.has_field.has_field(16);
            }
        }
        private long _trans;
        
                
        public long trans {
            get {
                return this._trans;
            }

            set {
                // trans follows the same pattern: the value is stored and slot 17 is marked, with
                // no validation.
                this.has_field.set_field(17, true);
                this._trans = value;
            }
        }


        public bool HasTrans {
            get {
                return this.has_field.has_field(17);
            }
        }
        private long _headId;
        
                
        public long headId {
            get {
                return this._headId;
            }

            set {
                this.has_field.set_field(18, true);
                this._headId = value;
            }
        }


        public bool HasHeadId {
            get {
                return this.has_field.has_field(18);
            }
        }
        private long _pos;
        
                
        public long pos {
            get {
                return this._pos;
            }

            set {
                // pos at slot 19 is stored as a plain long. No bounds are applied.
                this.has_field.set_field(19, true);
                this._pos = value;
            }
        }


        public bool HasPos {
            get {
                return this.has_field.has_field(19);
            }
        }
        private long _earth;
        
                
        public long earth {
            get {
                return this._earth;
            }

            set {
                this.has_field.set_field(20, true);
                this._earth = value;
            }
        }


        public bool HasEarth {
            get {
                return this.has_field.has_field(20);
            }
        }
        private long _water;
        
                
        public long water {
            get {
                return this._water;
            }

            set {
                this.has_field.set_field(21, true);
                this._water = value;
            }
        }


        public bool HasWater {
            get {
                return this.has_field.has_field(21);
            }
        }
        private long _fire;
        
                
        public long fire {
            get {
                return this._fire;
            }

            set {
                // fire at slot 22 is one of four element values that are set and checked
                // separately.
                this.has_field.set_field(22, true);
                this._fire = value;
            }
        }


        public bool HasFire {
            get {
                return this.has_field.has_field(22);
            }
        }
        private long _wind;
        
                
        public long wind {
            get {
                return this._wind;
            }

            set {
                this.has_field.set_field(23, true);
                this._wind = value;
            }
        }


        public bool HasWind {
            get {
                return this.has_field.has_field(23);
            }
        }
        private long _physicalAttack;
        
                
        public long physicalAttack {
            get {
                return this._physicalAttack;
            }

            set {
                this.has_field.set_field(24, true);
                this._physicalAttack = value;
            }
        }


        public bool HasPhysicalAttack {
            get {
                return this.has_field.has_field(24);
            }
        }
        private long _physicalDefense;
        
                
        public long physicalDefense {
            get {
                return this._physicalDefense;
            }

            set {
                this.has_field.set_field(25, true);
                this._physicalDefense = value;
            }
        }


        public bool HasPhysicalDefense {
            get {
                return this.has_field.has_field(25);
            }
        }
        private long _hpMax;
        
                
        public long hpMax {
            get {
                return this._hpMax;
            }

            set {
                // Slot 26. Assigning hpMax does not touch hpPer or its slot 10.
                this.has_field.set_field(26, true);
                this._hpMax = value;
            }
        }


        public bool HasHpMax {
            get {
                return this.has_field.has_field(26);
            }
        }
        private long _agile;
        
                
        public long agile {
            get {
                return this._agile;
            }

            set {
                this.has_field.set_field(27, true);
                this._agile = value;
            }
        }


        /// <summary>
        /// Last presence check, slot 27, the highest index covered by max_field_count.
        /// </summary>
        public bool HasAgile {
            get {
                return this.has_field.has_field(27);
            }
        }
    }
}
