/*
 * Defines request/response message pairs for pet depot, pet recycle, partner and scene fly calls,
 * each built on SprotoTypeBase, which maps numbered tags to typed properties. A message is created
 * either empty and filled through property setters, or from a byte buffer, whose constructor calls
 * decode at once. decode reads tags until read_tag returns -1 and stores each known tag through
 * its property setter. encode opens the stream, writes only the tags marked present, in ascending
 * tag order, and returns the result of close. For each field, the tag number in decode, encode,
 * the setter and the Has property must be the same.
 */
using Sproto;
using System.Collections.Generic;


namespace SprotoType
{
    /// <summary>
    /// Groups the two messages for this call. The request carries uniqueIndex at tag 0 and petIndex
    /// at tag 1, and the response carries only isOK at tag 0.
    /// </summary>
    public class NewPet_DelPetNewZf
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Equals the number of tags this class handles, 0 and 1. Both constructors pass it to
            /// the base class, so a new field needs this count raised along with a new decode case,
            /// an encode write, a setter and a Has property.
            /// </summary>
            static int max_field_count = 2;
            public request() : base(max_field_count) { }
            /// <summary>
            /// Decodes in the constructor, so the fields are already set when the object is
            /// returned. Only tags found in the buffer are marked present.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Each known tag is assigned through its public property rather than its backing
            /// field, so the setter marks the tag present. A decoded message therefore encodes the
            /// same set of tags. If a tag appears twice, the later value overwrites the earlier
            /// one.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								uniqueIndex = this.deserialize.read_integer();
      break;
								case 1 :
								petIndex = this.deserialize.read_integer();
      break;
						// Tags this class does not list are passed to read_unknow_data and are not
						// assigned to any property, so they are lost if the message is encoded
						// again.
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// The has_field bit decides what is written, not the value. Setting petIndex = 0 still
            /// writes tag 1, while a field that was never set is left out. For example, a request
            /// with only petIndex = 5 set encodes tag 1 alone.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(uniqueIndex, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(petIndex, 1);
                    }
                return this.serialize.close();
            }

						/// <summary>
						/// Stays 0 until set or decoded, and the getter returns that 0 as well.
						/// Only HasUniqueIndex tells an unset field apart from one set to 0.
						/// </summary>
						private long _uniqueIndex;
				public long uniqueIndex
				{
					get { return _uniqueIndex;}
					// Marks tag 0 present before storing the value. No code here clears the mark,
					// so once set, the field is always written by encode.
					set {
						this.has_field.set_field(0,true);
						_uniqueIndex = value;
					}
				}

				/// <summary>
				/// True once the setter has run, either from caller code or from decode reading tag
				/// 0.
				/// </summary>
				public bool HasUniqueIndex
				{
					get { return this.has_field.has_field(0); }
				}
						private long _petIndex;
				public long petIndex
				{
					get { return _petIndex;}
					set {
						this.has_field.set_field(1,true);
						_petIndex = value;
					}
				}

				public bool HasPetIndex
				{
					get { return this.has_field.has_field(1); }
				}
        }

        /// <summary>
        /// Reply message with a single boolean at tag 0. It has the same shape as the replies for
        /// GetPartnerInfo and GetPetFromRecycle.
        /// </summary>
        public class response : SprotoTypeBase
        {
            static int max_field_count = 1;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Only tag 0 is known here, and all other tags go to read_unknow_data.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// When isOK was never set, the reply is written with no fields at all, and a reader
            /// then sees HasIsOK as false, not isOK as false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                return this.serialize.close();
            }

						/// <summary>
						/// Defaults to false, so a reply without tag 0 reads as false through isOK.
						/// Check HasIsOK to tell an unset value from a false one.
						/// </summary>
						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
        }
    }
    /// <summary>
    /// The request asks for a page with the flags isPublic and isAll at tags 0 to 2. In the
    /// response, isOK takes tag 0, so page moves to 1, isPublic to 2, the map to 3 and isAll to 4.
    /// Fields with the same name therefore have different tag numbers in the two classes. Copy
    /// values between them through the properties, never by tag.
    /// </summary>
    public class NewPet_GetNewPetDepotInfo
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Three tags, 0 to 2, so the count is 3.
            /// </summary>
            static int max_field_count = 3;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								page = this.deserialize.read_integer();
      break;
								case 1 :
								isPublic = this.deserialize.read_boolean();
      break;
								case 2 :
								isAll = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes page, isPublic and isAll in tag order, and only those whose setters ran. A
            /// request with only page = 2 set carries just tag 0.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(page, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_boolean(isPublic, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_boolean(isAll, 2);
                    }
                return this.serialize.close();
            }

						private long _page;
				public long page
				{
					get { return _page;}
					set {
						this.has_field.set_field(0,true);
						_page = value;
					}
				}

				public bool HasPage
				{
					get { return this.has_field.has_field(0); }
				}
						private bool _isPublic;
				public bool isPublic
				{
					get { return _isPublic;}
					set {
						this.has_field.set_field(1,true);
						_isPublic = value;
					}
				}

				public bool HasIsPublic
				{
					get { return this.has_field.has_field(1); }
				}
						private bool _isAll;
				public bool isAll
				{
					get { return _isAll;}
					set {
						this.has_field.set_field(2,true);
						_isAll = value;
					}
				}

				public bool HasIsAll
				{
					get { return this.has_field.has_field(2); }
				}
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Five tags, 0 to 4. The map field sits at tag 3, between the booleans and the
            /// integer.
            /// </summary>
            static int max_field_count = 5;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Decodes scalar fields and one keyed collection. The collection is read as a map,
            /// unlike the recycle reply further down, which reads a plain list.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
								case 1 :
								page = this.deserialize.read_integer();
      break;
								case 2 :
								isPublic = this.deserialize.read_boolean();
      break;
								case 3 :
								// read_map receives the key selector v => v.uniqueIndex, so each
								// decoded PetInfo is stored under its own uniqueIndex. For
								// example, entries with uniqueIndex 7 and 9 produce keys 7 and 9.
								// Keys are rebuilt from the entries, not taken from the sender's
								// dictionary keys.
								petInfoList = this.deserialize.read_map<long, PetInfo>(v => v.uniqueIndex);
								break;
								case 4 :
								isAll = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes the five fields in ascending tag order, as each check runs from tag 0 to tag
            /// 4.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(page, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_boolean(isPublic, 2);
                    }
                    if (this.has_field.has_field(3))
                    {
                        // Passes the whole dictionary to write_obj. On decode, keys come back from
                        // each entry's uniqueIndex, so a dictionary whose keys differ from its
                        // entries' uniqueIndex values does not come back unchanged.
                        this.serialize.write_obj(petInfoList, 3);
                    }
                    if (this.has_field.has_field(4))
                    {
                        this.serialize.write_boolean(isAll, 4);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
						/// <summary>
						/// In this reply, page is tag 1, not tag 0 as in the request, because isOK
						/// comes first.
						/// </summary>
						private long _page;
				public long page
				{
					get { return _page;}
					set {
						this.has_field.set_field(1,true);
						_page = value;
					}
				}

				public bool HasPage
				{
					get { return this.has_field.has_field(1); }
				}
						private bool _isPublic;
				public bool isPublic
				{
					get { return _isPublic;}
					set {
						this.has_field.set_field(2,true);
						_isPublic = value;
					}
				}

				public bool HasIsPublic
				{
					get { return this.has_field.has_field(2); }
				}
						/// <summary>
						/// Null until set or decoded, and HasPetInfoList is false in that state.
						/// Assigning any value, null included, marks tag 3 present.
						/// </summary>
						private Dictionary<long,PetInfo> _petInfoList;
				public Dictionary<long,PetInfo> petInfoList
				{
					get { return _petInfoList;}
					set {
						this.has_field.set_field(3,true);
						_petInfoList = value;
					}
				}

				public bool HasPetInfoList
				{
					get { return this.has_field.has_field(3); }
				}
						/// <summary>
						/// In this reply, isAll is tag 4, after the map. In the request it is tag
						/// 2.
						/// </summary>
						private bool _isAll;
				public bool isAll
				{
					get { return _isAll;}
					set {
						this.has_field.set_field(4,true);
						_isAll = value;
					}
				}

				public bool HasIsAll
				{
					get { return this.has_field.has_field(4); }
				}
        }
    }
    /// <summary>
    /// The request carries no data, and the reply carries only isOK.
    /// </summary>
    public class NewPet_GetPartnerInfo
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Zero tags. The base class still receives the count, and this request has no
            /// properties.
            /// </summary>
            static int max_field_count = 0;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// With no case labels, every tag read from the buffer goes to read_unknow_data, so a
            /// filled buffer still produces an empty request.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Opens and closes the stream with nothing written between the two calls, so the
            /// message carries no fields.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// One tag, isOK at 0.
            /// </summary>
            static int max_field_count = 1;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes tag 0 only when isOK was set. Otherwise the reply is empty.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
        }
    }
    /// <summary>
    /// The request names a page, the flag isPublic and a uniqueIndex at tags 0 to 2. The reply
    /// repeats those three at tags 1 to 3 after isOK at tag 0 and adds getPetIndex at tag 4.
    /// </summary>
    public class NewPet_GetPetFromNewDepot
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Three tags, 0 to 2.
            /// </summary>
            static int max_field_count = 3;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Known tags 0 to 2 map to page, isPublic and uniqueIndex. Any other tag is passed on
            /// without being stored.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								page = this.deserialize.read_integer();
      break;
								case 1 :
								isPublic = this.deserialize.read_boolean();
      break;
								case 2 :
								uniqueIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes each set field in tag order. A request with isPublic = false set still writes
            /// tag 1, because the setter ran.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(page, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_boolean(isPublic, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_integer(uniqueIndex, 2);
                    }
                return this.serialize.close();
            }

						private long _page;
				public long page
				{
					get { return _page;}
					set {
						this.has_field.set_field(0,true);
						_page = value;
					}
				}

				public bool HasPage
				{
					get { return this.has_field.has_field(0); }
				}
						private bool _isPublic;
				public bool isPublic
				{
					get { return _isPublic;}
					set {
						this.has_field.set_field(1,true);
						_isPublic = value;
					}
				}

				public bool HasIsPublic
				{
					get { return this.has_field.has_field(1); }
				}
						/// <summary>
						/// Tag 2 in this request. The reply stores the same name at tag 3.
						/// </summary>
						private long _uniqueIndex;
				public long uniqueIndex
				{
					get { return _uniqueIndex;}
					set {
						this.has_field.set_field(2,true);
						_uniqueIndex = value;
					}
				}

				public bool HasUniqueIndex
				{
					get { return this.has_field.has_field(2); }
				}
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Five tags, 0 to 4, where tag 0 is isOK and the request's three fields follow shifted
            /// by one.
            /// </summary>
            static int max_field_count = 5;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Tags 1 to 3 hold the same names as request tags 0 to 2. A maintainer adding a field
            /// must keep both tag sets consistent within each class, not across classes.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
								case 1 :
								page = this.deserialize.read_integer();
      break;
								case 2 :
								isPublic = this.deserialize.read_boolean();
      break;
								case 3 :
								uniqueIndex = this.deserialize.read_integer();
      break;
								case 4 :
								getPetIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Skips any field whose setter never ran, so a partial reply, such as isOK only,
            /// encodes a single tag.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(page, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_boolean(isPublic, 2);
                    }
                    if (this.has_field.has_field(3))
                    {
                        this.serialize.write_integer(uniqueIndex, 3);
                    }
                    if (this.has_field.has_field(4))
                    {
                        this.serialize.write_integer(getPetIndex, 4);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
						private long _page;
				public long page
				{
					get { return _page;}
					set {
						this.has_field.set_field(1,true);
						_page = value;
					}
				}

				public bool HasPage
				{
					get { return this.has_field.has_field(1); }
				}
						private bool _isPublic;
				public bool isPublic
				{
					get { return _isPublic;}
					set {
						this.has_field.set_field(2,true);
						_isPublic = value;
					}
				}

				public bool HasIsPublic
				{
					get { return this.has_field.has_field(2); }
				}
						private long _uniqueIndex;
				public long uniqueIndex
				{
					get { return _uniqueIndex;}
					set {
						this.has_field.set_field(3,true);
						_uniqueIndex = value;
					}
				}

				public bool HasUniqueIndex
				{
					get { return this.has_field.has_field(3); }
				}
						/// <summary>
						/// Tag 4, the only field in this reply with no counterpart in the request.
						/// </summary>
						private long _getPetIndex;
				public long getPetIndex
				{
					get { return _getPetIndex;}
					set {
						this.has_field.set_field(4,true);
						_getPetIndex = value;
					}
				}

				public bool HasGetPetIndex
				{
					get { return this.has_field.has_field(4); }
				}
        }
    }
    /// <summary>
    /// The request identifies one entry by uniqueIndex at tag 0. The reply is a single isOK at tag
    /// 0.
    /// </summary>
    public class NewPet_GetPetFromRecycle
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// One tag, uniqueIndex at 0.
            /// </summary>
            static int max_field_count = 1;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								uniqueIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes uniqueIndex only when set. An unset request is encoded empty, and the peer
            /// then sees HasUniqueIndex as false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(uniqueIndex, 0);
                    }
                return this.serialize.close();
            }

						private long _uniqueIndex;
				public long uniqueIndex
				{
					get { return _uniqueIndex;}
					set {
						this.has_field.set_field(0,true);
						_uniqueIndex = value;
					}
				}

				public bool HasUniqueIndex
				{
					get { return this.has_field.has_field(0); }
				}
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// One tag, isOK at 0.
            /// </summary>
            static int max_field_count = 1;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
        }
    }
    /// <summary>
    /// The request passes beginIndex and lastIndex at tags 0 and 1. The reply returns isOK, a list
    /// of nested PetRecycleInfo records and allNum.
    /// </summary>
    public class NewPet_GetPetRecycleInfo
    {
        public class request : SprotoTypeBase
        {
            static int max_field_count = 2;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Tag 0 fills beginIndex and tag 1 fills lastIndex. Nothing here compares or orders
            /// the two values.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								beginIndex = this.deserialize.read_integer();
      break;
								case 1 :
								lastIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Either bound can be sent alone, because each write depends only on its own has_field
            /// bit.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(beginIndex, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(lastIndex, 1);
                    }
                return this.serialize.close();
            }

						private long _beginIndex;
				public long beginIndex
				{
					get { return _beginIndex;}
					set {
						this.has_field.set_field(0,true);
						_beginIndex = value;
					}
				}

				public bool HasBeginIndex
				{
					get { return this.has_field.has_field(0); }
				}
						private long _lastIndex;
				public long lastIndex
				{
					get { return _lastIndex;}
					set {
						this.has_field.set_field(1,true);
						_lastIndex = value;
					}
				}

				public bool HasLastIndex
				{
					get { return this.has_field.has_field(1); }
				}
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Three tags, 0 to 2, for the reply itself. The nested PetRecycleInfo class keeps its
            /// own separate count.
            /// </summary>
            static int max_field_count = 3;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

			/// <summary>
			/// A record nested in the reply, with its own tag space from 0 to 8. Its tag numbers do
			/// not collide with the reply's tags, because each SprotoTypeBase instance tracks its
			/// own fields.
			/// </summary>
			public class PetRecycleInfo : SprotoTypeBase
			{
			    /// <summary>
			    /// Nine tags, 0 to 8, so the count is 9.
			    /// </summary>
			    static int max_field_count = 9;
			    public PetRecycleInfo() : base(max_field_count) { }
			    public PetRecycleInfo(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }
			
			    /// <summary>
			    /// Tags 0 to 3 and 5 to 8 are integers read into long properties. Tag 4 is the one
			    /// text field.
			    /// </summary>
			    protected override void decode()
			    {
			        int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag)
						{
									case 0 :
									hpMax = this.deserialize.read_integer();
			      break;
									case 1 :
									physicalAttack = this.deserialize.read_integer();
			      break;
									case 2 :
									physicalDefense = this.deserialize.read_integer();
			      break;
									case 3 :
									agile = this.deserialize.read_integer();
			      break;
									case 4 :
									// The only string field in this file, read with read_string
									// rather than read_integer.
									name = this.deserialize.read_string();
			      break;
									case 5 :
									level = this.deserialize.read_integer();
			      break;
									case 6 :
									trans = this.deserialize.read_integer();
			      break;
									case 7 :
									uniqueIndex = this.deserialize.read_integer();
			      break;
									case 8 :
									imageId = this.deserialize.read_integer();
			      break;
							default :
								this.deserialize.read_unknow_data();
								break;
						}
					}
			    }
			
			    /// <summary>
			    /// Writes all nine fields in ascending tag order, using write_string for name at
			    /// tag 4 and write_integer for the rest.
			    /// </summary>
			    public override int encode(SprotoStream stream)
			    {
			        this.serialize.open(stream);
			            if (this.has_field.has_field(0))
			            {
			                this.serialize.write_integer(hpMax, 0);
			            }
			            if (this.has_field.has_field(1))
			            {
			                this.serialize.write_integer(physicalAttack, 1);
			            }
			            if (this.has_field.has_field(2))
			            {
			                this.serialize.write_integer(physicalDefense, 2);
			            }
			            if (this.has_field.has_field(3))
			            {
			                this.serialize.write_integer(agile, 3);
			            }
			            if (this.has_field.has_field(4))
			            {
			                this.serialize.write_string(name, 4);
			            }
			            if (this.has_field.has_field(5))
			            {
			                this.serialize.write_integer(level, 5);
			            }
			            if (this.has_field.has_field(6))
			            {
			                this.serialize.write_integer(trans, 6);
			            }
			            if (this.has_field.has_field(7))
			            {
			                this.serialize.write_integer(uniqueIndex, 7);
			            }
			            if (this.has_field.has_field(8))
			            {
			                this.serialize.write_integer(imageId, 8);
			            }
			        return this.serialize.close();
			    }
			
					/// <summary>
					/// Like every integer field here, it is stored as long because read_integer
					/// returns into a long property.
					/// </summary>
					private long _hpMax;
					public long hpMax
					{
						get { return _hpMax;}
						set {
							this.has_field.set_field(0,true);
							_hpMax = value;
						}
					}
			
					public bool HasHpMax
					{
						get { return this.has_field.has_field(0); }
					}
					private long _physicalAttack;
					public long physicalAttack
					{
						get { return _physicalAttack;}
						set {
							this.has_field.set_field(1,true);
							_physicalAttack = value;
						}
					}
			
					public bool HasPhysicalAttack
					{
						get { return this.has_field.has_field(1); }
					}
					private long _physicalDefense;
					public long physicalDefense
					{
						get { return _physicalDefense;}
						set {
							this.has_field.set_field(2,true);
							_physicalDefense = value;
						}
					}
			
					public bool HasPhysicalDefense
					{
						get { return this.has_field.has_field(2); }
					}
					private long _agile;
					public long agile
					{
						get { return _agile;}
						set {
							this.has_field.set_field(3,true);
							_agile = value;
						}
					}
			
					public bool HasAgile
					{
						get { return this.has_field.has_field(3); }
					}
					/// <summary>
					/// Null until set or decoded. The setter accepts null and still marks tag 4
					/// present.
					/// </summary>
					private string _name;
					public string name
					{
						get { return _name;}
						set {
							this.has_field.set_field(4,true);
							_name = value;
						}
					}
			
					public bool HasName
					{
						get { return this.has_field.has_field(4); }
					}
					private long _level;
					public long level
					{
						get { return _level;}
						set {
							this.has_field.set_field(5,true);
							_level = value;
						}
					}
			
					public bool HasLevel
					{
						get { return this.has_field.has_field(5); }
					}
					private long _trans;
					public long trans
					{
						get { return _trans;}
						set {
							this.has_field.set_field(6,true);
							_trans = value;
						}
					}
			
					public bool HasTrans
					{
						get { return this.has_field.has_field(6); }
					}
					/// <summary>
					/// Tag 7 in this record. The reply's tag numbering is separate and does not
					/// include it.
					/// </summary>
					private long _uniqueIndex;
					public long uniqueIndex
					{
						get { return _uniqueIndex;}
						set {
							this.has_field.set_field(7,true);
							_uniqueIndex = value;
						}
					}
			
					public bool HasUniqueIndex
					{
						get { return this.has_field.has_field(7); }
					}
					private long _imageId;
					public long imageId
					{
						get { return _imageId;}
						set {
							this.has_field.set_field(8,true);
							_imageId = value;
						}
					}
			
					public bool HasImageId
					{
						get { return this.has_field.has_field(8); }
					}
			}

            /// <summary>
            /// Decodes the reply after the nested class is declared above it. Tag 1 is read as a
            /// list of PetRecycleInfo records.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
								case 1 :
								// read_obj_list<PetRecycleInfo> builds each element as the nested
								// type and returns them as a List, with no keying. This differs
								// from the Dictionary used by GetNewPetDepotInfo.
								petInfoList = this.deserialize.read_obj_list<PetRecycleInfo>();
								break;
								case 2 :
								allNum = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes isOK, the list and allNum in tag order. The list is passed whole to
            /// write_obj.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_obj(petInfoList, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        this.serialize.write_integer(allNum, 2);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
						/// <summary>
						/// Null until set or decoded, and HasPetInfoList is false in that state.
						/// Assigning any list, empty included, marks tag 1 present.
						/// </summary>
						private List<PetRecycleInfo> _petInfoList;
				public List<PetRecycleInfo> petInfoList
				{
					get { return _petInfoList;}
					set {
						this.has_field.set_field(1,true);
						_petInfoList = value;
					}
				}

				public bool HasPetInfoList
				{
					get { return this.has_field.has_field(1); }
				}
						/// <summary>
						/// Carried at tag 2, separate from the list. Nothing in this class ties its
						/// value to petInfoList.Count.
						/// </summary>
						private long _allNum;
				public long allNum
				{
					get { return _allNum;}
					set {
						this.has_field.set_field(2,true);
						_allNum = value;
					}
				}

				public bool HasAllNum
				{
					get { return this.has_field.has_field(2); }
				}
			
        }
    }
    /// <summary>
    /// The request carries petIndex at tag 0 and the boolean cancle at tag 1. The reply returns
    /// isOK at 0 and cancle again at 1.
    /// </summary>
    public class NewPet_HandleRandArua
    {
        public class request : SprotoTypeBase
        {
            static int max_field_count = 2;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Tag 0 fills petIndex and tag 1 fills cancle. Other tags are not stored.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								petIndex = this.deserialize.read_integer();
      break;
								case 1 :
								cancle = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// cancle = false is still written when set, because presence comes from has_field, not
            /// from the value.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(petIndex, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_boolean(cancle, 1);
                    }
                return this.serialize.close();
            }

						private long _petIndex;
				public long petIndex
				{
					get { return _petIndex;}
					set {
						this.has_field.set_field(0,true);
						_petIndex = value;
					}
				}

				public bool HasPetIndex
				{
					get { return this.has_field.has_field(0); }
				}
						/// <summary>
						/// Defaults to false. Check HasCancle to tell an explicit false from a
						/// value that was never sent.
						/// </summary>
						private bool _cancle;
				public bool cancle
				{
					get { return _cancle;}
					set {
						this.has_field.set_field(1,true);
						_cancle = value;
					}
				}

				public bool HasCancle
				{
					get { return this.has_field.has_field(1); }
				}
        }

        /// <summary>
        /// Two tags. cancle has tag 1 here as in the request, so the two classes agree on that
        /// number.
        /// </summary>
        public class response : SprotoTypeBase
        {
            static int max_field_count = 2;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
								case 1 :
								cancle = this.deserialize.read_boolean();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes isOK and cancle in tag order, each only if its setter ran.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_boolean(cancle, 1);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
						private bool _cancle;
				public bool cancle
				{
					get { return _cancle;}
					set {
						this.has_field.set_field(1,true);
						_cancle = value;
					}
				}

				public bool HasCancle
				{
					get { return this.has_field.has_field(1); }
				}
        }
    }
    /// <summary>
    /// The request carries petIndex at tag 0. The reply carries isOK at 0 and petIndex at 1, so
    /// petIndex moves one tag between the two classes.
    /// </summary>
    public class NewPet_MMWatchSceneFly
    {
        public class request : SprotoTypeBase
        {
            static int max_field_count = 1;
            public request() : base(max_field_count) { }
            public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Only tag 0 is stored, into petIndex.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								petIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// An unset petIndex yields an empty request.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(petIndex, 0);
                    }
                return this.serialize.close();
            }

						private long _petIndex;
				public long petIndex
				{
					get { return _petIndex;}
					set {
						this.has_field.set_field(0,true);
						_petIndex = value;
					}
				}

				public bool HasPetIndex
				{
					get { return this.has_field.has_field(0); }
				}
        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Two tags: isOK at 0 and petIndex at 1.
            /// </summary>
            static int max_field_count = 2;
            public response() : base(max_field_count) { }
            public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }

            /// <summary>
            /// Tag 1 fills petIndex here, while the request reads the same name from tag 0.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
								case 0 :
								isOK = this.deserialize.read_boolean();
      break;
								case 1 :
								petIndex = this.deserialize.read_integer();
      break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
            }

            /// <summary>
            /// Writes isOK, then petIndex, each only if set.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_boolean(isOK, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(petIndex, 1);
                    }
                return this.serialize.close();
            }

						private bool _isOK;
				public bool isOK
				{
					get { return _isOK;}
					set {
						this.has_field.set_field(0,true);
						_isOK = value;
					}
				}

				public bool HasIsOK
				{
					get { return this.has_field.has_field(0); }
				}
						private long _petIndex;
				public long petIndex
				{
					get { return _petIndex;}
					set {
						this.has_field.set_field(1,true);
						_petIndex = value;
					}
				}

				public bool HasPetIndex
				{
					get { return this.has_field.has_field(1); }
				}
        }
    }
	/// <summary>
	/// Same tag layout as NewPet_MMWatchSceneFly: request petIndex at 0, reply isOK at 0 and
	/// petIndex at 1. It is kept as its own pair of types, so the two calls are distinct classes
	/// even though their fields match.
	/// </summary>
	public class NewPet_MMWatchSceneFlyOver
	{
	    public class request : SprotoTypeBase
	    {
	        /// <summary>
	        /// One tag, petIndex at 0.
	        /// </summary>
	        static int max_field_count = 1;
	        public request() : base(max_field_count) { }
	        public request(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }
	
	        /// <summary>
	        /// Reads petIndex from tag 0 and passes every other tag to read_unknow_data.
	        /// </summary>
	        protected override void decode()
	        {
	            int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
							case 0 :
							petIndex = this.deserialize.read_integer();
							break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
	        }
	
	        /// <summary>
	        /// Writes tag 0 only when petIndex was set.
	        /// </summary>
	        public override int encode(SprotoStream stream)
	        {
	            this.serialize.open(stream);
	                if (this.has_field.has_field(0))
	                {
	                    this.serialize.write_integer(petIndex, 0);
	                }
	            return this.serialize.close();
	        }
	
				private long _petIndex;
	    public long petIndex
	    {
	        get { return _petIndex;}
	        set {
	            this.has_field.set_field(0,true);
	            _petIndex = value;
	        }
	    }
	
	    public bool HasPetIndex
	    {
	        get { return this.has_field.has_field(0); }
	    }
	    }
	
	    public class response : SprotoTypeBase
	    {
	        /// <summary>
	        /// Two tags, 0 and 1.
	        /// </summary>
	        static int max_field_count = 2;
	        public response() : base(max_field_count) { }
	        public response(byte[] buffer) : base(max_field_count, buffer) { this.decode(); }
	
	        /// <summary>
	        /// Tag 0 fills isOK and tag 1 fills petIndex, matching the MMWatchSceneFly reply.
	        /// </summary>
	        protected override void decode()
	        {
	            int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag)
					{
							case 0 :
							isOK = this.deserialize.read_boolean();
							break;
							case 1 :
							petIndex = this.deserialize.read_integer();
							break;
						default :
							this.deserialize.read_unknow_data();
							break;
					}
				}
	        }
	
	        /// <summary>
	        /// Writes the two fields in tag order, leaving out any whose setter never ran.
	        /// </summary>
	        public override int encode(SprotoStream stream)
	        {
	            this.serialize.open(stream);
	                if (this.has_field.has_field(0))
	                {
	                    this.serialize.write_boolean(isOK, 0);
	                }
	                if (this.has_field.has_field(1))
	                {
	                    this.serialize.write_integer(petIndex, 1);
	                }
	            return this.serialize.close();
	        }
	
				private bool _isOK;
			public bool isOK
			{
				get { return _isOK;}
				set {
					this.has_field.set_field(0,true);
					_isOK = value;
				}
			}
	
			public bool HasIsOK
			{
				get { return this.has_field.has_field(0); }
			}
					/// <summary>
					/// Tag 1 in this reply, one higher than the same name in the request. Setting
					/// it marks tag 1 present, so encode includes it.
					/// </summary>
					private long _petIndex;
			public long petIndex
			{
				get { return _petIndex;}
				set {
					this.has_field.set_field(1,true);
					_petIndex = value;
				}
			}
	
			public bool HasPetIndex
			{
				get { return this.has_field.has_field(1); }
			}
	    }
	}
}
