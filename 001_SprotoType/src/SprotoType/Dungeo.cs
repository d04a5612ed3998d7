/*
 * Defines nine message types. Each is an outer class with an empty constructor that holds a nested
 * request, and Dungeo_RequestReward also holds a response. Every nested type follows one pattern:
 * setters mark a tag in the inherited has_field set, and encode writes only marked tags in tag
 * order. Decode loops on read_tag until -1, assigning known tags through the setters and
 * discarding the rest. Three requests carry no fields, so they encode an empty body and their
 * decode only skips. Five carry one field, one carries two, and the response carries three.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    /// <summary>
    /// The outer class holds no data; callers work with Dungeo_EnterDungeo.request.
    /// </summary>
    public class Dungeo_EnterDungeo {
        public Dungeo_EnterDungeo () {
        }
        public class request : SprotoTypeBase {
            /// <summary>
            /// Uses one tag, 0, for dungeoId. This count must grow with any tag that is added.
            /// </summary>
            private static int max_field_count = 1;
            public request () : base(max_field_count) {
            }
            /// <summary>
            /// Decodes on construction. A buffer without tag 0 leaves dungeoId at 0 with no setter
            /// run, so check HasDungeoId before trusting that 0.
            /// </summary>
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.dungeoId = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// If dungeoId was never assigned, encode writes no fields and returns what close
            /// reports for an empty body.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_integer (dungeoId, 0);
                return this.serialize.close ();
            }
            private long _dungeoId;
            public long dungeoId {
                set { has_field.set_field(0, true); _dungeoId = value; }
                get { return _dungeoId; }
            }
            public bool HasDungeoId {
                get { return has_field.has_field(0); }
            }
        }
    }
    /// <summary>
    /// Has the same layout as Dungeo_EnterDungeo.request, an integer dungeoId at tag 0, so a buffer
    /// encoded by either decodes identically in the other. Only the chosen type tells them apart.
    /// </summary>
    public class Dungeo_FinishDungeo {
        public Dungeo_FinishDungeo () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 1;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.dungeoId = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_integer (dungeoId, 0);
                return this.serialize.close ();
            }
            private long _dungeoId;
            public long dungeoId {
                set { has_field.set_field(0, true); _dungeoId = value; }
                get { return _dungeoId; }
            }
            public bool HasDungeoId {
                get { return has_field.has_field(0); }
            }
        }
    }
    /// <summary>
    /// Carries needLevel as an integer at tag 0. As with the other fields, a needLevel of 0 is
    /// still sent if it was assigned.
    /// </summary>
    public class Dungeo_LevelNotEnough {
        public Dungeo_LevelNotEnough () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 1;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.needLevel = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_integer (needLevel, 0);
                return this.serialize.close ();
            }
            private long _needLevel;
            public long needLevel {
                set { has_field.set_field(0, true); _needLevel = value; }
                get { return _needLevel; }
            }
            public bool HasNeedLevel {
                get { return has_field.has_field(0); }
            }
        }
    }
    /// <summary>
    /// Its single field is a string name at tag 0, read with read_string rather than read_integer.
    /// Tag 0 therefore holds a different value type here than in the integer requests above.
    /// </summary>
    public class Dungeo_RefuseSyncDungeoTask {
        public Dungeo_RefuseSyncDungeoTask () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 1;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.name = this.deserialize.read_string ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_string (name, 0);
                return this.serialize.close ();
            }
            private string _name;
            public string name {
                set { has_field.set_field(0, true); _name = value; }
                get { return _name; }
            }
            public bool HasName {
                get { return has_field.has_field(0); }
            }
        }
    }
    /// <summary>
    /// Has no fields: max_field_count is 0, decode only skips whatever tags arrive, and encode
    /// calls open then close with nothing in between.
    /// </summary>
    public class Dungeo_RequestFinishFlag {
        public Dungeo_RequestFinishFlag () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 0;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            /// <summary>
            /// Every tag falls through to the default case here, so any data in the buffer is
            /// consumed and dropped.
            /// </summary>
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        default:
                            this.deserialize.read_unknow_data ();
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
    /// The only type in this file with both a request and a response. The request is empty, and the
    /// response carries three integers.
    /// </summary>
    public class Dungeo_RequestReward {
        public Dungeo_RequestReward () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 0;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
        /// <summary>
        /// Tags 0, 1 and 2 hold rewardType, rewardNum and rewardId. Encode writes only those that
        /// were assigned; for example, setting rewardType and rewardId gives tags 0 and 2.
        /// </summary>
        public class response : SprotoTypeBase {
            private static int max_field_count = 3;
            public response () : base(max_field_count) {
            }
            public response (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            /// <summary>
            /// A response read from a buffer marks only the tags present in it, so HasRewardNum is
            /// how to tell an absent count from a count of 0.
            /// </summary>
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.rewardType = this.deserialize.read_integer ();
                            break;
                        case 1:
                            this.rewardNum = this.deserialize.read_integer ();
                            break;
                        case 2:
                            this.rewardId = this.deserialize.read_integer ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_integer (rewardType, 0);
                if(this.has_field.has_field(1))
                    this.serialize.write_integer (rewardNum, 1);
                if(this.has_field.has_field(2))
                    this.serialize.write_integer (rewardId, 2);
                return this.serialize.close ();
            }
            /// <summary>
            /// Each response property sets its own bit before storing, so assigning rewardNum alone
            /// marks only tag 1.
            /// </summary>
            private long _rewardType;
            public long rewardType {
                set { has_field.set_field(0, true); _rewardType = value; }
                get { return _rewardType; }
            }
            public bool HasRewardType {
                get { return has_field.has_field(0); }
            }
            private long _rewardNum;
            public long rewardNum {
                set { has_field.set_field(1, true); _rewardNum = value; }
                get { return _rewardNum; }
            }
            public bool HasRewardNum {
                get { return has_field.has_field(1); }
            }
            private long _rewardId;
            public long rewardId {
                set { has_field.set_field(2, true); _rewardId = value; }
                get { return _rewardId; }
            }
            public bool HasRewardId {
                get { return has_field.has_field(2); }
            }
        }
    }
    /// <summary>
    /// Another field-less request. It makes the same open and close calls as
    /// Dungeo_RequestFinishFlag.request and the empty Dungeo_RequestReward.request, so their
    /// encoded bodies are alike.
    /// </summary>
    public class Dungeo_StopSyncTask {
        public Dungeo_StopSyncTask () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 0;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        default:
                            this.deserialize.read_unknow_data ();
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
    /// Combines a boolean at tag 0 with a list of strings at tag 1.
    /// </summary>
    public class Dungeo_SyncDungeoTask {
        public Dungeo_SyncDungeoTask () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 2;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.syncFlag = this.deserialize.read_boolean ();
                            break;
                        case 1:
                            // Tag 1 is decoded as a whole list of strings in a single call, and
                            // the list is stored through the setter.
                            this.waitMemberNames = this.deserialize.read_string_list ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_boolean (syncFlag, 0);
                // The string list goes through the write_string call that accepts a List<string>,
                // the counterpart of read_string_list in decode.
                if(this.has_field.has_field(1))
                    this.serialize.write_string (waitMemberNames, 1);
                return this.serialize.close ();
            }
            private bool _syncFlag;
            public bool syncFlag {
                set { has_field.set_field(0, true); _syncFlag = value; }
                get { return _syncFlag; }
            }
            public bool HasSyncFlag {
                get { return has_field.has_field(0); }
            }
            /// <summary>
            /// Assigning this list marks tag 1 present whatever it contains, including null.
            /// </summary>
            private List <string> _waitMemberNames;
            public List <string> waitMemberNames {
                set { has_field.set_field(1, true); _waitMemberNames = value; }
                get { return _waitMemberNames; }
            }
            public bool HasWaitMemberNames {
                get { return has_field.has_field(1); }
            }
        }
    }
    /// <summary>
    /// Holds a single boolean, result, at tag 0.
    /// </summary>
    public class Dungeo_SyncTaskConfirmResult {
        public Dungeo_SyncTaskConfirmResult () {
        }
        public class request : SprotoTypeBase {
            private static int max_field_count = 1;
            public request () : base(max_field_count) {
            }
            public request (byte[] buffer) : base(max_field_count, buffer) {
                this.decode ();
            }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.result = this.deserialize.read_boolean ();
                            break;
                        default:
                            this.deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if(this.has_field.has_field(0))
                    this.serialize.write_boolean (result, 0);
                return this.serialize.close ();
            }
            /// <summary>
            /// result defaults to false, so HasResult is needed to tell an explicit false from a
            /// missing field.
            /// </summary>
            private bool _result;
            public bool result {
                set { has_field.set_field(0, true); _result = value; }
                get { return _result; }
            }
            public bool HasResult {
                get { return has_field.has_field(0); }
            }
        }
    }
}
