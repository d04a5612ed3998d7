/*
 * Holds an integer allNum and a list of NewGuildMemberInfo entries as an encodable message. allNum
 * uses presence slot and tag 0, and memberList uses slot and tag 1. The byte-array constructor
 * runs decode, which fills the list through read_obj_list and the count through read_integer, each
 * via its setter. SerializeToStream writes only the fields whose slot is marked.
 */
using Sproto;
using System.Collections.Generic;
namespace SprotoType
{
    public partial class NewGuild_NewGuildMemberList
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            private long _allNum;
            /// <summary>
            /// Holds the list reference as given. The code does not compare allNum with the list's
            /// length, so the two can differ.
            /// </summary>
            private List<NewGuildMemberInfo> _memberList;
            public long allNum {
                get {			
                    return _allNum;
                }
                set {
                    has_field.set_field(0,true);
                    this._allNum = value;	
                }
            }
            public bool HasAllNum {
                get {
                    return has_field.has_field(0);
                }
            }
            public List<NewGuildMemberInfo> memberList {
                get {			
                    return _memberList;
                }
                set {
                    has_field.set_field(1,true);
                    this._memberList = value;	
                }
            }
            public bool HasMemberList {
                get {
                    return has_field.has_field(1);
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
                // Loops until read_tag yields -1. A buffer with tag 1 only leaves allNum at 0 with
                // HasAllNum false; unknown tags go to read_unknow_data.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            allNum = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            memberList = deserialize.read_obj_list<NewGuildMemberInfo>();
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
            /// Fields are written in tag order, allNum first, then memberList under tag 1 through
            /// write_obj.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_integer (allNum, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_obj<NewGuildMemberInfo>(memberList, 1);
                }
            }
        }
    }
}
