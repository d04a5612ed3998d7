/*
 * Message for a walk request carrying a path of positions plus map and dir integers, with the
 * position type nested inside the request. Each setter flags its tag as present in the base
 * class's has_field set, the Has properties read those flags, and encode writes only flagged tags
 * in ascending order. Building either type from bytes runs decode in the constructor. decode reads
 * tags until read_tag returns -1, stores known ones through the setters and skips others with
 * read_unknow_data. No response type is defined for this exchange.
 */
using System.Collections.Generic;
using Sproto;
using System;

namespace SprotoType { 

public class Role_RoleWalk
{
    public Role_RoleWalk ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 3;

		/// <summary>
		/// Null until set or decoded; setting it flags tag 0 whatever the list holds, even when it
		/// is empty.
		/// </summary>
		private List<WalkPos> _walkPath;
		private Int64 _map;
		private Int64 _dir;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public List<WalkPos> walkPath {
			set {
				base.has_field.set_field (0, true);
				this._walkPath = value;
			}
			get {
				return this._walkPath;
			}
		}
		public bool HasWalkPath {
			get { return base.has_field.has_field (0); }
		}
		public Int64 map {
			set {
				base.has_field.set_field (1, true);
				this._map = value;
			}
			get {
				return this._map;
			}
		}
		public bool HasMap {
			get { return base.has_field.has_field (1); }
		}
		/// <summary>
		/// dir is tag 2 and a plain Int64; nothing here limits its range.
		/// </summary>
		public Int64 dir {
			set {
				base.has_field.set_field (2, true);
				this._dir = value;
			}
			get {
				return this._dir;
			}
		}
		public bool HasDir {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// read_obj_list turns the tag 0 field into a list of WalkPos objects.
					this.walkPath = this.deserialize.read_obj_list<WalkPos>();
					break;
				case 1:
					this.map = this.deserialize.read_integer ();
					break;
				case 2:
					this.dir = this.deserialize.read_integer ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				// write_obj with WalkPos as element type encodes the whole path under tag 0.
				this.serialize.write_obj<WalkPos>(this.walkPath, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.map, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.dir, 2);
			}
			return this.serialize.close ();
		}
        /// <summary>
        /// Nested in request, so outside code names it Role_RoleWalk.request.WalkPos; its tags 0 to
        /// 2 are counted within this type and do not clash with the request's own tags.
        /// </summary>
        public class WalkPos : SprotoTypeBase
        {
            static int max_field_count = 3;

            private Int64 _x;
            private Int64 _y;
            private Int64 _z;


            public WalkPos() : base(max_field_count)
            {
            }
            public WalkPos(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Example: a WalkPos with x = 5 and z = 2 set but y never assigned encodes tags 0 and
            /// 2 only; after decoding, HasY is false and y reads 0.
            /// </summary>
            public Int64 x
            {
                set
                {
                    base.has_field.set_field(0, true);
                    this._x = value;
                }
                get
                {
                    return this._x;
                }
            }
            public bool HasX
            {
                get { return base.has_field.has_field(0); }
            }
            public Int64 y
            {
                set
                {
                    base.has_field.set_field(1, true);
                    this._y = value;
                }
                get
                {
                    return this._y;
                }
            }
            public bool HasY
            {
                get { return base.has_field.has_field(1); }
            }
            public Int64 z
            {
                set
                {
                    base.has_field.set_field(2, true);
                    this._z = value;
                }
                get
                {
                    return this._z;
                }
            }
            public bool HasZ
            {
                get { return base.has_field.has_field(2); }
            }


            protected override void decode()
            {
                int tag = -1;
                // Same loop as the request's: -1 ends it, and an unknown tag is consumed so the
                // next coordinate can still be read.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.x = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.y = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.z = this.deserialize.read_integer();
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
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.x, 0);
                }
                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.y, 1);
                }
                if (base.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.z, 2);
                }
                return this.serialize.close();
            }
        }
    }
}
}
