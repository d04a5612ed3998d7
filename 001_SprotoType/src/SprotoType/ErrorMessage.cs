/*
 * Carries an error as an optional integer code at tag 0 and an optional text message at tag 1,
 * converted to and from the Sproto wire format through the same presence-bit scheme as the other
 * message types. Either field can be absent, so callers check HasErrorCode and HasErrorMessage
 * before relying on a value; an unset errorCode reads as 0.
 */
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class ErrorMessage : SprotoTypeBase
	{
		static int max_field_count = 2;
		private long _errorCode;
		public long errorCode 
		{
			get { return _errorCode;}
	   		set 
	   		{
	   			has_field.set_field(0, true);
	   			_errorCode = value;
	   		}
	   	}		
		public bool HasErrorCode
		{
	   		get 
	   		{ 
	   			return has_field.has_field(0);
	   		}
		}
		private string _errorMessage;
		public string errorMessage 
		{
			get { return _errorMessage;}
	   		set 
	   		{
	   			has_field.set_field(1, true);
	   			_errorMessage = value;
	   		}
	   	}		
		public bool HasErrorMessage
		{
	   		get 
	   		{ 
	   			return has_field.has_field(1);
	   		}
		}
		public ErrorMessage():base(max_field_count){}
		public ErrorMessage(byte[] buffer):base(max_field_count, buffer)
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
					errorCode = deserialize.read_integer();
				}
				break;
				case 1:
				{
					//optional
					errorMessage = deserialize.read_string();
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
			// The code is written before the message, in tag order, and each is written only if
			// set.
			if(has_field.has_field(0))
			{
				serialize.write_integer(errorCode, 0);
			}
		
			if(has_field.has_field(1))
			{
				serialize.write_string(errorMessage, 1);
			}
		
			return serialize.close();
		}
	}
}
