/*
 * Defines the request for deleting emails, which has a single optional field at tag 0 holding a
 * list of 64-bit email indexes; this class declares no response type. Setting emailIndexs marks
 * the field present, encode writes it only in that case, and the byte-array constructor decodes it
 * back through the setter.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_EmailDelete
	{
	    public class request : SprotoTypeBase
	    {
	    	static int max_field_count = 1;
	    	private List<long> _emailIndexs;
	    	public List<long> emailIndexs 
	    	{
	    		get { return _emailIndexs;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_emailIndexs = value;
	       		}
	       	}		
	    	public bool HasEmailIndexs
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
	        			emailIndexs = deserialize.read_integer_list();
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
	        		// The list uses write_integer's list overload and is read back by
	        		// read_integer_list. An empty list assigned through the setter still passes
	        		// the presence check.
	        		serialize.write_integer(emailIndexs, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
