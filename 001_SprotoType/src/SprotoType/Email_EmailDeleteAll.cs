/*
 * Defines the request and response for the delete-all email exchange, and both carry the same
 * single optional field: a list of email indexes at tag 0. The two nested classes share no state.
 * Each keeps its own presence bits and encodes or decodes on its own, so a response is built by
 * setting its own emailIndexs rather than by reusing the request object.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_EmailDeleteAll
	{
	    /// <summary>
	    /// The request layout matches the response, since both decode tag 0 with read_integer_list,
	    /// so bytes encoded by one can be decoded by the other.
	    /// </summary>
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
	        		serialize.write_integer(emailIndexs, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	    /// <summary>
	    /// Response side. As in the request, any tag other than 0 goes to the default case and is
	    /// skipped.
	    /// </summary>
	    public class response : SprotoTypeBase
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
	        		// Writes only when a list was assigned. A response made with the no-argument
	        		// constructor and never assigned encodes with no fields.
	        		serialize.write_integer(emailIndexs, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
