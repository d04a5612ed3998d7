/*
 * Sproto message of nine integer fields with tags 0 through 8, uniqueIndex to uid. Each setter
 * sets the matching presence bit before storing, and each Has property reads that bit, so a
 * never-assigned default 0 can be told apart from an assigned 0. encode writes only present
 * fields, in tag order. decode, run by the byte[] constructor, reads tags until read_tag gives -1
 * and routes each tag to its setter. read_unknow_data consumes unrecognised tags, so reading
 * carries on with the next field.
 */
using Sproto;

namespace SprotoType {
    public class roleTaskMarketInfo : global::Sproto.SprotoTypeBase {
        /// <summary>
        /// Equals the number of tags the setters use, 0 through 8, and is passed to the base
        /// constructor.
        /// </summary>
        private static int max_field_count = 9;

        private long _uniqueIndex;
        public long uniqueIndex {
            get {
                return _uniqueIndex;
            }
            set {
                // Tag 0; every property below follows the same pattern with the next tag.
                this.has_field.set_field(0, true);
                this._uniqueIndex = value;
            }
        }
        /// <summary>
        /// True only after the setter has run, either directly or during decode.
        /// </summary>
        public bool HasUniqueIndex {
            get {
                return this.has_field.has_field(0);
            }
        }

        private long _rid;
        public long rid {
            get {
                return _rid;
            }
            set {
                this.has_field.set_field(1, true);
                this._rid = value;
            }
        }
        public bool HasRid {
            get {
                return this.has_field.has_field(1);
            }
        }

        private long _taskId;
        public long taskId {
            get {
                return _taskId;
            }
            set {
                this.has_field.set_field(2, true);
                this._taskId = value;
            }
        }
        public bool HasTaskId {
            get {
                return this.has_field.has_field(2);
            }
        }

        private long _realPrice;
        public long realPrice {
            get {
                return _realPrice;
            }
            set {
                this.has_field.set_field(3, true);
                this._realPrice = value;
            }
        }
        public bool HasRealPrice {
            get {
                return this.has_field.has_field(3);
            }
        }

        private long _rewardCurrency;
        public long rewardCurrency {
            get {
                return _rewardCurrency;
            }
            set {
                this.has_field.set_field(4, true);
                this._rewardCurrency = value;
            }
        }
        public bool HasRewardCurrency {
            get {
                return this.has_field.has_field(4);
            }
        }

        private long _taxReward;
        public long taxReward {
            get {
                return _taxReward;
            }
            set {
                this.has_field.set_field(5, true);
                this._taxReward = value;
            }
        }
        public bool HasTaxReward {
            get {
                return this.has_field.has_field(5);
            }
        }

        private long _ddDate;
        public long ddDate {
            get {
                return _ddDate;
            }
            set {
                this.has_field.set_field(6, true);
                this._ddDate = value;
            }
        }
        public bool HasDdDate {
            get {
                return this.has_field.has_field(6);
            }
        }

        private long _taskGroupId;
        public long taskGroupId {
            get {
                return _taskGroupId;
            }
            set {
                this.has_field.set_field(7, true);
                this._taskGroupId = value;
            }
        }
        public bool HasTaskGroupId {
            get {
                return this.has_field.has_field(7);
            }
        }

        private long _uid;
        public long uid {
            get {
                return _uid;
            }
            set {
                this.has_field.set_field(8, true);
                this._uid = value;
            }
        }
        public bool HasUid {
            get {
                return this.has_field.has_field(8);
            }
        }

        /// <summary>
        /// Empty message with no presence bits set, so encode writes nothing until properties are
        /// assigned.
        /// </summary>
        public roleTaskMarketInfo() : base(max_field_count)
{
        }

        /// <summary>
        /// Decodes the buffer at once, and the fields found in it are marked through their setters.
        /// </summary>
        public roleTaskMarketInfo(byte[] buffer) : base(max_field_count, buffer) {
            this.decode();
        }

        /// <summary>
        /// Cases must use the same tag numbers as encode and the setters. If a tag appears twice in
        /// the buffer, the later value remains.
        /// </summary>
        protected override void decode() {
            int tag = -1;
            while(-1 != (tag = deserialize.read_tag())) {
        switch (tag) {
        case 0:
            this.uniqueIndex = this.deserialize.read_integer();
            break;
        case 1:
            this.rid = this.deserialize.read_integer();
            break;
        case 2:
            this.taskId = this.deserialize.read_integer();
            break;
        case 3:
            this.realPrice = this.deserialize.read_integer();
            break;
        case 4:
            this.rewardCurrency = this.deserialize.read_integer();
            break;
        case 5:
            this.taxReward = this.deserialize.read_integer();
            break;
        case 6:
            this.ddDate = this.deserialize.read_integer();
            break;
        case 7:
            this.taskGroupId = this.deserialize.read_integer();
            break;
        case 8:
            this.uid = this.deserialize.read_integer();
            break;
        // Unrecognised tags are read past rather than rejected.
        default:
            this.deserialize.read_unknow_data();
            break;
        }
    }
        }

        /// <summary>
        /// Omits fields without their presence bit, so on decode the receiver's Has properties
        /// report false for them.
        /// </summary>
        public override int encode(SprotoStream stream) {
    this.serialize.open(stream);
    if (this.has_field.has_field(0)) {
        this.serialize.write_integer(this.uniqueIndex, 0);
    }

    if (this.has_field.has_field(1)) {
        this.serialize.write_integer(this.rid, 1);
    }

    if (this.has_field.has_field(2)) {
        this.serialize.write_integer(this.taskId, 2);
    }

    if (this.has_field.has_field(3)) {
        this.serialize.write_integer(this.realPrice, 3);
    }

    if (this.has_field.has_field(4)) {
        this.serialize.write_integer(this.rewardCurrency, 4);
    }

    if (this.has_field.has_field(5)) {
        this.serialize.write_integer(this.taxReward, 5);
    }

    if (this.has_field.has_field(6)) {
        this.serialize.write_integer(this.ddDate, 6);
    }

    if (this.has_field.has_field(7)) {
        this.serialize.write_integer(this.taskGroupId, 7);
    }

    // Last field, tag 8. A new field needs a new tag here, a case in decode, a setter that flags
    // it and a larger max_field_count.
    if (this.has_field.has_field(8)) {
        this.serialize.write_integer(this.uid, 8);
    }

    return this.serialize.close();
        }
    }
}
