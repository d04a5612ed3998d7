/*
 * Defines the read-email exchange, in which the request and the response each carry one optional
 * 64-bit emailIndex at tag 0. The two nested classes have the same layout but separate presence
 * bits, so a response is built by setting its own emailIndex, and a response with no index set
 * encodes with no fields. The byte-array constructors decode through the setters, so HasEmailIndex
 * reports whether tag 0 was in the received bytes.
 */
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_ReadEmail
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
	        	// Unknown tags go to the default case and are skipped; if tag 0 repeats, the last
	        	// value read is kept.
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
	    /// <summary>
	    /// Response side. Its layout matches the request, so bytes from one decode as the other.
	    /// </summary>
	    public class response : SprotoTypeBase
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

	        public response():base(max_field_count){}
	        public response(byte[] buffer):base(max_field_count, buffer)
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
	        			deserialize.read_unknow_data();
	        		}
	        		break;
	        		}
	        	}    
	        }
	        public override int encode(Sproto.SprotoStream stream)
	        {
	        	serialize.open(stream);
	        	// Writes tag 0 only when set, so an index of 0 assigned explicitly is written
	        	// while an unset index is left out.
	        	if(has_field.has_field(0))
	        	{
	        		serialize.write_integer(emailIndex, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
