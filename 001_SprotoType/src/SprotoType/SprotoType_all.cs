/*
 * Defines the message bodies for a set of role operations. Each outer class groups a nested
 * request and sometimes a response, and both extend Sproto.SprotoTypeBase. Every nested class
 * keeps its values in private backing fields, and each property setter also marks that field's tag
 * in the inherited has_field record. encode looks only at that record when it decides what to
 * write. The byte-array constructor runs decode, which reads tags until read_tag returns -1, sends
 * known tags through the same setters and skips the rest. A caller builds a message, sets only the
 * fields to be sent, and then calls encode with a SprotoStream.
 */
namespace SprotoType
{
    using global::System;
    using global::System.Collections.Generic;
    using global::Sproto;

    /// <summary>
    /// Holds only a request type with a single boolean; no response class is declared under this
    /// name, so nothing here decodes a reply.
    /// </summary>
    public class Role_LockTrans
    {
        public Role_LockTrans() { }
        /// <summary>
        /// Carries one field, transLock, on tag 0; an instance made with the parameterless
        /// constructor encodes to a body with no fields until transLock is assigned.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Builds an empty message for sending; no setter has run yet, so encode will skip
            /// transLock unless it is assigned later.
            /// </summary>
            public request () : base(max_field_count) {}
            /// <summary>
            /// The base constructor receives the buffer first and decode runs afterwards, because
            /// decode reads through the inherited deserialize member; every field found in the
            /// buffer is stored through its setter and so is marked present.
            /// </summary>
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Tells the base how many tags this class declares; it must equal the number of
            /// members in the fields enum, here 1 for tag 0. Being static, it is initialised before
            /// either constructor hands it to base.
            /// </summary>
            private static int max_field_count = 1;
            /// <summary>
            /// Each member's numeric value is the wire tag, so renumbering a member changes the
            /// encoded message and breaks agreement with the peer that reads it.
            /// </summary>
            private enum fields {
                transLock = 0,
            }
            private bool _transLock;
            /// <summary>
            /// The setter marks the tag present before it stores the value, so assigning false
            /// still sends the field; only a message whose setter never ran leaves transLock off
            /// the wire.
            /// </summary>
            public bool transLock {
                set {
                    has_field.set_field((int)fields.transLock, true);
                    this._transLock = value;
                }
                get {
                        return this._transLock;
                }
            }
            /// <summary>
            /// Separates "never set" from "set to false": after decoding a buffer without tag 0,
            /// transLock reads false and HasTransLock also reads false.
            /// </summary>
            public bool HasTransLock {
                get {
                    return has_field.has_field((int)fields.transLock);
                }
            }
            /// <summary>
            /// Walks the decoded tags one at a time; fields may arrive in any order, because each
            /// tag is matched in the switch independently.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                // read_tag returning -1 is the only exit from the loop, so a message with no
                // fields decodes to an object whose Has properties are all false.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.transLock:
                            transLock = deserialize.read_boolean();
                            break;
                        // Tags this class does not know are consumed and dropped rather than
                        // rejected, so a buffer carrying extra fields still decodes its known
                        // ones.
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes only fields whose presence bit is set and returns whatever serialize.close
            /// reports for the finished body; open must run before any write and close after the
            /// last one.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                // Re-encoding a decoded request reproduces transLock only if tag 0 was in the
                // source buffer, because decode sets presence through the setter.
                if (has_field.has_field((int)fields.transLock)) {
                    serialize.write_boolean (this.transLock, (int)fields.transLock);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// Carries a request with no fields at all; the message type itself is the whole content.
    /// </summary>
    public class Role_LoginComplete
    {
        public Role_LoginComplete() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Zero tags are declared, so no fields enum or properties exist and the presence
            /// record has nothing to track.
            /// </summary>
            private static int max_field_count = 0;
            protected override void decode() {
                int tag = -1;
                // Even with no known fields the loop still runs, consuming and discarding any tags
                // the buffer happens to hold until read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Opens and immediately closes the serializer, so the encoded body contains no field
            /// entries.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// Same empty shape as Role_LoginComplete: a request with no fields whose encode writes nothing
    /// between open and close.
    /// </summary>
    public class Role_LoopBattle
    {
        public Role_LoopBattle() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 0;
            /// <summary>
            /// Any tag present in the buffer falls to the default branch, since this request
            /// declares none.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// Wraps a single boolean flag on tag 0, sent only after isLoop has been assigned.
    /// </summary>
    public class Role_LoopBattleFlg
    {
        public Role_LoopBattleFlg() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 1;
            private enum fields {
                isLoop = 0,
            }
            private bool _isLoop;
            /// <summary>
            /// Assigning isLoop = false marks tag 0 present, so encode writes the false value;
            /// leaving it unassigned omits the tag entirely.
            /// </summary>
            public bool isLoop {
                set {
                    has_field.set_field((int)fields.isLoop, true);
                    this._isLoop = value;
                }
                get {
                        return this._isLoop;
                }
            }
            public bool HasIsLoop {
                get {
                    return has_field.has_field((int)fields.isLoop);
                }
            }
            /// <summary>
            /// The only recognised tag is 0; any other tag is skipped.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.isLoop:
                            isLoop = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.isLoop)) {
                    serialize.write_boolean (this.isLoop, (int)fields.isLoop);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// Pairs a request that sends one string with a response that returns a boolean result and a
    /// string.
    /// </summary>
    public class Role_NewChangeRoleName
    {
        public Role_NewChangeRoleName() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 1;
            private enum fields {
                newName = 0,
            }
            private string _newName;
            /// <summary>
            /// Assigning null still marks the field present, so HasNewName alone does not prove the
            /// value is a non-null string.
            /// </summary>
            public string newName {
                set {
                    has_field.set_field((int)fields.newName, true);
                    this._newName = value;
                }
                get {
                        return this._newName;
                }
            }
            public bool HasNewName {
                get {
                    return has_field.has_field((int)fields.newName);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.newName:
                            // The decoded string is assigned through the property, which also
                            // records tag 0 as present.
                            newName = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.newName)) {
                    serialize.write_string (this.newName, (int)fields.newName);
                }
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// The response reuses the name newName but puts it on tag 1, after isOK on tag 0, so
        /// request and response tags must not be mixed up when changing either one.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Two tags, 0 and 1, matching the two enum members below.
            /// </summary>
            private static int max_field_count = 2;
            private enum fields {
                isOK = 0,
                newName = 1,
            }
            private bool _isOK;
            public bool isOK {
                set {
                    has_field.set_field((int)fields.isOK, true);
                    this._isOK = value;
                }
                get {
                        return this._isOK;
                }
            }
            public bool HasIsOK {
                get {
                    return has_field.has_field((int)fields.isOK);
                }
            }
            private string _newName;
            public string newName {
                set {
                    has_field.set_field((int)fields.newName, true);
                    this._newName = value;
                }
                get {
                        return this._newName;
                }
            }
            public bool HasNewName {
                get {
                    return has_field.has_field((int)fields.newName);
                }
            }
            /// <summary>
            /// A buffer holding only tag 1 leaves isOK false with HasIsOK false, while newName and
            /// HasNewName are both filled in.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.isOK:
                            isOK = deserialize.read_boolean();
                            break;
                        case (int)fields.newName:
                            newName = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes isOK before newName, following the enum's ascending tag order; a new field
            /// should take tag 2 and be written after these.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.isOK)) {
                    serialize.write_boolean (this.isOK, (int)fields.isOK);
                }
                if (has_field.has_field((int)fields.newName)) {
                    serialize.write_string (this.newName, (int)fields.newName);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request that sends a long id together with optional nested ItemInfo and PetInfo objects.
    /// </summary>
    public class Role_NewDownload
    {
        public Role_NewDownload() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Three tags, 0 through 2; the nested object types bring their own field counts, which
            /// this value does not include.
            /// </summary>
            private static int max_field_count = 3;
            private enum fields {
                downloadRid = 0,
                itemInfo = 1,
                petInfo = 2,
            }
            private long _downloadRid;
            /// <summary>
            /// Decoded with read_integer and encoded with write_integer, so the id travels as a
            /// sproto integer on tag 0.
            /// </summary>
            public long downloadRid {
                set {
                    has_field.set_field((int)fields.downloadRid, true);
                    this._downloadRid = value;
                }
                get {
                        return this._downloadRid;
                }
            }
            public bool HasDownloadRid {
                get {
                    return has_field.has_field((int)fields.downloadRid);
                }
            }
            private ItemInfo _itemInfo;
            /// <summary>
            /// Holds a nested message; the setter marks tag 1 present whatever reference is
            /// assigned, including null.
            /// </summary>
            public ItemInfo itemInfo {
                set {
                    has_field.set_field((int)fields.itemInfo, true);
                    this._itemInfo = value;
                }
                get {
                        return this._itemInfo;
                }
            }
            public bool HasItemInfo {
                get {
                    return has_field.has_field((int)fields.itemInfo);
                }
            }
            private PetInfo _petInfo;
            public PetInfo petInfo {
                set {
                    has_field.set_field((int)fields.petInfo, true);
                    this._petInfo = value;
                }
                get {
                        return this._petInfo;
                }
            }
            public bool HasPetInfo {
                get {
                    return has_field.has_field((int)fields.petInfo);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.downloadRid:
                            downloadRid = deserialize.read_integer();
                            break;
                        case (int)fields.itemInfo:
                            // read_obj builds a new ItemInfo from the nested bytes; that object is
                            // then stored through the setter.
                            itemInfo = deserialize.read_obj<ItemInfo> ();
                            break;
                        case (int)fields.petInfo:
                            petInfo = deserialize.read_obj<PetInfo> ();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                // Example: with downloadRid = 5 and petInfo set but itemInfo never assigned,
                // encode writes tag 0 and tag 2 and skips tag 1.
                if (has_field.has_field((int)fields.downloadRid)) {
                    serialize.write_integer (this.downloadRid, (int)fields.downloadRid);
                }
                if (has_field.has_field((int)fields.itemInfo)) {
                    // The nested object is serialised inside this message's body under tag 1.
                    serialize.write_obj (this.itemInfo, (int)fields.itemInfo);
                }
                if (has_field.has_field((int)fields.petInfo)) {
                    serialize.write_obj (this.petInfo, (int)fields.petInfo);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// Has the same shape as Role_NewDownload, with an upload id on tag 0 and the same nested item
    /// and pet objects on tags 1 and 2.
    /// </summary>
    public class Role_NewUpload
    {
        public Role_NewUpload() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 3;
            private enum fields {
                uploadRid = 0,
                itemInfo = 1,
                petInfo = 2,
            }
            private long _uploadRid;
            /// <summary>
            /// The id on tag 0 is a long and is read with read_integer, the same as downloadRid in
            /// the download request.
            /// </summary>
            public long uploadRid {
                set {
                    has_field.set_field((int)fields.uploadRid, true);
                    this._uploadRid = value;
                }
                get {
                        return this._uploadRid;
                }
            }
            public bool HasUploadRid {
                get {
                    return has_field.has_field((int)fields.uploadRid);
                }
            }
            private ItemInfo _itemInfo;
            public ItemInfo itemInfo {
                set {
                    has_field.set_field((int)fields.itemInfo, true);
                    this._itemInfo = value;
                }
                get {
                        return this._itemInfo;
                }
            }
            public bool HasItemInfo {
                get {
                    return has_field.has_field((int)fields.itemInfo);
                }
            }
            private PetInfo _petInfo;
            public PetInfo petInfo {
                set {
                    has_field.set_field((int)fields.petInfo, true);
                    this._petInfo = value;
                }
                get {
                        return this._petInfo;
                }
            }
            public bool HasPetInfo {
                get {
                    return has_field.has_field((int)fields.petInfo);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.uploadRid:
                            // Matched by tag number only; the name uploadRid never appears in the
                            // encoded bytes.
                            uploadRid = deserialize.read_integer();
                            break;
                        case (int)fields.itemInfo:
                            itemInfo = deserialize.read_obj<ItemInfo> ();
                            break;
                        case (int)fields.petInfo:
                            petInfo = deserialize.read_obj<PetInfo> ();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                // The three checks run in tag order 0, 1, 2, so the written fields come out in
                // ascending tags whichever were set.
                if (has_field.has_field((int)fields.uploadRid)) {
                    serialize.write_integer (this.uploadRid, (int)fields.uploadRid);
                }
                if (has_field.has_field((int)fields.itemInfo)) {
                    serialize.write_obj (this.itemInfo, (int)fields.itemInfo);
                }
                if (has_field.has_field((int)fields.petInfo)) {
                    serialize.write_obj (this.petInfo, (int)fields.petInfo);
                }
                return this.serialize.close ();
            }
        }
    }
    // 多才多艺之主界面处理
    public class Role_NomalHandle
    {
        /// <summary>
        /// Holds an enum plus a request/response pair; the outer class has no state of its own.
        /// </summary>
        public Role_NomalHandle() { }
        /// <summary>
        /// ANSWER_TEACHER has the implicit value 0. The request's type property is a plain long, so
        /// a caller has to cast the member. Inside the nested classes the name type resolves to the
        /// long property, so this enum must be written in qualified form there.
        /// </summary>
        public enum type {
            ANSWER_TEACHER,
        }
        /// <summary>
        /// Sends a numeric kind, a numeric extra value and a string, on tags 0, 1 and 2.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 3;
            private enum fields {
                type = 0,
                extra = 1,
                str = 2,
            }
            private long _type;
            /// <summary>
            /// Stores the operation kind as a long; nothing in this class checks it against the
            /// values of the outer enum.
            /// </summary>
            public long type {
                set {
                    has_field.set_field((int)fields.type, true);
                    this._type = value;
                }
                get {
                        return this._type;
                }
            }
            public bool HasType {
                get {
                    return has_field.has_field((int)fields.type);
                }
            }
            private long _extra;
            public long extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            private string _str;
            /// <summary>
            /// A free-form string on tag 2, read with read_string and sent only after the setter
            /// has run.
            /// </summary>
            public string str {
                set {
                    has_field.set_field((int)fields.str, true);
                    this._str = value;
                }
                get {
                        return this._str;
                }
            }
            public bool HasStr {
                get {
                    return has_field.has_field((int)fields.str);
                }
            }
            /// <summary>
            /// Example: a buffer holding tags 0 and 2 fills type and str, while extra stays 0 and
            /// HasExtra stays false.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.type:
                            type = deserialize.read_integer();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_integer();
                            break;
                        case (int)fields.str:
                            str = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Each field is checked against the presence record separately, so any mix of the
            /// three can be sent.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.type)) {
                    serialize.write_integer (this.type, (int)fields.type);
                }
                if (has_field.has_field((int)fields.extra)) {
                    serialize.write_integer (this.extra, (int)fields.extra);
                }
                if (has_field.has_field((int)fields.str)) {
                    serialize.write_string (this.str, (int)fields.str);
                }
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// The reply echoes a type on tag 0, returns a list of RoleSwitchInfo entries on tag 1, and
        /// puts extra on tag 2 as a string, whereas the request's extra is a long on tag 1.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 3;
            private enum fields {
                type = 0,
                cmdInfo = 1,
                extra = 2,
            }
            private long _type;
            public long type {
                set {
                    has_field.set_field((int)fields.type, true);
                    this._type = value;
                }
                get {
                        return this._type;
                }
            }
            public bool HasType {
                get {
                    return has_field.has_field((int)fields.type);
                }
            }
            private List<RoleSwitchInfo> _cmdInfo;
            /// <summary>
            /// The setter stores the list reference it is given, and the field counts as present
            /// even when the list is empty or null.
            /// </summary>
            public List<RoleSwitchInfo> cmdInfo {
                set {
                    has_field.set_field((int)fields.cmdInfo, true);
                    this._cmdInfo = value;
                }
                get {
                        return this._cmdInfo;
                }
            }
            public bool HasCmdInfo {
                get {
                    return has_field.has_field((int)fields.cmdInfo);
                }
            }
            private string _extra;
            public string extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.type:
                            type = deserialize.read_integer();
                            break;
                        case (int)fields.cmdInfo:
                            // read_obj_list decodes the whole list of nested RoleSwitchInfo
                            // messages for tag 1 in one call.
                            cmdInfo = deserialize.read_obj_list<RoleSwitchInfo>();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.type)) {
                    serialize.write_integer (this.type, (int)fields.type);
                }
                if (has_field.has_field((int)fields.cmdInfo)) {
                    // The generic argument picks the list overload of write_obj, the encoding side
                    // of read_obj_list in decode.
                    serialize.write_obj<RoleSwitchInfo>(this.cmdInfo, (int)fields.cmdInfo);
                }
                if (has_field.has_field((int)fields.extra)) {
                    serialize.write_string (this.extra, (int)fields.extra);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request with a numeric action and a string extra, answered by pet and mm box lists plus a
    /// flag.
    /// </summary>
    public class Role_PetBoxInfoHandle
    {
        public Role_PetBoxInfoHandle() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 2;
            private enum fields {
                action = 0,
                extra = 1,
            }
            private long _action;
            /// <summary>
            /// The action code on tag 0; this class places no limits on its value.
            /// </summary>
            public long action {
                set {
                    has_field.set_field((int)fields.action, true);
                    this._action = value;
                }
                get {
                        return this._action;
                }
            }
            public bool HasAction {
                get {
                    return has_field.has_field((int)fields.action);
                }
            }
            private string _extra;
            public string extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.action:
                            action = deserialize.read_integer();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes action before extra, in tag order 0 then 1.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.action)) {
                    serialize.write_integer (this.action, (int)fields.action);
                }
                if (has_field.has_field((int)fields.extra)) {
                    serialize.write_string (this.extra, (int)fields.extra);
                }
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// Four tags, 0 through 3: two lists of nested box entries, a string, and the isMM flag.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 4;
            private enum fields {
                petBoxInfo = 0,
                mmBoxInfo = 1,
                extra = 2,
                isMM = 3,
            }
            private List<petBoxInfo> _petBoxInfo;
            /// <summary>
            /// The property shares its name with its element type petBoxInfo, so in this class the
            /// bare name can mean either the type or the property depending on where it appears.
            /// </summary>
            public List<petBoxInfo> petBoxInfo {
                set {
                    has_field.set_field((int)fields.petBoxInfo, true);
                    this._petBoxInfo = value;
                }
                get {
                        return this._petBoxInfo;
                }
            }
            public bool HasPetBoxInfo {
                get {
                    return has_field.has_field((int)fields.petBoxInfo);
                }
            }
            private List<mmBoxInfo> _mmBoxInfo;
            /// <summary>
            /// The same naming overlap as petBoxInfo: a property mmBoxInfo holding a list of the
            /// mmBoxInfo type, on tag 1.
            /// </summary>
            public List<mmBoxInfo> mmBoxInfo {
                set {
                    has_field.set_field((int)fields.mmBoxInfo, true);
                    this._mmBoxInfo = value;
                }
                get {
                        return this._mmBoxInfo;
                }
            }
            public bool HasMmBoxInfo {
                get {
                    return has_field.has_field((int)fields.mmBoxInfo);
                }
            }
            private string _extra;
            public string extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            private bool _isMM;
            /// <summary>
            /// The flag on tag 3 is written only after the setter runs, so an explicit false is
            /// still sent.
            /// </summary>
            public bool isMM {
                set {
                    has_field.set_field((int)fields.isMM, true);
                    this._isMM = value;
                }
                get
                {
                        return this._isMM;
                }
            }
            public bool HasIsMM
            {
                get
                {
                    return has_field.has_field((int)fields.isMM);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.petBoxInfo:
                            // The this. prefix makes the assignment target plainly the property,
                            // while the generic argument names the element type of the same
                            // spelling.
                            this.petBoxInfo = deserialize.read_obj_list<petBoxInfo> ();
                            break;
                        case (int)fields.mmBoxInfo:
                            // Fills the tag 1 list; a buffer that carries only the pet list leaves
                            // mmBoxInfo null and HasMmBoxInfo false.
                            this.mmBoxInfo = deserialize.read_obj_list<mmBoxInfo> ();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_string();
                            break;
                        case (int)fields.isMM:
                            isMM = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.petBoxInfo)) {
                    // Writes the list of nested petBoxInfo entries under tag 0, the first of the
                    // four checks.
                    serialize.write_obj<petBoxInfo> (this.petBoxInfo, (int)fields.petBoxInfo);
                }
                if (has_field.has_field((int)fields.mmBoxInfo)) {
                    serialize.write_obj<mmBoxInfo> (this.mmBoxInfo, (int)fields.mmBoxInfo);
                }
                if (has_field.has_field((int)fields.extra)) {
                    serialize.write_string (this.extra, (int)fields.extra);
                }
                // The isMM check comes last, so its tag 3 follows the others in the encoded body.
                if (has_field.has_field((int)fields.isMM))
                {
                    serialize.write_boolean(this.isMM, (int)fields.isMM);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request of six long values on tags 0 through 5; it declares no response.
    /// </summary>
    public class Role_PointSave
    {
        public Role_PointSave() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Six tags; adding a seventh field means raising this to 7, adding tag 6 to the enum,
            /// and adding its cases to decode and encode.
            /// </summary>
            private static int max_field_count = 6;
            private enum fields {
                unLock = 0,
                hp = 1,
                gj = 2,
                fy = 3,
                mj = 4,
                extra = 5,
            }
            private long _unLock;
            public long unLock {
                set {
                    has_field.set_field((int)fields.unLock, true);
                    this._unLock = value;
                }
                get {
                        return this._unLock;
                }
            }
            public bool HasUnLock {
                get {
                    return has_field.has_field((int)fields.unLock);
                }
            }
            private long _hp;
            /// <summary>
            /// Like every value here, hp is marked present by its setter, so sending 0 differs from
            /// not sending the field.
            /// </summary>
            public long hp {
                set {
                    has_field.set_field((int)fields.hp, true);
                    this._hp = value;
                }
                get {
                        return this._hp;
                }
            }
            public bool HasHp {
                get {
                    return has_field.has_field((int)fields.hp);
                }
            }
            private long _gj;
            public long gj {
                set {
                    has_field.set_field((int)fields.gj, true);
                    this._gj = value;
                }
                get {
                        return this._gj;
                }
            }
            public bool HasGj {
                get {
                    return has_field.has_field((int)fields.gj);
                }
            }
            private long _fy;
            public long fy {
                set {
                    has_field.set_field((int)fields.fy, true);
                    this._fy = value;
                }
                get {
                        return this._fy;
                }
            }
            public bool HasFy {
                get {
                    return has_field.has_field((int)fields.fy);
                }
            }
            private long _mj;
            public long mj {
                set {
                    has_field.set_field((int)fields.mj, true);
                    this._mj = value;
                }
                get {
                        return this._mj;
                }
            }
            public bool HasMj {
                get {
                    return has_field.has_field((int)fields.mj);
                }
            }
            private long _extra;
            public long extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            /// <summary>
            /// Every known tag in this class is read with read_integer, so all six values arrive as
            /// longs.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.unLock:
                            unLock = deserialize.read_integer();
                            break;
                        case (int)fields.hp:
                            hp = deserialize.read_integer();
                            break;
                        case (int)fields.gj:
                            gj = deserialize.read_integer();
                            break;
                        case (int)fields.fy:
                            fy = deserialize.read_integer();
                            break;
                        case (int)fields.mj:
                            mj = deserialize.read_integer();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Example: with hp = 10 and fy = 3 set and nothing else, HasHp and HasFy are true and
            /// encode writes only tags 1 and 3, skipping 0, 2, 4 and 5.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.unLock)) {
                    serialize.write_integer (this.unLock, (int)fields.unLock);
                }
                if (has_field.has_field((int)fields.hp)) {
                    serialize.write_integer (this.hp, (int)fields.hp);
                }
                if (has_field.has_field((int)fields.gj)) {
                    serialize.write_integer (this.gj, (int)fields.gj);
                }
                if (has_field.has_field((int)fields.fy)) {
                    serialize.write_integer (this.fy, (int)fields.fy);
                }
                if (has_field.has_field((int)fields.mj)) {
                    serialize.write_integer (this.mj, (int)fields.mj);
                }
                if (has_field.has_field((int)fields.extra)) {
                    // extra is the last check, so its tag 5 ends the body whenever it is set.
                    serialize.write_integer (this.extra, (int)fields.extra);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request with item index, pet index and item count, paired with a response that has no
    /// fields.
    /// </summary>
    public class Role_PostTransItemPet
    {
        public Role_PostTransItemPet() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Three tags, 0 to 2; the item count on tag 2 has no counterpart in
            /// Role_PullTransItemPet.
            /// </summary>
            private static int max_field_count = 3;
            private enum fields {
                itemIndex = 0,
                petIndex = 1,
                itemCount = 2,
            }
            private long _itemIndex;
            public long itemIndex {
                set {
                    has_field.set_field((int)fields.itemIndex, true);
                    this._itemIndex = value;
                }
                get {
                        return this._itemIndex;
                }
            }
            public bool HasItemIndex {
                get {
                    return has_field.has_field((int)fields.itemIndex);
                }
            }
            private long _petIndex;
            public long petIndex {
                set {
                    has_field.set_field((int)fields.petIndex, true);
                    this._petIndex = value;
                }
                get {
                        return this._petIndex;
                }
            }
            public bool HasPetIndex {
                get {
                    return has_field.has_field((int)fields.petIndex);
                }
            }
            private long _itemCount;
            /// <summary>
            /// Kept as a long like the indices; this class applies no range check to the count or
            /// to either index.
            /// </summary>
            public long itemCount {
                set {
                    has_field.set_field((int)fields.itemCount, true);
                    this._itemCount = value;
                }
                get {
                        return this._itemCount;
                }
            }
            public bool HasItemCount {
                get {
                    return has_field.has_field((int)fields.itemCount);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.itemIndex:
                            itemIndex = deserialize.read_integer();
                            break;
                        case (int)fields.petIndex:
                            petIndex = deserialize.read_integer();
                            break;
                        case (int)fields.itemCount:
                            itemCount = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Any subset of the three indices and count can be sent, each written only if its
            /// setter ran.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.itemIndex)) {
                    serialize.write_integer (this.itemIndex, (int)fields.itemIndex);
                }
                if (has_field.has_field((int)fields.petIndex)) {
                    serialize.write_integer (this.petIndex, (int)fields.petIndex);
                }
                if (has_field.has_field((int)fields.itemCount)) {
                    serialize.write_integer (this.itemCount, (int)fields.itemCount);
                }
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// The response declares no fields; decoding it only consumes and discards whatever tags
        /// the body holds.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 0;
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Produces a body with no fields between open and close.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
    }
    // 从怪兽卡片里面拿区宠物装备
    public class Role_PullTransItemPet
    {
        /// <summary>
        /// Groups a two-field request and an empty response.
        /// </summary>
        public Role_PullTransItemPet() { }
        /// <summary>
        /// Sends an item index on tag 0 and a pet index on tag 1; unlike the post request there is
        /// no count field.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 2;
            private enum fields {
                itemIndex = 0,
                petIndex = 1,
            }
            private long _itemIndex;
            public long itemIndex {
                set {
                    has_field.set_field((int)fields.itemIndex, true);
                    this._itemIndex = value;
                }
                get {
                        return this._itemIndex;
                }
            }
            public bool HasItemIndex {
                get {
                    return has_field.has_field((int)fields.itemIndex);
                }
            }
            private long _petIndex;
            public long petIndex {
                set {
                    has_field.set_field((int)fields.petIndex, true);
                    this._petIndex = value;
                }
                get {
                        return this._petIndex;
                }
            }
            public bool HasPetIndex {
                get {
                    return has_field.has_field((int)fields.petIndex);
                }
            }
            /// <summary>
            /// Any tag other than 0 or 1 is skipped, including a tag 2 that the post request would
            /// send as a count.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.itemIndex:
                            itemIndex = deserialize.read_integer();
                            break;
                        case (int)fields.petIndex:
                            petIndex = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.itemIndex)) {
                    serialize.write_integer (this.itemIndex, (int)fields.itemIndex);
                }
                if (has_field.has_field((int)fields.petIndex)) {
                    serialize.write_integer (this.petIndex, (int)fields.petIndex);
                }
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// Has no fields, so encode and decode handle only an empty body.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 0;
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request with a type and a numeric extra, answered with a count, a list of ids, a task type
    /// and an echoed type.
    /// </summary>
    public class Role_RandTask
    {
        public Role_RandTask() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 2;
            private enum fields {
                type = 0,
                extra = 1,
            }
            private long _type;
            /// <summary>
            /// The request's type sits on tag 0, while the response carries its own type on tag 3.
            /// </summary>
            public long type {
                set {
                    has_field.set_field((int)fields.type, true);
                    this._type = value;
                }
                get {
                        return this._type;
                }
            }
            public bool HasType {
                get {
                    return has_field.has_field((int)fields.type);
                }
            }
            private long _extra;
            public long extra {
                set {
                    has_field.set_field((int)fields.extra, true);
                    this._extra = value;
                }
                get {
                        return this._extra;
                }
            }
            public bool HasExtra {
                get {
                    return has_field.has_field((int)fields.extra);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.type:
                            type = deserialize.read_integer();
                            break;
                        case (int)fields.extra:
                            extra = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes type then extra, in tag order 0 then 1.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.type)) {
                    serialize.write_integer (this.type, (int)fields.type);
                }
                if (has_field.has_field((int)fields.extra)) {
                    serialize.write_integer (this.extra, (int)fields.extra);
                }
                return this.serialize.close ();
            }
        }
        public class response : Sproto.SprotoTypeBase
        {
            public response () : base(max_field_count) {}
            public response (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Four tags, 0 to 3; tag 1 is a list of longs rather than a single value.
            /// </summary>
            private static int max_field_count = 4;
            private enum fields {
                randTaskTimes = 0,
                randTaskId = 1,
                randTaskType = 2,
                type = 3,
            }
            private long _randTaskTimes;
            public long randTaskTimes {
                set {
                    has_field.set_field((int)fields.randTaskTimes, true);
                    this._randTaskTimes = value;
                }
                get {
                        return this._randTaskTimes;
                }
            }
            public bool HasRandTaskTimes {
                get {
                    return has_field.has_field((int)fields.randTaskTimes);
                }
            }
            private List<long> _randTaskId;
            /// <summary>
            /// The setter stores the list reference it is given; later changes to that list change
            /// what encode writes, since no copy is made here.
            /// </summary>
            public List<long> randTaskId {
                set {
                    has_field.set_field((int)fields.randTaskId, true);
                    this._randTaskId = value;
                }
                get {
                        return this._randTaskId;
                }
            }
            public bool HasRandTaskId {
                get {
                    return has_field.has_field((int)fields.randTaskId);
                }
            }
            private long _randTaskType;
            public long randTaskType {
                set {
                    has_field.set_field((int)fields.randTaskType, true);
                    this._randTaskType = value;
                }
                get {
                        return this._randTaskType;
                }
            }
            public bool HasRandTaskType {
                get {
                    return has_field.has_field((int)fields.randTaskType);
                }
            }
            private long _type;
            public long type {
                set {
                    has_field.set_field((int)fields.type, true);
                    this._type = value;
                }
                get {
                        return this._type;
                }
            }
            public bool HasType {
                get {
                    return has_field.has_field((int)fields.type);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.randTaskTimes:
                            randTaskTimes = deserialize.read_integer();
                            break;
                        case (int)fields.randTaskId:
                            // read_integer_list decodes every element of tag 1 into a List<long>.
                            randTaskId = deserialize.read_integer_list();
                            break;
                        case (int)fields.randTaskType:
                            randTaskType = deserialize.read_integer();
                            break;
                        case (int)fields.type:
                            type = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.randTaskTimes)) {
                    serialize.write_integer (this.randTaskTimes, (int)fields.randTaskTimes);
                }
                if (has_field.has_field((int)fields.randTaskId)) {
                    // The same write_integer name is used for the list; the List<long> argument
                    // picks the list overload, which pairs with read_integer_list in decode.
                    serialize.write_integer (this.randTaskId, (int)fields.randTaskId);
                }
                if (has_field.has_field((int)fields.randTaskType)) {
                    serialize.write_integer (this.randTaskType, (int)fields.randTaskType);
                }
                // type is written last on tag 3 even though it is named first in the request,
                // because the encode order follows the tag numbers.
                if (has_field.has_field((int)fields.type)) {
                    serialize.write_integer (this.type, (int)fields.type);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A single-field request whose only value is an action code.
    /// </summary>
    public class Role_RoleActionChange
    {
        public Role_RoleActionChange() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            private static int max_field_count = 1;
            private enum fields {
                action = 0,
            }
            private long _action;
            /// <summary>
            /// The action on tag 0; it is sent only once the setter has marked it present.
            /// </summary>
            public long action {
                set {
                    has_field.set_field((int)fields.action, true);
                    this._action = value;
                }
                get {
                        return this._action;
                }
            }
            public bool HasAction {
                get {
                    return has_field.has_field((int)fields.action);
                }
            }
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.action:
                            action = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// The body is empty unless action was assigned, because the single write sits behind
            /// the presence check.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.action)) {
                    serialize.write_integer (this.action, (int)fields.action);
                }
                return this.serialize.close ();
            }
        }
    }
    /// <summary>
    /// A request of four long increments on tags 0 to 3; it declares no response.
    /// </summary>
    public class Role_RoleAddBasePoint
    {
        public Role_RoleAddBasePoint() { }
        public class request : Sproto.SprotoTypeBase
        {
            public request () : base(max_field_count) {}
            public request (byte[] buffer) : base(max_field_count, buffer) {decode ();}
            /// <summary>
            /// Four tags, one for each increment; this value must stay in step with the enum.
            /// </summary>
            private static int max_field_count = 4;
            private enum fields {
                addVit = 0,
                addStam = 1,
                addStr = 2,
                addSpeed = 3,
            }
            private long _addVit;
            /// <summary>
            /// Holds the increment for tag 0; the setter accepts any long, including 0 or
            /// negatives, and marks the field present in every case.
            /// </summary>
            public long addVit {
                set {
                    has_field.set_field((int)fields.addVit, true);
                    this._addVit = value;
                }
                get {
                        return this._addVit;
                }
            }
            public bool HasAddVit {
                get {
                    return has_field.has_field((int)fields.addVit);
                }
            }
            private long _addStam;
            public long addStam {
                set {
                    has_field.set_field((int)fields.addStam, true);
                    this._addStam = value;
                }
                get {
                        return this._addStam;
                }
            }
            public bool HasAddStam {
                get {
                    return has_field.has_field((int)fields.addStam);
                }
            }
            private long _addStr;
            public long addStr {
                set {
                    has_field.set_field((int)fields.addStr, true);
                    this._addStr = value;
                }
                get {
                        return this._addStr;
                }
            }
            public bool HasAddStr {
                get {
                    return has_field.has_field((int)fields.addStr);
                }
            }
            private long _addSpeed;
            public long addSpeed {
                set {
                    has_field.set_field((int)fields.addSpeed, true);
                    this._addSpeed = value;
                }
                get {
                        return this._addSpeed;
                }
            }
            public bool HasAddSpeed {
                get {
                    return has_field.has_field((int)fields.addSpeed);
                }
            }
            /// <summary>
            /// Each recognised tag is read as an integer into its matching property, so the decoded
            /// object reports exactly which increments were present.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case (int)fields.addVit:
                            addVit = deserialize.read_integer();
                            break;
                        case (int)fields.addStam:
                            addStam = deserialize.read_integer();
                            break;
                        case (int)fields.addStr:
                            addStr = deserialize.read_integer();
                            break;
                        case (int)fields.addSpeed:
                            addSpeed = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Example: with addStr = 2 and addSpeed = 1 set, encode writes tags 2 and 3 and leaves
            /// out addVit and addStam.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field((int)fields.addVit)) {
                    serialize.write_integer (this.addVit, (int)fields.addVit);
                }
                if (has_field.has_field((int)fields.addStam)) {
                    serialize.write_integer (this.addStam, (int)fields.addStam);
                }
                if (has_field.has_field((int)fields.addStr)) {
                    serialize.write_integer (this.addStr, (int)fields.addStr);
                }
                if (has_field.has_field((int)fields.addSpeed)) {
                    serialize.write_integer (this.addSpeed, (int)fields.addSpeed);
                }
                // Returns the result of close once the last conditional write has run.
                return this.serialize.close ();
            }
        }
    }
}
