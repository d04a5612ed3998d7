/*
 * Defines a request/response pair of sproto messages built only from integers and booleans. The
 * request carries five integer fields at tags 0 to 4: aItemIndex, bItemIndex, cItemIndex,
 * useRateItemNum and targetId. The response carries isOK, a targetId at tag 1, and an isSuccess
 * flag. Each setter flags its tag, and decode fills fields through those setters until the tags
 * run out. encode writes only flagged fields between serializer open and close.
 */
namespace SprotoType
{
    public class ItemHandle_NewItemForNewHandle
    {
        public ItemHandle_NewItemForNewHandle()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Five presence bits covering tags 0 to 4. Each property's set_field index must equal
            /// the tag used for it in decode and encode.
            /// </summary>
            private static int max_field_count = 5;
            private long _aItemIndex;

            public long aItemIndex
            {
                get
                {
                    return this._aItemIndex;
                }
                set
                {
                    // aItemIndex = 0 is still flagged and encoded; only a never-assigned field is
                    // omitted.
                    this.has_field.set_field(0, true);
                    this._aItemIndex = value;
                }
            }

            public bool HasAItemIndex
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }

            private long _bItemIndex;

            public long bItemIndex
            {
                get
                {
                    return this._bItemIndex;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._bItemIndex = value;
                }
            }

            public bool HasBItemIndex
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }

            private long _cItemIndex;

            public long cItemIndex
            {
                get
                {
                    return this._cItemIndex;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._cItemIndex = value;
                }
            }

            public bool HasCItemIndex
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }

            private long _useRateItemNum;

            public long useRateItemNum
            {
                get
                {
                    return this._useRateItemNum;
                }
                set
                {
                    // The bit is set the same way as for the index fields, so 0 is sent whenever
                    // useRateItemNum is assigned 0.
                    this.has_field.set_field(3, true);
                    this._useRateItemNum = value;
                }
            }

            public bool HasUseRateItemNum
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }

            private long _targetId;

            public long targetId
            {
                get
                {
                    return this._targetId;
                }
                set
                {
                    // targetId is the last request field, at index 4. The response carries a field
                    // of the same name at index 1.
                    this.has_field.set_field(4, true);
                    this._targetId = value;
                }
            }

            public bool HasTargetId
            {
                get
                {
                    return this.has_field.has_field(4);
                }
            }

            public request() : base(request.max_field_count)
            { }

            /// <summary>
            /// The buffer is decoded before the constructor returns, so the Has... properties
            /// reflect the incoming message right away.
            /// </summary>
            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // -1 from read_tag ends the loop. All five known tags are integers, each read with
                // read_integer.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.aItemIndex = this.deserialize.read_integer();
                            continue;
                        case 1:
                            this.bItemIndex = this.deserialize.read_integer();
                            continue;
                        case 2:
                            this.cItemIndex = this.deserialize.read_integer();
                            continue;
                        case 3:
                            this.useRateItemNum = this.deserialize.read_integer();
                            continue;
                        case 4:
                            this.targetId = this.deserialize.read_integer();
                            continue;
                        default:
                            // Tags above 4 reach this branch and are not stored.
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                // Example: with aItemIndex = 10, bItemIndex = 11 and targetId = 99 set, encode
                // writes tags 0, 1 and 4 and skips 2 and 3. The receiver then sees HasCItemIndex
                // and HasUseRateItemNum false.
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.aItemIndex, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.bItemIndex, 1);
                }

                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.cItemIndex, 2);
                }

                if (this.has_field.has_field(3))
                {
                    this.serialize.write_integer(this.useRateItemNum, 3);
                }

                if (this.has_field.has_field(4))
                {
                    this.serialize.write_integer(this.targetId, 4);
                }

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three presence bits: isOK 0, targetId 1, isSuccess 2.
            /// </summary>
            private static int max_field_count = 3;
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }
                set
                {
                    // false is flagged like true, so an explicit isOK = false reaches the receiver
                    // with HasIsOK true.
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

            private long _targetId;

            public long targetId
            {
                get
                {
                    return this._targetId;
                }
                set
                {
                    // Index 1 here, while targetId uses index 4 in request. The two classes number
                    // their fields independently.
                    this.has_field.set_field(1, true);
                    this._targetId = value;
                }
            }

            public bool HasTargetId
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }

            private bool _isSuccess;

            public bool isSuccess
            {
                get
                {
                    return this._isSuccess;
                }
                set
                {
                    // isSuccess is a separate flag from isOK, at its own tag. Nothing here links
                    // the two, so each must be set on its own.
                    this.has_field.set_field(2, true);
                    this._isSuccess = value;
                }
            }

            public bool HasIsSuccess
            {
                get
                {
                    return this.has_field.has_field(2);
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

                // Reads until read_tag returns -1. If a tag repeats in the buffer, the later value
                // is kept.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = this.deserialize.read_boolean();
                            continue;
                        case 1:
                            this.targetId = this.deserialize.read_integer();
                            continue;
                        case 2:
                            this.isSuccess = this.deserialize.read_boolean();
                            continue;
                        default:
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open starts the message, and close ends it and supplies encode's return value.
                // Between them, only flagged fields are written, in tag order.
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.targetId, 1);
                }

                // Example: a reply with only isOK = true and isSuccess = false set writes tags 0
                // and 2. The receiver reads isSuccess false with HasIsSuccess true, and targetId 0
                // with HasTargetId false.
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_boolean(this.isSuccess, 2);
                }

                return this.serialize.close();
            }
        }
    }
}
