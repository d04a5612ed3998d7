/*
 * Defines the request and response for fetching a list of date entries for one manor, serialized
 * through the Sproto base class. The request carries only a manor id. The response returns a list
 * of timesInfo entries together with the manor id. Each entry holds year, month and day as
 * separate integers plus a beginDate integer. As in the other messages, setters set presence bits,
 * encode writes only the flagged tags, and decode reads tags until -1 and skips unknown ones.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	public class Other_GetManorFightNewspaperDateList
	{

		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// One tag only. A new request field needs this raised, along with new cases in decode
			/// and encode.
			/// </summary>
			static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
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
							// manorId is tag 0 in the request but tag 1 in the response.
							this.manorId = this.deserialize.read_integer();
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
				// With manorId unset, the request encodes with no fields, which differs on the
				// wire from sending manorId 0.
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
					this.has_field.set_field(0, true);
					this._manorId = value;
				}
				get{
					return this._manorId;
				}
			}

			public bool HasManorId{
				get { return this.has_field.has_field(0); }
			}

		} // end of request


		public class response : Sproto.SprotoTypeBase
		{
			static int max_field_count = 2;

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
							// read_obj_list yields a List of timesInfo. The entries are not keyed,
							// so two entries with the same date both remain.
							this.timeList = this.deserialize.read_obj_list<SprotoType.Other_GetManorFightNewspaperDateList.response.timesInfo>();
							break;
						case 1:
							this.manorId = this.deserialize.read_integer();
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
				// The list goes through the same write_obj name used for single objects, and
				// overload resolution picks the list form from the argument type.
				this.serialize.write_obj(this.timeList,0);
				}
				if (this.has_field.has_field (1)) {
				this.serialize.write_integer(this.manorId,1);
				}
				return this.serialize.close();
			}


			/// <summary>
			/// Date entry whose year, month and day are independent tags. Nothing here checks that
			/// they form a valid calendar date or agree with beginDate.
			/// </summary>
			public class timesInfo : Sproto.SprotoTypeBase
			{
				static int max_field_count = 4;

				public timesInfo() : base(max_field_count)
				{
				}

				public timesInfo(byte[] buffer) : base(max_field_count, buffer)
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
								// Each part is read into a long. For example, an entry missing tag
								// 2 leaves day at 0 with HasDay false.
								this.year = this.deserialize.read_integer();
								break;
							case 1:
								this.month = this.deserialize.read_integer();
								break;
							case 2:
								this.day = this.deserialize.read_integer();
								break;
							case 3:
								this.beginDate = this.deserialize.read_integer();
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
					this.serialize.write_integer(this.year,0);
					}
					if (this.has_field.has_field (1)) {
					this.serialize.write_integer(this.month,1);
					}
					if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.day,2);
					}
					if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.beginDate,3);
					}
					return this.serialize.close();
				}


				private long _year;
				public long year
				{
					set
					{
						this.has_field.set_field(0, true);
						this._year = value;
					}
					get{
						return this._year;
					}
				}

				public bool HasYear{
					get { return this.has_field.has_field(0); }
				}
				private long _month;
				public long month
				{
					set
					{
						this.has_field.set_field(1, true);
						this._month = value;
					}
					get{
						return this._month;
					}
				}

				public bool HasMonth{
					get { return this.has_field.has_field(1); }
				}
				private long _day;
				public long day
				{
					set
					{
						this.has_field.set_field(2, true);
						this._day = value;
					}
					get{
						return this._day;
					}
				}

				public bool HasDay{
					get { return this.has_field.has_field(2); }
				}
				private long _beginDate;
				public long beginDate
				{
					set
					{
						this.has_field.set_field(3, true);
						this._beginDate = value;
					}
					get{
						return this._beginDate;
					}
				}

				public bool HasBeginDate{
					get { return this.has_field.has_field(3); }
				}

			} // end of timesInfo


			/// <summary>
			/// Assigning null or an empty list still flags tag 0, so encode will write the field.
			/// </summary>
			private List<response.timesInfo> _timeList;
			public List<response.timesInfo> timeList
			{
				set
				{
					this.has_field.set_field(0, true);
					this._timeList = value;
				}
				get{
					return this._timeList;
				}
			}

			public bool HasTimeList{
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

		} // end of response


	} // end of Other_GetManorFightNewspaperDateList
}
