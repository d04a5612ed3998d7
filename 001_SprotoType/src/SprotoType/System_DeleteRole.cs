/*
 * Defines the role-deletion request and its response. The request names an account, a gameNode and
 * an rid. The response returns a gameNode, an rid, an errorNo and a NewAreaList list. As
 * elsewhere, setters mark presence bits, encode writes only marked tags in ascending order, and
 * the buffer constructor decodes immediately. Tag numbers are per type: rid is tag 2 in the
 * request but tag 1 in the response.
 */
namespace SprotoType {
    using Sproto;
    using System.Collections.Generic;

public class System_DeleteRole
{
    public System_DeleteRole() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Three tags, 0 to 2, which this count must match.
        /// </summary>
        static int max_field_count = 3;
        public request () : base(max_field_count) {}
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // Tags 0 and 1 are strings and tag 2 is an integer. encode must use the same
                    // kind for each tag.
                    case 0: account = deserialize.read_string(); break;
                    case 1: gameNode = deserialize.read_string(); break;
                    case 2: rid = deserialize.read_integer(); break;
                    // Any other tag is consumed and ignored, leaving the properties it would have
                    // set untouched.
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_string(account, 0); }
                    if (has_field.has_field(1)) { serialize.write_string(gameNode, 1); }
                    // rid is written only if it was assigned or decoded. An untouched rid of 0 is
                    // not sent.
                    if (has_field.has_field(2)) { serialize.write_integer(rid, 2); }
                    return serialize.close();
                }

        // ------ define fields

                private string _account;
                public string account {
                    get { return _account;}
                    set { 
                        // Marks tag 0 present on any assignment, including null.
                        has_field.set_field(0, true);
                        _account = value;
                    }
                }
                public bool HasAccount {
                    get { return has_field.has_field(0); }
                }
                private string _gameNode;
                public string gameNode {
                    get { return _gameNode;}
                    set { 
                        has_field.set_field(1, true);
                        _gameNode = value;
                    }
                }
                public bool HasGameNode {
                    get { return has_field.has_field(1); }
                }
                private long _rid;
                public long rid {
                    get { return _rid;}
                    set { 
                        has_field.set_field(2, true);
                        _rid = value;
                    }
                }
                public bool HasRid {
                    get { return has_field.has_field(2); }
                }
                }

    public class response : SprotoTypeBase
    {
        /// <summary>
        /// Four tags, 0 to 3.
        /// </summary>
        static int max_field_count = 4;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: gameNode = deserialize.read_string(); break;
                    case 1: rid = deserialize.read_integer(); break;
                    // errorNo is tag 2 here. This response has no field named result.
                    case 2: errorNo = deserialize.read_integer(); break;
                    // Decodes the area list at tag 3 and assigns it through the setter.
                    case 3: areaList = deserialize.read_obj_list<NewAreaList>(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_string(gameNode, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(rid, 1); }
                    if (has_field.has_field(2)) { serialize.write_integer(errorNo, 2); }
                    // The list goes out through write_obj<NewAreaList>, which pairs with
                    // read_obj_list in decode.
                    if (has_field.has_field(3)) { serialize.write_obj<NewAreaList>(areaList, 3); }
                    return serialize.close();
                }

        // ------ define fields

                private string _gameNode;
                public string gameNode {
                    get { return _gameNode;}
                    set { 
                        has_field.set_field(0, true);
                        _gameNode = value;
                    }
                }
                public bool HasGameNode {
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
                private long _errorNo;
                public long errorNo {
                    get { return _errorNo;}
                    set { 
                        has_field.set_field(2, true);
                        // A received errorNo of 0 and a missing one both read as 0. Only
                        // HasErrorNo tells them apart.
                        _errorNo = value;
                    }
                }
                public bool HasErrorNo {
                    get { return has_field.has_field(2); }
                }
                private List<NewAreaList> _areaList;
                public List<NewAreaList> areaList {
                    get { return _areaList;}
                    set { 
                        has_field.set_field(3, true);
                        // Keeps a reference to the caller's list rather than a copy, since it is a
                        // plain field assignment.
                        _areaList = value;
                    }
                }
                public bool HasAreaList {
                    get { return has_field.has_field(3); }
                }
                }

}
}
