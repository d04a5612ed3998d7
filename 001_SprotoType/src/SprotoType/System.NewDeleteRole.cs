/*
 * Defines System_NewDeleteRole's request and response as SprotoTypeBase messages with optional,
 * tagged fields. Setters flag tags in has_field, and encode writes the flagged ones in tag order
 * inside serialize.open and close. The byte[] constructor decodes right away, assigning through
 * the setters until read_tag returns -1, so after decoding the flags match the known tags found in
 * the buffer. Tags that decode does not list are skipped with read_unknow_data.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    public class System_NewDeleteRole
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Five tags, 0 to 4.
            /// </summary>
            private static int max_field_count = 5;
    
            private string _account;
                
            public string account {
                get { return _account;}
                set { this.has_field.set_field(0, true); _account = value; }
            }
            public  bool HasAccount{ 
            get { return this.has_field.has_field(0); }
            }
    
            private string _gameNode;
                
            public string gameNode {
                get { return _gameNode;}
                set { this.has_field.set_field(1, true); _gameNode = value; }
            }
            public  bool HasGameNode{ 
            get { return this.has_field.has_field(1); }
            }
    
            private long _rid;
                
            /// <summary>
            /// rid is tag 2 in this request but tag 1 in the response, so tags for the same name
            /// differ between the two classes.
            /// </summary>
            public long rid {
                get { return _rid;}
                set { this.has_field.set_field(2, true); _rid = value; }
            }
            public  bool HasRid{ 
            get { return this.has_field.has_field(2); }
            }
    
            private long _language;
                
            /// <summary>
            /// language is tag 3 here, while the login requests in this namespace put it at tag 4,
            /// so tag numbers can't be copied between message types.
            /// </summary>
            public long language {
                get { return _language;}
                set { this.has_field.set_field(3, true); _language = value; }
            }
            public  bool HasLanguage{ 
            get { return this.has_field.has_field(3); }
            }
    
            private string _passWord;
                
            public string passWord {
                get { return _passWord;}
                set { this.has_field.set_field(4, true); _passWord = value; }
            }
            public  bool HasPassWord{ 
            get { return this.has_field.has_field(4); }
            }
    
            public request() : base(max_field_count) { }
    
            public request(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // If a tag appears twice in the buffer, the later value replaces the earlier,
                // because each case simply reassigns through the setter.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.account = this.deserialize.read_string();
                        continue;
                    case 1:
                        this.gameNode = this.deserialize.read_string();
                        continue;
                    case 2:
                        this.rid = this.deserialize.read_integer();
                        continue;
                    case 3:
                        this.language = this.deserialize.read_integer();
                        continue;
                    case 4:
                        this.passWord = this.deserialize.read_string();
                        continue;
                    default:
                        // Unknown tags are skipped so decoding can continue past them.
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            /// <summary>
            /// Example: with account and rid set, tags 0 and 2 are written and tags 1, 3 and 4 are
            /// omitted.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_string(account, 0);
                }
                if (has_field.has_field(1)) {
                    this.serialize.write_string(gameNode, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_integer(rid, 2);
                }
                if (has_field.has_field(3)) {
                    this.serialize.write_integer(language, 3);
                }
                if (has_field.has_field(4)) {
                    this.serialize.write_string(passWord, 4);
                }
                return this.serialize.close();
            }           
        }
    	public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Four tags, 0 to 3.
            /// </summary>
            private static int max_field_count = 4;
    
            private string _gameNode;
                
            public string gameNode {
                get { return _gameNode;}
                set { this.has_field.set_field(0, true); _gameNode = value; }
            }
            public  bool HasGameNode{ 
            get { return this.has_field.has_field(0); }
            }
    
            private long _rid;
                
            public long rid {
                get { return _rid;}
                set { this.has_field.set_field(1, true); _rid = value; }
            }
            public  bool HasRid{ 
            get { return this.has_field.has_field(1); }
            }
    
            private long _errorNo;
                
            public long errorNo {
                get { return _errorNo;}
                // errorNo reads 0 when unset; HasErrorNo tells whether the reply actually carried
                // it.
                set { this.has_field.set_field(2, true); _errorNo = value; }
            }
            public  bool HasErrorNo{ 
            get { return this.has_field.has_field(2); }
            }
    
            private List<NewAreaList> _areaList;
                
            public List<NewAreaList> areaList {
                get { return _areaList;}
                set { this.has_field.set_field(3, true); _areaList = value; }
            }
            public  bool HasAreaList{ 
            get { return this.has_field.has_field(3); }
            }
    
            public response() : base(max_field_count) { }
    
            public response(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.gameNode = this.deserialize.read_string();
                        continue;
                    case 1:
                        this.rid = this.deserialize.read_integer();
                        continue;
                    case 2:
                        this.errorNo = this.deserialize.read_integer();
                        continue;
                    case 3:
                        // Replaces areaList with a newly read list and flags tag 3.
                        this.areaList = this.deserialize.read_obj_list<NewAreaList>();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_string(gameNode, 0);
                }
                if (has_field.has_field(1)) {
                    this.serialize.write_integer(rid, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_integer(errorNo, 2);
                }
                if (has_field.has_field(3)) {
                    // Written last, since encode follows ascending tags and the list is tag 3.
                    this.serialize.write_obj<NewAreaList>(areaList, 3);
                }
                return this.serialize.close();
            }           
        }
    }
}
