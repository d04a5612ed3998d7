/*
 * Holds a string under tag 0 and an integer under tag 1 as a Sproto struct. Setters mark presence,
 * the byte-array constructor fills fields through decode, and encode emits only the fields that
 * were set.
 */
namespace SprotoType
{
    public class SpecilPara: Sproto.SprotoTypeBase {
        private static int max_field_count = 2;
        public SpecilPara() : base(max_field_count) {}
        public SpecilPara(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Loops until read_tag returns -1; tags other than 0 and 1 are skipped via
            // read_unknow_data.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.para = this.deserialize.read_string ();
                    break;
                case 1: 
                    this.type = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private string _para;
        public string para {
            set {
                // Setting para to null still marks tag 0 as present, so encode passes that null to
                // write_string.
                base.has_field.set_field (0, true);
                _para = value;
            }

            get {
                return this._para;
            }
        }
	    public bool HasPara {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private long _type;
        /// <summary>
        /// Before any assignment, type reads 0 and HasType is false. Decoding a buffer without tag
        /// 1 leaves it that way.
        /// </summary>
        public long type {
            set {
                base.has_field.set_field (1, true);
                _type = value;
            }

            get {
                return this._type;
            }
        }
	    public bool HasType {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if(this.has_field.has_field (0)){
				   this.serialize.write_string (this.para, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.type, 1);
			}
			return this.serialize.close ();
		}
    }
}
