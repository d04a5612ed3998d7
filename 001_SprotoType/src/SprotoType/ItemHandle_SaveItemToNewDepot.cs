/*
 * Defines a request/response pair of sproto messages. The request sends a page, a public flag and
 * an itemIndex. The response returns isOK, the page and flag one tag higher, and a uniqueIndex
 * rather than the itemIndex that was sent. Both types flag each field's presence when its property
 * is assigned and decode buffers in their constructors through those properties. encode writes
 * only the flagged fields between serializer open and close.
 */
namespace SprotoType
{
    public class ItemHandle_SaveItemToNewDepot
    {
        public ItemHandle_SaveItemToNewDepot()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three presence bits, matching tags 0, 1 and 2.
            /// </summary>
            private static int max_field_count = 3;
            private long _page;

            public long page
            {
                get
                {
                    return this._page;
                }
                set
                {
                    // Flags tag 0 for any value, 0 included.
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
                    // false is flagged too. HasIsPublic distinguishes a sent false from a missing
                    // field.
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

            private long _itemIndex;

            public long itemIndex
            {
                get
                {
                    return this._itemIndex;
                }
                set
                {
                    // itemIndex takes the last request index. The response has no itemIndex field,
                    // and its tag 2 holds isPublic instead.
                    this.has_field.set_field(2, true);
                    this._itemIndex = value;
                }
            }

            public bool HasItemIndex
            {
                get
                {
                    return this.has_field.has_field(2);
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

                // read_tag returns -1 when the tags end. The switch maps each tag to its reader
                // and setter.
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
                            this.itemIndex = this.deserialize.read_integer();
                            continue;
                        default:
                            // Any tag outside 0 to 2 goes to read_unknow_data and leaves no trace
                            // in the object.
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open must precede the writes, and close ends the message.
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.page, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_boolean(this.isPublic, 1);
                }

                // Example: page = 1, isPublic = true and itemIndex = 8 writes tags 0, 1 and 2.
                // Leaving itemIndex unset drops tag 2, and the receiver sees HasItemIndex false.
                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.itemIndex, 2);
                }

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Four presence bits: isOK 0, page 1, isPublic 2, uniqueIndex 3.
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
                    // isOK = false is still flagged and sent.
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
                    // page sits at tag 1 here, one above its request tag, because isOK holds tag
                    // 0.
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

            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }
                set
                {
                    // uniqueIndex takes tag 3. A decoded reply without it keeps 0, with
                    // HasUniqueIndex false.
                    this.has_field.set_field(3, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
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

                // Same loop as request.decode: stop at -1, store known tags through the setters,
                // and pass others to read_unknow_data.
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
                            this.uniqueIndex = this.deserialize.read_integer();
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

                // Example: with isOK = true and uniqueIndex = 12 set, only tags 0 and 3 are
                // written.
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
                    this.serialize.write_integer(this.uniqueIndex, 3);
                }

                return this.serialize.close();
            }
        }
    }
}
