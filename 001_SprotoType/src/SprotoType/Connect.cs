/*
 * Message classes for a Sproto-based protocol, each deriving from Sproto.SprotoTypeBase and
 * mapping numbered wire tags to typed properties. Most come in request/response pairs nested
 * inside an outer class that has no fields; NewRoleListInfo is a standalone record type. Every
 * property setter sets a presence bit in the base class's has_field set. encode writes only the
 * tags whose bit is set, and decode reads tags until read_tag returns -1, assigning through those
 * same setters, so a decoded object reports exactly the known tags it received. Tags that a switch
 * does not list go to read_unknow_data instead of being stored.
 */
namespace SprotoType
{
    /// <summary>
    /// Groups the request and response messages for one exchange. The outer class has no fields,
    /// its constructor does nothing, and the nested request and response types carry all the data.
    /// </summary>
    public class NewRank_NewRankUploadPet
    {
        /// <summary>
        /// Empty constructor. Nested classes in C# are used as NewRank_NewRankUploadPet.request and
        /// .response without any instance of this outer class.
        /// </summary>
        public NewRank_NewRankUploadPet()
        {
        }

        /// <summary>
        /// Request with two integer tags: 0 for petIndex and 1 for uploadType. Either, both or
        /// neither may be present, and presence is tracked apart from the stored values.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Passed to the base constructor as the number of tags this type tracks, matching tags
            /// 0 and 1 in decode and encode. A new tag would need this count raised together with a
            /// new switch case and a new encode check.
            /// </summary>
            private static int max_field_count = 2;

            /// <summary>
            /// Builds a request to be filled through its setters. Only fields assigned afterward
            /// are marked present and written by encode.
            /// </summary>
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// Decoding constructor. The base constructor receives the buffer, then decode walks
            /// its tags, so the object is populated by the time construction returns.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // decode has to run after the base constructor, because it reads through
                // base.deserialize rather than taking the buffer itself.
                this.decode();
            }

