/*
 * Holds the request and reply for a pet learning a skill. The request carries four integers at
 * tags 0 to 3: the pet index, skill id, skill level and an npc id. The reply carries a success
 * flag and an integer error code. No validation happens here. decode reads each tag into its
 * property through the setter, which flags it present, and encode writes back exactly the flagged
 * tags in ascending order. A request with petIndex 2 and skillId 30 set encodes tags 0 and 1, and
 * the receiver reads skillLevel and npcId as 0 with their Has flags false.
 */
namespace SprotoType
{
    public class Pet_NewPetStudySkill
    {
        public class request : Sproto.SprotoTypeBase
        {
            public request() : base(max_field_count)
            {
            }
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }
            /// <summary>
            /// Four tags, 0 to 3, all 64-bit integers on this side.
            /// </summary>
            private static int max_field_count = 4;
            private long _petIndex;
            public long petIndex
            {
                get
                {
                    return _petIndex;
                }
                set
                {
                    has_field.set_field(0, true);
                    // Tag 0. Any value, including 0, marks it present.
                    _petIndex = value;
                }
            }
            public bool HasPetIndex
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            private long _skillId;
            public long skillId
            {
                get
                {
                    return _skillId;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Flags tag 1. It must stay in step with case 1 in decode and the second check
                    // in encode.
                    _skillId = value;
                }
            }
            public bool HasSkillId
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            private long _skillLevel;
            public long skillLevel
            {
                get
                {
                    return _skillLevel;
                }
                set
                {
                    has_field.set_field(2, true);
                    // Tag 2, so HasSkillLevel can tell an omitted level from level 0.
                    _skillLevel = value;
                }
            }
            public bool HasSkillLevel
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            private long _npcId;
            public long npcId
            {
                get
                {
                    return _npcId;
                }
                set
                {
                    has_field.set_field(3, true);
                    // Tag 3, the last of the four.
                    _npcId = value;
                }
            }
            public bool HasNpcId
            {
                get
                {
                    return has_field.has_field(3);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Fields are taken in whatever order they arrive, and the switch matches each one
                // by tag.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            petIndex = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            skillId = deserialize.read_integer();
                            break;
                            }
                        case 2:
                            {
                            skillLevel = deserialize.read_integer();
                            break;
                            }
                        case 3:
                            {
                            // Each case uses read_integer, since each request field is an integer.
                            npcId = deserialize.read_integer();
                            break;
                            }
                        default:
                            // Tags above 3 are consumed without being stored.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                // Four independent checks, so any combination of set fields is encoded. Setting
                // none yields an empty struct.
                if (has_field.has_field(0))
                {
                    serialize.write_integer(petIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(skillId , 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(skillLevel , 2);
                }
                if (has_field.has_field(3))
                {
                    // npcId is sent as tag 3, and only when it has been assigned.
                    serialize.write_integer(npcId , 3);
                }
                return serialize.close();
            }
        }
        public class response : Sproto.SprotoTypeBase
        {
            public response() : base(max_field_count)
            {
            }
            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }
            /// <summary>
            /// Two tags: 0 is the boolean isOK and 1 is the integer ErrorTip.
            /// </summary>
            private static int max_field_count = 2;
            private bool _isOK;
            public bool isOK
            {
                get
                {
                    return _isOK;
                }
                set
                {
                    has_field.set_field(0, true);
                    // Flags tag 0 on any assignment, so false is sent explicitly.
                    _isOK = value;
                }
            }
            public bool HasIsOK
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            private long _ErrorTip;
            public long ErrorTip
            {
                get
                {
                    return _ErrorTip;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Tag 1. A reply built with only isOK leaves this unflagged, and it is not
                    // encoded.
                    _ErrorTip = value;
                }
            }
            public bool HasErrorTip
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Stops at -1. A missing ErrorTip stays 0 with HasErrorTip false.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            isOK = deserialize.read_boolean();
                            break;
                            }
                        case 1:
                            {
                            ErrorTip = deserialize.read_integer();
                            break;
                            }
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_boolean(isOK , 0);
                }
                if (has_field.has_field(1))
                {
                    // Written after isOK to keep tags in ascending order.
                    serialize.write_integer(ErrorTip , 1);
                }
                return serialize.close();
            }
        }
    }
}
