/*
 * Defines a request with no fields and a response carrying one list of roleTaskMarketInfo. In the
 * response, list travels on wire tag 3 but is tracked in presence slot 0. decode reads tag 3 into
 * list through the setter that marks slot 0, and encode checks slot 0 and writes tag 3, so a round
 * trip keeps the list.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    public class RoleTaskWTask_GetTaskUploadInfo {

        public RoleTaskWTask_GetTaskUploadInfo (){}

        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Zero slots, since the request declares no properties.
            /// </summary>
            private static int max_field_count = 0;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Every tag found is passed to read_unknow_data, because no tag has a case here.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);

                // Opens and closes with nothing written in between, so the encoded message carries
                // no fields.
                return this.serialize.close();
            }

        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Two slots are reserved, though only slot 0 is read or set by the code below.
            /// </summary>
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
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
                        case 3:
                            // Tag 3 is the same tag the GetTaskFromMarket response uses for its
                            // roleTaskMarketInfo list.
                            this.list = this.deserialize.read_obj_list<SprotoType.roleTaskMarketInfo>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);

                                if (this.has_field.has_field(0)) {
                    // Checks slot 0 but writes under tag 3. Changing either number alone would
                    // stop list from surviving encode and decode.
                    this.serialize.write_obj<SprotoType.roleTaskMarketInfo>(this.list, 3);
                }
                return this.serialize.close();
            }

            private List<SprotoType.roleTaskMarketInfo> _list;
            public List<SprotoType.roleTaskMarketInfo> list {
                get {
                    return this._list;
                }
                set {
                    // Marks slot 0, the slot that encode checks before writing tag 3.
                    this.has_field.set_field(0, true);
                    this._list = value;
                }
            }

            public bool HasList {
                get {
                    return this.has_field.has_field(0);
                }
            }

        }

    }
}
