/*
 * Defines the wire messages for a request that carries a manor id and a response that lists guilds
 * keyed by guild id, both serialized through the Sproto base class. Each message keeps one
 * presence bit per field. Property setters set the bit, encode writes only the flagged fields in
 * tag order, and decode reads the tags in a buffer and routes each one to its setter. As a result,
 * a decoded object reports exactly which fields arrived. The response nests a guildInfo type whose
 * guildId also serves as the dictionary key when the map is read.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Other_GetManorFightGuildInfoList
	{

		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// max_field_count is passed to the base constructor and must cover every tag index
			/// used below. Adding a field means raising it together with adding the new case in
			/// decode and the new write in encode.
			/// </summary>
			static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			/// <summary>
			/// The buffer constructor decodes at once, so the properties hold the received values
			/// when it returns. A tag missing from the buffer leaves its Has flag false.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}

			protected override void decode()
			{
				int tag = -1;
				// read_tag returns -1 once the buffer has no more fields, which ends the loop.
				// Each tag value selects the property that receives the next value.
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							this.manorId = this.deserialize.read_integer();
							break;
						// Tags this class does not know are read and discarded, so a message with
						// extra fields still decodes.
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				// Only fields whose presence bit is set are written. A request built without
				// setting manorId encodes with no fields at all.
				if (this.has_field.has_field (0)) {
				this.serialize.write_integer(this.manorId,0);
				}
				return this.serialize.close();
			}


			private long _manorId;
			public long manorId
			{
				set
				{
					// Assigning any value, including 0, marks the field present, and this property
					// offers no way to clear it again.
					this.has_field.set_field(0, true);
					this._manorId = value;
				}
				get{
					return this._manorId;
				}
			}

			/// <summary>
			/// Lets callers tell an unsent manorId from a manorId of 0, since both read back as 0.
			/// </summary>
			public bool HasManorId{
				get { return this.has_field.has_field(0); }
			}

		} // end of request


		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Four tags, 0 to 3. manorId is tag 1 here but tag 0 in the request, so tag numbers
			/// belong to each message and must not be copied across.
			/// </summary>
			static int max_field_count = 4;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}

			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						case 0:
							// The map is rebuilt from the received guildInfo entries, keyed by
							// each entry's guildId. An entry that came without a guildId gets key
							// 0 from the selector.
							this.GuildInfo = this.deserialize.read_map<long,SprotoType.Other_GetManorFightGuildInfoList.response.guildInfo>((v) => v.guildId);
							break;
						case 1:
							this.manorId = this.deserialize.read_integer();
							break;
						case 2:
							this.beginDate = this.deserialize.read_integer();
							break;
						case 3:
							this.vsMode = this.deserialize.read_integer();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			public override int encode(SprotoStream stream)
			{
				this.serialize.open(stream);
				if (this.has_field.has_field (0)) {
				// Decode rebuilds the keys from each entry's guildId, so every key should equal
				// its value's guildId for the map to come back the same after a round trip.
				this.serialize.write_obj<long,SprotoType.Other_GetManorFightGuildInfoList.response.guildInfo>(this.GuildInfo,0);
				}
				if (this.has_field.has_field (1)) {
				this.serialize.write_integer(this.manorId,1);
				}
				if (this.has_field.has_field (2)) {
				this.serialize.write_integer(this.beginDate,2);
				}
				if (this.has_field.has_field (3)) {
				this.serialize.write_integer(this.vsMode,3);
				}
				return this.serialize.close();
			}


			/// <summary>
			/// Entry type of the GuildInfo map, with its own four tags: guildId, guildName and two
			/// role counts.
			/// </summary>
			public class guildInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 4;

				public guildInfo() : base(max_field_count)
				{
				}

				public guildInfo(byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode();
				}

				protected override void decode()
				{
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
							case 0:
								this.guildId = this.deserialize.read_integer();
								break;
							case 1:
								this.guildName = this.deserialize.read_string();
								break;
							case 2:
								this.guildAllRoleNum = this.deserialize.read_integer();
								break;
							case 3:
								this.guildLeftRoleNum = this.deserialize.read_integer();
								break;
							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				public override int encode(SprotoStream stream)
				{
					this.serialize.open(stream);
					if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.guildId,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.guildName,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.guildAllRoleNum,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.guildLeftRoleNum,3);
					}
					return this.serialize.close();
				}


				/// <summary>
				/// guildId should be set on every entry placed in GuildInfo, because the decoding
				/// side uses it as the map key.
				/// </summary>
				private long _guildId;
				public long guildId
				{
					set
					{
						this.has_field.set_field(0, true);
						this._guildId = value;
					}
					get{
						return this._guildId;
					}
				}

				public bool HasGuildId{
					get { return this.has_field.has_field(0); }
				}
				private string _guildName;
				public string guildName
				{
					set
					{
						this.has_field.set_field(1, true);
						this._guildName = value;
					}
					get{
						return this._guildName;
					}
				}

				public bool HasGuildName{
					get { return this.has_field.has_field(1); }
				}
				private long _guildAllRoleNum;
				public long guildAllRoleNum
				{
					set
					{
						this.has_field.set_field(2, true);
						this._guildAllRoleNum = value;
					}
					get{
						return this._guildAllRoleNum;
					}
				}

				public bool HasGuildAllRoleNum{
					get { return this.has_field.has_field(2); }
				}
				private long _guildLeftRoleNum;
				public long guildLeftRoleNum
				{
					set
					{
						this.has_field.set_field(3, true);
						this._guildLeftRoleNum = value;
					}
					get{
						return this._guildLeftRoleNum;
					}
				}

				public bool HasGuildLeftRoleNum{
					get { return this.has_field.has_field(3); }
				}

			} // end of guildInfo


			/// <summary>
			/// Assigning the dictionary marks tag 0 present even when it is null or empty. encode
			/// then passes that value to write_obj as it is.
			/// </summary>
			private Dictionary<long,response.guildInfo> _GuildInfo;
			public Dictionary<long,response.guildInfo> GuildInfo
			{
				set
				{
					this.has_field.set_field(0, true);
					this._GuildInfo = value;
				}
				get{
					return this._GuildInfo;
				}
			}

			public bool HasGuildInfo{
				get { return this.has_field.has_field(0); }
			}
			private long _manorId;
			public long manorId
			{
				set
				{
					this.has_field.set_field(1, true);
					this._manorId = value;
				}
				get{
					return this._manorId;
				}
			}

			public bool HasManorId{
				get { return this.has_field.has_field(1); }
			}
			private long _beginDate;
			public long beginDate
			{
				set
				{
					this.has_field.set_field(2, true);
					this._beginDate = value;
				}
				get{
					return this._beginDate;
				}
			}

			public bool HasBeginDate{
				get { return this.has_field.has_field(2); }
			}
			private long _vsMode;
			public long vsMode
			{
				set
				{
					this.has_field.set_field(3, true);
					this._vsMode = value;
				}
				get{
					return this._vsMode;
				}
			}

			public bool HasVsMode{
				get { return this.has_field.has_field(3); }
			}

		} // end of response


	} // end of Other_GetManorFightGuildInfoList
}
