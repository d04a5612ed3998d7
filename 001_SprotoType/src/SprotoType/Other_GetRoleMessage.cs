/*
 * Defines the request and response messages for Other_GetRoleMessage as Sproto objects. The
 * request sends two integers, type and targetRid. The response returns isOK, targetRid and five
 * dictionaries of roleMessageInfo entries on tags 2 to 6. roleMessageInfo is itself a 15-field
 * Sproto object nested in the response. When the response is decoded, each dictionary is rebuilt
 * with each entry's key taken from that entry's uniqueIndex. Every type follows the same scheme:
 * setters flag a tag in has_field, encode writes only flagged tags in order, and the buffer
 * constructors decode through the setters.
 */
namespace SprotoType {
    using System.Collections.Generic;

    /// <summary>
    /// Serves only as a container for the nested message types; its constructor does nothing.
    /// </summary>
    public class Other_GetRoleMessage {
        public Other_GetRoleMessage() {
        }
        /// <summary>
        /// Outgoing message with tag 0 type and tag 1 targetRid.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Matches the two request tags.
            /// </summary>
            private static int max_field_count = 2;
            private long _type;
            private long _targetRid;
            public long type {
                get {
                    return _type;
                }
                set {
                    base.has_field.set_field(0, true);
                    _type = value;
                }
            }
            public bool HasType {
                get {
                    return base.has_field.has_field(0);
                }
            }
            /// <summary>
            /// Flags tag 1 whenever it is assigned, including to 0, so HasTargetRid is the only way
            /// to tell whether it was sent.
            /// </summary>
            public long targetRid {
                get {
                    return _targetRid;
                }
                set {
                    base.has_field.set_field(1, true);
                    _targetRid = value;
                }
            }
            public bool HasTargetRid {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Creates an empty request with neither tag flagged.
            /// </summary>
            public request() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// The base constructor takes the buffer, then decode runs on it, so both fields are
            /// flagged if they were received.
            /// </summary>
            public request(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Reads tags until read_tag returns -1, reads tags 0 and 1 as integers and skips any
            /// other tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.type = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.targetRid = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// For example, a request with type = 2 and targetRid = 1001 writes tags 0 and 1; one
            /// with only type set writes tag 0 alone.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.type, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.targetRid, 1);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Reply message with tag 0 isOK, 1 targetRid, and tags 2 to 6 for the guild, pvp, team,
        /// trade and friend dictionaries.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            /// <summary>
            /// Matches the seven response tags, 0 to 6.
            /// </summary>
            private static int max_field_count = 7;
            private bool _isOK;
            private long _targetRid;
            /// <summary>
            /// Each of the five dictionary fields maps a long key to a roleMessageInfo entry. When
            /// decoded, the key is taken from the entry's own uniqueIndex.
            /// </summary>
            private Dictionary<long, roleMessageInfo> _guildMessageList;
            private Dictionary<long, roleMessageInfo> _pvpMessageList;
            private Dictionary<long, roleMessageInfo> _teamMessageList;
            private Dictionary<long, roleMessageInfo> _tradeMessageList;
            private Dictionary<long, roleMessageInfo> _friendMessageList;
            /// <summary>
            /// A boolean on tag 0; setting false still flags it, so HasIsOK separates an explicit
            /// false from an absent field.
            /// </summary>
            public bool isOK {
                get {
                    return _isOK;
                }
                set {
                    base.has_field.set_field(0, true);
                    _isOK = value;
                }
            }
            public bool HasIsOK {
                get {
                    return base.has_field.has_field(0);
                }
            }
            /// <summary>
            /// Flags tag 1; this is the response's own copy of targetRid, independent of the
            /// request's.
            /// </summary>
            public long targetRid {
                get {
                    return _targetRid;
                }
                set {
                    base.has_field.set_field(1, true);
                    _targetRid = value;
                }
            }
            public bool HasTargetRid {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Assigning any dictionary, even an empty one, flags tag 2. HasGuildMessageList then
            /// tells an empty list apart from one that was never set, and the getter returns null
            /// in the unset case.
            /// </summary>
            public Dictionary<long, roleMessageInfo> guildMessageList {
                get {
                    return _guildMessageList;
                }
                set {
                    base.has_field.set_field(2, true);
                    _guildMessageList = value;
                }
            }
            public bool HasGuildMessageList {
                get {
                    return base.has_field.has_field(2);
                }
            }
            /// <summary>
            /// Same pattern on tag 3.
            /// </summary>
            public Dictionary<long, roleMessageInfo> pvpMessageList {
                get {
                    return _pvpMessageList;
                }
                set {
                    base.has_field.set_field(3, true);
                    _pvpMessageList = value;
                }
            }
            public bool HasPvpMessageList {
                get {
                    return base.has_field.has_field(3);
                }
            }
            /// <summary>
            /// Same pattern on tag 4.
            /// </summary>
            public Dictionary<long, roleMessageInfo> teamMessageList {
                get {
                    return _teamMessageList;
                }
                set {
                    base.has_field.set_field(4, true);
                    _teamMessageList = value;
                }
            }
            public bool HasTeamMessageList {
                get {
                    return base.has_field.has_field(4);
                }
            }
            /// <summary>
            /// Same pattern on tag 5.
            /// </summary>
            public Dictionary<long, roleMessageInfo> tradeMessageList {
                get {
                    return _tradeMessageList;
                }
                set {
                    base.has_field.set_field(5, true);
                    _tradeMessageList = value;
                }
            }
            public bool HasTradeMessageList {
                get {
                    return base.has_field.has_field(5);
                }
            }
            /// <summary>
            /// Same pattern on tag 6, the highest response tag, which is why max_field_count is 7.
            /// </summary>
            public Dictionary<long, roleMessageInfo> friendMessageList {
                get {
                    return _friendMessageList;
                }
                set {
                    base.has_field.set_field(6, true);
                    _friendMessageList = value;
                }
            }
            public bool HasFriendMessageList {
                get {
                    return base.has_field.has_field(6);
                }
            }
            /// <summary>
            /// Creates an empty response; every dictionary getter returns null until set.
            /// </summary>
            public response() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// Decodes right after the base constructor has taken the buffer.
            /// </summary>
            public response(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Reads tags until read_tag returns -1. Tag 0 is read as a boolean, tag 1 as an
            /// integer, and tags 2 to 6 as maps of roleMessageInfo; any other tag is skipped.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.targetRid = this.deserialize.read_integer();
                            break;
                        case 2:
                            // The selector v => v.uniqueIndex supplies each entry's key, so an
                            // entry decoded with uniqueIndex 42 lands under key 42. An entry
                            // without tag 12 reads back uniqueIndex 0 from the getter and is keyed
                            // 0.
                            this.guildMessageList = this.deserialize.read_map<long, roleMessageInfo>(((v) => v.uniqueIndex));
                            break;
                        case 3:
                            this.pvpMessageList = this.deserialize.read_map<long, roleMessageInfo>(((v) => v.uniqueIndex));
                            break;
                        case 4:
                            this.teamMessageList = this.deserialize.read_map<long, roleMessageInfo>(((v) => v.uniqueIndex));
                            break;
                        case 5:
                            this.tradeMessageList = this.deserialize.read_map<long, roleMessageInfo>(((v) => v.uniqueIndex));
                            break;
                        case 6:
                            this.friendMessageList = this.deserialize.read_map<long, roleMessageInfo>(((v) => v.uniqueIndex));
                            break;
                        default:
                            // Unknown tags are skipped so that a response with extra fields still
                            // decodes.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes flagged fields in tag order, passing each dictionary to write_obj&lt;long,
            /// roleMessageInfo&gt;. decode rebuilds each key from its entry's uniqueIndex, so keep
            /// every dictionary key equal to its entry's uniqueIndex, or a round trip will re-key
            /// the entries.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.isOK, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.targetRid, 1);
                }
                if (this.has_field.has_field(2)) {
                    // Only written when guildMessageList has been assigned; the same check guards
                    // tags 3 to 6.
                    this.serialize.write_obj<long, roleMessageInfo>(this.guildMessageList, 2);
                }
                if (this.has_field.has_field(3)) {
                    this.serialize.write_obj<long, roleMessageInfo>(this.pvpMessageList, 3);
                }
                if (this.has_field.has_field(4)) {
                    this.serialize.write_obj<long, roleMessageInfo>(this.teamMessageList, 4);
                }
                if (this.has_field.has_field(5)) {
                    this.serialize.write_obj<long, roleMessageInfo>(this.tradeMessageList, 5);
                }
                if (this.has_field.has_field(6)) {
                    this.serialize.write_obj<long, roleMessageInfo>(this.friendMessageList, 6);
                }
                // The value close reports is returned after all seven possible fields have been
                // considered.
                return this.serialize.close();
            }
            /// <summary>
            /// Entry type stored in the five response dictionaries. It has 15 fields on tags 0 to
            /// 14; tag 12, uniqueIndex, also serves as the dictionary key on decode.
            /// </summary>
            public class roleMessageInfo : Sproto.SprotoTypeBase {
                /// <summary>
                /// Matches the fifteen tags, 0 to 14.
                /// </summary>
                private static int max_field_count = 15;
                private long _rid;
                private long _type;
                private long _date;
                private long _overDate;
                private long _sendRid;
                private bool _readFlg;
                private long _senderLevel;
                private long _senderTrans;
                private long _senderHeadId;
                private long _senderImageId;
                private long _senderRideImageId;
                private long _teamType;
                private long _uniqueIndex;
                private long _guildType;
                private string _senderName;
                /// <summary>
                /// Flags tag 0; the other fourteen setters follow the same pattern with their own
                /// tag.
                /// </summary>
                public long rid {
                    get {
                        return _rid;
                    }
                    set {
                        base.has_field.set_field(0, true);
                        _rid = value;
                    }
                }
                public bool HasRid {
                    get {
                        return base.has_field.has_field(0);
                    }
                }
                public long type {
                    get {
                        return _type;
                    }
                    set {
                        base.has_field.set_field(1, true);
                        _type = value;
                    }
                }
                public bool HasType {
                    get {
                        return base.has_field.has_field(1);
                    }
                }
                public long date {
                    get {
                        return _date;
                    }
                    set {
                        base.has_field.set_field(2, true);
                        _date = value;
                    }
                }
                public bool HasDate {
                    get {
                        return base.has_field.has_field(2);
                    }
                }
                public long overDate {
                    get {
                        return _overDate;
                    }
                    set {
                        base.has_field.set_field(3, true);
                        _overDate = value;
                    }
                }
                public bool HasOverDate {
                    get {
                        return base.has_field.has_field(3);
                    }
                }
                public long sendRid {
                    get {
                        return _sendRid;
                    }
                    set {
                        base.has_field.set_field(4, true);
                        _sendRid = value;
                    }
                }
                public bool HasSendRid {
                    get {
                        return base.has_field.has_field(4);
                    }
                }
                /// <summary>
                /// A boolean on tag 5, the only boolean in this type; assigning false still flags
                /// it.
                /// </summary>
                public bool readFlg {
                    get {
                        return _readFlg;
                    }
                    set {
                        base.has_field.set_field(5, true);
                        _readFlg = value;
                    }
                }
                public bool HasReadFlg {
                    get {
                        return base.has_field.has_field(5);
                    }
                }
                public long senderLevel {
                    get {
                        return _senderLevel;
                    }
                    set {
                        base.has_field.set_field(6, true);
                        _senderLevel = value;
                    }
                }
                public bool HasSenderLevel {
                    get {
                        return base.has_field.has_field(6);
                    }
                }
                public long senderTrans {
                    get {
                        return _senderTrans;
                    }
                    set {
                        base.has_field.set_field(7, true);
                        _senderTrans = value;
                    }
                }
                public bool HasSenderTrans {
                    get {
                        return base.has_field.has_field(7);
                    }
                }
                public long senderHeadId {
                    get {
                        return _senderHeadId;
                    }
                    set {
                        base.has_field.set_field(8, true);
                        _senderHeadId = value;
                    }
                }
                public bool HasSenderHeadId {
                    get {
                        return base.has_field.has_field(8);
                    }
                }
                public long senderImageId {
                    get {
                        return _senderImageId;
                    }
                    set {
                        base.has_field.set_field(9, true);
                        _senderImageId = value;
                    }
                }
                public bool HasSenderImageId {
                    get {
                        return base.has_field.has_field(9);
                    }
                }
                public long senderRideImageId {
                    get {
                        return _senderRideImageId;
                    }
                    set {
                        base.has_field.set_field(10, true);
                        _senderRideImageId = value;
                    }
                }
                public bool HasSenderRideImageId {
                    get {
                        return base.has_field.has_field(10);
                    }
                }
                public long teamType {
                    get {
                        return _teamType;
                    }
                    set {
                        base.has_field.set_field(11, true);
                        _teamType = value;
                    }
                }
                public bool HasTeamType {
                    get {
                        return base.has_field.has_field(11);
                    }
                }
                /// <summary>
                /// Flags tag 12. Set it on each entry before the entry is encoded, because a
                /// receiver that decodes with read_map and this selector keys the entry by this
                /// value, or by 0 if it is missing.
                /// </summary>
                public long uniqueIndex {
                    get {
                        return _uniqueIndex;
                    }
                    set {
                        base.has_field.set_field(12, true);
                        _uniqueIndex = value;
                    }
                }
                public bool HasUniqueIndex {
                    get {
                        return base.has_field.has_field(12);
                    }
                }
                public long guildType {
                    get {
                        return _guildType;
                    }
                    set {
                        base.has_field.set_field(13, true);
                        _guildType = value;
                    }
                }
                public bool HasGuildType {
                    get {
                        return base.has_field.has_field(13);
                    }
                }
                /// <summary>
                /// A string on tag 14, the only string in this type and the highest tag.
                /// </summary>
                public string senderName {
                    get {
                        return _senderName;
                    }
                    set {
                        base.has_field.set_field(14, true);
                        _senderName = value;
                    }
                }
                public bool HasSenderName {
                    get {
                        return base.has_field.has_field(14);
                    }
                }
                /// <summary>
                /// Creates an entry with no field flagged; when entries are built for a dictionary,
                /// assign uniqueIndex as described above.
                /// </summary>
                public roleMessageInfo() : 
                        base(max_field_count) {
                }
                /// <summary>
                /// Decodes right after the base constructor has taken the buffer, so a standalone
                /// entry can be read from its own bytes.
                /// </summary>
                public roleMessageInfo(byte[] buffer) : 
                        base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Reads tags until read_tag returns -1. Tag 5 is read as a boolean, tag 14 as a
                /// string, and tags 0 to 4 and 6 to 13 as integers; the reader for each tag must
                /// match the writer in encode.
                /// </summary>
                protected override void decode() {
                    int tag = -1;
                    while ((-1 != (tag = this.deserialize.read_tag()))) {
                        switch (tag) {
                            case 0:
                                this.rid = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.type = this.deserialize.read_integer();
                                break;
                            case 2:
                                this.date = this.deserialize.read_integer();
                                break;
                            case 3:
                                this.overDate = this.deserialize.read_integer();
                                break;
                            case 4:
                                this.sendRid = this.deserialize.read_integer();
                                break;
                            case 5:
                                this.readFlg = this.deserialize.read_boolean();
                                break;
                            case 6:
                                this.senderLevel = this.deserialize.read_integer();
                                break;
                            case 7:
                                this.senderTrans = this.deserialize.read_integer();
                                break;
                            case 8:
                                this.senderHeadId = this.deserialize.read_integer();
                                break;
                            case 9:
                                this.senderImageId = this.deserialize.read_integer();
                                break;
                            case 10:
                                this.senderRideImageId = this.deserialize.read_integer();
                                break;
                            case 11:
                                this.teamType = this.deserialize.read_integer();
                                break;
                            // Decoding uniqueIndex through its setter also flags tag 12, so an
                            // entry that arrived with it will send it again when re-encoded.
                            case 12:
                                this.uniqueIndex = this.deserialize.read_integer();
                                break;
                            case 13:
                                this.guildType = this.deserialize.read_integer();
                                break;
                            case 14:
                                this.senderName = this.deserialize.read_string();
                                break;
                            // Any tag above 14 is skipped without ending the loop.
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                /// <summary>
                /// Writes each flagged field in tag order, 0 to 14. An entry with only rid = 3 and
                /// uniqueIndex = 42 set produces tags 0 and 12 and nothing else.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream) {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)) {
                        this.serialize.write_integer(this.rid, 0);
                    }
                    if (this.has_field.has_field(1)) {
                        this.serialize.write_integer(this.type, 1);
                    }
                    if (this.has_field.has_field(2)) {
                        this.serialize.write_integer(this.date, 2);
                    }
                    if (this.has_field.has_field(3)) {
                        this.serialize.write_integer(this.overDate, 3);
                    }
                    if (this.has_field.has_field(4)) {
                        this.serialize.write_integer(this.sendRid, 4);
                    }
                    // Uses write_boolean to match the read_boolean in decode for tag 5.
                    if (this.has_field.has_field(5)) {
                        this.serialize.write_boolean(this.readFlg, 5);
                    }
                    if (this.has_field.has_field(6)) {
                        this.serialize.write_integer(this.senderLevel, 6);
                    }
                    if (this.has_field.has_field(7)) {
                        this.serialize.write_integer(this.senderTrans, 7);
                    }
                    if (this.has_field.has_field(8)) {
                        this.serialize.write_integer(this.senderHeadId, 8);
                    }
                    if (this.has_field.has_field(9)) {
                        this.serialize.write_integer(this.senderImageId, 9);
                    }
                    if (this.has_field.has_field(10)) {
                        this.serialize.write_integer(this.senderRideImageId, 10);
                    }
                    if (this.has_field.has_field(11)) {
                        this.serialize.write_integer(this.teamType, 11);
                    }
                    if (this.has_field.has_field(12)) {
                        this.serialize.write_integer(this.uniqueIndex, 12);
                    }
                    if (this.has_field.has_field(13)) {
                        this.serialize.write_integer(this.guildType, 13);
                    }
                    // Uses write_string to match the read_string in decode for tag 14.
                    if (this.has_field.has_field(14)) {
                        this.serialize.write_string(this.senderName, 14);
                    }
                    return this.serialize.close();
                }
            }
        }
    }
}
