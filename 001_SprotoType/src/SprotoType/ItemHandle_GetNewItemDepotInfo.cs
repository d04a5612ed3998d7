/*
 * Defines a request/response pair of sproto messages. The request carries a page number and a
 * public flag. The response carries isOK, the same page and flag one tag higher, and a dictionary
 * of ItemInfo objects at tag 3. The response decodes its dictionary with read_map, taking each key
 * from the value's uniqueIndex, and encodes it with write_obj. The byte-array constructors decode
 * at once through the property setters.
 */
namespace SprotoType
{
    using System.Collections.Generic;

    public class ItemHandle_GetNewItemDepotInfo
    {
        public ItemHandle_GetNewItemDepotInfo()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Two presence bits: page at 0 and isPublic at 1.
            /// </summary>
            private static int max_field_count = 2;
            private long _page;

            public long page
            {
                get
                {
                    return this._page;
                }
                set
                {
                    // page = 0 is flagged like any other value and is written by encode.
                    this.has_field.set_field(0, true);
                    this._page = value;
                }
            }

            public bool HasPage
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }

            private bool _isPublic;

            public bool isPublic
            {
                get
                {
                    return this._isPublic;
                }
                set
                {
                    // false counts as set here. HasIsPublic is the only way to tell it apart from
                    // an absent flag.
                    this.has_field.set_field(1, true);
                    this._isPublic = value;
                }
            }

            public bool HasIsPublic
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }

            public request() : base(request.max_field_count)
            { }

            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // Stops when read_tag gives -1. Tags may come in any order, and unlisted ones go
                // to read_unknow_data.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.page = this.deserialize.read_integer();
                            continue;
                        case 1:
                            this.isPublic = this.deserialize.read_boolean();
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

                // Example: a request with page = 3 and isPublic = true writes tags 0 and 1, while
                // a request with nothing assigned writes neither.
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.page, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_boolean(this.isPublic, 1);
                }

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Four presence bits: isOK 0, page 1, isPublic 2, itemInfoList 3.
            /// </summary>
            private static int max_field_count = 4;
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }
                set
                {
                    this.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }

            private long _page;

            public long page
            {
                get
                {
                    return this._page;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._page = value;
                }
            }

            public bool HasPage
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }

            private bool _isPublic;

            public bool isPublic
            {
                get
                {
                    return this._isPublic;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._isPublic = value;
                }
            }

            public bool HasIsPublic
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }

            /// <summary>
            /// Keyed by long. After decoding, the keys are the uniqueIndex values of the ItemInfo
            /// entries.
            /// </summary>
            private Dictionary<long, ItemInfo> _itemInfoList;

            public Dictionary<long, ItemInfo> itemInfoList
            {
                get
                {
                    return this._itemInfoList;
                }
                set
                {
                    // Assigning null or an empty dictionary still flags tag 3, so encode will pass
                    // that value to write_obj.
                    this.has_field.set_field(3, true);
                    this._itemInfoList = value;
                }
            }

            public bool HasItemInfoList
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }

            public response() : base(response.max_field_count)
            { }

            public response(byte[] buffer) : base(response.max_field_count, buffer)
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
                            this.isOK = this.deserialize.read_boolean();
                            continue;
                        case 1:
                            this.page = this.deserialize.read_integer();
                            continue;
                        case 2:
                            this.isPublic = this.deserialize.read_boolean();
                            continue;
                        case 3:
                            // read_map takes a key selector, and each decoded ItemInfo is stored
                            // under its own uniqueIndex. An item with uniqueIndex 42 ends up at
                            // itemInfoList[42].
                            this.itemInfoList = this.deserialize.read_map<long, ItemInfo>(v =>
                            {
                                return v.uniqueIndex;
                            });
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

                // Writes the flagged fields in tag order 0 to 3 between open and close.
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.page, 1);
                }

                if (this.has_field.has_field(2))
                {
                    this.serialize.write_boolean(this.isPublic, 2);
                }

                if (this.has_field.has_field(3))
                {
                    // The dictionary goes through write_obj. Decoding rebuilds keys from each
                    // value's uniqueIndex, so a dictionary built for sending should use those same
                    // values as keys for both ends to see the same map.
                    this.serialize.write_obj(this.itemInfoList, 3);
                }

                return this.serialize.close();
            }
        }
    }
}
