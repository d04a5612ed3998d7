/*
 * Holds a list of NewGuildInfo entries plus two integers, page and allPage, as a message that can
 * be encoded or rebuilt from a byte array. Each setter marks its own presence slot: guildList 0,
 * page 1, allPage 2. Those same numbers are the tags that SerializeToStream writes and decode
 * switches on, so the three places must change together. decode assigns through the setters, so
 * each field found in the buffer reports true from its Has property afterwards.
 */
using Sproto;
using System.Collections.Generic;
namespace SprotoType
{
    public partial class NewGuild_NewGuildList
    {
        public class response: SprotoTypeBase 
        {
            /// <summary>
            /// Three slots, indices 0 to 2, which are exactly the indices the set_field calls below
            /// use.
            /// </summary>
            private static int max_field_count = 3;
            private List<NewGuildInfo> _guildList;
            private long _page;
            private long _allPage;
            public List<NewGuildInfo> guildList {
                get {			
                    return _guildList;
                }
                // Keeps the reference it is given without copying, so changes made later to the
                // same list object are what encode will see.
                set {
                    has_field.set_field(0,true);
                    this._guildList = value;	
                }
            }
            public bool HasGuildList {
                get {
                    return has_field.has_field(0);
                }
            }
            public long page {
                get {			
                    return _page;
                }
                set {
                    has_field.set_field(1,true);
                    this._page = value;	
                }
            }
            public bool HasPage {
                get {
                    return has_field.has_field(1);
                }
            }
            public long allPage {
                get {			
                    return _allPage;
                }
                set {
                    has_field.set_field(2,true);
                    this._allPage = value;	
                }
            }
            public bool HasAllPage {
                get {
                    return has_field.has_field(2);
                }
            }
            public response():base(max_field_count){
            }

            public  response(byte[] buffer) : base(max_field_count, buffer){
            	decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Reads tag after tag until read_tag gives -1, and skips unknown tags with
                // read_unknow_data. For example, a buffer holding tags 1 and 5 sets only page;
                // guildList and allPage stay unmarked.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            guildList = deserialize.read_obj_list<NewGuildInfo>();
                            break;
                        }
                        case 1:{
                            page = deserialize.read_integer();
                            break;
                        }
                        case 2:{
                            allPage = deserialize.read_integer();
                            break;
                        }
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode(SprotoStream stream) 
	        {
                this.serialize.open (stream);
                SerializeToStream ();
                return this.serialize.close ();
            }

            /// <summary>
            /// Writes only marked fields, in tag order 0, 1, 2. A response with only allPage set
            /// produces just tag 2, and the receiver's HasGuildList and HasPage stay false.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_obj<NewGuildInfo>(guildList, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (page, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer (allPage, 2);
                }
            }
        }
    }
}
