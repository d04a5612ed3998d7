/*
 * Defines a request that carries emails as a dictionary of EmailInfo keyed by long, in a single
 * optional field at tag 0. decode does not read keys as separate data; it passes read_map a lambda
 * that uses each decoded EmailInfo's emailIndex as its key.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_EmailInfo
	{
	    public class request : SprotoTypeBase
	    {
	    	static int max_field_count = 1;
	    	private Dictionary<long, EmailInfo> _emailInfo;
	    	public Dictionary<long, EmailInfo> emailInfo 
	    	{
	    		get { return _emailInfo;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_emailInfo = value;
	       		}
	       	}		
	    	public bool HasEmailInfo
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
	        		// If a decoded EmailInfo lacked its tag 0, its emailIndex is the long default
	        		// of 0, and 0 becomes its key.
	        		case 0:
	        		{
	        			//optional
	        			emailInfo = deserialize.read_map<long, EmailInfo>((EmailInfo v) => {return v.emailIndex;});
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
	        		// The whole dictionary goes to write_obj<long, EmailInfo>. Because decode
	        		// rebuilds keys from emailIndex, a key that differs from its value's
	        		// emailIndex does not survive a round trip.
	        		serialize.write_obj<long, EmailInfo>(emailInfo, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
