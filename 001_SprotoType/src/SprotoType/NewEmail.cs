/*
 * Defines request and response message pairs, each nested under an outer class and built on
 * SprotoTypeBase from the Sproto library. Every message stores a field in a private backing field
 * and tracks whether it is present with a bit in has_field. Property setters set that bit, Has
 * properties read it, and encode writes only the fields whose bit is set. Decode reads tags from
 * this.deserialize and assigns through the same setters, so every decoded field is marked present.
 * Constructing from a byte array decodes at once, while the parameterless constructor gives an
 * empty message to fill and then encode.
 */
using Sproto;
using System.Collections.Generic;
namespace SprotoType
{
    /// <summary>
    /// Groups one request and one response; the outer class has no members of its own beyond these
    /// two nested types.
    /// </summary>
    public class NewEmail_GetNewEmailFriendList
    {
        /// <summary>
        /// 获取新好友数据信息 
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Zero fields: this request has no properties, so both constructors pass 0 to the base
            /// and no presence bit is ever set.
            /// </summary>
            private static int max_field_count = 0;
            /// <summary>
            /// 获取新好友数据信息 
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// The buffer goes to the base constructor first, and decode then runs at once, so an
            /// instance built this way already holds whatever the buffer carried.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// No case labels exist here, so every tag the sender included goes to the default
            /// branch and the object stays empty after decoding.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                // The assignment inside the condition fetches the next tag; a result of -1 ends
                // the loop, and any other value selects a branch of the switch.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        // Any tag this type does not map is handed to read_unknow_data, and the
                        // loop then reads the next tag instead of stopping.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Opens the serializer on the stream and closes it with nothing written in between,
            /// returning what close reports; the encoded request therefore carries no fields.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Holds a success flag at index 0 and a dictionary of friendInfo entries at index 1;
        /// friendInfo is nested here as the element type of that dictionary.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Two fields, so presence indices 0 and 1 are in use, matching isOK and friendList
            /// below.
            /// </summary>
            private static int max_field_count = 2;
            /// <summary>
            /// 好友信息
            /// </summary>
            public class friendInfo : SprotoTypeBase
            {
                /// <summary>
                /// Eight fields: the setters below use indices 0 through 7 in declaration order,
                /// and decode and encode use those same numbers as wire tags.
                /// </summary>
                private static int max_field_count = 8;
                /// <summary>
                /// Each backing field is written only through its property setter, which also sets
                /// the matching bit, so assigning a property, even to 0 or false, marks it as
                /// present.
                /// </summary>
                private long _uid;
                private string _name;
                private string _diyName;
                private long _headId;
                private long _unReadMsgNum;
                private bool _isSystem;
                private long _addDate;
                private bool _isOnline;
                /// <summary>
                /// Index 0. The parent response's decode uses this value as the dictionary key for
                /// each entry, so it decides where a decoded friendInfo lands in friendList.
                /// </summary>
                public long uid
                {
                    get
                    {
                        return this._uid;
                    }
                    set
                    {
                        this.has_field.set_field(0, true);
                        this._uid = value;
                    } 
                }
                /// <summary>
                /// A fresh friendInfo reads uid as 0 but HasUid as false; this flag is the only way
                /// to tell an unsent uid from one sent as 0.
                /// </summary>
                public bool HasUid
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Index 1, read with read_string in decode and written with write_string in
                /// encode.
                /// </summary>
                public string name
                {
                    get
                    {
                        return this._name;
                    }
                    set
                    {
                        this.has_field.set_field(1, true);
                        this._name = value;
                    } 
                }
                public bool HasName
                {
                    get
                    {
                        return this.has_field.has_field(1);
                    }
                }
                /// <summary>
                /// Index 2. It is a string like name but has its own presence bit, so either one
                /// can be sent without the other.
                /// </summary>
                public string diyName
                {
                    get
                    {
                        return this._diyName;
                    }
                    set
                    {
                        this.has_field.set_field(2, true);
                        this._diyName = value;
                    } 
                }
                public bool HasDiyName
                {
                    get
                    {
                        return this.has_field.has_field(2);
                    }
                }
                /// <summary>
                /// Index 3, carried as an integer through read_integer and write_integer.
                /// </summary>
                public long headId
                {
                    get
                    {
                        return this._headId;
                    }
                    set
                    {
                        this.has_field.set_field(3, true);
                        this._headId = value;
                    } 
                }
                public bool HasHeadId
                {
                    get
                    {
                        return this.has_field.has_field(3);
                    }
                }
                /// <summary>
                /// Index 4, an integer count. Unset, it reads 0 and is left out of the encoded
                /// output.
                /// </summary>
                public long unReadMsgNum
                {
                    get
                    {
                        return this._unReadMsgNum;
                    }
                    set
                    {
                        this.has_field.set_field(4, true);
                        this._unReadMsgNum = value;
                    } 
                }
                public bool HasUnReadMsgNum
                {
                    get
                    {
                        return this.has_field.has_field(4);
                    }
                }
                /// <summary>
                /// 是否是系统邮箱好友
                /// </summary>
                public bool isSystem
                {
                    get
                    {
                        return this._isSystem;
                    }
                    set
                    {
                        this.has_field.set_field(5, true);
                        this._isSystem = value;
                    } 
                }
                /// <summary>
                /// Reports index 5. isSystem on its own cannot tell a sent false from an unset
                /// field, because both read false.
                /// </summary>
                public bool HasIsSystem
                {
                    get
                    {
                        return this.has_field.has_field(5);
                    }
                }
                /// <summary>
                /// Index 6, a long carried through the integer reader and writer like the other
                /// long fields.
                /// </summary>
                public long addDate
                {
                    get
                    {
                        return this._addDate;
                    }
                    set
                    {
                        this.has_field.set_field(6, true);
                        this._addDate = value;
                    } 
                }
                public bool HasAddDate
                {
                    get
                    {
                        return this.has_field.has_field(6);
                    }
                }
                /// <summary>
                /// Index 7, the highest index used, one below max_field_count of 8.
                /// </summary>
                public bool isOnline
                {
                    get
                    {
                        return this._isOnline;
                    }
                    set
                    {
                        this.has_field.set_field(7, true);
                        this._isOnline = value;
                    } 
                }
                public bool HasIsOnline
                {
                    get
                    {
                        return this.has_field.has_field(7);
                    }
                }
                /// <summary>
                /// Starts with all eight bits clear, so calling encode right away writes no field.
                /// </summary>
                public friendInfo() : base(max_field_count) {}
                /// <summary>
                /// Decodes the nested buffer immediately, in the same way as the outer message
                /// constructors.
                /// </summary>
                public friendInfo(byte[] buffer)  : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Each tag is mapped to its setter. Tags 0, 3, 4 and 6 use read_integer, tags 1
                /// and 2 use read_string, and tags 5 and 7 use read_boolean. A tag that appears
                /// twice overwrites the earlier value through the same setter.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    // The loop runs until read_tag yields -1, so fields may arrive in any order
                    // and any subset; fields never seen keep their default value and a clear bit.
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                this.uid = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.name = this.deserialize.read_string();
                                break;
                            case 2:
                                this.diyName = this.deserialize.read_string();
                                break;
                            case 3:
                                this.headId = this.deserialize.read_integer();
                                break;
                            case 4:
                                this.unReadMsgNum = this.deserialize.read_integer();
                                break;
                            case 5:
                                this.isSystem = this.deserialize.read_boolean();
                                break;
                            case 6:
                                this.addDate = this.deserialize.read_integer();
                                break;
                            case 7:
                                this.isOnline = this.deserialize.read_boolean();
                                break;
                            // Tags above 7 are passed to read_unknow_data, so a buffer with extra
                            // fields still decodes the known ones.
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                /// <summary>
                /// Writes each present field with the writer for its type and its index as the tag,
                /// checking tags in ascending order 0 to 7. Example: with only uid = 5 and isOnline
                /// = true set, tags 0 and 7 are written and the other six are left out.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    this.serialize.open (stream);
                    // The check uses the presence bit, not the value, so uid = 0 is still written
                    // if it was assigned.
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(uid, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_string(name, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_string(diyName, 2);
                    }
                    if (this.has_field.has_field(3))
                    {
                        this.serialize.write_integer(headId, 3);
                    }
                    if (this.has_field.has_field(4))
                    {
                        this.serialize.write_integer(unReadMsgNum, 4);
                    }
                    if (this.has_field.has_field(5))
                    {
                        this.serialize.write_boolean(isSystem, 5);
                    }
                    if (this.has_field.has_field(6))
                    {
                        this.serialize.write_integer(addDate, 6);
                    }
                    if (this.has_field.has_field(7))
                    {
                        this.serialize.write_boolean(isOnline, 7);
                    }
                    // close ends the encoding begun by open, and its result becomes the return
                    // value of encode.
                    return this.serialize.close();
                }
            }
            /// <summary>
            /// Backing field for index 0.
            /// </summary>
            private bool _isOK;
            /// <summary>
            /// Backing field for index 1; it stays null until assigned or decoded.
            /// </summary>
            private Dictionary<long, friendInfo> _friendList;
            /// <summary>
            /// Index 0. Reading it when HasIsOK is false gives false, the same as a false that was
            /// sent, so check HasIsOK to tell the two apart.
            /// </summary>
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
            /// <summary>
            /// Index 1. The setter stores the reference it is given, so later changes made through
            /// that same dictionary show up in the next encode.
            /// </summary>
            public Dictionary<long, friendInfo> friendList
            {
                get
                {
                    return this._friendList;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._friendList = value;
                } 
            }
            /// <summary>
            /// True after any assignment, including an assignment of null, because the setter marks
            /// the bit without looking at the value.
            /// </summary>
            public bool HasFriendList
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Empty response with both bits clear.
            /// </summary>
            public response() : base(max_field_count) {}
            /// <summary>
            /// Decodes at once, including the nested friendInfo entries that read_map builds.
            /// </summary>
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tag 0 is read as a boolean and tag 1 as a map; any other tag goes to
            /// read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            // read_map takes a key selector, so each decoded friendInfo is stored
                            // under its own uid. An element sent without a uid reads uid as 0, so
                            // it is keyed by 0.
                            this.friendList = this.deserialize.read_map<long, friendInfo>((v) => v.uid);
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes isOK and then friendList, each only if its bit is set, keeping tag order 0
            /// then 1.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    // write_obj receives the whole dictionary at tag 1; on the receiving side
                    // decode keys each element by its uid through the read_map call above.
                    this.serialize.write_obj(friendList, 1);
                }
                return this.serialize.close();
            }
        }
    }
    /// <summary>
    /// The next request and response pair; both messages carry fRid and msgUniqueIndex, but each
    /// numbers them independently.
    /// </summary>
    public class NewEmail_GetNewFrendThings
    {
        /// <summary>
        /// 获取新好友的物品请求信息 
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Five fields, indices 0 through 4: fRid, msgUniqueIndex, itemUniqueIndex,
            /// petUniqueIndex and getIdList.
            /// </summary>
            private static int max_field_count = 5;
            private long _fRid;
            private long _msgUniqueIndex;
            private long _itemUniqueIndex;
            private long _petUniqueIndex;
            /// <summary>
            /// The only boolean in this request; the other four backing fields are longs.
            /// </summary>
            private bool _getIdList;
            /// <summary>
            /// 好友rid
            /// </summary>
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    // fRid is index 0 in this request but index 1 in the matching response,
                    // because each message numbers its own fields.
                    this.has_field.set_field(0, true);
                    this._fRid = value;
                } 
            }
            /// <summary>
            /// Reports index 0 only; it says nothing about the other four fields.
            /// </summary>
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// 消息索引
            /// </summary>
            public long msgUniqueIndex
            {
                get
                {
                    return this._msgUniqueIndex;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._msgUniqueIndex = value;
                } 
            }
            public bool HasMsgUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// 消息物品id
            /// </summary>
            public long itemUniqueIndex
            {
                get
                {
                    return this._itemUniqueIndex;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._itemUniqueIndex = value;
                } 
            }
            public bool HasItemUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            /// <summary>
            /// 消息宠物id
            /// </summary>
            public long petUniqueIndex
            {
                get
                {
                    return this._petUniqueIndex;
                }
                set
                {
                    this.has_field.set_field(3, true);
                    this._petUniqueIndex = value;
                } 
            }
            public bool HasPetUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }
            /// <summary>
            /// 是否要返回Index信息
            /// </summary>
            public bool getIdList
            {
                get
                {
                    return this._getIdList;
                }
                set
                {
                    // Index 4. Setting getIdList to false still marks it present, so encode writes
                    // an explicit false.
                    this.has_field.set_field(4, true);
                    this._getIdList = value;
                } 
            }
            public bool HasGetIdList
            {
                get
                {
                    return this.has_field.has_field(4);
                }
            }
            /// <summary>
            /// 获取新好友的物品请求信息 
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// Decodes the five fields immediately from the given buffer.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tags 0 to 3 go to read_integer and tag 4 to read_boolean, each through the matching
            /// setter.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.msgUniqueIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.itemUniqueIndex = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.petUniqueIndex = this.deserialize.read_integer();
                            break;
                        case 4:
                            this.getIdList = this.deserialize.read_boolean();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Each of the five fields is written only if its bit is set. Example: setting just
            /// fRid and getIdList produces tags 0 and 4 and nothing else.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(fRid, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(msgUniqueIndex, 1);
                }
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(itemUniqueIndex, 2);
                }
                if (this.has_field.has_field(3))
                {
                    this.serialize.write_integer(petUniqueIndex, 3);
                }
                if (this.has_field.has_field(4))
                {
                    this.serialize.write_boolean(getIdList, 4);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Echoes fRid and msgUniqueIndex at indices 1 and 2 beside the isOK flag at 0 and hasThing
        /// at 3.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Four fields, so indices 0 through 3 are in use.
            /// </summary>
            private static int max_field_count = 4;
            private bool _isOK;
            private long _fRid;
            private long _msgUniqueIndex;
            /// <summary>
            /// Backing field for hasThing, which is a value in its own right and separate from the
            /// presence bit at index 3.
            /// </summary>
            private bool _hasThing;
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
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._fRid = value;
                } 
            }
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            public long msgUniqueIndex
            {
                get
                {
                    return this._msgUniqueIndex;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._msgUniqueIndex = value;
                } 
            }
            public bool HasMsgUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            public bool hasThing
            {
                get
                {
                    return this._hasThing;
                }
                set
                {
                    this.has_field.set_field(3, true);
                    this._hasThing = value;
                } 
            }
            /// <summary>
            /// Reports whether the hasThing field itself was set, as distinct from its value;
            /// hasThing can be false while HasHasThing is true.
            /// </summary>
            public bool HasHasThing
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }
            public response() : base(max_field_count) {}
            /// <summary>
            /// Builds the response from bytes and decodes all four fields at once.
            /// </summary>
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Booleans at tags 0 and 3, integers at tags 1 and 2.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.msgUniqueIndex = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.hasThing = this.deserialize.read_boolean();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes up to four fields in tag order 0, 1, 2, 3, skipping any whose bit is clear.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(fRid, 1);
                }
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(msgUniqueIndex, 2);
                }
                if (this.has_field.has_field(3))
                {
                    this.serialize.write_boolean(hasThing, 3);
                }
                return this.serialize.close();
            }
        }
    }
    /// <summary>
    /// Request and response pair in which the response carries two dictionaries built from separate
    /// element types.
    /// </summary>
    public class NewEmail_GetNewFrendThingsInfo
    {
        /// <summary>
        /// 获取物品中具体的详情信息 
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Two fields: fRid at 0 and msgUniqueIndex at 1.
            /// </summary>
            private static int max_field_count = 2;
            private long _fRid;
            private long _msgUniqueIndex;
            /// <summary>
            /// Index 0 in this request, whereas the response stores its fRid at index 1.
            /// </summary>
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    this.has_field.set_field(0, true);
                    this._fRid = value;
                } 
            }
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            public long msgUniqueIndex
            {
                get
                {
                    return this._msgUniqueIndex;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._msgUniqueIndex = value;
                } 
            }
            public bool HasMsgUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// 获取物品中具体的详情信息 
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// Fills fRid and msgUniqueIndex straight from the buffer.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Both known tags hold integers, and anything else goes to read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.msgUniqueIndex = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes tag 0 and then tag 1, each only if assigned; a request with neither field set
            /// encodes as an empty message.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(fRid, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(msgUniqueIndex, 1);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Response with five fields: isOK at 0, fRid at 1, item and pet dictionaries at 2 and 3,
        /// and thingDate at 4.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Five fields, so indices 0 through 4 are in use.
            /// </summary>
            private static int max_field_count = 5;
            private bool _isOK;
            private long _fRid;
            /// <summary>
            /// Both dictionaries stay null until assigned or decoded. Their element types come from
            /// elsewhere in the program and are used here only through the member that read_map
            /// keys on.
            /// </summary>
            private Dictionary<long, ItemInfo> _itemInfoList;
            private Dictionary<long, PetInfo> _petInfoList;
            private long _thingDate;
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
            /// <summary>
            /// Index 1, the same name as the request's fRid at index 0.
            /// </summary>
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._fRid = value;
                } 
            }
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Index 2. The setter marks the field present whatever dictionary, or null, it is
            /// given.
            /// </summary>
            public Dictionary<long, ItemInfo> itemInfoList
            {
                get
                {
                    return this._itemInfoList;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._itemInfoList = value;
                } 
            }
            public bool HasItemInfoList
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            public Dictionary<long, PetInfo> petInfoList
            {
                get
                {
                    return this._petInfoList;
                }
                set
                {
                    this.has_field.set_field(3, true);
                    this._petInfoList = value;
                } 
            }
            public bool HasPetInfoList
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }
            /// <summary>
            /// Index 4, a long read and written as an integer.
            /// </summary>
            public long thingDate
            {
                get
                {
                    return this._thingDate;
                }
                set
                {
                    this.has_field.set_field(4, true);
                    this._thingDate = value;
                } 
            }
            public bool HasThingDate
            {
                get
                {
                    return this.has_field.has_field(4);
                }
            }
            public response() : base(max_field_count) {}
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tags 0 and 1 are scalars, tags 2 and 3 are maps keyed by the element's uniqueIndex,
            /// and tag 4 is an integer.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        case 2:
                            // Each ItemInfo is stored under its own uniqueIndex, so the map's keys
                            // are computed from the elements as they are read.
                            this.itemInfoList = this.deserialize.read_map<long, ItemInfo>((v) => v.uniqueIndex);
                            break;
                        case 3:
                            // Pets are keyed the same way as items, by their uniqueIndex member,
                            // but they go into a separate dictionary with its own presence bit.
                            this.petInfoList = this.deserialize.read_map<long, PetInfo>((v) => v.uniqueIndex);
                            break;
                        case 4:
                            this.thingDate = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes the five fields in ascending tag order; each dictionary goes through
            /// write_obj as a whole.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(fRid, 1);
                }
                if (this.has_field.has_field(2))
                {
                    // Written only when HasItemInfoList is true, whether or not the dictionary
                    // holds any entries.
                    this.serialize.write_obj(itemInfoList, 2);
                }
                if (this.has_field.has_field(3))
                {
                    this.serialize.write_obj(petInfoList, 3);
                }
                if (this.has_field.has_field(4))
                {
                    this.serialize.write_integer(thingDate, 4);
                }
                return this.serialize.close();
            }
        }
    }
    /// <summary>
    /// Request with a single key field; the response returns a dictionary of message entries.
    /// </summary>
    public class NewEmail_GetNewFrendThingsListByRid
    {
        /// <summary>
        /// 获取收到的物品列表，通过id 
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// One field, index 0.
            /// </summary>
            private static int max_field_count = 1;
            private long _fRid;
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    this.has_field.set_field(0, true);
                    this._fRid = value;
                } 
            }
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// 获取收到的物品列表，通过id 
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// Decodes fRid from the buffer at construction.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes tag 0 only if fRid was assigned; otherwise the request encodes as an empty
            /// message.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(fRid, 0);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Response with isOK at 0, fRid at 1 and a dictionary of NewEmailfMsgInfo entries at 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Three fields, indices 0 through 2.
            /// </summary>
            private static int max_field_count = 3;
            private bool _isOK;
            private long _fRid;
            /// <summary>
            /// Dictionary keyed by the element's msgUniqueIndex on decode; it stays null until it
            /// is set.
            /// </summary>
            private Dictionary<long, NewEmailfMsgInfo> _msgInfoList;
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
            public long fRid
            {
                get
                {
                    return this._fRid;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._fRid = value;
                } 
            }
            public bool HasFRid
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Index 2. The setter stores the dictionary reference it is given and marks the field
            /// present.
            /// </summary>
            public Dictionary<long, NewEmailfMsgInfo> msgInfoList
            {
                get
                {
                    return this._msgInfoList;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._msgInfoList = value;
                } 
            }
            public bool HasMsgInfoList
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            public response() : base(max_field_count) {}
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tag 0 is read as a boolean, tag 1 as an integer and tag 2 as a map; other tags go to
            /// read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.fRid = this.deserialize.read_integer();
                            break;
                        case 2:
                            // Each decoded entry is stored under its own msgUniqueIndex, whereas
                            // the dictionaries in the previous response used uniqueIndex.
                            this.msgInfoList = this.deserialize.read_map<long, NewEmailfMsgInfo>((v) => v.msgUniqueIndex);
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes up to three fields in tag order, with the dictionary passed whole to
            /// write_obj.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(fRid, 1);
                }
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_obj(msgInfoList, 2);
                }
                return this.serialize.close();
            }
        }
    }
    /// <summary>
    /// Request and response pair whose response carries a list of strings instead of a map.
    /// </summary>
    public class NewEmail_GetNewFriendChatRecordUrl
    {
        /// <summary>
        /// 获取好友聊天文本存储记录url请求
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// One field, tuid at index 0.
            /// </summary>
            private static int max_field_count = 1;
            private long _tuid;
            /// <summary>
            /// 对方uid
            /// </summary>
            public long tuid
            {
                get
                {
                    return this._tuid;
                }
                // Index 0 here; the response carries its own tuid at index 1.
                set
                {
                    this.has_field.set_field(0, true);
                    this._tuid = value;
                } 
            }
            public bool HasTuid
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// 获取好友聊天文本存储记录url请求
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// Decodes tuid from the buffer right away.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.tuid = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(tuid, 0);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Response with isOK at 0, tuid at 1 and urlList at 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Three fields, indices 0 through 2.
            /// </summary>
            private static int max_field_count = 3;
            private bool _isOK;
            private long _tuid;
            /// <summary>
            /// A plain list of strings that keeps the order it was given, unlike the keyed
            /// dictionaries in the other responses.
            /// </summary>
            private List<string> _urlList;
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
            /// <summary>
            /// 对方uid
            /// </summary>
            public long tuid
            {
                get
                {
                    return this._tuid;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._tuid = value;
                } 
            }
            public bool HasTuid
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Index 2. The setter keeps the list reference it is given, so later edits to that
            /// list change what encode writes.
            /// </summary>
            public List<string> urlList
            {
                get
                {
                    return this._urlList;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._urlList = value;
                } 
            }
            public bool HasUrlList
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            public response() : base(max_field_count) {}
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tag 2 is read with read_string_list rather than read_string, which yields a whole
            /// list for this field.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.tuid = this.deserialize.read_integer();
                            break;
                        case 2:
                            // Replaces any earlier list with the one just decoded.
                            this.urlList = this.deserialize.read_string_list();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes isOK, tuid and urlList in tag order, each only if its bit is set.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(tuid, 1);
                }
                if (this.has_field.has_field(2))
                {
                    // The call is to write_string, but C# chooses the overload from the argument
                    // type, so this passes a List<string> rather than a single string as in the
                    // name fields elsewhere.
                    this.serialize.write_string(urlList, 2);
                }
                return this.serialize.close();
            }
        }
    }
    /// <summary>
    /// Request and response pair keyed by tarGetRid, which appears in both messages at different
    /// indices.
    /// </summary>
    public class NewEmail_GetNewFriendRoleInfo
    {
        /// <summary>
        /// 请求一个(新)好友信息 
        /// </summary>
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// One field, tarGetRid at index 0.
            /// </summary>
            private static int max_field_count = 1;
            private long _tarGetRid;
            /// <summary>
            /// 目标rid
            /// </summary>
            public long tarGetRid
            {
                get
                {
                    return this._tarGetRid;
                }
                // Sets index 0; the response stores the same value at index 4.
                set
                {
                    this.has_field.set_field(0, true);
                    this._tarGetRid = value;
                } 
            }
            public bool HasTarGetRid
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// 请求一个(新)好友信息 
            /// </summary>
            public request() : base(max_field_count) {}
            /// <summary>
            /// Fills tarGetRid from the buffer at construction.
            /// </summary>
            public request(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.tarGetRid = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(tarGetRid, 0);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Response with isOK at 0, headId at 1, name at 2, isFristName at 3 and tarGetRid at 4.
        /// </summary>
        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Five fields, indices 0 through 4.
            /// </summary>
            private static int max_field_count = 5;
            private bool _isOK;
            private long _headId;
            private string _name;
            /// <summary>
            /// Boolean at index 3; unset, it reads false, the same as a sent false.
            /// </summary>
            private bool _isFristName;
            private long _tarGetRid;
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
            public long headId
            {
                get
                {
                    return this._headId;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._headId = value;
                } 
            }
            public bool HasHeadId
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            public string name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._name = value;
                } 
            }
            public bool HasName
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            /// <summary>
            /// Index 3, decoded with read_boolean and written with write_boolean.
            /// </summary>
            public bool isFristName
            {
                get
                {
                    return this._isFristName;
                }
                set
                {
                    this.has_field.set_field(3, true);
                    this._isFristName = value;
                } 
            }
            public bool HasIsFristName
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }
            /// <summary>
            /// 目标rid
            /// </summary>
            public long tarGetRid
            {
                get
                {
                    return this._tarGetRid;
                }
                // Index 4 here, compared with 0 in the request, so code that works with raw tags
                // must use each message's own number.
                set
                {
                    this.has_field.set_field(4, true);
                    this._tarGetRid = value;
                } 
            }
            public bool HasTarGetRid
            {
                get
                {
                    return this.has_field.has_field(4);
                }
            }
            /// <summary>
            /// Empty response with all five bits clear.
            /// </summary>
            public response() : base(max_field_count) {}
            public response(byte[] buffer)  : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Booleans at tags 0 and 3, integers at 1 and 4, and a string at 2.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.headId = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.name = this.deserialize.read_string();
                            break;
                        case 3:
                            this.isFristName = this.deserialize.read_boolean();
                            break;
                        case 4:
                            this.tarGetRid = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes the five fields in ascending tag order. Example: with isOK = true and
            /// tarGetRid = 9 set, tags 0 and 4 are written and tags 1 to 3 are left out.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open (stream);
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(headId, 1);
                }
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_string(name, 2);
                }
                if (this.has_field.has_field(3))
                {
                    this.serialize.write_boolean(isFristName, 3);
                }
                if (this.has_field.has_field(4))
                {
                    this.serialize.write_integer(tarGetRid, 4);
                }
                // Returns what close reports after the last write, like every encode in this file.
                return this.serialize.close();
            }
        }
    }
}
