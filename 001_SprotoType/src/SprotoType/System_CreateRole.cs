/*
 * Defines the role-creation request and its response as tagged messages. The request has fifteen
 * optional fields: a name, ten integers, three more strings and a final integer. The response
 * returns a result, an rid and a list of NewAreaList objects. Each property setter marks its tag's
 * presence bit, encode writes only marked tags in ascending order, and decode fills properties tag
 * by tag until the end marker. For example, setting only name and speed makes encode emit tags 0
 * and 10. A receiver decoding that gets imageId equal to 0 with HasImageId false.
 */
namespace SprotoType {
    using Sproto;
    using System.Collections.Generic;

public class System_CreateRole
{
    public System_CreateRole() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Fifteen covers tags 0 through 14. Keep it equal to the number of tags when fields
        /// change.
        /// </summary>
        static int max_field_count = 15;
        public request () : base(max_field_count) {}
        /// <summary>
        /// The bytes are decoded inside the constructor, so the instance is fully populated on
        /// return.
        /// </summary>
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            // Each pass handles one tag and stops when read_tag returns -1. Tags need not all be
            // present.
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // The read method per tag must match encode's write method: tag 0 is a string,
                    // tags 1 to 10 are integers, tags 11 to 13 are strings and tag 14 is an
                    // integer.
                    case 0: name = deserialize.read_string(); break;
                    case 1: imageId = deserialize.read_integer(); break;
                    case 2: headId = deserialize.read_integer(); break;
                    case 3: earth = deserialize.read_integer(); break;
                    case 4: water = deserialize.read_integer(); break;
                    case 5: fire = deserialize.read_integer(); break;
                    case 6: wind = deserialize.read_integer(); break;
                    case 7: vitality = deserialize.read_integer(); break;
                    case 8: strength = deserialize.read_integer(); break;
                    case 9: stamina = deserialize.read_integer(); break;
                    case 10: speed = deserialize.read_integer(); break;
                    // This property is spelled cdkey here, while the password-change message uses
                    // cdKey. Each type keeps its own names and tag numbers.
                    case 11: cdkey = deserialize.read_string(); break;
                    case 12: password = deserialize.read_string(); break;
                    case 13: gameNode = deserialize.read_string(); break;
                    case 14: language = deserialize.read_integer(); break;
                    // A tag beyond 14 is skipped rather than failing, and the remaining tags are
                    // still read.
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    // Every field is written only if its presence bit is set, so default values
                    // such as 0 or null are not sent unless assigned.
                    if (has_field.has_field(0)) { serialize.write_string(name, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(imageId, 1); }
                    if (has_field.has_field(2)) { serialize.write_integer(headId, 2); }
                    if (has_field.has_field(3)) { serialize.write_integer(earth, 3); }
                    if (has_field.has_field(4)) { serialize.write_integer(water, 4); }
                    if (has_field.has_field(5)) { serialize.write_integer(fire, 5); }
                    if (has_field.has_field(6)) { serialize.write_integer(wind, 6); }
                    if (has_field.has_field(7)) { serialize.write_integer(vitality, 7); }
                    if (has_field.has_field(8)) { serialize.write_integer(strength, 8); }
                    if (has_field.has_field(9)) { serialize.write_integer(stamina, 9); }
                    if (has_field.has_field(10)) { serialize.write_integer(speed, 10); }
                    if (has_field.has_field(11)) { serialize.write_string(cdkey, 11); }
                    if (has_field.has_field(12)) { serialize.write_string(password, 12); }
                    if (has_field.has_field(13)) { serialize.write_string(gameNode, 13); }
                    // The last write is tag 14, which keeps the writes in ascending tag order.
                    if (has_field.has_field(14)) { serialize.write_integer(language, 14); }
                    // Returns the int result of close without changing it.
                    return serialize.close();
                }

        // ------ define fields