            /// <summary>
            /// Reads tag numbers until read_tag yields -1, which ends the loop. Each known tag is
            /// assigned through its property, so the setter also marks it present. Example: a
            /// buffer holding only tag 1 with value 3 leaves uploadType 3, HasUploadType true,
            /// petIndex 0 and HasPetIndex false.
            /// </summary>
            protected override void decode()
            {
                // The initial -1 is replaced by the first read_tag result before the switch
                // examines it.
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            // The integer reader must match the write_integer call used for tag 0
                            // in encode; a different reader here would misread the value.
                            this.petIndex = base.deserialize.read_integer();
                            break;
                        case 1:
                            this.uploadType = base.deserialize.read_integer();
                            break;
                        // Any tag other than 0 or 1 is handed to read_unknow_data instead of being
                        // stored, so a buffer with extra tags still decodes the ones this type
                        // knows.
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Opens the serializer on stream, writes each tag whose presence bit is set in
            /// ascending order, and returns the int that close gives back. Unset fields are skipped
            /// rather than written as zero, so the receiver can tell a field that was not sent from
            /// one sent as 0.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // The check is on presence, not on the value: petIndex assigned 0 is still
                // written, while a petIndex that was never assigned is left out.
                if (base.has_field.has_field(0))
                {
                    // The second argument is the wire tag and must equal case 0 in decode.
                    // Changing one without the other would put the value into the wrong property
                    // after a round trip.
                    this.serialize.write_integer(this.petIndex, 0);
                }

                // Same presence test for tag 1. Each field is tested on its own, so any subset can
                // be encoded.
                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.uploadType, 1);
                }

                // close ends the message that open started; the two calls bracket all the writes.
                return this.serialize.close();
            }

            /// <summary>
            /// Backing value for tag 0. It stays 0 until assigned, which is why HasPetIndex is
            /// needed to tell an absent tag from a real zero.
            /// </summary>
            private long _petIndex;

            /// <summary>
            /// The getter returns the stored value whether or not the tag is present. The setter
            /// marks tag 0 before storing, and nothing in this type clears that mark.
            /// </summary>
            public long petIndex
            {
                get
                {
                    return this._petIndex;
                }

                set
                {
                    // Setting the presence bit here lets both manual assignment and decode feed
                    // encode. A write straight to _petIndex would skip the bit, and encode would
                    // then leave the field out.
                    base.has_field.set_field(0, true);
                    this._petIndex = value;
                }
            }

            /// <summary>
            /// True once petIndex has been assigned or decoded from tag 0. It reads the same bit
            /// index that the setter sets.
            /// </summary>
            public bool HasPetIndex
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Backing value for tag 1, 0 until assigned.
            /// </summary>
            private long _uploadType;

            /// <summary>
            /// Same presence pattern as petIndex, but on bit 1.
            /// </summary>
            public long uploadType
            {
                get
                {
                    return this._uploadType;
                }

                set
                {
                    // Bit 1 must match tag 1 in both decode and encode for uploadType.
                    base.has_field.set_field(1, true);
                    this._uploadType = value;
                }
            }

            /// <summary>
            /// Reports bit 1, which only the uploadType setter sets.
            /// </summary>
            public bool HasUploadType
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }

        /// <summary>
        /// Response with three tags: boolean isOK at 0, then petIndex and uploadType at 1 and 2.
        /// Tags are numbered per message, so petIndex is tag 0 in the request but tag 1 here, and
        /// the two types cannot decode each other's buffers by tag number.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three tags, 0 through 2, are declared below.
            /// </summary>
            private static int max_field_count = 3;

            /// <summary>
            /// Starts with no fields assigned; set the fields to be sent before calling encode.
            /// </summary>
            public response() : base(max_field_count)
            {
            }

            /// <summary>
            /// Same decode-on-construct sequence as the request.
            /// </summary>
            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Same tag loop as the request plus a boolean case. Example: a reply carrying only
            /// tags 0 and 2, with isOK true and uploadType 5, leaves petIndex 0 and HasPetIndex
            /// false.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            // Tag 0 is read as a boolean, not an integer, and must stay paired
                            // with write_boolean in encode.
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.petIndex = base.deserialize.read_integer();
                            break;
                        case 2:
                            this.uploadType = base.deserialize.read_integer();
                            break;
                        // Unknown tags are skipped here just as in the request.
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK, petIndex and uploadType in tag order, each only if its bit is set. A
            /// response with only isOK assigned encodes a single tag.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // Because presence is tracked, an assigned isOK of false is still written, which
                // differs from a reply that leaves tag 0 out.
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.petIndex, 1);
                }

                if (base.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.uploadType, 2);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when tag 0 is absent, so check HasIsOK before treating false as a value
            /// that was sent.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    // Bit 0 here belongs to isOK, not to petIndex as it does in the request.
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Backing value for tag 1 in this type, 0 until assigned.
            /// </summary>
            private long _petIndex;

            public long petIndex
            {
                get
                {
                    return this._petIndex;
                }

                set
                {
                    // Bit 1 here; the request uses bit 0 for the property of the same name.
                    base.has_field.set_field(1, true);
                    this._petIndex = value;
                }
            }

            public bool HasPetIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }

            /// <summary>
            /// Backing value for tag 2, 0 until assigned.
            /// </summary>
            private long _uploadType;

            public long uploadType
            {
                get
                {
                    return this._uploadType;
                }

                set
                {
                    // Bit 2 matches the tag that decode and encode use for uploadType.
                    base.has_field.set_field(2, true);
                    this._uploadType = value;
                }
            }

            public bool HasUploadType
            {
                get
                {
                    return base.has_field.has_field(2);
                }
            }
        }
    }

    /// <summary>
    /// Standalone record with fourteen tags, 0 through 13. name is a string and the other thirteen
    /// fields are integers. It has no request/response wrapper and is built, encoded and decoded on
    /// its own like the nested message types.
    /// </summary>
    public class NewRoleListInfo : global::Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Fourteen presence bits, one per tag. The highest tag, 13 for agile, is one less than
        /// this count.
        /// </summary>
        private static int max_field_count = 14;

        /// <summary>
        /// Empty record: fill it through the setters, and encode writes only the fields that were
        /// assigned.
        /// </summary>
        public NewRoleListInfo() : base(max_field_count)
        {
        }

        /// <summary>
        /// Decodes from buffer at once. Fields missing from the buffer keep their defaults, 0 for
        /// the integers and null for name.
        /// </summary>
        public NewRoleListInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        /// <summary>
        /// A flat switch with one case per tag, each calling the reader for that field's type: name
        /// at tag 3 uses read_string, and all other listed tags use read_integer. Example: a buffer
        /// with tag 1 = 20 and tag 3 = "A" sets level and name and leaves the other twelve Has
        /// properties false.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = base.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.headId = base.deserialize.read_integer();
                        break;
                    case 1:
                        this.level = base.deserialize.read_integer();
                        break;
                    case 2:
                        this.trans = base.deserialize.read_integer();
                        break;
                    case 3:
                        // The only string field. It must stay paired with write_string at tag 3 in
                        // encode.
                        this.name = base.deserialize.read_string();
                        break;
                    case 4:
                        this.rid = base.deserialize.read_integer();
                        break;
                    case 5:
                        this.lastLoginTime = base.deserialize.read_integer();
                        break;
                    case 6:
                        this.earth = base.deserialize.read_integer();
                        break;
                    case 7:
                        this.water = base.deserialize.read_integer();
                        break;
                    case 8:
                        this.fire = base.deserialize.read_integer();
                        break;
                    case 9:
                        this.wind = base.deserialize.read_integer();
                        break;
                    case 10:
                        this.physicalAttack = base.deserialize.read_integer();
                        break;
                    case 11:
                        this.physicalDefense = base.deserialize.read_integer();
                        break;
                    case 12:
                        this.hpMax = base.deserialize.read_integer();
                        break;
                    case 13:
                        this.agile = base.deserialize.read_integer();
                        break;
                    // Tags above 13 are skipped with read_unknow_data, so a buffer with more tags
                    // still yields these fourteen.
                    default:
                        base.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        /// <summary>
        /// Checks all fourteen presence bits in tag order and writes only those that are set.
        /// Example: a record with only level and name assigned writes tags 1 and 3 and nothing
        /// else.
        /// </summary>
        public override int encode(global::Sproto.SprotoStream stream)
        {
            this.serialize.open(stream);
            // Each block below pairs a bit index with the same wire tag; the index, the tag and
            // the decode case must all agree.
            if (base.has_field.has_field(0))
            {
                this.serialize.write_integer(this.headId, 0);
            }

            if (base.has_field.has_field(1))
            {
                this.serialize.write_integer(this.level, 1);
            }

            if (base.has_field.has_field(2))
            {
                this.serialize.write_integer(this.trans, 2);
            }

            // name is written whenever its bit is set, including after it was assigned null,
            // because the test looks at presence and not at the reference.
            if (base.has_field.has_field(3))
            {
                // write_string is the only string writer in this method and must match read_string
                // at tag 3.
                this.serialize.write_string(this.name, 3);
            }

            if (base.has_field.has_field(4))
            {
                this.serialize.write_integer(this.rid, 4);
            }

            if (base.has_field.has_field(5))
            {
                this.serialize.write_integer(this.lastLoginTime, 5);
            }

            if (base.has_field.has_field(6))
            {
                this.serialize.write_integer(this.earth, 6);
            }

            if (base.has_field.has_field(7))
            {
                this.serialize.write_integer(this.water, 7);
            }

            if (base.has_field.has_field(8))
            {
                this.serialize.write_integer(this.fire, 8);
            }

            if (base.has_field.has_field(9))
            {
                this.serialize.write_integer(this.wind, 9);
            }

            if (base.has_field.has_field(10))
            {
                this.serialize.write_integer(this.physicalAttack, 10);
            }

            if (base.has_field.has_field(11))
            {
                this.serialize.write_integer(this.physicalDefense, 11);
            }

            if (base.has_field.has_field(12))
            {
                this.serialize.write_integer(this.hpMax, 12);
            }

            if (base.has_field.has_field(13))
            {
                // The last tag, 13, equals max_field_count minus one.
                this.serialize.write_integer(this.agile, 13);
            }

            // Returns the int from close, as the other message types do.
            return this.serialize.close();
        }

        /// <summary>
        /// Every field below follows the same pattern: a private backing value, a property whose
        /// setter marks the field's tag, and a Has property that reads that bit.
        /// </summary>
        private long _headId;

        /// <summary>
        /// Setter marks tag 0. The getter returns 0 when the tag was never set.
        /// </summary>
        public long headId
        {
            get
            {
                return this._headId;
            }

            set
            {
                base.has_field.set_field(0, true);
                this._headId = value;
            }
        }

        public bool HasHeadId
        {
            get
            {
                return base.has_field.has_field(0);
            }
        }

        private long _level;

        /// <summary>
        /// Tag 1. The integer fields from here through agile differ only in their bit index and
        /// tag.
        /// </summary>
        public long level
        {
            get
            {
                return this._level;
            }

            set
            {
                base.has_field.set_field(1, true);
                this._level = value;
            }
        }

        public bool HasLevel
        {
            get
            {
                return base.has_field.has_field(1);
            }
        }

        /// <summary>
        /// Backing value for tag 2, 0 until assigned.
        /// </summary>
        private long _trans;

        public long trans
        {
            get
            {
                return this._trans;
            }

            set
            {
                base.has_field.set_field(2, true);
                this._trans = value;
            }
        }

        public bool HasTrans
        {
            get
            {
                return base.has_field.has_field(2);
            }
        }

        /// <summary>
        /// Reference-typed backing field, null until assigned or decoded.
        /// </summary>
        private string _name;

        public string name
        {
            get
            {
                return this._name;
            }

            // Assigning null still marks tag 3 present, so HasName can be true while name is null.
            set
            {
                base.has_field.set_field(3, true);
                this._name = value;
            }
        }

        public bool HasName
        {
            get
            {
                return base.has_field.has_field(3);
            }
        }

        /// <summary>
        /// Backing value for tag 4, 0 until assigned.
        /// </summary>
        private long _rid;

        public long rid
        {
            get
            {
                return this._rid;
            }

            set
            {
                base.has_field.set_field(4, true);
                this._rid = value;
            }
        }

        public bool HasRid
        {
            get
            {
                return base.has_field.has_field(4);
            }
        }

        /// <summary>
        /// Backing value for tag 5, stored as a plain long with no conversion in this type.
        /// </summary>
        private long _lastLoginTime;

        public long lastLoginTime
        {
            get
            {
                return this._lastLoginTime;
            }

            set
            {
                base.has_field.set_field(5, true);
                this._lastLoginTime = value;
            }
        }

        public bool HasLastLoginTime
        {
            get
            {
                return base.has_field.has_field(5);
            }
        }

        /// <summary>
        /// Tags 6 through 9 hold earth, water, fire and wind, each in its own bit.
        /// </summary>
        private long _earth;

        public long earth
        {
            get
            {
                return this._earth;
            }

            set
            {
                base.has_field.set_field(6, true);
                this._earth = value;
            }
        }

        public bool HasEarth
        {
            get
            {
                return base.has_field.has_field(6);
            }
        }

        private long _water;

        public long water
        {
            get
            {
                return this._water;
            }

            set
            {
                base.has_field.set_field(7, true);
                this._water = value;
            }
        }

        public bool HasWater
        {
            get
            {
                return base.has_field.has_field(7);
            }
        }

        private long _fire;

        public long fire
        {
            get
            {
                return this._fire;
            }

            set
            {
                base.has_field.set_field(8, true);
                this._fire = value;
            }
        }

        public bool HasFire
        {
            get
            {
                return base.has_field.has_field(8);
            }
        }

        private long _wind;

        public long wind
        {
            get
            {
                return this._wind;
            }

            set
            {
                base.has_field.set_field(9, true);
                this._wind = value;
            }
        }

        public bool HasWind
        {
            get
            {
                return base.has_field.has_field(9);
            }
        }

        /// <summary>
        /// Tags 10 through 13 continue the same pattern for physicalAttack, physicalDefense, hpMax
        /// and agile.
        /// </summary>
        private long _physicalAttack;

        public long physicalAttack
        {
            get
            {
                return this._physicalAttack;
            }

            set
            {
                base.has_field.set_field(10, true);
                this._physicalAttack = value;
            }
        }

        public bool HasPhysicalAttack
        {
            get
            {
                return base.has_field.has_field(10);
            }
        }

        private long _physicalDefense;

        public long physicalDefense
        {
            get
            {
                return this._physicalDefense;
            }

            set
            {
                base.has_field.set_field(11, true);
                this._physicalDefense = value;
            }
        }

        public bool HasPhysicalDefense
        {
            get
            {
                return base.has_field.has_field(11);
            }
        }

        private long _hpMax;

        public long hpMax
        {
            get
            {
                return this._hpMax;
            }

            set
            {
                base.has_field.set_field(12, true);
                this._hpMax = value;
            }
        }

        public bool HasHpMax
        {
            get
            {
                return base.has_field.has_field(12);
            }
        }

        private long _agile;

        public long agile
        {
            get
            {
                return this._agile;
            }

            set
            {
                // Bit 13 is the highest index used and must stay below max_field_count.
                base.has_field.set_field(13, true);
                this._agile = value;
            }
        }

        public bool HasAgile
        {
            get
            {
                return base.has_field.has_field(13);
            }
        }
    }

    /// <summary>
    /// Wrapper for a pair in which the request sends uniqueIndex and petIndex, and the response
    /// carries isOK and uniqueIndex.
    /// </summary>
    public class NewRoleWTask_FinishMarketWtask
    {
        public NewRoleWTask_FinishMarketWtask()
        {
        }

        /// <summary>
        /// Request with uniqueIndex at tag 0 and petIndex at tag 1, both integers.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Two tags, 0 and 1.
            /// </summary>
            private static int max_field_count = 2;

            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// Decodes as soon as it is constructed, like every buffer constructor in this
            /// namespace.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Reads tags until -1. Tag 0 fills uniqueIndex, tag 1 fills petIndex, and any other
            /// tag is skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        case 1:
                            this.petIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes uniqueIndex and then petIndex, each only if assigned. An empty request
            /// encodes with no field tags.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.uniqueIndex, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.petIndex, 1);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Backing value for tag 0, 0 until assigned.
            /// </summary>
            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    // Bit 0 here belongs to uniqueIndex; in the paired response, uniqueIndex uses
                    // bit 1.
                    base.has_field.set_field(0, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Backing value for tag 1, 0 until assigned.
            /// </summary>
            private long _petIndex;

            public long petIndex
            {
                get
                {
                    return this._petIndex;
                }

                set
                {
                    base.has_field.set_field(1, true);
                    this._petIndex = value;
                }
            }

            public bool HasPetIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and uniqueIndex at tag 1, so uniqueIndex moves from tag 0 in
        /// the request to tag 1 here.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// A boolean at tag 0 and an integer at tag 1. Example: a buffer with only tag 1 = 7
            /// gives uniqueIndex 7 with HasIsOK false and isOK false.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes the two tags in order when present; the boolean writer is used only for tag
            /// 0.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.uniqueIndex, 1);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when absent; HasIsOK tells an unsent flag from a sent false.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Backing value for tag 1, 0 until assigned.
            /// </summary>
            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    // Bit 1 matches tag 1 in decode and encode.
                    base.has_field.set_field(1, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper whose request sends only uniqueIndex and whose response carries isOK and
    /// uniqueIndex.
    /// </summary>
    public class NewRoleWTask_GetGiveUpMarketWtask
    {
        public NewRoleWTask_GetGiveUpMarketWtask()
        {
        }

        /// <summary>
        /// Single-tag request: max_field_count is 1, and only tag 0 is handled.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Only case 0 is recognized; every other tag goes to read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes tag 0 if uniqueIndex was assigned; otherwise the encoded message has no field
            /// tags.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.uniqueIndex, 0);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Backing value for tag 0, 0 until assigned.
            /// </summary>
            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and uniqueIndex at tag 1, the same layout as the
        /// FinishMarketWtask response.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Same two-case loop as the other isOK/uniqueIndex responses.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK and uniqueIndex in tag order, each only if present.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.uniqueIndex, 1);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when tag 0 is absent.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    // Bit 1, matching tag 1.
                    base.has_field.set_field(1, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper whose request sends uniqueIndex and whose response adds an integer maxMin at tag 2
    /// after isOK and uniqueIndex.
    /// </summary>
    public class NewRoleWTask_GetMarketWtaskMaxMin
    {
        public NewRoleWTask_GetMarketWtaskMaxMin()
        {
        }

        /// <summary>
        /// Single-tag request with the same shape as GetGiveUpMarketWtask.request.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Tag 0 fills uniqueIndex; other tags are skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes only tag 0, and only when assigned.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.uniqueIndex, 0);
                }

                return this.serialize.close();
            }

            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }
        }

        /// <summary>
        /// Three-tag response: isOK at 0, uniqueIndex at 1 and maxMin at 2.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three presence bits for tags 0 through 2.
            /// </summary>
            private static int max_field_count = 3;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Example: a buffer with tags 0 = true and 2 = 4 gives isOK true and maxMin 4, and
            /// leaves HasUniqueIndex false.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        case 2:
                            // maxMin is read as an integer at tag 2 and must match write_integer
                            // at tag 2 in encode.
                            this.maxMin = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes up to three tags in order and skips any whose bit is unset.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.uniqueIndex, 1);
                }

                if (base.has_field.has_field(2))
                {
                    this.serialize.write_integer(this.maxMin, 2);
                }

                return this.serialize.close();
            }

            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    base.has_field.set_field(1, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }

            /// <summary>
            /// Backing value for tag 2, 0 until assigned, so HasMaxMin separates an absent value
            /// from a sent 0.
            /// </summary>
            private long _maxMin;

            public long maxMin
            {
                get
                {
                    return this._maxMin;
                }

                set
                {
                    // Bit 2, matching tag 2.
                    base.has_field.set_field(2, true);
                    this._maxMin = value;
                }
            }

            public bool HasMaxMin
            {
                get
                {
                    return base.has_field.has_field(2);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper whose request has no fields and whose response carries isOK and a list of
    /// WtaskMarketInfo objects.
    /// </summary>
    public class NewRoleWTask_GetMyDoWtask
    {
        public NewRoleWTask_GetMyDoWtask()
        {
        }

        /// <summary>
        /// Request with no fields; it encodes only the empty message produced between open and
        /// close.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// With no initializer, C# gives this static int its default of 0, so the base
            /// constructor receives a field count of 0.
            /// </summary>
            private static int max_field_count;

            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// The buffer is still decoded, but no tag is stored because decode has no cases.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// With only a default case, every tag found is skipped and nothing is stored. An empty
            /// buffer ends at the first read_tag returning -1.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Opens and closes the serializer with no writes in between, giving a message with no
            /// fields.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        /// <summary>
        /// Response with a boolean at tag 0 and a WtaskMarketInfo list at tag 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Tag 0 is a boolean and tag 1 an object list; other tags are skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            // read_obj_list<WtaskMarketInfo> decodes tag 1 as a list of that type.
                            // Assigning the result through the setter marks tag 1 present even
                            // when the list has no items.
                            this.list = base.deserialize.read_obj_list<WtaskMarketInfo>();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK and the list in tag order, each only if its bit is set.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    // write_obj with element type WtaskMarketInfo must match
                    // read_obj_list<WtaskMarketInfo> in decode for tag 1.
                    this.serialize.write_obj<WtaskMarketInfo>(this.list, 1);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when tag 0 is absent.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Null until assigned or decoded; HasList is false in that state.
            /// </summary>
            private System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> _list;

            public System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> list
            {
                get
                {
                    return this._list;
                }

                // Stores the reference it is given, so later changes to that list object are
                // visible through this property and go out with the next encode.
                set
                {
                    base.has_field.set_field(1, true);
                    this._list = value;
                }
            }

            public bool HasList
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper with the same shape as NewRoleWTask_GetMyDoWtask: a request with no fields, and a
    /// response with isOK and a WtaskMarketInfo list.
    /// </summary>
    public class NewRoleWTask_GetMyHelpWtask
    {
        public NewRoleWTask_GetMyHelpWtask()
        {
        }

        /// <summary>
        /// Request with no fields; its encode writes no field tags.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Defaults to 0 because it has no initializer.
            /// </summary>
            private static int max_field_count;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Skips every tag, since no case besides default exists.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and a WtaskMarketInfo list at tag 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Same tag layout and readers as the GetMyDoWtask response.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            // Decodes tag 1 as a WtaskMarketInfo list and marks it present through
                            // the setter.
                            this.list = base.deserialize.read_obj_list<WtaskMarketInfo>();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    // The element type here must match the type that decode reads for tag 1.
                    this.serialize.write_obj<WtaskMarketInfo>(this.list, 1);
                }

                return this.serialize.close();
            }

            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Null until assigned or decoded.
            /// </summary>
            private System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> _list;

            public System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> list
            {
                get
                {
                    return this._list;
                }

                set
                {
                    base.has_field.set_field(1, true);
                    this._list = value;
                }
            }

            public bool HasList
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Another wrapper pairing a request with no fields and an isOK-plus-list response of
    /// WtaskMarketInfo.
    /// </summary>
    public class NewRoleWTask_GetMyHelpWtaskDoRecord
    {
        public NewRoleWTask_GetMyHelpWtaskDoRecord()
        {
        }

        /// <summary>
        /// Request with no fields, built with a field count of 0.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Default 0; no tags are tracked.
            /// </summary>
            private static int max_field_count;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Every tag goes to read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Produces a message with no fields.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        /// <summary>
        /// Response layout identical to the GetMyHelpWtask response: boolean at tag 0, list at tag
        /// 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Tag 0 is read as a boolean and tag 1 as a WtaskMarketInfo list.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.list = base.deserialize.read_obj_list<WtaskMarketInfo>();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes each present tag in order.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_obj<WtaskMarketInfo>(this.list, 1);
                }

                return this.serialize.close();
            }

            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Null until assigned or decoded; reassigning replaces the reference rather than
            /// merging lists.
            /// </summary>
            private System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> _list;

            public System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> list
            {
                get
                {
                    return this._list;
                }

                set
                {
                    base.has_field.set_field(1, true);
                    this._list = value;
                }
            }

            public bool HasList
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper with the same request and response shapes as the other list-returning pairs above.
    /// </summary>
    public class NewRoleWTask_GetMyHelpWtaskUpRecord
    {
        public NewRoleWTask_GetMyHelpWtaskUpRecord()
        {
        }

        /// <summary>
        /// Request with no fields.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Default 0, as in the other requests with no fields.
            /// </summary>
            private static int max_field_count;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// No cases besides default, so every tag is skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Encodes nothing between open and close.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and a WtaskMarketInfo list at tag 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Same loop as the other list responses.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.list = base.deserialize.read_obj_list<WtaskMarketInfo>();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK and then the list, each only when present.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_obj<WtaskMarketInfo>(this.list, 1);
                }

                return this.serialize.close();
            }

            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Null until assigned or decoded.
            /// </summary>
            private System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> _list;

            public System.Collections.Generic.List<global::SprotoType.WtaskMarketInfo> list
            {
                get
                {
                    return this._list;
                }

                set
                {
                    base.has_field.set_field(1, true);
                    this._list = value;
                }
            }

            public bool HasList
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper whose request has no fields and whose response carries isOK and a dictionary of
    /// newWtTaskInfo keyed by long.
    /// </summary>
    public class NewRoleWTask_GetTaskInfo
    {
        public NewRoleWTask_GetTaskInfo()
        {
        }

        /// <summary>
        /// Request with no fields; encode writes no tags.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Default 0 because there is no initializer.
            /// </summary>
            private static int max_field_count;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Skips every tag it meets.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and the wtList dictionary at tag 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Tag 0 is a boolean; tag 1 is decoded into a dictionary instead of a list.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            // The lambda gives each entry's key from the decoded newWtTaskInfo's
                            // own uniqueIndex, so after decoding every key in wtList equals the
                            // uniqueIndex of its value.
                            this.wtList = base.deserialize.read_map<long, newWtTaskInfo>((v) => {
                                return v.uniqueIndex;
                            });
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK and then the dictionary, each only when its bit is set.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    // The whole dictionary goes to write_obj for tag 1. Since decode takes keys
                    // from each value's uniqueIndex, a dictionary whose keys differ from their
                    // values' uniqueIndex will come back with uniqueIndex keys after a round trip.
                    this.serialize.write_obj<long, newWtTaskInfo>(this.wtList, 1);

                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when tag 0 is absent.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Null until assigned or decoded; HasWtList is false in that state.
            /// </summary>
            private System.Collections.Generic.Dictionary<long, newWtTaskInfo> _wtList;

            public System.Collections.Generic.Dictionary<long, newWtTaskInfo> wtList
            {
                get
                {
                    return this._wtList;
                }

                // Stores the reference given, so entries added later to the same dictionary are
                // included in the next encode.
                set
                {
                    base.has_field.set_field(1, true);
                    this._wtList = value;
                }
            }

            public bool HasWtList
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }

    /// <summary>
    /// Wrapper whose request sends uniqueIndex and whose response carries isOK and uniqueIndex.
    /// </summary>
    public class NewRoleWTask_GetWtaskMarket
    {
        public NewRoleWTask_GetWtaskMarket()
        {
        }

        /// <summary>
        /// Single-tag request with uniqueIndex at tag 0.
        /// </summary>
        public class request : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Only tag 0 is stored; other tags are skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes tag 0 if uniqueIndex was assigned, otherwise an empty message.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.uniqueIndex, 0);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Backing value for tag 0, 0 until assigned.
            /// </summary>
            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }
        }

        /// <summary>
        /// Response with isOK at tag 0 and uniqueIndex at tag 1, moving uniqueIndex from tag 0 in
        /// the request to tag 1.
        /// </summary>
        public class response : global::Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// A boolean at tag 0 and an integer at tag 1; unknown tags are skipped.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.uniqueIndex = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes the present tags in order, using the boolean writer for tag 0 and the integer
            /// writer for tag 1.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (base.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (base.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.uniqueIndex, 1);
                }

                return this.serialize.close();
            }

            /// <summary>
            /// Reads false when tag 0 is absent; check HasIsOK first.
            /// </summary>
            private bool _isOK;

            public bool isOK
            {
                get
                {
                    return this._isOK;
                }

                set
                {
                    base.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK
            {
                get
                {
                    return base.has_field.has_field(0);
                }
            }

            /// <summary>
            /// Backing value for tag 1, 0 until assigned.
            /// </summary>
            private long _uniqueIndex;

            public long uniqueIndex
            {
                get
                {
                    return this._uniqueIndex;
                }

                set
                {
                    // Bit 1 matches tag 1 in decode and encode for this response.
                    base.has_field.set_field(1, true);
                    this._uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get
                {
                    return base.has_field.has_field(1);
                }
            }
        }
    }
}
