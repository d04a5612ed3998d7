/*
 * Carries one reward entry as a Sproto struct with three integer fields on tags 0 to 2, decoded
 * from and encoded to tagged binary in the same way as the message types beside it. The lottery
 * responses in the other files hold lists or maps of it. They read those with read_obj_list and
 * read_map and write them with write_obj, so this tag layout is part of their bytes too.
 */
using Sproto;

namespace SprotoType {
    public class LotteryRewardInfo : SprotoTypeBase {
        static int max_field_count = 3 ;
        public LotteryRewardInfo() : base(max_field_count) {}
        public LotteryRewardInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        /// <summary>
        /// Unset fields keep 0 and report false from their Has properties. An unknown tag is
        /// skipped by read_unknow_data rather than ending the decode.
        /// </summary>
        protected override void decode () {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag ())) {
                switch (tag) {
                    case 0:
                        this.itemId = deserialize.read_integer ();
                        break;
                    case 1:
                        this.itemNum = deserialize.read_integer ();
                        break;
                    case 2:
                        this.targetId = deserialize.read_integer ();
                        break;
                    default:
                        deserialize.read_unknow_data ();
                        break;
                }
            }
        }
        public override int encode (SprotoStream stream) {
            this.serialize.open (stream);
            if (has_field.has_field (0)) {
                this.serialize.write_integer (this.itemId, 0);
            }
            if (has_field.has_field (1)) {
                this.serialize.write_integer (this.itemNum, 1);
            }
            if (has_field.has_field (2)) {
                this.serialize.write_integer (this.targetId, 2);
            }
            return this.serialize.close ();
        }
        long _itemId;
        /// <summary>
        /// Lottery_LotteryDepotInfo takes this value as the dictionary key when it decodes its map,
        /// so within that map it identifies an entry.
        /// </summary>
        public long itemId {
            get { return _itemId; }
            set { this.has_field.set_field (0, true);  this._itemId = value; }
        }
        public bool HasItemId {
            get { return has_field.has_field (0); }
        }
        long _itemNum;
        public long itemNum {
            get { return _itemNum; }
            set { this.has_field.set_field (1, true);  this._itemNum = value; }
        }
        public bool HasItemNum {
            get { return has_field.has_field (1); }
        }
        long _targetId;
        public long targetId {
            get { return _targetId; }
            set { this.has_field.set_field (2, true);  this._targetId = value; }
        }
        public bool HasTargetId {
            get { return has_field.has_field (2); }
        }
    }
}
