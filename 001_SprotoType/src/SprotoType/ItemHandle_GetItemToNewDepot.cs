/*
 * Defines a request/response pair of sproto messages. The request names a page, a public flag and
 * a uniqueIndex. The response returns an isOK flag, the same three values under shifted tags, and
 * a getItemIndex. Both classes follow one pattern: each setter flags its tag in has_field, the
 * byte-array constructor decodes straight away through those setters, and encode writes flagged
 * fields in tag order between serializer open and close. The outer class holds no state and only
 * groups the two types.
 */
namespace SprotoType
{
    public class ItemHandle_GetItemToNewDepot
    {
        public ItemHandle_GetItemToNewDepot()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three presence bits, for page (0), isPublic (1) and uniqueIndex (2).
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
                    // Setting page to 0 still marks it present, so a request for page 0 differs on
                    // the wire from one that omits page.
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
                    // A bool field depends on its presence bit more than most. false is both the
                    // unset default and a real value, and only HasIsPublic separates them.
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

            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }
                set
                {
                    this.has_field.set_field(2, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }

            public request() : base(request.max_field_count)
            { }

            /// <summary>
            /// Decodes the whole buffer during construction. Afterwards the Has... properties
            /// report which of the three tags were present.
            /// </summary>
            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // read_tag returns -1 at the end. Each known tag is read with the reader matching
                // its type, so a tag's type here must match what the sender wrote under the same
                // number.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.page = this.deserialize.read_integer();
                            continue;
                        case 1:
                            // read_boolean here pairs with write_boolean at tag 1 in encode.
                            this.isPublic = this.deserialize.read_boolean();
                            continue;
                        case 2:
                            this.uniqueIndex = this.deserialize.read_integer();
                            continue;
                        default:
                            // Unrecognized tags are passed to read_unknow_data, and nothing is
                            // kept from them.
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open must precede the writes. close finishes the message and gives the int that
                // encode returns.
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.page, 0);
                }

                // Example: with page = 2 and isPublic = false set and uniqueIndex untouched, tags
                // 0 and 1 are written and tag 2 is not.
                if (this.has_field.has_field(1))
                {
                    this.serialize.write_boolean(this.isPublic, 1);
                }

                if (this.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.uniqueIndex, 2);
                }

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Five presence bits, for tags 0 to 4. The response's page, isPublic and uniqueIndex
            /// sit one tag higher than in request, because isOK takes tag 0.
            /// </summary>
            private static int max_field_count = 5;
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }
                set
                {
                    // isOK = false still sets the bit, so a reply can state failure explicitly
                    // rather than by omission.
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
                    // Index 1 here, not 0 as in request. Setter code copied between the two
                    // classes must keep each class's own numbering.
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

            private long _getItemIndex;

            public long getItemIndex
            {
                get
                {
                    return this._getItemIndex;
                }
                set
                {
                    // getItemIndex is the only field with no counterpart in request, and it uses
                    // the last bit, index 4.
                    this.has_field.set_field(4, true);
                    this._getItemIndex = value;
                }
            }

            public bool HasGetItemIndex
            {
                get
                {
                    return this.has_field.has_field(4);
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

                // Same loop as request.decode, but over five tags. A tag repeated in the buffer
                // overwrites the earlier value.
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
                        case 4:
                            // Reads tag 4 into getItemIndex, which also flags HasGetItemIndex.
                            this.getItemIndex = this.deserialize.read_integer();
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

                // Example: a reply with isOK = true, page = 1 and getItemIndex = 7 set writes tags
                // 0, 1 and 4. Tags 2 and 3 are skipped, so the receiver sees HasIsPublic and
                // HasUniqueIndex false.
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

                if (this.has_field.has_field(4))
                {
                    this.serialize.write_integer(this.getItemIndex, 4);
                }

                return this.serialize.close();
            }
        }
    }
}
