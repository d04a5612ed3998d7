/*
 * Defines two Sproto message classes that convert between typed properties and the wire format
 * through the inherited serialize, deserialize and has_field helpers. Each property setter marks
 * its field in has_field before storing the value, and encode writes only the marked fields, each
 * tagged with its fields enum value. The byte[] constructor runs decode at once; decode reads tags
 * until read_tag returns -1 and assigns through the same setters, so decoded fields count as
 * present for a later encode. PetDepotInfo holds an integer and a nested PetInfo, while
 * PetFusionGrow holds four integers.
 */
namespace SprotoType
{
    public partial class PetDepotInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Passed to the base constructor and equal to the number of tags in fields, so adding a
        /// field means raising it as well.
        /// </summary>
        private static int max_field_count = 2;
        /// <summary>
        /// These values serve both as wire tags and as has_field indexes, so renumbering them
        /// changes the encoded format.
        /// </summary>
        private enum fields {
            petDepotIndex = 0,
            petInfo = 1,
        }
        public PetDepotInfo() : base(max_field_count)
        {
        }

        public PetDepotInfo(byte[] buffer) : base(max_field_count, buffer) { decode(); }

        long _petDepotIndex;
        public long petDepotIndex
        {
            get { return _petDepotIndex; }
            // Any assignment, including 0, marks the field present, so encode will write it;
            // nothing here clears the mark.
            set { has_field.set_field((int)fields.petDepotIndex, true); _petDepotIndex = value; }
        }
        public bool HasPetDepotIndex { get { return has_field.has_field((int)fields.petDepotIndex); } }

        PetInfo _petInfo;
        public PetInfo petInfo
        {
            get { return _petInfo; }
            set { has_field.set_field((int)fields.petInfo, true); _petInfo = value; }
        }
        public bool HasPetInfo { get { return has_field.has_field((int)fields.petInfo); } }
        protected override void decode()
        {
            int tag = -1;
            // read_tag returning -1 is the only exit; every other tag is dispatched by the switch
            // below.
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case (int)fields.petDepotIndex:
                        petDepotIndex = deserialize.read_integer();
                        break;
                    case (int)fields.petInfo:
                        // The nested PetInfo is read as an object and stored through the setter,
                        // which marks the field present.
                        petInfo = deserialize.read_obj<PetInfo>();
                        break;
                    default:
                        // Tags not listed in fields go to read_unknow_data, and the loop then
                        // continues with the next tag.
                        deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            // open must come before the writes, and the value from close is what encode returns.
            this.serialize.open(stream);
            if (has_field.has_field((int)fields.petDepotIndex))
            {
                this.serialize.write_integer(petDepotIndex, (int)fields.petDepotIndex);
            }
            if (has_field.has_field((int)fields.petInfo))
            {
                // Only the present flag is checked here, not whether petInfo is null.
                this.serialize.write_obj(petInfo, (int)fields.petInfo);
            }
            return this.serialize.close();
        }
    }
    public partial class PetFusionGrow : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Matches the four tags 0 to 3 in fields below.
        /// </summary>
        private static int max_field_count = 4;
        private enum fields {
            vitality = 0,
            strength = 1,
            stamina = 2,
            speed = 3,
        }
        public PetFusionGrow() : base(max_field_count)
        {
        }

        /// <summary>
        /// Decoding happens inside the constructor, so the object's properties are filled in as
        /// soon as it is created.
        /// </summary>
        public PetFusionGrow(byte[] buffer) : base(max_field_count, buffer) { decode(); }

        long _vitality;
        public long vitality
        {
            get { return _vitality; }
            set { has_field.set_field((int)fields.vitality, true); _vitality = value; }
        }
        public bool HasVitality { get { return has_field.has_field((int)fields.vitality); } }

        long _strength;
        public long strength
        {
            get { return _strength; }
            set { has_field.set_field((int)fields.strength, true); _strength = value; }
        }
        public bool HasStrength { get { return has_field.has_field((int)fields.strength); } }

        long _stamina;
        public long stamina
        {
            get { return _stamina; }
            set { has_field.set_field((int)fields.stamina, true); _stamina = value; }
        }
        public bool HasStamina { get { return has_field.has_field((int)fields.stamina); } }

        long _speed;
        public long speed
        {
            get { return _speed; }
            set { has_field.set_field((int)fields.speed, true); _speed = value; }
        }
        public bool HasSpeed { get { return has_field.has_field((int)fields.speed); } }
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag()))
            {
                switch (tag)
                {
                    case (int)fields.vitality:
                        // All four tags are read as integers, each through its setter, so only the
                        // tags found in the buffer become present.
                        vitality = deserialize.read_integer();
                        break;
                    case (int)fields.strength:
                        strength = deserialize.read_integer();
                        break;
                    case (int)fields.stamina:
                        stamina = deserialize.read_integer();
                        break;
                    case (int)fields.speed:
                        speed = deserialize.read_integer();
                        break;
                    default:
                        deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            this.serialize.open(stream);
            if (has_field.has_field((int)fields.vitality))
            {
                this.serialize.write_integer(vitality, (int)fields.vitality);
            }
            if (has_field.has_field((int)fields.strength))
            {
                this.serialize.write_integer(strength, (int)fields.strength);
            }
            if (has_field.has_field((int)fields.stamina))
            {
                this.serialize.write_integer(stamina, (int)fields.stamina);
            }
            if (has_field.has_field((int)fields.speed))
            {
                // Unset fields are skipped; for example, setting only strength and speed writes
                // tags 1 and 3 and nothing else.
                this.serialize.write_integer(speed, (int)fields.speed);
            }
            return this.serialize.close();
        }
    }
}
