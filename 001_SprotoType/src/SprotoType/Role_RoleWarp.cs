/*
 * Message pair for a warp exchange: the request carries map, x and y as Int64 tags 0 to 2, and the
 * response only a boolean isOK on tag 0. Setters flag their tag as present, encode writes only
 * flagged tags in order, and the byte-array constructors decode at once, skipping unknown tags.
 */
using Sproto;
using System;

namespace SprotoType { 
public class Role_RoleWarp
{
    public Role_RoleWarp ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 3;

		private Int64 _map;
		private Int64 _x;
		private Int64 _y;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 map {
			set {
				base.has_field.set_field (0, true);
				this._map = value;
			}
			get {
				return this._map;
			}
		}
		public bool HasMap {
			get { return base.has_field.has_field (0); }
		}
		/// <summary>
		/// Example: assigning map = 3 and x = 0 but not y sends tags 0 and 1; the zero is sent
		/// because presence, not value, decides.
		/// </summary>
		public Int64 x {
			set {
				base.has_field.set_field (1, true);
				this._x = value;
			}
			get {
				return this._x;
			}
		}
		public bool HasX {
			get { return base.has_field.has_field (1); }
		}
		public Int64 y {
			set {
				base.has_field.set_field (2, true);
				this._y = value;
			}
			get {
				return this._y;
			}
		}
		public bool HasY {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			// read_tag returns -1 once no field remains, ending the loop; tags this class lacks go
			// to read_unknow_data.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.map = this.deserialize.read_integer ();
					break;
				case 1:
					this.x = this.deserialize.read_integer ();
					break;
				case 2:
					this.y = this.deserialize.read_integer ();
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
				this.serialize.write_integer (this.map, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.x, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.y, 2);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		static int max_field_count = 1;

		private bool _isOK;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		/// <summary>
		/// A received false and a missing field both read as false here; HasIsOK tells them apart.
		/// </summary>
		public bool isOK {
			set {
				base.has_field.set_field (0, true);
				this._isOK = value;
			}
			get {
				return this._isOK;
			}
		}
		public bool HasIsOK {
			get { return base.has_field.has_field (0); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.isOK = this.deserialize.read_boolean ();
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
			// isOK is written only if set, so a reply encoded without touching it carries no field
			// at all.
			if (base.has_field.has_field (0)) {
				this.serialize.write_boolean (this.isOK, 0);
			}
			return this.serialize.close ();
		}
    }
}
}
