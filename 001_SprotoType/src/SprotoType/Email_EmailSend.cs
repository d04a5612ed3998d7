/*
 * Defines the send-email exchange. The request has five optional fields: a numeric emailHeadMsg,
 * message text, lists of attached item and pet ids, and emailRecvRid. The response holds one
 * boolean result. Each nested class keeps its own presence bits: setters mark fields, encode
 * writes marked fields in tag order, and the byte-array constructor decodes through the setters.
 * Here emailHeadMsg is a long, written with write_integer and read with read_integer, unlike the
 * string field of the same name in EmailInfo, so values cannot be copied directly between the two
 * types.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_EmailSend
	{
	    public class request : SprotoTypeBase
	    {
	    	static int max_field_count = 5;
	    	private long _emailHeadMsg;
	    	public long emailHeadMsg 
	    	{
	    		get { return _emailHeadMsg;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_emailHeadMsg = value;
	       		}
	       	}		
	    	public bool HasEmailHeadMsg
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(0);
	       		}
	    	}
	    	private string _emailMsg;
	    	public string emailMsg 
	    	{
	    		get { return _emailMsg;}
	       		set 
	       		{
	       			has_field.set_field(1, true);
	       			_emailMsg = value;
	       		}
	       	}		
	    	public bool HasEmailMsg
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(1);
	       		}
	    	}
	    	/// <summary>
	    	/// The item and pet lists are independent fields. Nothing here pairs them up or
	    	/// requires them to have matching lengths.
	    	/// </summary>
	    	private List<long> _emailAttachItem;
	    	public List<long> emailAttachItem 
	    	{
	    		get { return _emailAttachItem;}
	       		set 
	       		{
	       			has_field.set_field(2, true);
	       			_emailAttachItem = value;
	       		}
	       	}		
	    	public bool HasEmailAttachItem
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(2);
	       		}
	    	}
	    	private List<long> _emailAttachPet;
	    	public List<long> emailAttachPet 
	    	{
	    		get { return _emailAttachPet;}
	       		set 
	       		{
	       			has_field.set_field(3, true);
	       			_emailAttachPet = value;
	       		}
	       	}		
	    	public bool HasEmailAttachPet
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(3);
	       		}
	    	}
	    	private long _emailRecvRid;
	    	public long emailRecvRid 
	    	{
	    		get { return _emailRecvRid;}
	       		set 
	       		{
	       			has_field.set_field(4, true);
	       			_emailRecvRid = value;
	       		}
	       	}		
	    	public bool HasEmailRecvRid
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(4);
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
	        	// Tags 2 and 3 use read_integer_list and tags 0 and 4 use read_integer. The case
	        	// alone decides which reader parses a tag's data.
	        	while(-1 != (tag = deserialize.read_tag()))
	        	{
	        		switch(tag)
	        		{
	        		case 0:
	        		{
	        			//optional
	        			emailHeadMsg = deserialize.read_integer();
	        		}
	        		break;
	        		case 1:
	        		{
	        			//optional
	        			emailMsg = deserialize.read_string();
	        		}
	        		break;
	        		case 2:
	        		{
	        			//optional
	        			emailAttachItem = deserialize.read_integer_list();
	        		}
	        		break;
	        		case 3:
	        		{
	        			//optional
	        			emailAttachPet = deserialize.read_integer_list();
	        		}
	        		break;
	        		case 4:
	        		{
	        			//optional
	        			emailRecvRid = deserialize.read_integer();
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
	        	// For example, a request with only emailMsg and emailRecvRid set writes tags 1 and
	        	// 4. The attachment lists are left out entirely rather than written as empty
	        	// lists.
	        	serialize.open(stream);
	        	if(has_field.has_field(0))
	        	{
	        		serialize.write_integer(emailHeadMsg, 0);
	        	}
	        
	        	if(has_field.has_field(1))
	        	{
	        		serialize.write_string(emailMsg, 1);
	        	}
	        
	        	if(has_field.has_field(2))
	        	{
	        		// The lists go through an overload of write_integer that takes List<long>,
	        		// matching read_integer_list in decode.
	        		serialize.write_integer(emailAttachItem, 2);
	        	}
	        
	        	if(has_field.has_field(3))
	        	{
	        		serialize.write_integer(emailAttachPet, 3);
	        	}
	        
	        	if(has_field.has_field(4))
	        	{
	        		serialize.write_integer(emailRecvRid, 4);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	    /// <summary>
	    /// Response with a single boolean at tag 0.
	    /// </summary>
	    public class response : SprotoTypeBase
	    {
	    	static int max_field_count = 1;
	    	private bool _result;
	    	public bool result 
	    	{
	    		get { return _result;}
	       		set 
	       		{
	       			// Setting result to false still sets bit 0, so a reply can state false
	       			// explicitly, and HasResult tells that case apart from a reply where tag 0
	       			// never arrived.
	       			has_field.set_field(0, true);
	       			_result = value;
	       		}
	       	}		
	    	public bool HasResult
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
	        			result = deserialize.read_boolean();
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
	        		serialize.write_boolean(result, 0);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
