/*
 * Request with three Int64 fields, aruaId, other and action on tags 0 to 2, and no response type.
 * Setters flag their tag as present, the byte-array constructor decodes at once, and encode writes
 * only flagged tags in ascending order.
 */
using Sproto;
using System;

namespace SprotoType { 
public class Role_SwitchArua
{
    public Role_SwitchArua ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 3;

		private Int64 _aruaId;
		private Int64 _other;
		private Int64 _action;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 aruaId {
			set {
				base.has_field.set_field (0, true);
				this._aruaId = value;
			}
			get {
				return this._aruaId;
			}
		}
		public bool HasAruaId {
			get { return base.has_field.has_field (0); }
		}
		public Int64 other {
			set {
				base.has_field.set_field (1, true);
				this._other = value;
			}
			get {
				return this._other;
			}
		}
		public bool HasOther {
			get { return base.has_field.has_field (1); }
		}
		public Int64 action {
			set {
				base.has_field.set_field (2, true);
				this._action = value;
			}
			get {
				return this._action;
			}
		}
		public bool HasAction {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			// Tags outside 0 to 2 are consumed by read_unknow_data so the loop can continue until
			// read_tag returns -1.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.aruaId = this.deserialize.read_integer ();
					break;
				case 1:
					this.other = this.deserialize.read_integer ();
					break;
				case 2:
					this.action = this.deserialize.read_integer ();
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
			// Example: setting only action = 1 writes tag 2 alone; the receiver then sees
			// HasAruaId and HasOther false and both values as 0.
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.aruaId, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.other, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.action, 2);
			}
			return this.serialize.close ();
		}
    }
}
}
