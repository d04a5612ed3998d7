/*
 * Describes one email as twelve optional fields, among them text strings, a nested SystemMsgInfo
 * and a list of EmailAttach records, and converts it to and from the Sproto wire format.
 * SystemMsgInfo is itself a full message type, with its own tags 0 to 3 that are separate from the
 * outer tags 0 to 11. Setters record presence bits, encode writes only marked fields in tag order,
 * and the byte-array constructor decodes through the setters. Nesting works by having decode hand
 * tags 6 and 7 to read_obj and read_obj_list, which build the inner objects, and encode pass those
 * objects back to write_obj.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class EmailInfo : SprotoTypeBase
	{
		/// <summary>
		/// Outer count of 12 tags. The nested class declares its own static with the same name,
		/// which hides this one inside SystemMsgInfo, so each class passes its own count to the
		/// base.
		/// </summary>
		static int max_field_count = 12;
	    /// <summary>
	    /// Message carried in tag 6 of EmailInfo: a language id, a list of string arguments and two
	    /// further language values, each with its own presence bit from 0 to 3.
	    /// </summary>
	    public class SystemMsgInfo : SprotoTypeBase
	    {
	    	static int max_field_count = 4;
	    	private long _languageId;
	    	public long languageId 
	    	{
	    		get { return _languageId;}
	       		set 
	       		{
	       			has_field.set_field(0, true);
	       			_languageId = value;
	       		}
	       	}		
	    	public bool HasLanguageId
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(0);
	       		}
	    	}
	    	/// <summary>
	    	/// The setter stores the caller's list reference as is, so later changes to that list
	    	/// are seen when encode runs.
	    	/// </summary>
	    	private List<string> _args;
	    	public List<string> args 
	    	{
	    		get { return _args;}
	       		set 
	       		{
	       			has_field.set_field(1, true);
	       			_args = value;
	       		}
	       	}		
	    	public bool HasArgs
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(1);
	       		}
	    	}
	    	private long _emailSystemLanguage;
	    	public long emailSystemLanguage 
	    	{
	    		get { return _emailSystemLanguage;}
	       		set 
	       		{
	       			has_field.set_field(2, true);
	       			_emailSystemLanguage = value;
	       		}
	       	}		
	    	public bool HasEmailSystemLanguage
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(2);
	       		}
	    	}
	    	private long _emailSystemSenderLanguage;
	    	public long emailSystemSenderLanguage 
	    	{
	    		get { return _emailSystemSenderLanguage;}
	       		set 
	       		{
	       			has_field.set_field(3, true);
	       			_emailSystemSenderLanguage = value;
	       		}
	       	}		
	    	public bool HasEmailSystemSenderLanguage
	    	{
	       		get 
	       		{ 
	       			return has_field.has_field(3);
	       		}
	    	}

	        public SystemMsgInfo():base(max_field_count){}
	        public SystemMsgInfo(byte[] buffer):base(max_field_count, buffer)
	        {
	        	decode();
	        }
	        protected override void decode()
	        {
	        	int tag = -1;
	        	// These tag numbers belong to SystemMsgInfo alone, so tag 1 here is the string
	        	// list, not the outer emailType.
	        	while(-1 != (tag = deserialize.read_tag()))
	        	{
	        		switch(tag)
	        		{
	        		case 0:
	        		{
	        			//optional
	        			languageId = deserialize.read_integer();
	        		}
	        		break;
	        		case 1:
	        		{
	        			//optional
	        			args = deserialize.read_string_list();
	        		}
	        		break;
	        		case 2:
	        		{
	        			//optional
	        			emailSystemLanguage = deserialize.read_integer();
	        		}
	        		break;
	        		case 3:
	        		{
	        			//optional
	        			emailSystemSenderLanguage = deserialize.read_integer();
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
	        		serialize.write_integer(languageId, 0);
	        	}
	        
	        	if(has_field.has_field(1))
	        	{
	        		// The list goes through write_string's list overload and is read back by
	        		// read_string_list; both sides have to keep that pairing for tag 1.
	        		serialize.write_string(args, 1);
	        	}
	        
	        	if(has_field.has_field(2))
	        	{
	        		serialize.write_integer(emailSystemLanguage, 2);
	        	}
	        
	        	if(has_field.has_field(3))
	        	{
	        		serialize.write_integer(emailSystemSenderLanguage, 3);
	        	}
	        
	        	return serialize.close();
	        }
	    }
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
		private long _emailType;
		public long emailType 
		{
			get { return _emailType;}
	   		set 
	   		{
	   			has_field.set_field(1, true);
	   			_emailType = value;
	   		}
	   	}		
		public bool HasEmailType
		{
	   		get 
	   		{ 
	   			return has_field.has_field(1);
	   		}
		}
		private long _emailTime;
		public long emailTime 
		{
			get { return _emailTime;}
	   		set 
	   		{
	   			has_field.set_field(2, true);
	   			_emailTime = value;
	   		}
	   	}		
		public bool HasEmailTime
		{
	   		get 
	   		{ 
	   			return has_field.has_field(2);
	   		}
		}
		private string _emailTile;
		public string emailTile 
		{
			get { return _emailTile;}
	   		set 
	   		{
	   			has_field.set_field(3, true);
	   			_emailTile = value;
	   		}
	   	}		
		public bool HasEmailTile
		{
	   		get 
	   		{ 
	   			return has_field.has_field(3);
	   		}
		}
		private string _emailHeadMsg;
		public string emailHeadMsg 
		{
			get { return _emailHeadMsg;}
	   		set 
	   		{
	   			has_field.set_field(4, true);
	   			_emailHeadMsg = value;
	   		}
	   	}		
		public bool HasEmailHeadMsg
		{
	   		get 
	   		{ 
	   			return has_field.has_field(4);
	   		}
		}
		private string _emailMsg;
		public string emailMsg 
		{
			get { return _emailMsg;}
	   		set 
	   		{
	   			has_field.set_field(5, true);
	   			_emailMsg = value;
	   		}
	   	}		
		public bool HasEmailMsg
		{
	   		get 
	   		{ 
	   			return has_field.has_field(5);
	   		}
		}
		/// <summary>
		/// Holds a nested message whose own presence bits decide which of its fields are written
		/// inside tag 6.
		/// </summary>
		private SystemMsgInfo _systemMsgInfo;
		public SystemMsgInfo systemMsgInfo 
		{
			get { return _systemMsgInfo;}
	   		set 
	   		{
	   			has_field.set_field(6, true);
	   			_systemMsgInfo = value;
	   		}
	   	}		
		public bool HasSystemMsgInfo
		{
	   		get 
	   		{ 
	   			return has_field.has_field(6);
	   		}
		}
		/// <summary>
		/// Each element is a full EmailAttach message with its own nine-tag layout and presence
		/// bits.
		/// </summary>
		private List<EmailAttach> _emailAttach;
		public List<EmailAttach> emailAttach 
		{
			get { return _emailAttach;}
	   		set 
	   		{
	   			has_field.set_field(7, true);
	   			_emailAttach = value;
	   		}
	   	}		
		public bool HasEmailAttach
		{
	   		get 
	   		{ 
	   			return has_field.has_field(7);
	   		}
		}
		private long _emailExpire;
		public long emailExpire 
		{
			get { return _emailExpire;}
	   		set 
	   		{
	   			has_field.set_field(8, true);
	   			_emailExpire = value;
	   		}
	   	}		
		public bool HasEmailExpire
		{
	   		get 
	   		{ 
	   			return has_field.has_field(8);
	   		}
		}
		private string _emailSender;
		public string emailSender 
		{
			get { return _emailSender;}
	   		set 
	   		{
	   			has_field.set_field(9, true);
	   			_emailSender = value;
	   		}
	   	}		
		public bool HasEmailSender
		{
	   		get 
	   		{ 
	   			return has_field.has_field(9);
	   		}
		}
		private bool _emailDelFlag;
		public bool emailDelFlag 
		{
			get { return _emailDelFlag;}
	   		set 
	   		{
	   			has_field.set_field(10, true);
	   			_emailDelFlag = value;
	   		}
	   	}		
		public bool HasEmailDelFlag
		{
	   		get 
	   		{ 
	   			return has_field.has_field(10);
	   		}
		}
		private bool _emailReadFlag;
		public bool emailReadFlag 
		{
			get { return _emailReadFlag;}
	   		set 
	   		{
	   			has_field.set_field(11, true);
	   			_emailReadFlag = value;
	   		}
	   	}		
		public bool HasEmailReadFlag
		{
	   		get 
	   		{ 
	   			return has_field.has_field(11);
	   		}
		}
		public EmailInfo():base(max_field_count){}
		public EmailInfo(byte[] buffer):base(max_field_count, buffer)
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
				case 1:
				{
					//optional
					emailType = deserialize.read_integer();
				}
				break;
				case 2:
				{
					//optional
					emailTime = deserialize.read_integer();
				}
				break;
				case 3:
				{
					//optional
					emailTile = deserialize.read_string();
				}
				break;
				case 4:
				{
					//optional
					emailHeadMsg = deserialize.read_string();
				}
				break;
				case 5:
				{
					//optional
					emailMsg = deserialize.read_string();
				}
				break;
				// read_obj builds a SystemMsgInfo from this field's data, and assigning it through
				// the setter marks bit 6.
				case 6:
				{
					//optional
					systemMsgInfo = deserialize.read_obj<SystemMsgInfo>();
				}
				break;
				// read_obj_list produces a List<EmailAttach>, one decoded record per element,
				// which the setter stores as bit 7.
				case 7:
				{
					//optional
					emailAttach = deserialize.read_obj_list<EmailAttach>();
				}
				break;
				case 8:
				{
					//optional
					emailExpire = deserialize.read_integer();
				}
				break;
				case 9:
				{
					//optional
					emailSender = deserialize.read_string();
				}
				break;
				case 10:
				{
					//optional
					emailDelFlag = deserialize.read_boolean();
				}
				break;
				case 11:
				{
					//optional
					emailReadFlag = deserialize.read_boolean();
				}
				break;
				
				default:
				{
					// Unknown tags are skipped and their data is dropped, so a later encode does
					// not write them back.
					deserialize.read_unknow_data();
				}
				break;
				}
			}    
		}
		public override int encode(Sproto.SprotoStream stream)
		{
			// Writes tags 0 to 11 in order and skips any that are unset. For example, an email
			// with only emailIndex = 3 and emailReadFlag = true set produces tags 0 and 11.
			serialize.open(stream);
			if(has_field.has_field(0))
			{
				serialize.write_integer(emailIndex, 0);
			}
		
			if(has_field.has_field(1))
			{
				serialize.write_integer(emailType, 1);
			}
		
			if(has_field.has_field(2))
			{
				serialize.write_integer(emailTime, 2);
			}
		
			if(has_field.has_field(3))
			{
				serialize.write_string(emailTile, 3);
			}
		
			if(has_field.has_field(4))
			{
				serialize.write_string(emailHeadMsg, 4);
			}
		
			if(has_field.has_field(5))
			{
				serialize.write_string(emailMsg, 5);
			}
		
			if(has_field.has_field(6))
			{
				// The nested object goes to write_obj as a whole, matching read_obj on the decode
				// side.
				serialize.write_obj(systemMsgInfo, 6);
			}
		
			if(has_field.has_field(7))
			{
				// The generic write_obj<EmailAttach> overload takes the whole list for tag 7,
				// matching read_obj_list in decode.
				serialize.write_obj<EmailAttach>(emailAttach, 7);
			}
		
			if(has_field.has_field(8))
			{
				serialize.write_integer(emailExpire, 8);
			}
		
			if(has_field.has_field(9))
			{
				serialize.write_string(emailSender, 9);
			}
		
			if(has_field.has_field(10))
			{
				serialize.write_boolean(emailDelFlag, 10);
			}
		
			if(has_field.has_field(11))
			{
				serialize.write_boolean(emailReadFlag, 11);
			}
		
			return serialize.close();
		}
	}
}
