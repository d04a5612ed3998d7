/*
 * Holds one email attachment record of nine optional fields (item, pet and currency amounts, two
 * flags and a time value) and converts it to and from the Sproto wire format. Each property setter
 * stores its value and sets the presence bit whose index equals the field's wire tag. encode
 * writes only fields whose bit is set. decode, which the byte-array constructor runs, assigns
 * through those same setters, so every decoded field is marked present. A record decoded and then
 * encoded again therefore carries the same known fields, while tags it does not know are skipped
 * and lost.
 */
using Sproto;
using SprotoType;

namespace SprotoType
{
	public class EmailAttach : SprotoTypeBase
	{
		/// <summary>
		/// Both constructors pass this to the base constructor; it is kept equal to the number of
		/// tags used below, 0 through 8.
		/// </summary>
		static int max_field_count = 9;
		private long _itemId;
		public long itemId 
		{
			get { return _itemId;}
	   		set 
	   		{
	   			// The bit is set whatever the value, so assigning 0 still counts as present and
	   			// gets encoded; nothing in this class clears a bit once it is set.
	   			has_field.set_field(0, true);
	   			_itemId = value;
	   		}
	   	}		
		public bool HasItemId
		{
	   		get 
	   		{ 
	   			return has_field.has_field(0);
	   		}
		}
		private long _itemNum;
		public long itemNum 
		{
			get { return _itemNum;}
	   		set 
	   		{
	   			has_field.set_field(1, true);
	   			_itemNum = value;
	   		}
	   	}		
		public bool HasItemNum
		{
	   		get 
	   		{ 
	   			return has_field.has_field(1);
	   		}
		}
		private long _petId;
		public long petId 
		{
			get { return _petId;}
	   		set 
	   		{
	   			has_field.set_field(2, true);
	   			_petId = value;
	   		}
	   	}		
		public bool HasPetId
		{
	   		get 
	   		{ 
	   			return has_field.has_field(2);
	   		}
		}
		private long _petNum;
		public long petNum 
		{
			get { return _petNum;}
	   		set 
	   		{
	   			has_field.set_field(3, true);
	   			_petNum = value;
	   		}
	   	}		
		public bool HasPetNum
		{
	   		get 
	   		{ 
	   			return has_field.has_field(3);
	   		}
		}
		private long _currencyType;
		public long currencyType 
		{
			get { return _currencyType;}
	   		set 
	   		{
	   			has_field.set_field(4, true);
	   			_currencyType = value;
	   		}
	   	}		
		public bool HasCurrencyType
		{
	   		get 
	   		{ 
	   			return has_field.has_field(4);
	   		}
		}
		private long _currencyNum;
		public long currencyNum 
		{
			get { return _currencyNum;}
	   		set 
	   		{
	   			has_field.set_field(5, true);
	   			_currencyNum = value;
	   		}
	   	}		
		public bool HasCurrencyNum
		{
	   		get 
	   		{ 
	   			return has_field.has_field(5);
	   		}
		}
		private bool _attachFlag;
		public bool attachFlag 
		{
			get { return _attachFlag;}
	   		set 
	   		{
	   			has_field.set_field(6, true);
	   			_attachFlag = value;
	   		}
	   	}		
		public bool HasAttachFlag
		{
	   		get 
	   		{ 
	   			return has_field.has_field(6);
	   		}
		}
		private bool _bind;
		public bool bind 
		{
			get { return _bind;}
	   		set 
	   		{
	   			has_field.set_field(7, true);
	   			_bind = value;
	   		}
	   	}		
		public bool HasBind
		{
	   		get 
	   		{ 
	   			return has_field.has_field(7);
	   		}
		}
		private long _limitTime;
		public long limitTime 
		{
			get { return _limitTime;}
	   		set 
	   		{
	   			has_field.set_field(8, true);
	   			_limitTime = value;
	   		}
	   	}		
		public bool HasLimitTime
		{
	   		get 
	   		{ 
	   			return has_field.has_field(8);
	   		}
		}
		/// <summary>
		/// Blank record for building a message; fields become present only when their setters run.
		/// </summary>
		public EmailAttach():base(max_field_count){}
		/// <summary>
		/// The base constructor receives the buffer first, then decode reads its tags into the
		/// properties.
		/// </summary>
		public EmailAttach(byte[] buffer):base(max_field_count, buffer)
		{
			decode();
		}
		protected override void decode()
		{
			int tag = -1;
			// Loops until read_tag returns -1, and each case uses the reader that matches its
			// field's type, so the case alone decides how the value is parsed. If a tag arrives
			// twice, the later value overwrites the earlier one through the setter.
			while(-1 != (tag = deserialize.read_tag()))
			{
				switch(tag)
				{
				case 0:
				{
					//optional
					itemId = deserialize.read_integer();
				}
				break;
				case 1:
				{
					//optional
					itemNum = deserialize.read_integer();
				}
				break;
				case 2:
				{
					//optional
					petId = deserialize.read_integer();
				}
				break;
				case 3:
				{
					//optional
					petNum = deserialize.read_integer();
				}
				break;
				case 4:
				{
					//optional
					currencyType = deserialize.read_integer();
				}
				break;
				case 5:
				{
					//optional
					currencyNum = deserialize.read_integer();
				}
				break;
				case 6:
				{
					//optional
					attachFlag = deserialize.read_boolean();
				}
				break;
				case 7:
				{
					//optional
					bind = deserialize.read_boolean();
				}
				break;
				case 8:
				{
					//optional
					limitTime = deserialize.read_integer();
				}
				break;
				
				default:
				{
					// Tags with no case, such as 9 or higher, are skipped so decoding can go on;
					// their data is not kept on the object.
					deserialize.read_unknow_data();
				}
				break;
				}
			}    
		}
		public override int encode(Sproto.SprotoStream stream)
		{
			// Writes tags 0 to 8 in order, each only if its bit is set, and returns whatever
			// serialize.close() reports. For example, a record where only itemId = 5 and bind =
			// false were set writes tags 0 and 7 and nothing else.
			serialize.open(stream);
			if(has_field.has_field(0))
			{
				serialize.write_integer(itemId, 0);
			}
		
			if(has_field.has_field(1))
			{
				serialize.write_integer(itemNum, 1);
			}
		
			if(has_field.has_field(2))
			{
				serialize.write_integer(petId, 2);
			}
		
			if(has_field.has_field(3))
			{
				serialize.write_integer(petNum, 3);
			}
		
			if(has_field.has_field(4))
			{
				serialize.write_integer(currencyType, 4);
			}
		
			if(has_field.has_field(5))
			{
				serialize.write_integer(currencyNum, 5);
			}
		
			if(has_field.has_field(6))
			{
				serialize.write_boolean(attachFlag, 6);
			}
		
			if(has_field.has_field(7))
			{
				serialize.write_boolean(bind, 7);
			}
		
			if(has_field.has_field(8))
			{
				serialize.write_integer(limitTime, 8);
			}
		
			return serialize.close();
		}
	}
}
