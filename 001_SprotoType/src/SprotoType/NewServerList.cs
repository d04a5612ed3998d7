/*
 * Describes a record with seven fields: a list of NewRoleListInfo objects (tag 0), two strings,
 * three integers and one boolean. Every setter stores its value and sets the matching has_field
 * index, and encode writes the present fields in tag order, 0 through 6. The buffer constructor
 * decodes immediately, dispatching each tag it reads to the matching property. Unlike the RPC
 * wrappers, this is a top-level type that derives directly from SprotoTypeBase rather than nesting
 * request and response classes.
 */
namespace SprotoType
{
    using Sproto;
    using System.Collections.Generic; 

    public class NewServerList : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Seven fields, tags 0 to 6. Adding a field means raising this count and using the next
        /// tag in decode, encode and the setter's has_field index.
        /// </summary>
        private static int max_field_count = 7;
		
        public NewServerList() : base(max_field_count)
        {
        }

        public NewServerList(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
				case 0:
				{
					// Tag 0 decodes into a List<NewRoleListInfo> built by read_obj_list, with each
					// element read as a nested struct; assigning it through roleList marks the
					// field present.
					roleList = this.deserialize.read_obj_list<NewRoleListInfo>();
					break;							
				}
				case 1:
				{
					gameName = this.deserialize.read_string();
					break;							
				}
				case 2:
				{
					online = this.deserialize.read_integer();
					break;							
				}
				case 3:
				{
					isMaintain = this.deserialize.read_boolean();
					break;							
				}
				case 4:
				{
					gameNode = this.deserialize.read_string();
					break;							
				}
				case 5:
				{
					openTime = this.deserialize.read_integer();
					break;							
				}
				case 6:
				{
					maxRole = this.deserialize.read_integer();
					break;							
				}
                    default:
                        // Tags above 6 are skipped, so input with extra fields still decodes.
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }
		
        public override int encode(Sproto.SprotoStream stream)
        {
            this.serialize.open(stream);
            // Each block writes one field only if its presence bit is set. A record with just
            // gameName and online set encodes tags 1 and 2 and nothing else.
            if (has_field.has_field(0))
            {
                this.serialize.write_obj<NewRoleListInfo>(roleList,0);
            }
            if (has_field.has_field(1))
            {
                this.serialize.write_string(gameName,1);
            }
            if (has_field.has_field(2))
            {
                this.serialize.write_integer(online,2);
            }
            if (has_field.has_field(3))
            {
                this.serialize.write_boolean(isMaintain,3);
            }
            if (has_field.has_field(4))
            {
                this.serialize.write_string(gameNode,4);
            }
            if (has_field.has_field(5))
            {
                this.serialize.write_integer(openTime,5);
            }
            if (has_field.has_field(6))
            {
                this.serialize.write_integer(maxRole,6);
            }
            return this.serialize.close();
        }

        /// <summary>
        /// Null until assigned or decoded; HasRoleList is what distinguishes an absent list from
        /// one that was set.
        /// </summary>
        private System.Collections.Generic.List<NewRoleListInfo> _roleList;
        public System.Collections.Generic.List<NewRoleListInfo> roleList
        {
            get{ return _roleList; }
            set 
            { 
                _roleList = value;
                // Assigning a list marks the field present even when the list is empty, so encode
                // still passes it to the serializer under tag 0.
                this.has_field.set_field(0,true);
            }
        }
        public bool HasRoleList
        {
            get 
            { 
                return this.has_field.has_field(0); 
            }
        }
        private string _gameName;
        public string gameName
        {
            get{ return _gameName; }
            set 
            { 
                _gameName = value;
                this.has_field.set_field(1,true);
            }
        }
        public bool HasGameName
        {
            get 
            { 
                return this.has_field.has_field(1); 
            }
        }
        private long _online;
        public long online
        {
            get{ return _online; }
            set 
            { 
                _online = value;
                this.has_field.set_field(2,true);
            }
        }
        public bool HasOnline
        {
            get 
            { 
                return this.has_field.has_field(2); 
            }
        }
        /// <summary>
        /// An assigned false is still written. Only an unassigned isMaintain is left out, and the
        /// receiver then reads false with HasIsMaintain false.
        /// </summary>
        private bool _isMaintain;
        public bool isMaintain
        {
            get{ return _isMaintain; }
            set 
            { 
                _isMaintain = value;
                this.has_field.set_field(3,true);
            }
        }
        public bool HasIsMaintain
        {
            get 
            { 
                return this.has_field.has_field(3); 
            }
        }
        private string _gameNode;
        public string gameNode
        {
            get{ return _gameNode; }
            set 
            { 
                _gameNode = value;
                this.has_field.set_field(4,true);
            }
        }
        public bool HasGameNode
        {
            get 
            { 
                return this.has_field.has_field(4); 
            }
        }
        private long _openTime;
        public long openTime
        {
            get{ return _openTime; }
            set 
            { 
                _openTime = value;
                this.has_field.set_field(5,true);
            }
        }
        public bool HasOpenTime
        {
            get 
            { 
                return this.has_field.has_field(5); 
            }
        }
        private long _maxRole;
        public long maxRole
        {
            get{ return _maxRole; }
            set 
            { 
                _maxRole = value;
                this.has_field.set_field(6,true);
            }
        }
        public bool HasMaxRole
        {
            get 
            { 
                return this.has_field.has_field(6); 
            }
        }
    }
}
