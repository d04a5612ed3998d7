/*
 * Defines a paged email-list exchange. The request carries a page number, an extra value, a
 * numeric isDelete and a getAllNum flag. The response returns a list of EmailInfo records along
 * with page, allPage and allNum counts, an errorTip code and an isOK flag. Each nested class
 * numbers its tags from 0, so page is tag 0 in the request but tag 1 in the response. Setters mark
 * presence, encode writes marked fields in tag order, and the byte-array constructors decode
 * through the setters, building each EmailInfo in the response list as a full nested message.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class Email_NewEmailInfo
	{
	    public class request : SprotoTypeBase
	    {
	    	static int max_field_count = 4;
	    	private long _page;
	    	public long page 
	    	{
	    		get { return _page;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_page = value;
	       		}
	       	}		
	    	public bool HasPage
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(0);
	       		}
	    	}
	    	private long _extra;
	    	public long extra 
	    	{
	    		get { return _extra;}
	       		set 
	       		{
	       			has_field.set_field(1, true);
	       			_extra = value;
	       		}
	       	}		
	    	public bool HasExtra
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(1);
	       		}
	    	}
	    	/// <summary>
	    	/// isDelete is a long rather than a bool and is read and written as an integer, so any
	    	/// long value passes through unchanged.
	    	/// </summary>
	    	private long _isDelete;
	    	public long isDelete 
	    	{
	    		get { return _isDelete;}
	       		set 
	       		{
	       			has_field.set_field(2, true);
	       			_isDelete = value;
	       		}
	       	}		
	    	public bool HasIsDelete
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(2);
	       		}
	    	}
	    	/// <summary>
	    	/// The request's only boolean. HasGetAllNum tells an explicit false apart from a field
	    	/// that was never set.
	    	/// </summary>
	    	private bool _getAllNum;
	    	public bool getAllNum 
	    	{
	    		get { return _getAllNum;}
	       		set 
	       		{
	       			has_field.set_field(3, true);
	       			_getAllNum = value;
	       		}
	       	}		
	    	public bool HasGetAllNum
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(3);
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
	        	// A tag outside 0 to 3 reaches the default case and is skipped, which leaves the
	        	// matching property and presence bit untouched.
	        	while(-1 != (tag = deserialize.read_tag()))
	        	{
	        		switch(tag)
	        		{
	        		case 0:
	        		{
	        			//optional
	        			page = deserialize.read_integer();
	        		}
	        		break;
	        		case 1:
	        		{
	        			//optional
	        			extra = deserialize.read_integer();
	        		}
	        		break;
	        		case 2:
	        		{
	        			//optional
	        			isDelete = deserialize.read_integer();
	        		}
	        		break;
	        		case 3:
	        		{
	        			//optional
	        			getAllNum = deserialize.read_boolean();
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
	        	// For example, a request with only page = 2 set writes tag 0 alone, and a copy
	        	// decoded from those bytes reports HasExtra, HasIsDelete and HasGetAllNum as
	        	// false.
	        	serialize.open(stream);
	        	if(has_field.has_field(0))
	        	{
	        		serialize.write_integer(page, 0);
	        	}
	        
	        	if(has_field.has_field(1))
	        	{
	        		serialize.write_integer(extra, 1);
	        	}
	        
	        	if(has_field.has_field(2))
	        	{
	        		serialize.write_integer(isDelete, 2);
	        	}
	        
	        	if(has_field.has_field(3))
	        	{
	        		serialize.write_boolean(getAllNum, 3);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	    public class response : SprotoTypeBase
	    {
	    	/// <summary>
	    	/// Six tags, 0 to 5, with the list at tag 0 ahead of the paging numbers.
	    	/// </summary>
	    	static int max_field_count = 6;
	    	/// <summary>
	    	/// Each element is a full EmailInfo with its own presence bits, including any nested
	    	/// SystemMsgInfo and attachment list.
	    	/// </summary>
	    	private List<EmailInfo> _emailInfo;
	    	public List<EmailInfo> emailInfo 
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
	    	private long _page;
	    	public long page 
	    	{
	    		get { return _page;}
	       		set 
	       		{
	       			has_field.set_field(1, true);
	       			_page = value;
	       		}
	       	}		
	    	public bool HasPage
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(1);
	       		}
	    	}
	    	private long _allPage;
	    	public long allPage 
	    	{
	    		get { return _allPage;}
	       		set 
	       		{
	       			has_field.set_field(2, true);
	       			_allPage = value;
	       		}
	       	}		
	    	public bool HasAllPage
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(2);
	       		}
	    	}
	    	private long _allNum;
	    	public long allNum 
	    	{
	    		get { return _allNum;}
	       		set 
	       		{
	       			has_field.set_field(3, true);
	       			_allNum = value;
	       		}
	       	}		
	    	public bool HasAllNum
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(3);
	       		}
	    	}
	    	private long _errorTip;
	    	public long errorTip 
	    	{
	    		get { return _errorTip;}
	       		set 
	       		{
	       			has_field.set_field(4, true);
	       			_errorTip = value;
	       		}
	       	}		
	    	public bool HasErrorTip
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(4);
	       		}
	    	}
	    	private bool _isOK;
	    	public bool isOK 
	    	{
	    		get { return _isOK;}
	       		set 
	       		{
	       			has_field.set_field(5, true);
	       			_isOK = value;
	       		}
	       	}		
	    	public bool HasIsOK
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(5);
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
	        		// read_obj_list decodes each element of tag 0 as an EmailInfo.
	        		case 0:
	        		{
	        			//optional
	        			emailInfo = deserialize.read_obj_list<EmailInfo>();
	        		}
	        		break;
	        		case 1:
	        		{
	        			//optional
	        			page = deserialize.read_integer();
	        		}
	        		break;
	        		case 2:
	        		{
	        			//optional
	        			allPage = deserialize.read_integer();
	        		}
	        		break;
	        		case 3:
	        		{
	        			//optional
	        			allNum = deserialize.read_integer();
	        		}
	        		break;
	        		case 4:
	        		{
	        			//optional
	        			errorTip = deserialize.read_integer();
	        		}
	        		break;
	        		case 5:
	        		{
	        			//optional
	        			isOK = deserialize.read_boolean();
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
	        		// The whole list goes to write_obj<EmailInfo> under tag 0, matching
	        		// read_obj_list in decode.
	        		serialize.write_obj<EmailInfo>(emailInfo, 0);
	        	}
	        
	        	if(has_field.has_field(1))
	        	{
	        		serialize.write_integer(page, 1);
	        	}
	        
	        	if(has_field.has_field(2))
	        	{
	        		serialize.write_integer(allPage, 2);
	        	}
	        
	        	if(has_field.has_field(3))
	        	{
	        		serialize.write_integer(allNum, 3);
	        	}
	        
	        	// errorTip and isOK are independent fields. Nothing here sets one from the other,
	        	// so a response can carry either, both or neither.
	        	if(has_field.has_field(4))
	        	{
	        		serialize.write_integer(errorTip, 4);
	        	}
	        
	        	if(has_field.has_field(5))
	        	{
	        		serialize.write_boolean(isOK, 5);
	        	}
	        
	        	return serialize.close();
	        }
	    }
	}
}
