/*
 * Defines the data for an added-power bonus. AddPowerAttrInfo describes one attribute gain as a
 * name, a value and a type. AddPowerInfo holds a dictionary of those entries at tag 0 and a list
 * of AddPowerSkillInfo at tag 1. When the dictionary is decoded, each entry's key is taken from
 * the entry's own name. Both classes mark presence in their setters and encode only the fields
 * that were set.
 */
using System.Collections.Generic;
namespace SprotoType
{
	public class AddPowerAttrInfo: Sproto.SprotoTypeBase
	{
		/// <summary>
		/// Three slots, for name, value and type at tags 0 to 2.
		/// </summary>
		private static int max_field_count = 3;	

		//属性名
		private string _name;		
		public string name {
			get{ return _name; }
			set {
				has_field.set_field(0,true);
				_name = value;
			}
		}
		public bool HasName {
			get{ return has_field.has_field (0); }
		}		
		//属性增益值
		private long _value;		
		/// <summary>
		/// The property is itself named value, so inside its setter the word value means the
		/// incoming setter argument, while elsewhere in the class it means this property.
		/// </summary>
		public long value {
			get{ return _value; }
			set {
				has_field.set_field(1,true);
				_value = value;
			}
		}
		public bool HasValue {
			get{ return has_field.has_field (1); }
		}		
		//属性增加类型
		private long _type;		
		public long type {
			get{ return _type; }
			set {
				has_field.set_field(2,true);
				_type = value;
			}
		}
		public bool HasType {
			get{ return has_field.has_field (2); }
		}		
		public AddPowerAttrInfo() : base(max_field_count)
		{
		}
		public AddPowerAttrInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			decode ();
		}
		protected override void decode ()
		{
			int tag = -1;
			while(-1 != (tag = deserialize.read_tag()))
			{
				switch(tag)
				{
				case 0:
					name = deserialize.read_string();
					break;
				case 1:
					// Here value refers to the property, so assigning it runs the setter and marks
					// tag 1 present.
					value = deserialize.read_integer();
					break;
				case 2:
					type = deserialize.read_integer();
					break;
				default:
					deserialize.read_unknow_data();
					break;
				}
			}
		}
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_string (this.name, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.value, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.type, 2);
			}
			return this.serialize.close ();
		}
	}
	public class AddPowerInfo: Sproto.SprotoTypeBase
	{
		/// <summary>
		/// Two slots, for attrInfo at tag 0 and skillInfo at tag 1.
		/// </summary>
		private static int max_field_count = 2;	

		//attrInfo：增益属性信息
		private Dictionary<string,SprotoType.AddPowerAttrInfo> _attrInfo;		
		/// <summary>
		/// After decoding, each key equals its entry's name, so when building this map to encode,
		/// keep every key equal to its entry's name to stay consistent with what decoding produces.
		/// </summary>
		public Dictionary<string,SprotoType.AddPowerAttrInfo> attrInfo {
			get{ return _attrInfo; }
			set {
				has_field.set_field(0,true);
				_attrInfo = value;
			}
		}
		public bool HasAttrInfo {
			get{ return has_field.has_field (0); }
		}		
		private List<SprotoType.AddPowerSkillInfo> _skillInfo;		
		public List<SprotoType.AddPowerSkillInfo> skillInfo {
			get{ return _skillInfo; }
			set {
				has_field.set_field(1,true);
				_skillInfo = value;
			}
		}
		public bool HasSkillInfo {
			get{ return has_field.has_field (1); }
		}		
		public AddPowerInfo() : base(max_field_count)
		{
		}
		public AddPowerInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			decode ();
		}
		protected override void decode ()
		{
			int tag = -1;
			while(-1 != (tag = deserialize.read_tag()))
			{
				switch(tag)
				{
				case 0:
					// read_map decodes each AddPowerAttrInfo and uses the lambda to pick its
					// dictionary key, the entry's name.
					attrInfo = deserialize.read_map<string, AddPowerAttrInfo>((AddPowerAttrInfo v)=>{
							return  v.name;
					});
					break;
				case 1:
					// The skill list uses AddPowerSkillInfo, whose elements are decoded by that
					// class.
					skillInfo = deserialize.read_obj_list<AddPowerSkillInfo>();
					break;
				default:
					deserialize.read_unknow_data();
					break;
				}
			}
		}
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				// Writes the dictionary under tag 0 with the string-keyed write_obj overload;
				// skillInfo follows at tag 1 only if it was set.
				this.serialize.write_obj<string, AddPowerAttrInfo> (this.attrInfo, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_obj<AddPowerSkillInfo> (this.skillInfo, 1);
			}
			return this.serialize.close ();
		}
	}
}
