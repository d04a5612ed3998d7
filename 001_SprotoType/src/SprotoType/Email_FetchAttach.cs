/*
 * Defines the request for fetching an email's attachments: one optional 64-bit emailIndex at tag
 * 0. Its setter marks it present, encode writes it only when set, and the byte-array constructor
 * decodes it back through the setter. This class declares no response type.
 */
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_FetchAttach
	{
	    public class request : SprotoTypeBase
	    {
	    	static int max_field_count = 1;
	    	private long _emailIndex;
	    	public long emailIndex 
	    	{
	    		get { return _emailIndex;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_emailIndex = value;
	       		}
	       	}		
	    	public bool HasEmailIndex
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(0);
	       		}
	    	}

	        public request():base(max_field_count){}
	        public request(byte[] buffer):base(max_field_count, buffer)
	        {
	        	decode();
	        }
	        protected override void decode()
	        {
	        	int tag = -1;
	        	while(-1 != (tag = deserialize.read_tag()))
	        	{
	        		switch(tag)
	        		{
	        		case 0:
	        		{
	        			//optional
	        			emailIndex = deserialize.read_integer();
	        		}
	        		break;
	        		
	        		default:
	        		{
	        			// Any tag other than 0 is skipped, so data beyond the index is ignored.
	        			deserialize.read_unknow_data();
	        		}
	        		break;
	        		}
	        	}    
	        }
	        public override int encode(Sproto.SprotoStream stream)
	        {
	        	serialize.open(stream);
	        	if(has_field.has_field(0))
	        	{
	        		serialize.write_integer(emailIndex, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
