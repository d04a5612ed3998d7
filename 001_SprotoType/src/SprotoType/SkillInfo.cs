/*
 * Defines SkillInfo as a Sproto struct of four integer fields on tags 0 to 3, declared directly in
 * the namespace rather than nested in a request or response. Each setter marks the presence bit
 * for its tag, encode writes the marked fields in tag order, and the byte-array constructor
 * decodes immediately.
 */
namespace SprotoType
{
	public class SkillInfo : Sproto.SprotoTypeBase
	{
		/// <summary>
		/// Four presence slots, matching tags 0 to 3.
		/// </summary>
		private static int max_field_count = 4;
		
		private long _skillId;
		private long _skillLevel;
		private long _skillType;
		private long _skillPos;
		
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
		
		public long skillType
		{
			get { return this._skillType; }
			set { this.has_field.set_field(2, true); this._skillType = value; }
		}
		
		public bool HasSkillType
		{
			get { return this.has_field.has_field(2); }
		}
		
		public long skillPos
		{
			get { return this._skillPos; }
			set { this.has_field.set_field(3, true); this._skillPos = value; }
		}
		
		public bool HasSkillPos
		{
			get { return this.has_field.has_field(3); }
		}
		
		
		public SkillInfo() : base(max_field_count)
		{
		}
		
		public SkillInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode();
		}
		
		protected override void decode()
		{
			int tagnumber;
			
			// Fields are assigned through the setters, so every decoded tag is marked present; a
			// field never seen keeps 0 with its Has flag false.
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
						this.skillType = this.deserialize.read_integer();
						break;
					case 3:
						this.skillPos = this.deserialize.read_integer();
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
			
			// Example: with skillId = 101 and skillPos = 2 set and level and type untouched, tags
			// 0 and 3 are written; decoding gives HasSkillLevel and HasSkillType false.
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
				this.serialize.write_integer(this.skillType,2);
			}
			
			if(this.has_field.has_field(3))
			{
				this.serialize.write_integer(this.skillPos,3);
			}
			
			return this.serialize.close();
		}
		
	} // public class SkillInfo : Sproto.SprotoTypeBase
}