                        private string _name;
                        public string name {
                            get { return _name;}
                            set { 
                                // Setting the property marks tag 0 present before storing the
                                // value, even when the value is null.
                                has_field.set_field(0, true);
                                _name = value;
                            }
                        }
                        /// <summary>
                        /// Has properties read the same bit that the setter sets and that encode
                        /// checks. Decode sets it too, because it assigns through the setter.
                        /// </summary>
                        public bool HasName {
                            get { return has_field.has_field(0); }
                        }
                        private long _imageId;
                        public long imageId {
                            get { return _imageId;}
                            set { 
                                // Assigning 0 still marks tag 1 present, so encode will send an
                                // explicit 0.
                                has_field.set_field(1, true);
                                _imageId = value;
                            }
                        }
                        public bool HasImageId {
                            get { return has_field.has_field(1); }
                        }
                        private long _headId;
                        public long headId {
                            get { return _headId;}
                            set { 
                                has_field.set_field(2, true);
                                _headId = value;
                            }
                        }
                        public bool HasHeadId {
                            get { return has_field.has_field(2); }
                        }
                        private long _earth;
                        public long earth {
                            get { return _earth;}
                            set { 
                                has_field.set_field(3, true);
                                _earth = value;
                            }
                        }
                        public bool HasEarth {
                            get { return has_field.has_field(3); }
                        }
                        private long _water;
                        public long water {
                            get { return _water;}
                            set { 
                                has_field.set_field(4, true);
                                _water = value;
                            }
                        }
                        public bool HasWater {
                            get { return has_field.has_field(4); }
                        }
                        private long _fire;
                        public long fire {
                            get { return _fire;}
                            set { 
                                has_field.set_field(5, true);
                                _fire = value;
                            }
                        }
                        public bool HasFire {
                            get { return has_field.has_field(5); }
                        }
                        private long _wind;
                        public long wind {
                            get { return _wind;}
                            set { 
                                has_field.set_field(6, true);
                                _wind = value;
                            }
                        }
                        public bool HasWind {
                            get { return has_field.has_field(6); }
                        }
                        private long _vitality;
                        public long vitality {
                            get { return _vitality;}
                            set { 
                                has_field.set_field(7, true);
                                _vitality = value;
                            }
                        }
                        public bool HasVitality {
                            get { return has_field.has_field(7); }
                        }
                        private long _strength;
                        public long strength {
                            get { return _strength;}
                            set { 
                                has_field.set_field(8, true);
                                _strength = value;
                            }
                        }
                        public bool HasStrength {
                            get { return has_field.has_field(8); }
                        }
                        private long _stamina;
                        public long stamina {
                            get { return _stamina;}
                            set { 
                                has_field.set_field(9, true);
                                _stamina = value;
                            }
                        }
                        public bool HasStamina {
                            get { return has_field.has_field(9); }
                        }
                        private long _speed;
                        public long speed {
                            get { return _speed;}
                            set { 
                                has_field.set_field(10, true);
                                _speed = value;
                            }
                        }
                        public bool HasSpeed {
                            get { return has_field.has_field(10); }
                        }
                        private string _cdkey;
                        public string cdkey {
                            get { return _cdkey;}
                            set { 
                                has_field.set_field(11, true);
                                _cdkey = value;
                            }
                        }
                        public bool HasCdkey {
                            get { return has_field.has_field(11); }
                        }
                        private string _password;
                        public string password {
                            get { return _password;}
                            set { 
                                has_field.set_field(12, true);
                                // The string is stored and sent exactly as assigned. No
                                // transformation happens in this class.
                                _password = value;
                            }
                        }
                        public bool HasPassword {
                            get { return has_field.has_field(12); }
                        }
                        private string _gameNode;
                        public string gameNode {
                            get { return _gameNode;}
                            set { 
                                has_field.set_field(13, true);
                                _gameNode = value;
                            }
                        }
                        public bool HasGameNode {
                            get { return has_field.has_field(13); }
                        }
                        private long _language;
                        public long language {
                            get { return _language;}
                            set { 
                                has_field.set_field(14, true);
                                // This is the last presence bit, at index 14, the highest that the
                                // count of fifteen covers.
                                _language = value;
                            }
                        }
                        public bool HasLanguage {
                            get { return has_field.has_field(14); }
                        }
                }

    public class response : SprotoTypeBase
    {
        /// <summary>
        /// Three tags: result at 0, rid at 1 and areaList at 2.
        /// </summary>
        static int max_field_count = 3;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: result = deserialize.read_integer(); break;
                    case 1: rid = deserialize.read_integer(); break;
                    // A list of NewAreaList objects is decoded into a new List and assigned
                    // through the setter, which marks tag 2 present.
                    case 2: areaList = deserialize.read_obj_list<NewAreaList>(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(result, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(rid, 1); }
                    // The list is handed to write_obj with NewAreaList as the type argument, the
                    // counterpart of read_obj_list in decode.
                    if (has_field.has_field(2)) { serialize.write_obj<NewAreaList>(areaList, 2); }
                    return serialize.close();
                }

        // ------ define fields

                private long _result;
                public long result {
                    get { return _result;}
                    set { 
                        has_field.set_field(0, true);
                        _result = value;
                    }
                }
                public bool HasResult {
                    get { return has_field.has_field(0); }
                }
                private long _rid;
                public long rid {
                    get { return _rid;}
                    set { 
                        has_field.set_field(1, true);
                        _rid = value;
                    }
                }
                public bool HasRid {
                    get { return has_field.has_field(1); }
                }
                private List<NewAreaList> _areaList;
                public List<NewAreaList> areaList {
                    get { return _areaList;}
                    set { 
                        // Stores the list reference itself, so items added to or removed from that
                        // list before encode are included.
                        has_field.set_field(2, true);
                        _areaList = value;
                    }
                }
                /// <summary>
                /// When tag 2 was never received, this is false and areaList is null.
                /// </summary>
                public bool HasAreaList {
                    get { return has_field.has_field(2); }
                }
                }

}
}
