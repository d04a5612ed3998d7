/*
 * Defines a request/response pair of sproto messages. The request carries a page, a public flag,
 * two integer positions beginPos and toPos, and an isMerge flag at tags 0 to 4. The response
 * carries isOK plus the page and flag at tags 1 and 2. Each property setter flags its tag in
 * has_field, and the byte-array constructor decodes through those setters. encode writes only
 * flagged fields, in tag order, between serializer open and close, so unset fields never reach the
 * wire.
 */
namespace SprotoType
{
    public class ItemHandle_SortItemToNewDepot
    {
        public ItemHandle_SortItemToNewDepot()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Five presence bits, one for each tag 0 to 4.
            /// </summary>
            private static int max_field_count = 5;
            private long _page;

            public long page
            {
                get
                {
                    return this._page;
                }
                set
                {
                    // Assigning any page, 0 included, flags tag 0.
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

            private long _beginPos;

            public long beginPos
            {
                get
                {
                    return this._beginPos;
                }
                set
                {
                    // beginPos = 0 is a sent value, not an absent one, and HasBeginPos tells them
                    // apart.
                    this.has_field.set_field(2, true);
                    this._beginPos = value;
                }
            }

            public bool HasBeginPos
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }

            private long _toPos;

            public long toPos
            {
                get
                {
                    return this._toPos;
                }
                set
                {
                    // toPos has its own bit at index 3, separate from beginPos, so a request can
                    // carry one position without the other.
                    this.has_field.set_field(3, true);
                    this._toPos = value;
                }
            }

            public bool HasToPos
            {
                get
                {
                    return this.has_field.has_field(3);
                }
            }

            private bool _isMerge;

            public bool isMerge
            {
                get
                {
                    return this._isMerge;
                }
                set
                {
                    // isMerge = false still flags tag 4, so the receiver sees an explicit false
                    // with HasIsMerge true.
                    this.has_field.set_field(4, true);
                    this._isMerge = value;
                }
            }

            public bool HasIsMerge
            {
                get
                {
                    return this.has_field.has_field(4);
                }
            }

            public request() : base(request.max_field_count)
            { }

            /// <summary>
            /// Decoding runs inside the constructor, and the resulting Has... properties mirror the
            /// tags found in the buffer.
            /// </summary>
            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // Ends when read_tag returns -1. The cases read integers at tags 0, 2 and 3 and
                // booleans at 1 and 4, the same types encode writes.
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
                        case 2:
                            this.beginPos = this.deserialize.read_integer();
                            continue;
                        case 3:
                            this.toPos = this.deserialize.read_integer();
                            continue;
                        case 4:
                            this.isMerge = this.deserialize.read_boolean();
                            continue;
                        default:
                            // Any other tag is given to read_unknow_data and not stored.
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open comes first and close last. close's result is encode's return value.
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.page, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_boolean(this.isPublic, 1);
                }

                // Example: page = 0, beginPos = 4 and toPos = 9, with isPublic and isMerge unset,
                // writes tags 0, 2 and 3. The receiver sees HasIsPublic and HasIsMerge false.
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.beginPos, 2);
                }

                if (this.has_field.has_field(3))
                {
                    this.serialize.write_integer(this.toPos, 3);
                }

                if (this.has_field.has_field(4))
                {
                    this.serialize.write_boolean(this.isMerge, 4);
                }

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three presence bits: isOK 0, page 1, isPublic 2.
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
                    // false is flagged as well, so a reply can state isOK = false explicitly.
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
                    // Index 1, one above request's page, because isOK holds tag 0.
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

            public response() : base(response.max_field_count)
            { }

            public response(byte[] buffer) : base(response.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // Stops at -1. Tags 3 and above, which the request uses, have no case here and go
                // to read_unknow_data.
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
                        default:
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                // Example: a reply with isOK = true, page = 2 and isPublic = false set writes all
                // three tags, and the receiver sees isPublic false with HasIsPublic true.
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

                return this.serialize.close();
            }
        }
    }
}
