/*
 * Defines SkillLimitInfoEx as a standalone Sproto struct with four integer fields on tags 0 to 3.
 * It follows the same pattern as SkillInfo: setters mark presence, encode writes only present tags
 * in order, and the byte-array constructor decodes at once.
 */
namespace SprotoType
{
	public class SkillLimitInfoEx : Sproto.SprotoTypeBase
	{
		private static int max_field_count = 4;
		
		private long _skillId;
		private long _skillLevel;
		/// <summary>
		/// date is stored and sent as a plain long; no conversion is done here.
		/// </summary>
		private long _date;
		private long _times;
		
		public long skillId
		{
			get { return this._skillId; }
			set { this.has_field.set_field(0, true); this._skillId = value; }
		}
		
		public bool HasSkillId
		{
			get { return this.has_field.has_field(0); }
		}
		
		public long skillLevel
		{
			get { return this._skillLevel; }
			set { this.has_field.set_field(1, true); this._skillLevel = value; }
		}
		
		public bool HasSkillLevel
		{
			get { return this.has_field.has_field(1); }
		}
		
		public long date
		{
			get { return this._date; }
			set { this.has_field.set_field(2, true); this._date = value; }
		}
		
		public bool HasDate
		{
			get { return this.has_field.has_field(2); }
		}
		
		public long times
		{
			get { return this._times; }
			set { this.has_field.set_field(3, true); this._times = value; }
		}
		
		public bool HasTimes
		{
			get { return this.has_field.has_field(3); }
		}
		
		
		public SkillLimitInfoEx() : base(max_field_count)
		{
		}
		
		public SkillLimitInfoEx(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode();
		}
		
		protected override void decode()
		{
			int tagnumber;
			
			// A repeated tag in the buffer overwrites the earlier value; unknown tags are consumed
			// by the default branch.
			while (-1 != (tagnumber = this.deserialize.read_tag()))
			{
				switch (tagnumber)
				{
					case 0:
						this.skillId = this.deserialize.read_integer();
						break;
					case 1:
						this.skillLevel = this.deserialize.read_integer();
						break;
					case 2:
						this.date = this.deserialize.read_integer();
						break;
					case 3:
						this.times = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
				}
			}
		}
		
		public override int encode(Sproto.SprotoStream stream)
		{
			this.serialize.open(stream);
			
			// Example: with times = 0 set explicitly, tag 3 is written with value 0 and decodes
			// with HasTimes true; left unset, tag 3 is not written and HasTimes reads false,
			// though times reads 0 either way.
			if(this.has_field.has_field(0))
			{
				this.serialize.write_integer(this.skillId,0);
			}
			
			if(this.has_field.has_field(1))
			{
				this.serialize.write_integer(this.skillLevel,1);
			}
			
			if(this.has_field.has_field(2))
			{
				this.serialize.write_integer(this.date,2);
			}
			
			if(this.has_field.has_field(3))
			{
				this.serialize.write_integer(this.times,3);
			}
			
			return this.serialize.close();
		}
		
	} // public class SkillLimitInfoEx : Sproto.SprotoTypeBase
}
