/*
 * Pairs an integer itemDepotIndex (tag 0) with a nested ItemInfo object (tag 1) as a standalone
 * sproto struct. Setters flag presence, decode restores fields through those setters, and encode
 * writes only flagged fields. An entry can therefore carry the index alone, the item alone, or
 * both.
 */
namespace SprotoType
{
    public class ItemDepotInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Two presence bits for tags 0 and 1. A new field needs a new index and a larger count.
        /// </summary>
        private static int max_field_count = 2;
        private long _itemDepotIndex;

        public long itemDepotIndex
        {
            get
            {
                return this._itemDepotIndex;
            }
            set
            {
                // Flags tag 0 even for index 0, so HasItemDepotIndex, not the value, tells whether
                // an index was given.
                this.has_field.set_field(0, true);
                this._itemDepotIndex = value;
            }
        }

        public bool HasItemDepotIndex
        {
            get
            {
                return this.has_field.has_field(0);
            }
        }

        private ItemInfo _itemInfo;

        public ItemInfo itemInfo
        {
            get
            {
                return this._itemInfo;
            }
            set
            {
                this.has_field.set_field(1, true);
                this._itemInfo = value;
            }
        }

        public bool HasItemInfo
        {
            get
            {
                return this.has_field.has_field(1);
            }
        }

        public ItemDepotInfo() : base(ItemDepotInfo.max_field_count)
        { }

        public ItemDepotInfo(byte[] buffer) : base(ItemDepotInfo.max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag;

            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.itemDepotIndex = this.deserialize.read_integer();
                        continue;
                    case 1:
                        // read_obj decodes the nested ItemInfo as a whole before it is stored.
                        this.itemInfo = this.deserialize.read_obj<ItemInfo>();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            this.serialize.open(stream);

            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(this.itemDepotIndex, 0);
            }

            // Example: with itemDepotIndex = 5 and itemInfo never assigned, only tag 0 is written,
            // and the decoded copy has itemInfo null.
            if (this.has_field.has_field(1))
            {
                this.serialize.write_obj(this.itemInfo, 1);
            }

            return this.serialize.close();
        }
    }
}
