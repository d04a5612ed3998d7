/*
 * Defines the request struct for an item call on the Sproto library. The request carries a
 * dictionary of nested itemEffectInfo entries, each with an item id and a count. On decode, each
 * entry is keyed by its own itemId. As with the other types, setters mark presence by tag and
 * encode writes only the marked tags.
 */
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// The outer class only scopes the nested request.
    /// </summary>
    public class Other_ItemEffects
    {
        public Other_ItemEffects()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {

            /// <summary>
            /// One entry with itemId at tag 0 and itemNum at tag 1. itemId doubles as the
            /// dictionary key when the enclosing request is decoded.
            /// </summary>
            public class itemEffectInfo : Sproto.SprotoTypeBase
            {
                private long _itemId;
                private long _itemNum;

                public long itemId
                {
                    get{ return _itemId; }
                    set
                    {
                        // Assigning marks tag 0 present. If itemId never arrives it stays 0, and
                        // the entry is then keyed under 0 in the decoded dictionary.
                        has_field.set_field(0, true);
                        _itemId = value;
                    }
                }

                public bool HasItemId
                {
                    get{ return has_field.has_field(0); }
                }

                public long itemNum
                {
                    get{ return _itemNum; }
                    set
                    {
                        has_field.set_field(1, true);
                        _itemNum = value;
                    }
                }

                public bool HasItemNum
                {
                    get{ return has_field.has_field(1); }
                }

                /// <summary>
                /// Two slots for the entry's tags 0 and 1.
                /// </summary>
                static private int max_field_count = 2;
                public itemEffectInfo() : base(max_field_count)
                {
                }

                public itemEffectInfo(byte[] buffer) : base(max_field_count, buffer)
                {
                    decode();
                }

                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                            {
                                itemId = deserialize.read_integer();
                                break;
                            }
                            case 1:
                            {
                                itemNum = deserialize.read_integer();
                                break;
                            }
                            default:
                            {
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (has_field.has_field(0))
                        this.serialize.write_integer(itemId, 0);

                    if (has_field.has_field(1))
                        this.serialize.write_integer(itemNum, 1);

                    return this.serialize.close();
                }
            }
            /// <summary>
            /// Null until tag 0 is decoded or the property is assigned.
            /// </summary>
            private Dictionary<long, itemEffectInfo> _itemIndexList;

            public Dictionary<long, itemEffectInfo> itemIndexList
            {
                get{ return _itemIndexList; }
                set
                {
                    // Assigning, even null, marks tag 0 present, so HasItemIndexList does not
                    // guarantee a non-null dictionary.
                    has_field.set_field(0, true);
                    _itemIndexList = value;
                }
            }

            public bool HasItemIndexList
            {
                get{ return has_field.has_field(0); }
            }

            /// <summary>
            /// One slot, for the dictionary at tag 0.
            /// </summary>
            static private int max_field_count = 1;
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            // The dictionary is rebuilt from decoded itemEffectInfo entries, keyed
                            // by the lambda. An entry with itemId 7 and itemNum 3 is stored at
                            // itemIndexList[7].
                            itemIndexList = deserialize.read_map<long, itemEffectInfo>(v => v.itemId);
                            break;
                        }
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                // Since decode re-keys entries by itemId, after a round trip each key equals its
                // entry's itemId, whatever key the caller's dictionary used.
                if (has_field.has_field(0))
                    this.serialize.write_obj(itemIndexList, 0);

                return this.serialize.close();
            }
        }
    }

}
