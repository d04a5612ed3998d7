/*
 * Defines the request and response for taking one task off the market. The request holds a single
 * taskId on tag 0. The response holds isOK on tag 0 and taskId on tag 1, the same layout as the
 * upload response. Setters mark a presence slot equal to the tag, decode fills properties through
 * them, and encode writes only marked slots.
 */
using Sproto;

namespace SprotoType
{
    public class RoleTaskWTask_downloadWTRoleTaskToMarket {

        public RoleTaskWTask_downloadWTRoleTaskToMarket (){}

        public class request : SprotoTypeBase
        {
            /// <summary>
            /// One slot, for taskId at tag 0.
            /// </summary>
            private static int max_field_count = 1;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // Decodes right away. If tag 0 is absent, taskId stays 0 and HasTaskId is false.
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
                            this.taskId = this.deserialize.read_integer();
                            break;
                        default:
                            // Any tag other than 0 goes to read_unknow_data, and the loop
                            // continues.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);

                                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.taskId, 0);
                }
                // With taskId unassigned, nothing is written between open and close.
                return this.serialize.close();
            }

            private long _taskId;
            public long taskId {
                get {
                    return this._taskId;
                }
                set {
                    // Marks slot 0 for any value, including 0.
                    this.has_field.set_field(0, true);
                    this._taskId = value;
                }
            }

            public bool HasTaskId {
                get {
                    return this.has_field.has_field(0);
                }
            }

        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Two slots: isOK at tag 0 and taskId at tag 1.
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
                        case 0:
                            // Read as a boolean. HasIsOK separates a sent false from a missing
                            // tag.
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            // taskId is tag 1 here, one higher than in this request.
                            this.taskId = this.deserialize.read_integer();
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
                    this.serialize.write_boolean(this.isOK, 0);
                }

                                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.taskId, 1);
                }
                // Returns close's result after writing whichever of tags 0 and 1 are marked.
                return this.serialize.close();
            }

            private bool _isOK;
            public bool isOK {
                get {
                    return this._isOK;
                }
                set {
                    // Assigning false still marks slot 0, so encode writes it.
                    this.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK {
                get {
                    return this.has_field.has_field(0);
                }
            }

            private long _taskId;
            public long taskId {
                get {
                    return this._taskId;
                }
                set {
                    this.has_field.set_field(1, true);
                    this._taskId = value;
                }
            }

            public bool HasTaskId {
                get {
                    return this.has_field.has_field(1);
                }
            }

        }

    }
}
