/*
 * Holds two integer fields, tagged 0 and 1, that travel as a Sproto struct. Each setter marks its
 * tag in the base class's has_field set, and encode writes only marked tags in ascending order.
 * The byte-array constructor runs decode at once, so the Has properties show which tags were
 * present on the wire.
 */
namespace SprotoType
{
    public class SkillUseTimesInfoEx: Sproto.SprotoTypeBase {
        /// <summary>
        /// Passed to the base by both constructors; it matches the two tags, 0 and 1, handled in
        /// decode and encode.
        /// </summary>
        private static int max_field_count = 2;
        public SkillUseTimesInfoEx() : base(max_field_count) {}
        public SkillUseTimesInfoEx(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // read_tag gives -1 once the buffer is exhausted. Any tag other than 0 or 1 has its
            // data consumed by read_unknow_data, so the tags after it can still be read.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.skillBattleId = this.deserialize.read_integer ();
                    break;
                case 1: 
                    this.times = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _skillBattleId;
        public long skillBattleId {
            set {
                // Assigning marks tag 0 present even when the value is 0, so skillBattleId = 0 is
                // still encoded. A field never assigned reads 0 and has HasSkillBattleId false.
                base.has_field.set_field (0, true);
                _skillBattleId = value;
            }

            get {
                return this._skillBattleId;
            }
        }
	    public bool HasSkillBattleId {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private long _times;
        public long times {
            set {
                base.has_field.set_field (1, true);
                _times = value;
            }

            get {
                return this._times;
            }
        }
	    public bool HasTimes {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Example: an object with only times = 3 assigned emits tag 1 alone. The receiver then
			// sees HasSkillBattleId false and skillBattleId 0.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.skillBattleId, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.times, 1);
			}
			return this.serialize.close ();
		}
    }
}
