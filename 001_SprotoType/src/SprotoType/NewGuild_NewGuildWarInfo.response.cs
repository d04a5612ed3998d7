/*
 * Carries one optional dictionary of NewGuildWarListInfo values keyed by long. Setting warList
 * marks slot 0, and encode passes the dictionary to write_obj under tag 0. decode rebuilds it with
 * read_map, keying each entry by its manorId field.
 */
using Sproto;
using System.Collections.Generic;
namespace SprotoType
{
    public partial class NewGuild_NewGuildWarInfo
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            private Dictionary<long , NewGuildWarListInfo> _warList;
            /// <summary>
            /// Keeps the assigned dictionary reference; entries added to it afterwards are included
            /// when encode runs.
            /// </summary>
            public Dictionary<long , NewGuildWarListInfo> warList {
                get {			
                    return _warList;
                }
                set {
                    has_field.set_field(0,true);
                    this._warList = value;	
                }
            }
            public bool HasWarList {
                get {
                    return has_field.has_field(0);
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
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            // Each decoded value's manorId becomes its key; a value with manorId 3
                            // is stored under key 3.
                            warList = deserialize.read_map<long , NewGuildWarListInfo >(
                                new SprotoTypeDeserialize.gen_key_func<long , NewGuildWarListInfo >(x=>{return x.manorId;}));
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

            private void SerializeToStream()
            {
                // Because decode takes keys from each value's manorId, keys here that differ from
                // those values' manorId would not come back the same after a round trip.
                if (has_field.has_field (0)) {
                    serialize.write_obj<long , NewGuildWarListInfo>(warList, 0);
                }
            }
        }
    }
}
