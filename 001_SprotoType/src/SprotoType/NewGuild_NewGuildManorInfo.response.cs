/*
 * Carries one optional dictionary of NewGuildManorListInfo values keyed by long. Setting manorList
 * marks slot 0, and encode hands the dictionary to write_obj under tag 0. decode rebuilds the
 * dictionary with read_map, taking each key from the value's own manorId.
 */
using Sproto;
using System.Collections.Generic;
namespace SprotoType
{
    public partial class NewGuild_NewGuildManorInfo
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            private Dictionary<long , NewGuildManorListInfo> _manorList;
            /// <summary>
            /// Stores the given dictionary reference as is; entries added to it after assignment
            /// are still written by encode.
            /// </summary>
            public Dictionary<long , NewGuildManorListInfo> manorList {
                get {			
                    return _manorList;
                }
                set {
                    has_field.set_field(0,true);
                    this._manorList = value;	
                }
            }
            public bool HasManorList {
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
                            // The key function turns each decoded NewGuildManorListInfo into its
                            // key; entries with manorId 7 and 9 end up under keys 7 and 9.
                            manorList = deserialize.read_map<long , NewGuildManorListInfo >(
                                new SprotoTypeDeserialize.gen_key_func<long , NewGuildManorListInfo >(x=>{return x.manorId;}));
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
                if (has_field.has_field (0)) {
                    // On decode the keys come from each value's manorId, not from the keys used in
                    // this dictionary, so those two should agree if a round trip must keep the
                    // same keys.
                    serialize.write_obj<long , NewGuildManorListInfo>(manorList, 0);
                }
            }
        }
    }
}
