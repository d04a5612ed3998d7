/*
 * Defines the sproto message for uploading a battle command sequence and every nested record it
 * carries. Each record is a SprotoTypeBase subclass that is filled through property setters and
 * written by encode, or rebuilt from bytes by a constructor that calls decode. The request holds a
 * list of BattleSequence commands, a scene and a timeout. Each command nests skill info and damage
 * groups whose hit records can hold BattlePassiveSeq wrappers around another BattleSequence, so
 * the data forms a tree of any depth. Setters mark field presence, encode writes only marked
 * fields, and decode routes each wire tag back through the matching setter.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    ///<summary> Battle_BattleCmdSeq 战斗指令序列上传 </summary>
    public class Battle_BattleCmdSeq {
        /// <summary>
        /// Holds no state and sets nothing up; the class only groups the request type and its
        /// nested records under one name, so callers never need an instance of it to encode or
        /// decode.
        /// </summary>
        public Battle_BattleCmdSeq () {
        }
        /// <summary>
        /// Top-level record of the upload. Build it with the parameterless constructor, assign the
        /// properties to send, then call encode; to read a received message, pass its bytes to the
        /// byte[] constructor. Tag 0 carries the commands in list order, tag 1 the scene and tag 2
        /// the timeout.
        /// </summary>
        public class request : SprotoTypeBase {
            /// <summary>
            /// Equals the number of field tags the record uses, 0 through 2, and is passed to the
            /// base for its field-presence tracking. Adding a field means raising this count
            /// together with a new decode case, a new encode branch and a new property using the
            /// next tag.
            /// </summary>
            private static int max_field_count = 3;
            /// <summary>
            /// Starts with no field marked, so every Has property reads false and an encode at this
            /// point writes a record with no fields.
            /// </summary>
            public request() : base(max_field_count) {
            }

            /// <summary>
            /// Runs decode inside the constructor, so the object is fully populated when it
            /// returns; any error the deserializer raises on a bad buffer propagates out of this
            /// constructor rather than surfacing later.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }

            /// <summary>
            /// Reads tags until read_tag returns -1 at the end of the record and assigns each value
            /// through its public setter, so decoded fields get their presence bit exactly as if
            /// the caller had set them. A tag that appears twice overwrites the first value. A tag
            /// absent from the bytes leaves the default (null for the list and scene, 0 for the
            /// timeout), and its Has property stays false.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag())) {
                    switch (tag) {
                    case 0:
                        // Each element is decoded as a full BattleSequence whose damage records
                        // may hold further sequences through BattlePassiveSeq, so the work done
                        // here grows with how deeply the sender nested commands.
                        this.battleSeq = this.deserialize.read_obj_list<request.BattleSequence> ();
                        break;
                    case 1:
                        this.battleScene = this.deserialize.read_obj<BattleSceneInfo> ();
                        break;
                    case 2:
                        this.playTimeOut = this.deserialize.read_integer ();
                        break;
                    default:
                        // Tags above 2 are skipped instead of failing, so a sender that adds
                        // fields this class does not know still produces a readable record.
                        this.deserialize.read_unknow_data ();
                        break;
                    }
                }
            }
            /// <summary>
            /// Opens the serializer on the caller's stream, writes each marked field in ascending
            /// tag order as the sproto format expects, and returns what close reports for the
            /// finished record. Presence comes from the setter, not the value: a playTimeOut
            /// assigned 0 is still written under tag 2, while one that was never assigned is left
            /// out.
            /// </summary>
            public override int encode(SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field (0)) {
                    // Written as an array of nested records under tag 0; each BattleSequence
                    // contributes only the fields marked on it.
                    this.serialize.write_obj<request.BattleSequence> (this.battleSeq, 0);
                }
                if(this.has_field.has_field (1)) {
                    // Uses the single-object write_obj because the scene is one nested record,
                    // unlike the list overload used for tag 0.
                    this.serialize.write_obj (this.battleScene, 1);
                }
                if(this.has_field.has_field (2)) {
                    // The long is written as is, and read_integer on the receiving side yields a
                    // long again, so no narrowing happens in this round trip.
                    this.serialize.write_integer (this.playTimeOut, 2);
                }
                return this.serialize.close ();
            }

            
            //指令序列列表
            private List<request.BattleSequence> _battleSeq;
            /// <summary>
            /// The getter returns the stored list itself, so elements added or removed after
            /// assignment are exactly what encode writes; reading the property never marks the
            /// field.
            /// </summary>
            public List<request.BattleSequence> battleSeq { 
                get {
                    return this._battleSeq;
                }
                set {
                    // The presence bit is set before the value is stored, and nothing in this
                    // class ever clears it. Assigning null therefore still leaves tag 0 marked; to
                    // send a request without the list, start from a new instance.
                    this.has_field.set_field (0, true);
                    this._battleSeq = value;
                }
            }
            /// <summary>
            /// True once the setter has run or decode met tag 0. It separates a list that was never
            /// sent from one that was set, which a null check on battleSeq cannot do after a null
            /// assignment.
            /// </summary>
            public bool HasBattleSeq {
                get {
                    return this.has_field.has_field (0);
                }
            }
            
            //战场场景
            private BattleSceneInfo _battleScene;
            /// <summary>
            /// BattleSceneInfo is a sproto record declared outside this class and travels as one
            /// nested object under tag 1; the getter hands back the same instance, so later edits
            /// to it are encoded.
            /// </summary>
            public BattleSceneInfo battleScene { 
                get {
                    return this._battleScene;
                }
                set {
                    this.has_field.set_field (1, true);
                    this._battleScene = value;
                }
            }
            public bool HasBattleScene {
                get {
                    return this.has_field.has_field (1);
                }
            }
            
            //播放超时时间
            private long _playTimeOut;
            /// <summary>
            /// Like every integer field in these records it is a long, matching what read_integer
            /// returns. If it is never assigned, no tag 2 is sent and the reader sees 0 with
            /// HasPlayTimeOut false, so a receiver should test HasPlayTimeOut before treating 0 as
            /// a real timeout.
            /// </summary>
            public long playTimeOut { 
                get {
                    return this._playTimeOut;
                }
                set {
                    this.has_field.set_field (2, true);
                    this._playTimeOut = value;
                }
            }
            public bool HasPlayTimeOut {
                get {
                    return this.has_field.has_field (2);
                }
            }
            
            ///<summary> Battle_BattleCmdSeq.request.BattleDamageInfo BattleDamageInfo 战斗扣血信息</summary>
            public class BattleDamageInfo : SprotoTypeBase {
                /// <summary>
                /// Result of one hit on one target: amounts such as damage, heal, shield and
                /// recovery, mount and counterattack figures, flags, buff lists, events, summons
                /// and follow-up passive sequences. It is the element type of all three lists in
                /// BattleSeqDamage. Its fields holding BattlePassiveSeq lead back to
                /// BattleSequence, so one hit can carry nested command chains. The count must stay
                /// 37, matching tags 0 through 36 in the properties, decode cases and encode
                /// branches.
                /// </summary>
                private static int max_field_count = 37;
                public BattleDamageInfo () : base(max_field_count) {
                }

                /// <summary>
                /// Because decode runs here, each hit record inside a list is fully built,
                /// including its own nested sequences, by the time the parent's decode moves on to
                /// its next tag.
                /// </summary>
                public BattleDamageInfo (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// The case numbers are the wire tags and must match both the tag passed to each
                /// write call in encode and the number in each setter's set_field call. If one of
                /// the three drifted, a value would be sent under one tag and read back into a
                /// different property.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            this.battleNo = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.damage = this.deserialize.read_integer ();
                            break;
                        case 2:
                            this.damageType = this.deserialize.read_integer ();
                            break;
                        case 3:
                            this.flag = this.deserialize.read_integer ();
                            break;
                        case 4:
                            this.heal = this.deserialize.read_integer ();
                            break;
                        case 5:
                            // The list elements are BattleEventInfo records; an absent tag leaves
                            // allEventInfos null with HasAllEventInfos false, which a consumer
                            // should check before iterating.
                            this.allEventInfos = this.deserialize.read_obj_list<request.BattleEventInfo> ();
                            break;
                        case 6:
                            // Tags 6 and 15 hold lists of BattlePassiveSeq while tag 14 holds a
                            // single one, so the reader call differs: read_obj_list here, read_obj
                            // for tag 14.
                            this.afterPassiveSkillSeq = this.deserialize.read_obj_list<request.BattlePassiveSeq> ();
                            break;
                        case 7:
                            this.stealInfo = this.deserialize.read_obj<request.BattleStealInfo> ();
                            break;
                        case 8:
                            this.roleCallInfo = this.deserialize.read_obj<BattleRoleInfo> ();
                            break;
                        case 9:
                            // Builds a dictionary keyed by each decoded value's own rolePos rather
                            // than by a separately read key, so an entry whose rolePos was never
                            // set ends up under key 0. When filling this map for encode, keep
                            // every key equal to its value's rolePos, because this reader
                            // recreates keys only from rolePos.
                            this.monsterCallInfo = this.deserialize.read_map<long, request.BattleMonsterCallInfo> (v =>  {
                                    return v.rolePos;
                                });
                            break;
                        case 10:
                            this.shieldAbsorb = this.deserialize.read_integer ();
                            break;
                        case 11:
                            this.mpRecover = this.deserialize.read_integer ();
                            break;
                        case 12:
                            this.spRecover = this.deserialize.read_integer ();
                            break;
                        case 13:
                            this.reflexDamage = this.deserialize.read_integer ();
                            break;
                        case 14:
                            // A single BattlePassiveSeq, read with read_obj; compare the list form
                            // used for tags 6 and 15.
                            this.beatBackSkillSeq = this.deserialize.read_obj<request.BattlePassiveSeq> ();
                            break;
                        case 15:
                            this.spurtSkillSeq = this.deserialize.read_obj_list<request.BattlePassiveSeq> ();
                            break;
                        case 16:
                            // BuffInfoEx is used here and in BattleSeqSkillInfo.beforeBuff, but
                            // tag 34 uses BuffInfo; the two buff lists have different element
                            // types and cannot be swapped.
                            this.afterBuff = this.deserialize.read_obj_list<BuffInfoEx> ();
                            break;
                        case 17:
                            this.rideDamage = this.deserialize.read_integer ();
                            break;
                        case 18:
                            this.rideHeal = this.deserialize.read_integer ();
                            break;
                        case 19:
                            this.rideFlag = this.deserialize.read_integer ();
                            break;
                        case 20:
                            this.equipItemId = this.deserialize.read_integer ();
                            break;
                        case 21:
                            this.attackNoRideReflexDamage = this.deserialize.read_integer ();
                            break;
                        case 22:
                            this.attackNoRideFlag = this.deserialize.read_integer ();
                            break;
                        case 23:
                            this.attackNoFlyFlg = this.deserialize.read_integer ();
                            break;
                        case 24:
                            // Tags 24 to 30, 33, 35 and 36 are booleans. For each of them false is
                            // also the default, so only the matching Has property shows whether
                            // the sender stated a value.
                            this.protectRoleStatus = this.deserialize.read_boolean ();
                            break;
                        case 25:
                            this.selfRever = this.deserialize.read_boolean ();
                            break;
                        case 26:
                            this.isProtected = this.deserialize.read_boolean ();
                            break;
                        case 27:
                            this.beatBackDamge = this.deserialize.read_integer ();
                            break;
                        case 28:
                            this.beatBackDie = this.deserialize.read_boolean ();
                            break;
                        case 29:
                            this.beatBackFly = this.deserialize.read_boolean ();
                            break;
                        case 30:
                            this.beatBackFlg = this.deserialize.read_boolean ();
                            break;
                        case 31:
                            // Tag 31 is the only list of plain integers in this record and is read
                            // in one call, so several flags can arrive together for a single hit.
                            this.newFlag = this.deserialize.read_integer_list ();
                            break;
                        case 32:
                            this.beatBackRideDamge = this.deserialize.read_integer ();
                            break;
                        case 33:
                            this.beatBackRideDie = this.deserialize.read_boolean ();
                            break;
                        case 34:
                            this.defRoleBuff = this.deserialize.read_obj_list<BuffInfo> ();
                            break;
                        case 35:
                            this.hitPetDieToBagFlg = this.deserialize.read_boolean ();
                            break;
                        case 36:
                            this.livePetToBagFlg = this.deserialize.read_boolean ();
                            break;
                        default:
                            // Skipping unknown tags keeps the remaining fields of this hit record
                            // readable when the sender has fields this class lacks.
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Walks tags 0 to 36 in ascending order and writes each marked field with the
                /// writer for its type: write_integer for long and List&lt;long&gt;, write_boolean
                /// for bool, and write_obj for nested records, their lists and the map. Unmarked
                /// fields cost nothing on the wire, so a miss with only battleNo, damageType and
                /// flag set writes three fields.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.battleNo, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_integer (this.damage, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_integer (this.damageType, 2);
                    }
                    if(this.has_field.has_field (3)) {
                        this.serialize.write_integer (this.flag, 3);
                    }
                    if(this.has_field.has_field (4)) {
                        this.serialize.write_integer (this.heal, 4);
                    }
                    if(this.has_field.has_field (5)) {
                        // Each BattleEventInfo is written as a nested record, and its own encode
                        // chooses which of its five fields go out.
                        this.serialize.write_obj<request.BattleEventInfo> (this.allEventInfos, 5);
                    }
                    if(this.has_field.has_field (6)) {
                        this.serialize.write_obj<request.BattlePassiveSeq> (this.afterPassiveSkillSeq, 6);
                    }
                    if(this.has_field.has_field (7)) {
                        this.serialize.write_obj (this.stealInfo, 7);
                    }
                    if(this.has_field.has_field (8)) {
                        this.serialize.write_obj (this.roleCallInfo, 8);
                    }
                    if(this.has_field.has_field (9)) {
                        // Decode keys entries by each value's rolePos, so a key that differs from
                        // its value's rolePos does not come back as it was set.
                        this.serialize.write_obj<long,request.BattleMonsterCallInfo> (this.monsterCallInfo, 9);
                    }
                    if(this.has_field.has_field (10)) {
                        this.serialize.write_integer (this.shieldAbsorb, 10);
                    }
                    if(this.has_field.has_field (11)) {
                        this.serialize.write_integer (this.mpRecover, 11);
                    }
                    if(this.has_field.has_field (12)) {
                        this.serialize.write_integer (this.spRecover, 12);
                    }
                    if(this.has_field.has_field (13)) {
                        this.serialize.write_integer (this.reflexDamage, 13);
                    }
                    if(this.has_field.has_field (14)) {
                        this.serialize.write_obj (this.beatBackSkillSeq, 14);
                    }
                    if(this.has_field.has_field (15)) {
                        this.serialize.write_obj<request.BattlePassiveSeq> (this.spurtSkillSeq, 15);
                    }
                    if(this.has_field.has_field (16)) {
                        this.serialize.write_obj<BuffInfoEx> (this.afterBuff, 16);
                    }
                    if(this.has_field.has_field (17)) {
                        this.serialize.write_integer (this.rideDamage, 17);
                    }
                    if(this.has_field.has_field (18)) {
                        this.serialize.write_integer (this.rideHeal, 18);
                    }
                    if(this.has_field.has_field (19)) {
                        this.serialize.write_integer (this.rideFlag, 19);
                    }
                    if(this.has_field.has_field (20)) {
                        this.serialize.write_integer (this.equipItemId, 20);
                    }
                    if(this.has_field.has_field (21)) {
                        this.serialize.write_integer (this.attackNoRideReflexDamage, 21);
                    }
                    if(this.has_field.has_field (22)) {
                        this.serialize.write_integer (this.attackNoRideFlag, 22);
                    }
                    if(this.has_field.has_field (23)) {
                        this.serialize.write_integer (this.attackNoFlyFlg, 23);
                    }
                    if(this.has_field.has_field (24)) {
                        this.serialize.write_boolean (this.protectRoleStatus, 24);
                    }
                    if(this.has_field.has_field (25)) {
                        this.serialize.write_boolean (this.selfRever, 25);
                    }
                    if(this.has_field.has_field (26)) {
                        this.serialize.write_boolean (this.isProtected, 26);
                    }
                    if(this.has_field.has_field (27)) {
                        this.serialize.write_integer (this.beatBackDamge, 27);
                    }
                    if(this.has_field.has_field (28)) {
                        this.serialize.write_boolean (this.beatBackDie, 28);
                    }
                    if(this.has_field.has_field (29)) {
                        this.serialize.write_boolean (this.beatBackFly, 29);
                    }
                    if(this.has_field.has_field (30)) {
                        this.serialize.write_boolean (this.beatBackFlg, 30);
                    }
                    if(this.has_field.has_field (31)) {
                        // newFlag is a List<long> and goes through the write_integer overload that
                        // takes a list, the same call BattleSequence uses for attackNos.
                        this.serialize.write_integer (this.newFlag, 31);
                    }
                    if(this.has_field.has_field (32)) {
                        this.serialize.write_integer (this.beatBackRideDamge, 32);
                    }
                    if(this.has_field.has_field (33)) {
                        this.serialize.write_boolean (this.beatBackRideDie, 33);
                    }
                    if(this.has_field.has_field (34)) {
                        // defRoleBuff is a list of BuffInfo, a different element type from
                        // afterBuff's BuffInfoEx at tag 16, so the generic argument here must
                        // match the property.
                        this.serialize.write_obj<BuffInfo> (this.defRoleBuff, 34);
                    }
                    if(this.has_field.has_field (35)) {
                        this.serialize.write_boolean (this.hitPetDieToBagFlg, 35);
                    }
                    if(this.has_field.has_field (36)) {
                        this.serialize.write_boolean (this.livePetToBagFlg, 36);
                    }
                    return this.serialize.close ();
                }

                
                //战斗回合
                private long _battleNo;
                /// <summary>
                /// Round number of this hit under tag 0; BattleStealInfo carries its own battleNo
                /// under tag 3, and nothing here keeps the two in step.
                /// </summary>
                public long battleNo { 
                    get {
                        return this._battleNo;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._battleNo = value;
                    }
                }
                public bool HasBattleNo {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //伤害
                private long _damage;
                /// <summary>
                /// A hit that lands for 0 can be sent explicitly, and HasDamage separates that from
                /// a record that carries no damage figure at all.
                /// </summary>
                public long damage { 
                    get {
                        return this._damage;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._damage = value;
                    }
                }
                public bool HasDamage {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //0:普通伤害:, 1:暴击伤害, 2:miss伤害, 3抗击破, 4反弹 , 5吸收伤害
                private long _damageType;
                /// <summary>
                /// The setter stores any long without checking it against the listed codes, so
                /// other values pass through encode and decode unchanged. Because 0 is both the
                /// default and the first listed code, a reader should test HasDamageType before
                /// treating 0 as that code.
                /// </summary>
                public long damageType { 
                    get {
                        return this._damageType;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._damageType = value;
                    }
                }
                public bool HasDamageType {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
                
                //0表示受击流程, 1: 死亡 2:麻痹
                private long _flag;
                /// <summary>
                /// As with damageType, 0 is both the default and a listed code. A record without
                /// tag 3 and one that sends 0 read the same through flag; only HasFlag tells them
                /// apart.
                /// </summary>
                public long flag { 
                    get {
                        return this._flag;
                    }
                    set {
                        this.has_field.set_field (3, true);
                        this._flag = value;
                    }
                }
                public bool HasFlag {
                    get {
                        return this.has_field.has_field (3);
                    }
                }
                
                //治疗
                private long _heal;
                /// <summary>
                /// heal sits beside damage at tags 4 and 1; both can be present on the same record,
                /// as nothing here makes them exclusive.
                /// </summary>
                public long heal { 
                    get {
                        return this._heal;
                    }
                    set {
                        this.has_field.set_field (4, true);
                        this._heal = value;
                    }
                }
                public bool HasHeal {
                    get {
                        return this.has_field.has_field (4);
                    }
                }
                
                //事件列表，帧同步时简化这一块，否则协议过大
                private List<request.BattleEventInfo> _allEventInfos;
                /// <summary>
                /// Null until assigned or decoded; the getter returns the stored list, so a
                /// producer can append events after assigning it and still have them encoded.
                /// </summary>
                public List<request.BattleEventInfo> allEventInfos { 
                    get {
                        return this._allEventInfos;
                    }
                    set {
                        this.has_field.set_field (5, true);
                        this._allEventInfos = value;
                    }
                }
                public bool HasAllEventInfos {
                    get {
                        return this.has_field.has_field (5);
                    }
                }
                
                //受击角色受击后释放的被动技能已概率提高下一回合主动技能的被动技能
                private List<request.BattlePassiveSeq> _afterPassiveSkillSeq;
                /// <summary>
                /// Each element wraps one BattleSequence, so every passive listed here is a full
                /// command with its own damage groups, decoded recursively.
                /// </summary>
                public List<request.BattlePassiveSeq> afterPassiveSkillSeq { 
                    get {
                        return this._afterPassiveSkillSeq;
                    }
                    set {
                        this.has_field.set_field (6, true);
                        this._afterPassiveSkillSeq = value;
                    }
                }
                public bool HasAfterPassiveSkillSeq {
                    get {
                        return this.has_field.has_field (6);
                    }
                }
                
                /// <summary>
                /// The drain figures of this hit travel as one nested BattleStealInfo under tag 7
                /// rather than as fields of this record.
                /// </summary>
                private request.BattleStealInfo _stealInfo;
                /// <summary>
                /// Holds the nested record by reference; edits made to it after assignment are what
                /// encode writes, since the setter only stores and marks.
                /// </summary>
                public request.BattleStealInfo stealInfo { 
                    get {
                        return this._stealInfo;
                    }
                    set {
                        this.has_field.set_field (7, true);
                        this._stealInfo = value;
                    }
                }
                public bool HasStealInfo {
                    get {
                        return this.has_field.has_field (7);
                    }
                }
                
                //自己被召唤生物的信息，通知客户端该角色添加信息
                private BattleRoleInfo _roleCallInfo;
                /// <summary>
                /// BattleRoleInfo is declared outside this class and is written as one nested
                /// record under tag 8.
                /// </summary>
                public BattleRoleInfo roleCallInfo { 
                    get {
                        return this._roleCallInfo;
                    }
                    set {
                        this.has_field.set_field (8, true);
                        this._roleCallInfo = value;
                    }
                }
                public bool HasRoleCallInfo {
                    get {
                        return this.has_field.has_field (8);
                    }
                }
                
                //召唤物位置和召唤物信息
                private Dictionary<long, request.BattleMonsterCallInfo> _monsterCallInfo;
                /// <summary>
                /// The getter returns the live dictionary, so entries added after assignment are
                /// still encoded, because the assignment already marked tag 9.
                /// </summary>
                public Dictionary<long, request.BattleMonsterCallInfo> monsterCallInfo { 
                    get {
                        return this._monsterCallInfo;
                    }
                    set {
                        this.has_field.set_field (9, true);
                        this._monsterCallInfo = value;
                    }
                }
                public bool HasMonsterCallInfo {
                    get {
                        return this.has_field.has_field (9);
                    }
                }
                
                //护盾吸收
                private long _shieldAbsorb;
                /// <summary>
                /// shieldAbsorb, mpRecover and spRecover at tags 10 to 12 are independent optional
                /// amounts; sending one implies nothing about the others or about damage at tag 1.
                /// </summary>
                public long shieldAbsorb { 
                    get {
                        return this._shieldAbsorb;
                    }
                    set {
                        this.has_field.set_field (10, true);
                        this._shieldAbsorb = value;
                    }
                }
                public bool HasShieldAbsorb {
                    get {
                        return this.has_field.has_field (10);
                    }
                }
                
                //mp恢复量
                private long _mpRecover;
                public long mpRecover { 
                    get {
                        return this._mpRecover;
                    }
                    set {
                        this.has_field.set_field (11, true);
                        this._mpRecover = value;
                    }
                }
                public bool HasMpRecover {
                    get {
                        return this.has_field.has_field (11);
                    }
                }
                
                //sp恢复量
                private long _spRecover;
                public long spRecover { 
                    get {
                        return this._spRecover;
                    }
                    set {
                        this.has_field.set_field (12, true);
                        this._spRecover = value;
                    }
                }
                public bool HasSpRecover {
                    get {
                        return this.has_field.has_field (12);
                    }
                }
                
                //暴击反弹伤害
                private long _reflexDamage;
                /// <summary>
                /// Tag 13 is separate from attackNoRideReflexDamage at tag 21 and from the
                /// counterattack figures at tags 27 and 32; each reflected amount has its own
                /// presence bit.
                /// </summary>
                public long reflexDamage { 
                    get {
                        return this._reflexDamage;
                    }
                    set {
                        this.has_field.set_field (13, true);
                        this._reflexDamage = value;
                    }
                }
                public bool HasReflexDamage {
                    get {
                        return this.has_field.has_field (13);
                    }
                }
                
                //反击
                private request.BattlePassiveSeq _beatBackSkillSeq;
                /// <summary>
                /// This counterattack field is the only single sequence among the follow-up fields;
                /// those at tags 6 and 15 are lists.
                /// </summary>
                public request.BattlePassiveSeq beatBackSkillSeq { 
                    get {
                        return this._beatBackSkillSeq;
                    }
                    set {
                        this.has_field.set_field (14, true);
                        this._beatBackSkillSeq = value;
                    }
                }
                public bool HasBeatBackSkillSeq {
                    get {
                        return this.has_field.has_field (14);
                    }
                }
                
                //加攻击技能后触发的技能
                private List<request.BattlePassiveSeq> _spurtSkillSeq;
                /// <summary>
                /// Same element type as afterPassiveSkillSeq but a separate tag, 15, so a reader
                /// must look at which property holds an entry, not at the element, to know its
                /// group.
                /// </summary>
                public List<request.BattlePassiveSeq> spurtSkillSeq { 
                    get {
                        return this._spurtSkillSeq;
                    }
                    set {
                        this.has_field.set_field (15, true);
                        this._spurtSkillSeq = value;
                    }
                }
                public bool HasSpurtSkillSeq {
                    get {
                        return this.has_field.has_field (15);
                    }
                }
                
                //技能后的buff
                private List<BuffInfoEx> _afterBuff;
                /// <summary>
                /// Elements are BuffInfoEx, the same type as BattleSeqSkillInfo.beforeBuff, not
                /// BuffInfo as in defRoleBuff.
                /// </summary>
                public List<BuffInfoEx> afterBuff { 
                    get {
                        return this._afterBuff;
                    }
                    set {
                        this.has_field.set_field (16, true);
                        this._afterBuff = value;
                    }
                }
                public bool HasAfterBuff {
                    get {
                        return this.has_field.has_field (16);
                    }
                }
                
                //坐骑伤害
                private long _rideDamage;
                /// <summary>
                /// The mount figures at tags 17 to 19 travel beside the rider's damage, heal and
                /// flag at tags 1, 4 and 3, so a hit on a mounted target can carry both sets in one
                /// record.
                /// </summary>
                public long rideDamage { 
                    get {
                        return this._rideDamage;
                    }
                    set {
                        this.has_field.set_field (17, true);
                        this._rideDamage = value;
                    }
                }
                public bool HasRideDamage {
                    get {
                        return this.has_field.has_field (17);
                    }
                }
                
                //坐骑治疗
                private long _rideHeal;
                public long rideHeal { 
                    get {
                        return this._rideHeal;
                    }
                    set {
                        this.has_field.set_field (18, true);
                        this._rideHeal = value;
                    }
                }
                public bool HasRideHeal {
                    get {
                        return this.has_field.has_field (18);
                    }
                }
                
                //骑乘状态
                private long _rideFlag;
                /// <summary>
                /// Typed long, unlike the bool counterattack mount flag beatBackFlg at tag 30, so
                /// readers compare numbers here rather than test truth.
                /// </summary>
                public long rideFlag { 
                    get {
                        return this._rideFlag;
                    }
                    set {
                        this.has_field.set_field (19, true);
                        this._rideFlag = value;
                    }
                }
                public bool HasRideFlag {
                    get {
                        return this.has_field.has_field (19);
                    }
                }
                
                //装备ID
                private long _equipItemId;
                /// <summary>
                /// The id is stored as a long and not checked here; 0 is the value read back when
                /// tag 20 is absent.
                /// </summary>
                public long equipItemId { 
                    get {
                        return this._equipItemId;
                    }
                    set {
                        this.has_field.set_field (20, true);
                        this._equipItemId = value;
                    }
                }
                public bool HasEquipItemId {
                    get {
                        return this.has_field.has_field (20);
                    }
                }
                
                //非坐骑反伤伤害
                private long _attackNoRideReflexDamage;
                /// <summary>
                /// This amount at tag 21 and attackNoRideFlag at tag 22 are set and sent
                /// independently of each other.
                /// </summary>
                public long attackNoRideReflexDamage { 
                    get {
                        return this._attackNoRideReflexDamage;
                    }
                    set {
                        this.has_field.set_field (21, true);
                        this._attackNoRideReflexDamage = value;
                    }
                }
                public bool HasAttackNoRideReflexDamage {
                    get {
                        return this.has_field.has_field (21);
                    }
                }
                
                /// <summary>
                /// No note is attached; this is an optional long at tag 22, sitting between the
                /// fields at tags 21 and 23.
                /// </summary>
                private long _attackNoRideFlag;
                /// <summary>
                /// Typed long like attackNoFlyFlg, not bool like the flags at tags 24 to 30, so a
                /// reader must compare numbers rather than test truth.
                /// </summary>
                public long attackNoRideFlag { 
                    get {
                        return this._attackNoRideFlag;
                    }
                    set {
                        this.has_field.set_field (22, true);
                        this._attackNoRideFlag = value;
                    }
                }
                public bool HasAttackNoRideFlag {
                    get {
                        return this.has_field.has_field (22);
                    }
                }
                
                //杀死飞行角色
                private long _attackNoFlyFlg;
                /// <summary>
                /// Also a long; an absent tag 23 and an explicit 0 read the same here, so
                /// HasAttackNoFlyFlg is the only way to tell them apart.
                /// </summary>
                public long attackNoFlyFlg { 
                    get {
                        return this._attackNoFlyFlg;
                    }
                    set {
                        this.has_field.set_field (23, true);
                        this._attackNoFlyFlg = value;
                    }
                }
                public bool HasAttackNoFlyFlg {
                    get {
                        return this.has_field.has_field (23);
                    }
                }
                
                //是否死亡离场
                private bool _protectRoleStatus;
                /// <summary>
                /// A bool at tag 24 whose default, false, is also a meaningful answer, so check
                /// HasProtectRoleStatus before relying on it.
                /// </summary>
                public bool protectRoleStatus { 
                    get {
                        return this._protectRoleStatus;
                    }
                    set {
                        this.has_field.set_field (24, true);
                        this._protectRoleStatus = value;
                    }
                }
                public bool HasProtectRoleStatus {
                    get {
                        return this.has_field.has_field (24);
                    }
                }
                
                //自己反噬
                private bool _selfRever;
                public bool selfRever { 
                    get {
                        return this._selfRever;
                    }
                    set {
                        this.has_field.set_field (25, true);
                        this._selfRever = value;
                    }
                }
                public bool HasSelfRever {
                    get {
                        return this.has_field.has_field (25);
                    }
                }
                
                //是否是护卫
                private bool _isProtected;
                public bool isProtected { 
                    get {
                        return this._isProtected;
                    }
                    set {
                        this.has_field.set_field (26, true);
                        this._isProtected = value;
                    }
                }
                public bool HasIsProtected {
                    get {
                        return this.has_field.has_field (26);
                    }
                }
                
                // 反击角色伤害
                private long _beatBackDamge;
                /// <summary>
                /// The counterattack group spans tags 27 to 30, 32 and 33 and describes the role
                /// that strikes back, kept apart from the damage, death and mount fields of the
                /// role that was hit.
                /// </summary>
                public long beatBackDamge { 
                    get {
                        return this._beatBackDamge;
                    }
                    set {
                        this.has_field.set_field (27, true);
                        this._beatBackDamge = value;
                    }
                }
                public bool HasBeatBackDamge {
                    get {
                        return this.has_field.has_field (27);
                    }
                }
                
                // 反击角色死亡
                private bool _beatBackDie;
                /// <summary>
                /// beatBackDie and beatBackRideDie at tag 33 are separate bools, so the
                /// counterattacker and its mount are reported independently.
                /// </summary>
                public bool beatBackDie { 
                    get {
                        return this._beatBackDie;
                    }
                    set {
                        this.has_field.set_field (28, true);
                        this._beatBackDie = value;
                    }
                }
                public bool HasBeatBackDie {
                    get {
                        return this.has_field.has_field (28);
                    }
                }
                
                // 反击角色飞行
                private bool _beatBackFly;
                public bool beatBackFly { 
                    get {
                        return this._beatBackFly;
                    }
                    set {
                        this.has_field.set_field (29, true);
                        this._beatBackFly = value;
                    }
                }
                public bool HasBeatBackFly {
                    get {
                        return this.has_field.has_field (29);
                    }
                }
                
                // 反击角色骑乘状态
                private bool _beatBackFlg;
                public bool beatBackFlg { 
                    get {
                        return this._beatBackFlg;
                    }
                    set {
                        this.has_field.set_field (30, true);
                        this._beatBackFlg = value;
                    }
                }
                public bool HasBeatBackFlg {
                    get {
                        return this.has_field.has_field (30);
                    }
                }
                
                // 新属性blood：吸血、sele：自爆
                private List<long> _newFlag;
                /// <summary>
                /// The getter returns the list itself, so items appended after assignment are
                /// encoded without another call to the setter.
                /// </summary>
                public List<long> newFlag { 
                    get {
                        return this._newFlag;
                    }
                    set {
                        this.has_field.set_field (31, true);
                        this._newFlag = value;
                    }
                }
                public bool HasNewFlag {
                    get {
                        return this.has_field.has_field (31);
                    }
                }
                
                // 反击角色坐骑伤害
                private long _beatBackRideDamge;
                public long beatBackRideDamge { 
                    get {
                        return this._beatBackRideDamge;
                    }
                    set {
                        this.has_field.set_field (32, true);
                        this._beatBackRideDamge = value;
                    }
                }
                public bool HasBeatBackRideDamge {
                    get {
                        return this.has_field.has_field (32);
                    }
                }
                
                // 反击角色坐骑死亡
                private bool _beatBackRideDie;
                public bool beatBackRideDie { 
                    get {
                        return this._beatBackRideDie;
                    }
                    set {
                        this.has_field.set_field (33, true);
                        this._beatBackRideDie = value;
                    }
                }
                public bool HasBeatBackRideDie {
                    get {
                        return this.has_field.has_field (33);
                    }
                }
                
                // 更新buff
                private List<BuffInfo> _defRoleBuff;
                /// <summary>
                /// A list of BuffInfo under tag 34, written with write_obj&lt;BuffInfo&gt;;
                /// changing the element type here also requires changing the matching decode and
                /// encode calls.
                /// </summary>
                public List<BuffInfo> defRoleBuff { 
                    get {
                        return this._defRoleBuff;
                    }
                    set {
                        this.has_field.set_field (34, true);
                        this._defRoleBuff = value;
                    }
                }
                public bool HasDefRoleBuff {
                    get {
                        return this.has_field.has_field (34);
                    }
                }
                
                // 对方宠物死亡去掉前端宠物
                private bool _hitPetDieToBagFlg;
                /// <summary>
                /// Tags 35 and 36 are two independent bools, one for each side's pet, and both may
                /// be true in the same record.
                /// </summary>
                public bool hitPetDieToBagFlg { 
                    get {
                        return this._hitPetDieToBagFlg;
                    }
                    set {
                        this.has_field.set_field (35, true);
                        this._hitPetDieToBagFlg = value;
                    }
                }
                public bool HasHitPetDieToBagFlg {
                    get {
                        return this.has_field.has_field (35);
                    }
                }
                
                // 释放角色宠物死亡去掉前端宠物
                private bool _livePetToBagFlg;
                /// <summary>
                /// The default, false, matches an absent tag 36; HasLivePetToBagFlg separates the
                /// two.
                /// </summary>
                public bool livePetToBagFlg { 
                    get {
                        return this._livePetToBagFlg;
                    }
                    set {
                        this.has_field.set_field (36, true);
                        this._livePetToBagFlg = value;
                    }
                }
                public bool HasLivePetToBagFlg {
                    get {
                        return this.has_field.has_field (36);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleEventInfo BattleEventInfo 战斗事件信息</summary>
            /* 
                所有引发的事件，接口都可以复用
            */
            public class BattleEventInfo : SprotoTypeBase {
                /// <summary>
                /// One triggered event attached to a hit: an id, two role records of the
                /// BattleRoleInfo type, the round it fires and an optional follow-up passive.
                /// Because one layout serves every event, any field may be missing, so consumers
                /// test each Has property before use. The count covers tags 0 through 4, each
                /// matched by a decode case and an encode branch.
                /// </summary>
                private static int max_field_count = 5;
                public BattleEventInfo () : base(max_field_count) {
                }

                public BattleEventInfo (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// callInfo and transInfo both decode as BattleRoleInfo, so only the tag, 1 or 2,
                /// decides which property receives the role.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            this.eventId = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.callInfo = this.deserialize.read_obj<BattleRoleInfo> ();
                            break;
                        case 2:
                            this.transInfo = this.deserialize.read_obj<BattleRoleInfo> ();
                            break;
                        case 3:
                            this.triggerNo = this.deserialize.read_integer ();
                            break;
                        case 4:
                            // A single BattlePassiveSeq, which leads back to a full BattleSequence
                            // and can nest further.
                            this.callPassiveSkillSeq = this.deserialize.read_obj<request.BattlePassiveSeq> ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes up to five fields in tag order; an event with only eventId set writes a
                /// single field.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.eventId, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_obj (this.callInfo, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_obj (this.transInfo, 2);
                    }
                    if(this.has_field.has_field (3)) {
                        this.serialize.write_integer (this.triggerNo, 3);
                    }
                    if(this.has_field.has_field (4)) {
                        this.serialize.write_obj (this.callPassiveSkillSeq, 4);
                    }
                    return this.serialize.close ();
                }

                
                //事件足id
                private long _eventId;
                /// <summary>
                /// 0 is both the default and a possible id value, so HasEventId is the test for
                /// whether an id was sent.
                /// </summary>
                public long eventId { 
                    get {
                        return this._eventId;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._eventId = value;
                    }
                }
                public bool HasEventId {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //召唤者信息
                private BattleRoleInfo _callInfo;
                /// <summary>
                /// callInfo and transInfo are held by reference and can both be present on one
                /// event; each has its own presence bit.
                /// </summary>
                public BattleRoleInfo callInfo { 
                    get {
                        return this._callInfo;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._callInfo = value;
                    }
                }
                public bool HasCallInfo {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //变身角色信息
                private BattleRoleInfo _transInfo;
                public BattleRoleInfo transInfo { 
                    get {
                        return this._transInfo;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._transInfo = value;
                    }
                }
                public bool HasTransInfo {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
                
                //触发第几回合的事件
                private long _triggerNo;
                /// <summary>
                /// A signed long at tag 3; an absent tag reads 0, which a reader should not take as
                /// a round number without checking HasTriggerNo.
                /// </summary>
                public long triggerNo { 
                    get {
                        return this._triggerNo;
                    }
                    set {
                        this.has_field.set_field (3, true);
                        this._triggerNo = value;
                    }
                }
                public bool HasTriggerNo {
                    get {
                        return this.has_field.has_field (3);
                    }
                }
                
                //召唤后触发的技能
                private request.BattlePassiveSeq _callPassiveSkillSeq;
                /// <summary>
                /// Held by reference; the setter only stores and marks, so edits to the nested
                /// sequence made after assignment are encoded.
                /// </summary>
                public request.BattlePassiveSeq callPassiveSkillSeq { 
                    get {
                        return this._callPassiveSkillSeq;
                    }
                    set {
                        this.has_field.set_field (4, true);
                        this._callPassiveSkillSeq = value;
                    }
                }
                public bool HasCallPassiveSkillSeq {
                    get {
                        return this.has_field.has_field (4);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleMonsterCallInfo BattleMonsterCallInfo 召唤信息</summary>
            public class BattleMonsterCallInfo : SprotoTypeBase {
                /// <summary>
                /// One summoned unit: position, role record, carried passive sequence and summon
                /// counters. Instances are the values of BattleDamageInfo.monsterCallInfo, where
                /// rolePos becomes the dictionary key on decode. The count covers six tags, 0
                /// through 5.
                /// </summary>
                private static int max_field_count = 6;
                public BattleMonsterCallInfo () : base(max_field_count) {
                }

                public BattleMonsterCallInfo (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Rebuilt through the same tag loop as the other records; once it returns, the
                /// parent map reads rolePos from the finished object to pick the key.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            // This value is what the parent map uses as the key on decode, so
                            // every entry sent in that map should have rolePos set; an entry
                            // without it is keyed 0.
                            this.rolePos = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.battleRoleInfo = this.deserialize.read_obj<BattleRoleInfo> ();
                            break;
                        case 2:
                            // A single BattlePassiveSeq, decoded recursively into a
                            // BattleSequence.
                            this.beCallPassiveSeq = this.deserialize.read_obj<request.BattlePassiveSeq> ();
                            break;
                        case 3:
                            this.callFull = this.deserialize.read_integer ();
                            break;
                        case 4:
                            this.skillId = this.deserialize.read_integer ();
                            break;
                        case 5:
                            this.maxNumber = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Tag 0 is written first, but the parent reads the key only after the whole value
                /// is decoded, so field order within this record does not affect the key.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.rolePos, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_obj (this.battleRoleInfo, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_obj (this.beCallPassiveSeq, 2);
                    }
                    if(this.has_field.has_field (3)) {
                        this.serialize.write_integer (this.callFull, 3);
                    }
                    if(this.has_field.has_field (4)) {
                        this.serialize.write_integer (this.skillId, 4);
                    }
                    if(this.has_field.has_field (5)) {
                        this.serialize.write_integer (this.maxNumber, 5);
                    }
                    return this.serialize.close ();
                }

                
                //角色位置
                private long _rolePos;
                /// <summary>
                /// Changing rolePos after the record is placed in a dictionary does not move its
                /// key there; only a decode rebuilds the key from rolePos. For example, an entry
                /// stored under key 3 whose rolePos is then set to 5 comes back under key 5 after a
                /// round trip.
                /// </summary>
                public long rolePos { 
                    get {
                        return this._rolePos;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._rolePos = value;
                    }
                }
                public bool HasRolePos {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //召唤物的信息
                private BattleRoleInfo _battleRoleInfo;
                public BattleRoleInfo battleRoleInfo { 
                    get {
                        return this._battleRoleInfo;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._battleRoleInfo = value;
                    }
                }
                public bool HasBattleRoleInfo {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //被召唤出角色身上的被动技能结果
                private request.BattlePassiveSeq _beCallPassiveSeq;
                public request.BattlePassiveSeq beCallPassiveSeq { 
                    get {
                        return this._beCallPassiveSeq;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._beCallPassiveSeq = value;
                    }
                }
                public bool HasBeCallPassiveSeq {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
                
                //总召唤次数
                private long _callFull;
                /// <summary>
                /// Nothing here ties callFull to maxNumber at tag 5; each is stored and sent as
                /// given.
                /// </summary>
                public long callFull { 
                    get {
                        return this._callFull;
                    }
                    set {
                        this.has_field.set_field (3, true);
                        this._callFull = value;
                    }
                }
                public bool HasCallFull {
                    get {
                        return this.has_field.has_field (3);
                    }
                }
                
                //当前召唤技能
                private long _skillId;
                /// <summary>
                /// Separate from BattleSeqSkillInfo.skillId; this record carries its own value
                /// under tag 4.
                /// </summary>
                public long skillId { 
                    get {
                        return this._skillId;
                    }
                    set {
                        this.has_field.set_field (4, true);
                        this._skillId = value;
                    }
                }
                public bool HasSkillId {
                    get {
                        return this.has_field.has_field (4);
                    }
                }
                
                //最大召唤数量
                private long _maxNumber;
                /// <summary>
                /// Reads back as 0 when tag 5 is absent; HasMaxNumber separates that from an
                /// explicit 0.
                /// </summary>
                public long maxNumber { 
                    get {
                        return this._maxNumber;
                    }
                    set {
                        this.has_field.set_field (5, true);
                        this._maxNumber = value;
                    }
                }
                public bool HasMaxNumber {
                    get {
                        return this.has_field.has_field (5);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattlePassiveSeq BattlePassiveSeq 被动指令</summary>
            public class BattlePassiveSeq : SprotoTypeBase {
                /// <summary>
                /// Wraps exactly one BattleSequence under its only tag, 0. Damage, event and summon
                /// records reach follow-up commands through this wrapper, so the tree is recursive:
                /// BattleSequence holds BattleSeqDamage, which holds BattleDamageInfo, which can
                /// hold a BattlePassiveSeq and thus another BattleSequence.
                /// </summary>
                private static int max_field_count = 1;
                public BattlePassiveSeq () : base(max_field_count) {
                }

                public BattlePassiveSeq (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// With just one known tag, every other tag is skipped, so a wrapper from a sender
                /// with more fields still yields its sequence.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            // Decoding recurses here; nothing in these classes limits the nesting
                            // depth, which follows the data.
                            this.passiveSkillBinary = this.deserialize.read_obj<request.BattleSequence> ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// With tag 0 unset, the wrapper encodes as a record with no fields.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_obj (this.passiveSkillBinary, 0);
                    }
                    return this.serialize.close ();
                }

                
                //被动技能指令
                private request.BattleSequence _passiveSkillBinary;
                /// <summary>
                /// Holds a BattleSequence object, written as a nested record under tag 0, and is
                /// null until set or decoded.
                /// </summary>
                public request.BattleSequence passiveSkillBinary { 
                    get {
                        return this._passiveSkillBinary;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._passiveSkillBinary = value;
                    }
                }
                public bool HasPassiveSkillBinary {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleSeqDamage BattleSeqDamage 指令 damageInfo</summary>
            public class BattleSeqDamage : SprotoTypeBase {
                /// <summary>
                /// Groups the hit records produced by one command into three lists at tags 0 to 2,
                /// all of the BattleDamageInfo type. One record shape thus describes every kind of
                /// affected role, and only the list a record sits in says which kind it is. The
                /// count covers those three tags.
                /// </summary>
                private static int max_field_count = 3;
                public BattleSeqDamage () : base(max_field_count) {
                }

                public BattleSeqDamage (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            // All three cases decode the same element type; only the tag decides
                            // which list receives the records.
                            this.defenseDamages = this.deserialize.read_obj_list<request.BattleDamageInfo> ();
                            break;
                        case 1:
                            this.protectDamages = this.deserialize.read_obj_list<request.BattleDamageInfo> ();
                            break;
                        case 2:
                            this.soulLinkDamages = this.deserialize.read_obj_list<request.BattleDamageInfo> ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Each list is optional, so a group with only defenseDamages set writes one field.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_obj<request.BattleDamageInfo> (this.defenseDamages, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_obj<request.BattleDamageInfo> (this.protectDamages, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_obj<request.BattleDamageInfo> (this.soulLinkDamages, 2);
                    }
                    return this.serialize.close ();
                }

                
                //防守方扣血信息
                private List<request.BattleDamageInfo> _defenseDamages;
                /// <summary>
                /// The getter returns the stored list, so entries appended after assignment are
                /// encoded.
                /// </summary>
                public List<request.BattleDamageInfo> defenseDamages { 
                    get {
                        return this._defenseDamages;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._defenseDamages = value;
                    }
                }
                public bool HasDefenseDamages {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //补位队友扣血信息
                private List<request.BattleDamageInfo> _protectDamages;
                /// <summary>
                /// Independent of defenseDamages; both, either or neither may be present.
                /// </summary>
                public List<request.BattleDamageInfo> protectDamages { 
                    get {
                        return this._protectDamages;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._protectDamages = value;
                    }
                }
                public bool HasProtectDamages {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //联系角色扣血
                private List<request.BattleDamageInfo> _soulLinkDamages;
                /// <summary>
                /// Like the other two lists, this one is null until assigned or decoded, so check
                /// HasSoulLinkDamages or null before iterating.
                /// </summary>
                public List<request.BattleDamageInfo> soulLinkDamages { 
                    get {
                        return this._soulLinkDamages;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._soulLinkDamages = value;
                    }
                }
                public bool HasSoulLinkDamages {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleSeqSkillInfo BattleSeqSkillInfo 指令技能信息</summary>
            public class BattleSeqSkillInfo : SprotoTypeBase {
                /// <summary>
                /// The skill used in one command: kind, id, level, cost, AI id, pre-skill buffs and
                /// passives, escape, result, weapon details, and battlefield and border effects
                /// given as type, turn and power groups. It sits at tag 1 of BattleSequence. The
                /// count must equal 31, matching tags 0 through 30 below.
                /// </summary>
                private static int max_field_count = 31;
                public BattleSeqSkillInfo () : base(max_field_count) {
                }

                public BattleSeqSkillInfo (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Follows the same loop as every record here; fields absent from the bytes keep
                /// their defaults and read false from their Has properties.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            this.skillType = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.skillId = this.deserialize.read_integer ();
                            break;
                        case 2:
                            this.skillLevel = this.deserialize.read_integer ();
                            break;
                        case 3:
                            // skillCost is the only single nested record among these tags; tags 5
                            // and 9 are lists.
                            this.skillCost = this.deserialize.read_obj<request.BattleSkillCost> ();
                            break;
                        case 4:
                            this.aiId = this.deserialize.read_integer ();
                            break;
                        case 5:
                            this.beforeBuff = this.deserialize.read_obj_list<BuffInfoEx> ();
                            break;
                        case 6:
                            this.escapeFlag = this.deserialize.read_boolean ();
                            break;
                        case 7:
                            this.skillResult = this.deserialize.read_integer ();
                            break;
                        case 8:
                            this.battleField = this.deserialize.read_integer ();
                            break;
                        case 9:
                            // A list of BattlePassiveSeq, each decoded recursively into a full
                            // BattleSequence.
                            this.beforePassiveSkillSeq = this.deserialize.read_obj_list<request.BattlePassiveSeq> ();
                            break;
                        case 10:
                            this.reflexShowSkillId = this.deserialize.read_integer ();
                            break;
                        case 11:
                            this.isRemoteWapon = this.deserialize.read_boolean ();
                            break;
                        case 12:
                            this.isBow = this.deserialize.read_boolean ();
                            break;
                        case 13:
                            this.trajectoryEffect = this.deserialize.read_integer ();
                            break;
                        case 14:
                            this.earthRound = this.deserialize.read_boolean ();
                            break;
                        case 15:
                            this.earthRoundAttack = this.deserialize.read_boolean ();
                            break;
                        case 16:
                            this.isAssault = this.deserialize.read_boolean ();
                            break;
                        case 17:
                            this.healItemId = this.deserialize.read_integer ();
                            break;
                        case 18:
                            this.battleFieldPower = this.deserialize.read_integer ();
                            break;
                        case 19:
                            this.tripResult = this.deserialize.read_boolean ();
                            break;
                        case 20:
                            this.downSceneEffect = this.deserialize.read_integer ();
                            break;
                        case 21:
                            this.upSceneEffect = this.deserialize.read_integer ();
                            break;
                        case 22:
                            this.nonoFlag = this.deserialize.read_boolean ();
                            break;
                        case 23:
                            this.battleFieldTurn = this.deserialize.read_integer ();
                            break;
                        case 24:
                            this.upborderType = this.deserialize.read_integer ();
                            break;
                        case 25:
                            this.upborderTurn = this.deserialize.read_integer ();
                            break;
                        case 26:
                            this.upborderPower = this.deserialize.read_integer ();
                            break;
                        case 27:
                            this.downborderType = this.deserialize.read_integer ();
                            break;
                        case 28:
                            this.downborderTurn = this.deserialize.read_integer ();
                            break;
                        case 29:
                            this.downborderPower = this.deserialize.read_integer ();
                            break;
                        case 30:
                            this.weaponType = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the marked fields among 31 tags in ascending order; a plain skill with
                /// only skillType, skillId and skillLevel set writes three fields.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.skillType, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_integer (this.skillId, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_integer (this.skillLevel, 2);
                    }
                    if(this.has_field.has_field (3)) {
                        this.serialize.write_obj (this.skillCost, 3);
                    }
                    if(this.has_field.has_field (4)) {
                        this.serialize.write_integer (this.aiId, 4);
                    }
                    if(this.has_field.has_field (5)) {
                        this.serialize.write_obj<BuffInfoEx> (this.beforeBuff, 5);
                    }
                    if(this.has_field.has_field (6)) {
                        this.serialize.write_boolean (this.escapeFlag, 6);
                    }
                    if(this.has_field.has_field (7)) {
                        this.serialize.write_integer (this.skillResult, 7);
                    }
                    if(this.has_field.has_field (8)) {
                        this.serialize.write_integer (this.battleField, 8);
                    }
                    if(this.has_field.has_field (9)) {
                        this.serialize.write_obj<request.BattlePassiveSeq> (this.beforePassiveSkillSeq, 9);
                    }
                    if(this.has_field.has_field (10)) {
                        this.serialize.write_integer (this.reflexShowSkillId, 10);
                    }
                    if(this.has_field.has_field (11)) {
                        this.serialize.write_boolean (this.isRemoteWapon, 11);
                    }
                    if(this.has_field.has_field (12)) {
                        this.serialize.write_boolean (this.isBow, 12);
                    }
                    if(this.has_field.has_field (13)) {
                        this.serialize.write_integer (this.trajectoryEffect, 13);
                    }
                    if(this.has_field.has_field (14)) {
                        this.serialize.write_boolean (this.earthRound, 14);
                    }
                    if(this.has_field.has_field (15)) {
                        this.serialize.write_boolean (this.earthRoundAttack, 15);
                    }
                    if(this.has_field.has_field (16)) {
                        this.serialize.write_boolean (this.isAssault, 16);
                    }
                    if(this.has_field.has_field (17)) {
                        this.serialize.write_integer (this.healItemId, 17);
                    }
                    if(this.has_field.has_field (18)) {
                        this.serialize.write_integer (this.battleFieldPower, 18);
                    }
                    if(this.has_field.has_field (19)) {
                        this.serialize.write_boolean (this.tripResult, 19);
                    }
                    if(this.has_field.has_field (20)) {
                        this.serialize.write_integer (this.downSceneEffect, 20);
                    }
                    if(this.has_field.has_field (21)) {
                        this.serialize.write_integer (this.upSceneEffect, 21);
                    }
                    if(this.has_field.has_field (22)) {
                        this.serialize.write_boolean (this.nonoFlag, 22);
                    }
                    if(this.has_field.has_field (23)) {
                        this.serialize.write_integer (this.battleFieldTurn, 23);
                    }
                    if(this.has_field.has_field (24)) {
                        this.serialize.write_integer (this.upborderType, 24);
                    }
                    if(this.has_field.has_field (25)) {
                        this.serialize.write_integer (this.upborderTurn, 25);
                    }
                    if(this.has_field.has_field (26)) {
                        this.serialize.write_integer (this.upborderPower, 26);
                    }
                    if(this.has_field.has_field (27)) {
                        this.serialize.write_integer (this.downborderType, 27);
                    }
                    if(this.has_field.has_field (28)) {
                        this.serialize.write_integer (this.downborderTurn, 28);
                    }
                    if(this.has_field.has_field (29)) {
                        this.serialize.write_integer (this.downborderPower, 29);
                    }
                    if(this.has_field.has_field (30)) {
                        this.serialize.write_integer (this.weaponType, 30);
                    }
                    return this.serialize.close ();
                }

                
                //技能类型, 绝招 必杀 主动 被动
                private long _skillType;
                /// <summary>
                /// The setter accepts any long; nothing here checks it against a list of kinds, and
                /// 0 is what an absent tag reads as.
                /// </summary>
                public long skillType { 
                    get {
                        return this._skillType;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._skillType = value;
                    }
                }
                public bool HasSkillType {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //技能id
                private long _skillId;
                /// <summary>
                /// This is tag 1 here; BattleMonsterCallInfo has its own skillId at tag 4, and the
                /// two fields are set independently.
                /// </summary>
                public long skillId { 
                    get {
                        return this._skillId;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._skillId = value;
                    }
                }
                public bool HasSkillId {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //技能等级
                private long _skillLevel;
                public long skillLevel { 
                    get {
                        return this._skillLevel;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._skillLevel = value;
                    }
                }
                public bool HasSkillLevel {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
                
                //技能消耗
                private request.BattleSkillCost _skillCost;
                /// <summary>
                /// A nested BattleSkillCost held by reference; costs set on it after assignment are
                /// still written.
                /// </summary>
                public request.BattleSkillCost skillCost { 
                    get {
                        return this._skillCost;
                    }
                    set {
                        this.has_field.set_field (3, true);
                        this._skillCost = value;
                    }
                }
                public bool HasSkillCost {
                    get {
                        return this.has_field.has_field (3);
                    }
                }
                
                //AiId
                private long _aiId;
                public long aiId { 
                    get {
                        return this._aiId;
                    }
                    set {
                        this.has_field.set_field (4, true);
                        this._aiId = value;
                    }
                }
                public bool HasAiId {
                    get {
                        return this.has_field.has_field (4);
                    }
                }
                
                //技能前buff, 如虚弱
                private List<BuffInfoEx> _beforeBuff;
                public List<BuffInfoEx> beforeBuff { 
                    get {
                        return this._beforeBuff;
                    }
                    set {
                        this.has_field.set_field (5, true);
                        this._beforeBuff = value;
                    }
                }
                public bool HasBeforeBuff {
                    get {
                        return this.has_field.has_field (5);
                    }
                }
                
                //是否逃跑
                private bool _escapeFlag;
                /// <summary>
                /// false is both the default and a real answer, so HasEscapeFlag shows whether the
                /// sender stated it.
                /// </summary>
                public bool escapeFlag { 
                    get {
                        return this._escapeFlag;
                    }
                    set {
                        this.has_field.set_field (6, true);
                        this._escapeFlag = value;
                    }
                }
                public bool HasEscapeFlag {
                    get {
                        return this.has_field.has_field (6);
                    }
                }
                
                //技能结果
                private long _skillResult;
                /// <summary>
                /// Stored exactly as sent; no codes for it are defined in this class.
                /// </summary>
                public long skillResult { 
                    get {
                        return this._skillResult;
                    }
                    set {
                        this.has_field.set_field (7, true);
                        this._skillResult = value;
                    }
                }
                public bool HasSkillResult {
                    get {
                        return this.has_field.has_field (7);
                    }
                }
                
                //天地之势id
                private long _battleField;
                /// <summary>
                /// battleField, battleFieldPower and battleFieldTurn sit at tags 8, 18 and 23;
                /// nothing here requires them to be sent together.
                /// </summary>
                public long battleField { 
                    get {
                        return this._battleField;
                    }
                    set {
                        this.has_field.set_field (8, true);
                        this._battleField = value;
                    }
                }
                public bool HasBattleField {
                    get {
                        return this.has_field.has_field (8);
                    }
                }
                
                //受击角色的被动技能
                private List<request.BattlePassiveSeq> _beforePassiveSkillSeq;
                /// <summary>
                /// Elements wrap full BattleSequence commands, so each passive listed here can
                /// carry its own damage groups.
                /// </summary>
                public List<request.BattlePassiveSeq> beforePassiveSkillSeq { 
                    get {
                        return this._beforePassiveSkillSeq;
                    }
                    set {
                        this.has_field.set_field (9, true);
                        this._beforePassiveSkillSeq = value;
                    }
                }
                public bool HasBeforePassiveSkillSeq {
                    get {
                        return this.has_field.has_field (9);
                    }
                }
                
                /// <summary>
                /// No note is attached; this is an optional long at tag 10.
                /// </summary>
                private long _reflexShowSkillId;
                public long reflexShowSkillId { 
                    get {
                        return this._reflexShowSkillId;
                    }
                    set {
                        this.has_field.set_field (10, true);
                        this._reflexShowSkillId = value;
                    }
                }
                public bool HasReflexShowSkillId {
                    get {
                        return this.has_field.has_field (10);
                    }
                }
                
                //是否是远程武器
                private bool _isRemoteWapon;
                /// <summary>
                /// isRemoteWapon and isBow at tags 11 and 12 are independent bools; the code does
                /// not derive one from the other.
                /// </summary>
                public bool isRemoteWapon { 
                    get {
                        return this._isRemoteWapon;
                    }
                    set {
                        this.has_field.set_field (11, true);
                        this._isRemoteWapon = value;
                    }
                }
                public bool HasIsRemoteWapon {
                    get {
                        return this.has_field.has_field (11);
                    }
                }
                
                //是否是弓类型
                private bool _isBow;
                public bool isBow { 
                    get {
                        return this._isBow;
                    }
                    set {
                        this.has_field.set_field (12, true);
                        this._isBow = value;
                    }
                }
                public bool HasIsBow {
                    get {
                        return this.has_field.has_field (12);
                    }
                }
                
                //弓释放箭矢特效 1.普通 2.烈火 3.碧风 4.寒冰
                private long _trajectoryEffect;
                /// <summary>
                /// The listed codes start at 1, so the 0 that reads back when tag 13 is absent is
                /// not one of them; HasTrajectoryEffect confirms whether a code was sent.
                /// </summary>
                public long trajectoryEffect { 
                    get {
                        return this._trajectoryEffect;
                    }
                    set {
                        this.has_field.set_field (13, true);
                        this._trajectoryEffect = value;
                    }
                }
                public bool HasTrajectoryEffect {
                    get {
                        return this.has_field.has_field (13);
                    }
                }
                
                //昆仑宗
                private bool _earthRound;
                /// <summary>
                /// earthRound and earthRoundAttack carry the same note but are separate bools at
                /// tags 14 and 15, each with its own presence bit.
                /// </summary>
                public bool earthRound { 
                    get {
                        return this._earthRound;
                    }
                    set {
                        this.has_field.set_field (14, true);
                        this._earthRound = value;
                    }
                }
                public bool HasEarthRound {
                    get {
                        return this.has_field.has_field (14);
                    }
                }
                
                //昆仑宗
                private bool _earthRoundAttack;
                public bool earthRoundAttack { 
                    get {
                        return this._earthRoundAttack;
                    }
                    set {
                        this.has_field.set_field (15, true);
                        this._earthRoundAttack = value;
                    }
                }
                public bool HasEarthRoundAttack {
                    get {
                        return this.has_field.has_field (15);
                    }
                }
                
                //嵩山派
                private bool _isAssault;
                /// <summary>
                /// A bool at tag 16; as with the other flags, false is also the default.
                /// </summary>
                public bool isAssault { 
                    get {
                        return this._isAssault;
                    }
                    set {
                        this.has_field.set_field (16, true);
                        this._isAssault = value;
                    }
                }
                public bool HasIsAssault {
                    get {
                        return this.has_field.has_field (16);
                    }
                }
                
                //药物ID
                private long _healItemId;
                /// <summary>
                /// A long at tag 17; 0 reads back when no item was sent.
                /// </summary>
                public long healItemId { 
                    get {
                        return this._healItemId;
                    }
                    set {
                        this.has_field.set_field (17, true);
                        this._healItemId = value;
                    }
                }
                public bool HasHealItemId {
                    get {
                        return this.has_field.has_field (17);
                    }
                }
                
                //战斗场地威力
                private long _battleFieldPower;
                public long battleFieldPower { 
                    get {
                        return this._battleFieldPower;
                    }
                    set {
                        this.has_field.set_field (18, true);
                        this._battleFieldPower = value;
                    }
                }
                public bool HasBattleFieldPower {
                    get {
                        return this.has_field.has_field (18);
                    }
                }
                
                //天地之势结果
                private bool _tripResult;
                /// <summary>
                /// A bool at tag 19, sent independently of battleField at tag 8.
                /// </summary>
                public bool tripResult { 
                    get {
                        return this._tripResult;
                    }
                    set {
                        this.has_field.set_field (19, true);
                        this._tripResult = value;
                    }
                }
                public bool HasTripResult {
                    get {
                        return this.has_field.has_field (19);
                    }
                }
                
                //天地之势降低
                private long _downSceneEffect;
                /// <summary>
                /// downSceneEffect at tag 20 and upSceneEffect at tag 21 are separate longs and may
                /// both be present.
                /// </summary>
                public long downSceneEffect { 
                    get {
                        return this._downSceneEffect;
                    }
                    set {
                        this.has_field.set_field (20, true);
                        this._downSceneEffect = value;
                    }
                }
                public bool HasDownSceneEffect {
                    get {
                        return this.has_field.has_field (20);
                    }
                }
                
                //天地之势提升
                private long _upSceneEffect;
                public long upSceneEffect { 
                    get {
                        return this._upSceneEffect;
                    }
                    set {
                        this.has_field.set_field (21, true);
                        this._upSceneEffect = value;
                    }
                }
                public bool HasUpSceneEffect {
                    get {
                        return this.has_field.has_field (21);
                    }
                }
                
                /// <summary>
                /// No note is attached; this is an optional bool at tag 22.
                /// </summary>
                private bool _nonoFlag;
                public bool nonoFlag { 
                    get {
                        return this._nonoFlag;
                    }
                    set {
                        this.has_field.set_field (22, true);
                        this._nonoFlag = value;
                    }
                }
                public bool HasNonoFlag {
                    get {
                        return this.has_field.has_field (22);
                    }
                }
                
                //场地持续回合数
                private long _battleFieldTurn;
                /// <summary>
                /// A turn count at tag 23; the border groups keep their own turn counts at tags 25
                /// and 28.
                /// </summary>
                public long battleFieldTurn { 
                    get {
                        return this._battleFieldTurn;
                    }
                    set {
                        this.has_field.set_field (23, true);
                        this._battleFieldTurn = value;
                    }
                }
                public bool HasBattleFieldTurn {
                    get {
                        return this.has_field.has_field (23);
                    }
                }
                
                /// <summary>
                /// upborderType, upborderTurn and upborderPower at tags 24 to 26 mirror
                /// downborderType, downborderTurn and downborderPower at tags 27 to 29; each is its
                /// own optional long and may be sent alone.
                /// </summary>
                private long _upborderType;
                public long upborderType { 
                    get {
                        return this._upborderType;
                    }
                    set {
                        this.has_field.set_field (24, true);
                        this._upborderType = value;
                    }
                }
                public bool HasUpborderType {
                    get {
                        return this.has_field.has_field (24);
                    }
                }
                
                private long _upborderTurn;
                public long upborderTurn { 
                    get {
                        return this._upborderTurn;
                    }
                    set {
                        this.has_field.set_field (25, true);
                        this._upborderTurn = value;
                    }
                }
                public bool HasUpborderTurn {
                    get {
                        return this.has_field.has_field (25);
                    }
                }
                
                private long _upborderPower;
                public long upborderPower { 
                    get {
                        return this._upborderPower;
                    }
                    set {
                        this.has_field.set_field (26, true);
                        this._upborderPower = value;
                    }
                }
                public bool HasUpborderPower {
                    get {
                        return this.has_field.has_field (26);
                    }
                }
                
                /// <summary>
                /// First of the lower group, tags 27 to 29, laid out like the upper group at tags
                /// 24 to 26.
                /// </summary>
                private long _downborderType;
                public long downborderType { 
                    get {
                        return this._downborderType;
                    }
                    set {
                        this.has_field.set_field (27, true);
                        this._downborderType = value;
                    }
                }
                public bool HasDownborderType {
                    get {
                        return this.has_field.has_field (27);
                    }
                }
                
                private long _downborderTurn;
                public long downborderTurn { 
                    get {
                        return this._downborderTurn;
                    }
                    set {
                        this.has_field.set_field (28, true);
                        this._downborderTurn = value;
                    }
                }
                public bool HasDownborderTurn {
                    get {
                        return this.has_field.has_field (28);
                    }
                }
                
                private long _downborderPower;
                public long downborderPower { 
                    get {
                        return this._downborderPower;
                    }
                    set {
                        this.has_field.set_field (29, true);
                        this._downborderPower = value;
                    }
                }
                public bool HasDownborderPower {
                    get {
                        return this.has_field.has_field (29);
                    }
                }
                
                //1双刀  2单刀  3VR
                private long _weaponType;
                /// <summary>
                /// The listed codes start at 1, so an unset field reads 0, outside them; check
                /// HasWeaponType.
                /// </summary>
                public long weaponType { 
                    get {
                        return this._weaponType;
                    }
                    set {
                        this.has_field.set_field (30, true);
                        this._weaponType = value;
                    }
                }
                public bool HasWeaponType {
                    get {
                        return this.has_field.has_field (30);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleSequence BattleSequence 战斗指令</summary>
            public class BattleSequence : SprotoTypeBase {
                /// <summary>
                /// One command in the sequence: the packed attacker positions, the skill used and a
                /// BattleSeqDamage per damage group. It is both the element type of
                /// request.battleSeq and the payload of BattlePassiveSeq, so top-level and
                /// triggered commands share one shape. The count covers tags 0 through 2.
                /// </summary>
                private static int max_field_count = 3;
                public BattleSequence () : base(max_field_count) {
                }

                public BattleSequence (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Each tag goes through its setter, so a decoded command reports HasAttackNos,
                /// HasSkillInfo and HasDamageInfos exactly by what the bytes held.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            // Read as a list of longs in one call; this class stores the numbers
                            // unchanged and does no packing or unpacking.
                            this.attackNos = this.deserialize.read_integer_list ();
                            break;
                        case 1:
                            // The skill record is decoded in full, including its cost and any
                            // nested passive sequences.
                            this.skillInfo = this.deserialize.read_obj<request.BattleSeqSkillInfo> ();
                            break;
                        case 2:
                            this.damageInfos = this.deserialize.read_obj_list<request.BattleSeqDamage> ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes attackNos, skillInfo and damageInfos in tag order; a command with no
                /// damage groups simply leaves tag 2 out.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.attackNos, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_obj (this.skillInfo, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_obj<request.BattleSeqDamage> (this.damageInfos, 2);
                    }
                    return this.serialize.close ();
                }

                
                //攻击位置 int类型  表示2个角色 一个byte存放
                private List<long> _attackNos;
                /// <summary>
                /// The getter returns the stored list, so entries appended later are encoded.
                /// </summary>
                public List<long> attackNos { 
                    get {
                        return this._attackNos;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._attackNos = value;
                    }
                }
                public bool HasAttackNos {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //出招信息
                private request.BattleSeqSkillInfo _skillInfo;
                /// <summary>
                /// One skill record per command, held by reference.
                /// </summary>
                public request.BattleSeqSkillInfo skillInfo { 
                    get {
                        return this._skillInfo;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._skillInfo = value;
                    }
                }
                public bool HasSkillInfo {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //各攻击方受击时扣血信息
                private List<request.BattleSeqDamage> _damageInfos;
                /// <summary>
                /// A list, so one command can carry several damage groups; they are written in list
                /// order.
                /// </summary>
                public List<request.BattleSeqDamage> damageInfos { 
                    get {
                        return this._damageInfos;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._damageInfos = value;
                    }
                }
                public bool HasDamageInfos {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleSkillCost BattleSkillCost 技能消耗</summary>
            public class BattleSkillCost : SprotoTypeBase {
                /// <summary>
                /// The three costs paid for a skill, at tags 0 to 2, referenced from
                /// BattleSeqSkillInfo.skillCost. A cost left unset is not sent and reads 0.
                /// </summary>
                private static int max_field_count = 3;
                public BattleSkillCost () : base(max_field_count) {
                }

                public BattleSkillCost (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// A record that carries only costMp decodes with costHp and costSp at 0 and their
                /// Has properties false.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            this.costHp = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.costMp = this.deserialize.read_integer ();
                            break;
                        case 2:
                            this.costSp = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// A skill that costs only mp, with costMp set alone, writes one field.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.costHp, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_integer (this.costMp, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_integer (this.costSp, 2);
                    }
                    return this.serialize.close ();
                }

                
                //消耗Hp
                private long _costHp;
                /// <summary>
                /// A signed long that is not checked here, so a negative value is stored and sent
                /// as given.
                /// </summary>
                public long costHp { 
                    get {
                        return this._costHp;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._costHp = value;
                    }
                }
                public bool HasCostHp {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //消耗Mp
                private long _costMp;
                public long costMp { 
                    get {
                        return this._costMp;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._costMp = value;
                    }
                }
                public bool HasCostMp {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //消耗Sp
                private long _costSp;
                public long costSp { 
                    get {
                        return this._costSp;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._costSp = value;
                    }
                }
                public bool HasCostSp {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
            }

            ///<summary> Battle_BattleCmdSeq.request.BattleStealInfo BattleStealInfo 吸血信息</summary>
            public class BattleStealInfo : SprotoTypeBase {
                /// <summary>
                /// The amounts drained by one hit, a crit flag, a round number and the mount's
                /// share, held at BattleDamageInfo.stealInfo. The count covers five tags, 0 through
                /// 4.
                /// </summary>
                private static int max_field_count = 5;
                public BattleStealInfo () : base(max_field_count) {
                }

                public BattleStealInfo (byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }

                /// <summary>
                /// Uses the same tag loop as the other records; unknown tags are skipped, so the
                /// five known fields still decode.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag())) {
                        switch (tag) {
                        case 0:
                            this.stealHp = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.stealMp = this.deserialize.read_integer ();
                            break;
                        case 2:
                            this.stealCrit = this.deserialize.read_boolean ();
                            break;
                        case 3:
                            this.battleNo = this.deserialize.read_integer ();
                            break;
                        case 4:
                            this.stealRideHp = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the marked fields in tag order; a drain of hp alone writes one field.
                /// </summary>
                public override int encode(SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field (0)) {
                        this.serialize.write_integer (this.stealHp, 0);
                    }
                    if(this.has_field.has_field (1)) {
                        this.serialize.write_integer (this.stealMp, 1);
                    }
                    if(this.has_field.has_field (2)) {
                        this.serialize.write_boolean (this.stealCrit, 2);
                    }
                    if(this.has_field.has_field (3)) {
                        this.serialize.write_integer (this.battleNo, 3);
                    }
                    if(this.has_field.has_field (4)) {
                        this.serialize.write_integer (this.stealRideHp, 4);
                    }
                    return this.serialize.close ();
                }

                
                //吸取的Hp
                private long _stealHp;
                /// <summary>
                /// stealHp and stealRideHp at tags 0 and 4 are separate amounts, so the rider's
                /// share and the mount's share can both be sent.
                /// </summary>
                public long stealHp { 
                    get {
                        return this._stealHp;
                    }
                    set {
                        this.has_field.set_field (0, true);
                        this._stealHp = value;
                    }
                }
                public bool HasStealHp {
                    get {
                        return this.has_field.has_field (0);
                    }
                }
                
                //吸取的Mp
                private long _stealMp;
                public long stealMp { 
                    get {
                        return this._stealMp;
                    }
                    set {
                        this.has_field.set_field (1, true);
                        this._stealMp = value;
                    }
                }
                public bool HasStealMp {
                    get {
                        return this.has_field.has_field (1);
                    }
                }
                
                //是否暴击
                private bool _stealCrit;
                /// <summary>
                /// The default, false, matches an absent tag 2; HasStealCrit separates the two.
                /// </summary>
                public bool stealCrit { 
                    get {
                        return this._stealCrit;
                    }
                    set {
                        this.has_field.set_field (2, true);
                        this._stealCrit = value;
                    }
                }
                public bool HasStealCrit {
                    get {
                        return this.has_field.has_field (2);
                    }
                }
                
                /// <summary>
                /// No note is attached; this is an optional round number at tag 3, independent of
                /// BattleDamageInfo.battleNo at tag 0.
                /// </summary>
                private long _battleNo;
                public long battleNo { 
                    get {
                        return this._battleNo;
                    }
                    set {
                        this.has_field.set_field (3, true);
                        this._battleNo = value;
                    }
                }
                public bool HasBattleNo {
                    get {
                        return this.has_field.has_field (3);
                    }
                }
                
                //坐骑吸取的Hp
                private long _stealRideHp;
                public long stealRideHp { 
                    get {
                        return this._stealRideHp;
                    }
                    set {
                        this.has_field.set_field (4, true);
                        this._stealRideHp = value;
                    }
                }
                public bool HasStealRideHp {
                    get {
                        return this.has_field.has_field (4);
                    }
                }
            }
        }
    }
}
