/*
 * Holds the request and response messages for one call as two nested Sproto structures, each
 * converting between typed properties and a tagged binary form. Setting a property records its tag
 * as present in the base class's has_field. encode writes only the present tags, in ascending
 * order, between serialize.open and serialize.close. The buffer constructor runs decode, which
 * reads tags until read_tag returns -1 and assigns each value through the same setters. The two
 * messages number their shared fields differently: petIndex is tag 0 in the request but tag 1 in
 * the response, and recordIndex is tag 1 versus tag 2.
 */
#pragma warning disable 414, 3021, 0168

using Sproto;

namespace SprotoType {
	public class NewPet_petRandAttrSet {
		public NewPet_petRandAttrSet() {
		}
		/// <summary>
		/// Request side: tags 0 to 2 carry petIndex, recordIndex and freeSave, and max_field_count
		/// equals those three tags.
		/// </summary>
		public class request : SprotoTypeBase {
			private static int max_field_count = 3;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				// Decoding runs inside the constructor, so a request built from bytes already has
				// every received tag marked present.
				this.decode();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							this.petIndex = this.deserialize.read_integer();
							break;
						case 1:
							this.recordIndex = this.deserialize.read_integer();
							break;
						case 2:
							this.freeSave = this.deserialize.read_boolean();
							break;

						default:
							// Tags this class has no case for are read and discarded, so a buffer
							// carrying extra fields still decodes the known ones.
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.petIndex, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.recordIndex, 1);
				}

				if (this.has_field.has_field(2)) {
					// Presence comes from the setter, not the value, so freeSave = false still
					// counts as set and is written as tag 2.
					this.serialize.write_boolean(this.freeSave, 2);
				}

				return this.serialize.close();
			}

			long _petIndex;
			public long petIndex {
				get {
					return this._petIndex;
				}
				set {
					this.has_field.set_field(0, true);
					this._petIndex = value;
				}
			}
			/// <summary>
			/// Separates an unset petIndex from one set to 0, since the getter returns 0 in both
			/// cases.
			/// </summary>
			public bool HasPetIndex {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _recordIndex;
			public long recordIndex {
				get {
					return this._recordIndex;
				}
				set {
					this.has_field.set_field(1, true);
					this._recordIndex = value;
				}
			}
			public bool HasRecordIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
			bool _freeSave;
			public bool freeSave {
				get {
					return this._freeSave;
				}
				set {
					this.has_field.set_field(2, true);
					this._freeSave = value;
				}
			}
			public bool HasFreeSave {
				get {
					return this.has_field.has_field(2);
				}
			}
		}

		/// <summary>
		/// Response side: isOK takes tag 0, which moves petIndex and recordIndex up by one compared
		/// with the request.
		/// </summary>
		public class response : SprotoTypeBase {
			private static int max_field_count = 3;
			public response() : base(max_field_count) {
			}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							this.isOK = this.deserialize.read_boolean();
							break;
						case 1:
							this.petIndex = this.deserialize.read_integer();
							break;
						case 2:
							this.recordIndex = this.deserialize.read_integer();
							break;

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.isOK, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.petIndex, 1);
				}

				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.recordIndex, 2);
				}

				return this.serialize.close();
			}

			bool _isOK;
			public bool isOK {
				get {
					return this._isOK;
				}
				set {
					this.has_field.set_field(0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _petIndex;
			public long petIndex {
				get {
					return this._petIndex;
				}
				set {
					this.has_field.set_field(1, true);
					this._petIndex = value;
				}
			}
			public bool HasPetIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
			long _recordIndex;
			public long recordIndex {
				get {
					return this._recordIndex;
				}
				set {
					this.has_field.set_field(2, true);
					this._recordIndex = value;
				}
			}
			public bool HasRecordIndex {
				get {
					return this.has_field.has_field(2);
				}
			}
		}
	}
}
