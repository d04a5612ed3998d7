/*
 * Defines the body of Chat_SendMsg as a nested request type that converts between a tagged Sproto
 * byte buffer and typed properties. Each property setter records its tag in the inherited
 * has_field set. Encode writes only the tags recorded that way. Decode reads tags until read_tag
 * yields -1 and routes each one through the same setters, so decoded fields count as present. Tag
 * 4 holds a nested voiceTypeInfo with its own six tags and its own presence set, and tag 3 holds a
 * list of ChatHyperLinkData objects. A field round-trips only if the same tag number appears in
 * its decode case, its encode branch and its setter index.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    /// <summary>
    /// The outer class holds no data, and its constructor is empty; all encoding and decoding
    /// happens in the nested request type.
    /// </summary>
    public class Chat_SendMsg {
        public Chat_SendMsg () {
        }
        /// <summary>
        /// Uses tags 0 through 6. A property that is never assigned is left out of the encoded
        /// output entirely, and its getter returns the C# default, 0 or null.
        /// </summary>
        public class request : SprotoTypeBase {
            /// <summary>
            /// Seven matches the seven tags 0..6. Adding a tag means raising this count together
            /// with adding the new decode case, encode branch and setter index.
            /// </summary>
            private static int max_field_count = 7;
            public request () : base(max_field_count) {
            }
            /// <summary>
            /// Decodes immediately, so an object built from a buffer is populated when construction
            /// returns. The parameterless constructor runs no setter, so it marks nothing present.
            /// </summary>
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                // read_tag returns -1 when no tags remain, which ends the loop. A tag seen twice
                // is assigned twice, so the later value wins.
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.type = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.msg = this.deserialize.read_string ();
                            break;
                        case 2:
                            this.toRid = this.deserialize.read_integer ();
                            break;
                        case 3:
                            // Tag 3 is read as a list of ChatHyperLinkData objects and stored
                            // through the setter, which marks tag 3 present whatever the list
                            // holds.
                            this.hyperLinkData = this.deserialize.read_obj_list<ChatHyperLinkData> ();
                            break;
                        case 4:
                            // Tag 4 decodes into the nested voiceTypeInfo, whose tags 0..5 are
                            // separate from this request's tags.
                            this.voiceInfo = this.deserialize.read_obj<voiceTypeInfo> ();
                            break;
                        case 5:
                            this.sendRid = this.deserialize.read_integer ();
                            break;
                        case 6:
                            this.newHyperLinkData = this.deserialize.read_string ();
                            break;
                        // Unrecognised tags are consumed so that decoding can continue past them.
                        // Their result is not stored, so re-encoding this object drops them.
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes fields in ascending tag order, each guarded by its presence bit. For example,
            /// with only msg and toRid assigned, tags 1 and 2 are written and tags 0, 3, 4, 5 and 6
            /// are skipped.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                // Assigning 0 to type still sets bit 0, so a zero is written. Presence, not the
                // value, decides what goes out.
                if(this.has_field.has_field(0))
                    this.serialize.write_integer (type, 0);
                if(this.has_field.has_field(1))
                    this.serialize.write_string (msg, 1);
                if(this.has_field.has_field(2))
                    this.serialize.write_integer (toRid, 2);
                // The list at tag 3 goes through write_obj with its element type given explicitly,
                // while the single voiceInfo object at tag 4 relies on type inference.
                if(this.has_field.has_field(3))
                    this.serialize.write_obj<ChatHyperLinkData> (hyperLinkData, 3);
                if(this.has_field.has_field(4))
                    this.serialize.write_obj (voiceInfo, 4);
                if(this.has_field.has_field(5))
                    this.serialize.write_integer (sendRid, 5);
                if(this.has_field.has_field(6))
                    this.serialize.write_string (newHyperLinkData, 6);
                // open and close bracket every write, and the caller receives the int that close
                // returns after the last field.
                return this.serialize.close ();
            }
            /// <summary>
            /// Nested inside request and stored at its tag 4. It keeps its own presence set of six
            /// bits, so marking rid here does not touch the request's tag 0.
            /// </summary>
            public class voiceTypeInfo : SprotoTypeBase{
                private static int max_field_count = 6;
                public voiceTypeInfo () : base(max_field_count) {
                }
                public voiceTypeInfo (byte[] buffer) : base(max_field_count, buffer) {
                    this.decode ();
                }
                /// <summary>
                /// Tags 0, 1 and 5 are read as integers and tags 2..4 as strings. Each case label
                /// matches the index its setter marks.
                /// </summary>
                protected override void decode () {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag ())) {
                        switch (tag) {
                            case 0:
                                this.rid = this.deserialize.read_integer ();
                                break;
                            case 1:
                                this.time = this.deserialize.read_integer ();
                                break;
                            case 2:
                                this.path = this.deserialize.read_string ();
                                break;
                            case 3:
                                this.text = this.deserialize.read_string ();
                                break;
                            case 4:
                                this.url = this.deserialize.read_string ();
                                break;
                            case 5:
                                this.sec = this.deserialize.read_integer ();
                                break;
                            default:
                                this.deserialize.read_unknow_data ();
                                break;
                        }
                    }
                }
                /// <summary>
                /// Writes rid, time, path, text, url and sec in tag order, skipping any whose bit
                /// was never set; a voiceTypeInfo with nothing assigned writes no fields.
                /// </summary>
                public override int encode (SprotoStream stream) {
                    this.serialize.open (stream);
                    if(this.has_field.has_field(0))
                        this.serialize.write_integer (rid, 0);
                    if(this.has_field.has_field(1))
                        this.serialize.write_integer (time, 1);
                    if(this.has_field.has_field(2))
                        this.serialize.write_string (path, 2);
                    if(this.has_field.has_field(3))
                        this.serialize.write_string (text, 3);
                    if(this.has_field.has_field(4))
                        this.serialize.write_string (url, 4);
                    if(this.has_field.has_field(5))
                        this.serialize.write_integer (sec, 5);
                    return this.serialize.close ();
                }
                private long _rid;
                public long rid {
                    // Every setter in this file has this shape: set the presence bit first, then
                    // store the value. No shown code clears a bit once it is set.
                    set { has_field.set_field(0, true); _rid = value; }
                    get { return _rid; }
                }
                /// <summary>
                /// Use this rather than comparing rid to 0, because 0 is both the default and a
                /// value that can be sent.
                /// </summary>
                public bool HasRid {
                    get { return has_field.has_field(0); }
                }
                private long _time;
                public long time {
                    set { has_field.set_field(1, true); _time = value; }
                    get { return _time; }
                }
                public bool HasTime {
                    get { return has_field.has_field(1); }
                }
                private string _path;
                public string path {
                    set { has_field.set_field(2, true); _path = value; }
                    get { return _path; }
                }
                public bool HasPath {
                    get { return has_field.has_field(2); }
                }
                private string _text;
                public string text {
                    set { has_field.set_field(3, true); _text = value; }
                    get { return _text; }
                }
                public bool HasText {
                    get { return has_field.has_field(3); }
                }
                private string _url;
                public string url {
                    set { has_field.set_field(4, true); _url = value; }
                    get { return _url; }
                }
                public bool HasUrl {
                    get { return has_field.has_field(4); }
                }
                private long _sec;
                public long sec {
                    set { has_field.set_field(5, true); _sec = value; }
                    get { return _sec; }
                }
                public bool HasSec {
                    get { return has_field.has_field(5); }
                }
            }
            /// <summary>
            /// Bit 0 here belongs to the request's presence set, which is separate from the bit 0
            /// that voiceTypeInfo uses for rid.
            /// </summary>
            private long _type;
            public long type {
                set { has_field.set_field(0, true); _type = value; }
                get { return _type; }
            }
            public bool HasType {
                get { return has_field.has_field(0); }
            }
            private string _msg;
            public string msg {
                set { has_field.set_field(1, true); _msg = value; }
                get { return _msg; }
            }
            public bool HasMsg {
                get { return has_field.has_field(1); }
            }
            private long _toRid;
            public long toRid {
                set { has_field.set_field(2, true); _toRid = value; }
                get { return _toRid; }
            }
            public bool HasToRid {
                get { return has_field.has_field(2); }
            }
            private List <ChatHyperLinkData> _hyperLinkData;
            public List <ChatHyperLinkData> hyperLinkData {
                set { has_field.set_field(3, true); _hyperLinkData = value; }
                get { return _hyperLinkData; }
            }
            public bool HasHyperLinkData {
                get { return has_field.has_field(3); }
            }
            /// <summary>
            /// Assigning voiceInfo marks tag 4 present even when the assigned reference is null,
            /// because the setter never inspects the value.
            /// </summary>
            private voiceTypeInfo _voiceInfo;
            public voiceTypeInfo voiceInfo {
                set { has_field.set_field(4, true); _voiceInfo = value; }
                get { return _voiceInfo; }
            }
            public bool HasVoiceInfo {
                get { return has_field.has_field(4); }
            }
            private long _sendRid;
            public long sendRid {
                set { has_field.set_field(5, true); _sendRid = value; }
                get { return _sendRid; }
            }
            public bool HasSendRid {
                get { return has_field.has_field(5); }
            }
            /// <summary>
            /// A string field at tag 6, distinct from the hyperLinkData list at tag 3. Each has its
            /// own presence bit, and they are encoded independently.
            /// </summary>
            private string _newHyperLinkData;
            public string newHyperLinkData {
                set { has_field.set_field(6, true); _newHyperLinkData = value; }
                get { return _newHyperLinkData; }
            }
            public bool HasNewHyperLinkData {
                get { return has_field.has_field(6); }
            }
        }
    }
}
