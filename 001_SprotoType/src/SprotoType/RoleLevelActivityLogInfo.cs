/*
 * Holds three optional values, an integer rank, a string name and an integer timer, and converts
 * them to and from the sproto wire format through SprotoTypeBase. Each property setter marks its
 * tag in has_field. encode writes only the marked tags. decode assigns through the same setters,
 * so a decoded object re-encodes exactly the fields it received.
 */
using Sproto;

namespace SprotoType
{
    public class RoleLevelActivityLogInfo : SprotoTypeBase
    {
        /// <summary>
        /// One presence slot per tag, 0 to 2. A new field needs a larger count as well as its own
        /// case in decode and block in encode.
        /// </summary>
        private static int max_field_count = 3;

        public RoleLevelActivityLogInfo() : base(max_field_count)
        {
        }

        /// <summary>
        /// Decodes at once, so the new object already holds the buffer's fields. The parameterless
        /// constructor starts with none marked.
        /// </summary>
        public RoleLevelActivityLogInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            // read_tag gives -1 once no tags remain. A tag repeated in the input is assigned
            // again, so its last value wins.
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.rank = this.deserialize.read_integer();
                        break;
                    case 1:
                        this.name = this.deserialize.read_string();
                        break;
                    case 2:
                        this.timer = this.deserialize.read_integer();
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

                        // Fields go out in tag order and only when marked. With only name
                        // assigned, just tag 1 is written.
                        if (this.has_field.has_field(0)) {
                this.serialize.write_integer(this.rank, 0);
            }

                        if (this.has_field.has_field(1)) {
                this.serialize.write_string(this.name, 1);
            }

                        if (this.has_field.has_field(2)) {
                this.serialize.write_integer(this.timer, 2);
            }

                        return this.serialize.close();
        }

        private long _rank;
        
                
        public long rank {
            get {
                return this._rank;
            }

            set {
                // The mark is set for any value, so rank = 0 still makes encode write tag 0.
                this.has_field.set_field(0, true);
                this._rank = value;
            }
        }


        /// <summary>
        /// False on a fresh object even though rank then reads 0. This is how an unset rank is told
        /// apart from a zero one.
        /// </summary>
        public bool HasRank {
            get {
                return this.has_field.has_field(0);
            }
        }
        private string _name;
        
                
        public string name {
            get {
                return this._name;
            }

            set {
                this.has_field.set_field(1, true);
                this._name = value;
            }
        }


        public bool HasName {
            get {
                return this.has_field.has_field(1);
            }
        }
        private long _timer;
        
                
        public long timer {
            get {
                return this._timer;
            }

            set {
                this.has_field.set_field(2, true);
                this._timer = value;
            }
        }


        public bool HasTimer {
            get {
                return this.has_field.has_field(2);
            }
        }
    }
}
