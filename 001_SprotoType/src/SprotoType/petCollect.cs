/*
 * Defines request/response message pairs for pet collection and pet photo calls, each pair nested
 * in an outer class and each message derived from SprotoTypeBase. Every message stores its fields
 * in private backing slots and records through has_field which tags were assigned. encode writes
 * only those tags, in ascending order, between serialize.open and serialize.close. The byte-array
 * constructors run the base constructor first and then decode, which reads tags until read_tag
 * returns -1 and assigns each known tag through its property setter, so decoded fields also count
 * as present. Every response carries an isOK flag at tag 0, and most also carry back the request's
 * fields at higher tags.
 */
namespace SprotoType
{
    using System.Collections.Generic;
using Sproto;
	/// <summary>
	/// Groups the message pair for one call; the outer class has no fields of its own, and callers
	/// construct the nested request or response directly.
	/// </summary>
	public class PetCollect_CleanPetCollectInfo
	{
		public PetCollect_CleanPetCollectInfo()
		{
		}
		
        /// <summary>
        /// Request with two optional tags: petId at tag 0 and isAll at tag 1; neither is required,
        /// so an instance with nothing set encodes as an empty message.
        /// </summary>
        public class request : SprotoTypeBase
        {
			/// <summary>
			/// Number of tag slots handed to the base for has_field; it equals the tags 0 and 1
			/// used below, so adding a tag means raising this count together with the setter index,
			/// the decode case and the encode write.
			/// </summary>
			private static int max_field_count = 2;
            /// <summary>
            /// Builds an empty message: no bit is set, petId reads 0, isAll reads false, and both
            /// Has properties return false until a setter runs.
            /// </summary>
            public request() : base(max_field_count) {}
        	/// <summary>
        	/// C# runs the base constructor with the buffer before this body, so the deserializer
        	/// is bound to the bytes before decode reads them; the finished object therefore
        	/// already holds every field found in the buffer.
        	/// </summary>
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _petId;
			public long petId {
				get {return _petId;}
				// The presence bit is set before the value is stored, and it is set for any value,
				// so assigning 0 still marks tag 0 present and encode will write it.
				set { this.has_field.set_field(0, true); _petId = value;}
        	}
        	/// <summary>
        	/// Lets a reader tell an absent petId from one explicitly sent as 0, since the getter
        	/// returns 0 in both cases.
        	/// </summary>
        	public bool HasPetId {
        		get {return this.has_field.has_field(0);}
        	}
			private bool _isAll;
			public bool isAll {
				get {return _isAll;}
				set { this.has_field.set_field(1, true); _isAll = value;}
        	}
        	public bool HasIsAll {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Reads tag after tag until read_tag gives -1, routing each tag to the reader for that
        	/// field's type; assignment goes through the setters, so decoded fields get their
        	/// has_field bits, and a tag that appears twice leaves the later value.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        petId = this.deserialize.read_integer ();
                        break;
                    }
                    case 1:
                    {
                        isAll = this.deserialize.read_boolean ();
                        break;
                    }
                    // Tags outside 0 and 1 go to read_unknow_data instead of a field, so the loop
                    // keeps going rather than stopping at the first tag this class does not
                    // define.
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Opens the stream, writes each present field with its tag in ascending order, and
        	/// returns whatever close returns; for example, with only isAll assigned, the petId
        	/// branch is skipped and a single boolean goes out under tag 1.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (petId, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_boolean (isAll, 1);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response for the same call: isOK at tag 0, with petId and isAll moved to tags 1 and 2,
        /// so tag numbers here differ from the request's even though the names match.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots cover tags 0 through 2; it must grow with any new response field.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _petId;
			public long petId {
				get {return _petId;}
				set { this.has_field.set_field(1, true); _petId = value;}
        	}
        	public bool HasPetId {
        		get {return this.has_field.has_field(1);}
        	}
			private bool _isAll;
			public bool isAll {
				get {return _isAll;}
				set { this.has_field.set_field(2, true); _isAll = value;}
        	}
        	public bool HasIsAll {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Same tag loop as the request, but tag 0 is read as a boolean and tag 1 as an
        	/// integer; swapping these readers against the encode writers below would misread the
        	/// stream.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        petId = this.deserialize.read_integer ();
                        break;
                    }
                    case 2:
                    {
                        isAll = this.deserialize.read_boolean ();
                        break;
                    }
                    default:
                        // Unrecognised tags are skipped through read_unknow_data, which leaves the
                        // known fields as they are.
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes isOK, petId and isAll only when their bits are set; a response built with
        	/// just isOK = false still sends tag 0, because the setter marked it.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (petId, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_boolean (isAll, 2);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for removing a photo entry chosen by position.
	/// </summary>
	public class PetCollect_DeletePetPhoto
	{
		public PetCollect_DeletePetPhoto()
		{
		}
		
        /// <summary>
        /// Request with the single tag 0, pos, held as a long.
        /// </summary>
        public class request : SprotoTypeBase
        {
			/// <summary>
			/// One slot for tag 0.
			/// </summary>
			private static int max_field_count = 1;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(0, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(0);}
        	}
        	/// <summary>
        	/// Only tag 0 maps to pos; anything else is passed to read_unknow_data.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// With pos unset, nothing sits between open and close.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (pos, 0);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response carrying isOK at tag 0 and the pos at tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			private static int max_field_count = 2;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(1, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Reads tag 0 as a boolean and tag 1 as an integer, mirroring encode below.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes isOK and then pos, each only when present.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (pos, 1);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for fetching the pet collection as a map.
	/// </summary>
	public class PetCollect_GetPetCollectList
	{
		public PetCollect_GetPetCollectList()
		{
		}
		
        /// <summary>
        /// Request with no fields: max_field_count is 0, so there are no setters, no Has properties
        /// and no presence bits.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 0;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	/// <summary>
        	/// With no cases declared, every tag that arrives goes to read_unknow_data; a
        	/// well-formed empty request just returns -1 at once and leaves the loop.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Open followed directly by close: the request is sent with no field data.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response holding isOK at tag 0 and a dictionary of petCollectInfo at tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			private static int max_field_count = 2;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			/// <summary>
			/// Starts as null; HasCollectInfo stays false until the setter runs, either from caller
			/// code or from decode.
			/// </summary>
			private Dictionary<long, petCollectInfo> _collectInfo;
			public Dictionary<long, petCollectInfo> collectInfo {
				get {return _collectInfo;}
				// Assigning null still sets bit 1, so encode would go on to pass a null dictionary
				// to write_obj.
				set { this.has_field.set_field(1, true); _collectInfo = value;}
        	}
        	public bool HasCollectInfo {
        		get {return this.has_field.has_field(1);}
        	}
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        // read_map takes a key selector: each decoded petCollectInfo is keyed by
                        // its own type value, so an element whose type is 3 is stored under key 3.
                        collectInfo = this.deserialize.read_map<long,petCollectInfo>(p=>p.type);
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes isOK first and then the whole dictionary under tag 1, each only when present.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					// The generic arguments here must stay long and petCollectInfo to match the
					// read_map call in decode.
					this.serialize.write_obj<long,petCollectInfo>(collectInfo, 1);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for claiming a collection reward identified by type and scId.
	/// </summary>
	public class PetCollect_GetPetCollectReward
	{
		public PetCollect_GetPetCollectReward()
		{
		}
		
        /// <summary>
        /// Request with type at tag 0 and scId at tag 1, both longs.
        /// </summary>
        public class request : SprotoTypeBase
        {
			/// <summary>
			/// Two slots for tags 0 and 1.
			/// </summary>
			private static int max_field_count = 2;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _type;
			public long type {
				get {return _type;}
				set { this.has_field.set_field(0, true); _type = value;}
        	}
        	public bool HasType {
        		get {return this.has_field.has_field(0);}
        	}
			private long _scId;
			public long scId {
				get {return _scId;}
				set { this.has_field.set_field(1, true); _scId = value;}
        	}
        	public bool HasScId {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Both known tags are read as integers; the tag number decides whether the value lands
        	/// in type or scId.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        type = this.deserialize.read_integer ();
                        break;
                    }
                    case 1:
                    {
                        scId = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// type is written before scId, matching the ascending tag order; either may be left
        	/// out on its own.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (type, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (scId, 1);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0, then type and scId at tags 1 and 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots for tags 0 through 2.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _type;
			public long type {
				get {return _type;}
				set { this.has_field.set_field(1, true); _type = value;}
        	}
        	public bool HasType {
        		get {return this.has_field.has_field(1);}
        	}
			private long _scId;
			public long scId {
				get {return _scId;}
				set { this.has_field.set_field(2, true); _scId = value;}
        	}
        	public bool HasScId {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Tag 0 is the only boolean; tags 1 and 2 are integers.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        type = this.deserialize.read_integer ();
                        break;
                    }
                    case 2:
                    {
                        scId = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes each of the three fields only when its bit is set; a response carrying only
        	/// isOK sends one tag.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (type, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (scId, 2);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for listing reward scIds for one type.
	/// </summary>
	public class PetCollect_GetPetCollectRewardList
	{
		public PetCollect_GetPetCollectRewardList()
		{
		}
		
        /// <summary>
        /// Request with only type at tag 0.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 1;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _type;
			public long type {
				get {return _type;}
				set { this.has_field.set_field(0, true); _type = value;}
        	}
        	public bool HasType {
        		get {return this.has_field.has_field(0);}
        	}
        	/// <summary>
        	/// Anything other than tag 0 is skipped through read_unknow_data.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        type = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// An unset type produces an empty message, the same bytes as the argument-free
        	/// requests above.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (type, 0);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response where, unlike most pairs here, the echoed type sits last at tag 2 and the scId
        /// list takes tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots for isOK, scIdList and type.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			/// <summary>
			/// null until assigned; the setter marks bit 1 for any list, including an empty one or
			/// null.
			/// </summary>
			private List<long> _scIdList;
			public List<long> scIdList {
				get {return _scIdList;}
				set { this.has_field.set_field(1, true); _scIdList = value;}
        	}
        	public bool HasScIdList {
        		get {return this.has_field.has_field(1);}
        	}
			private long _type;
			public long type {
				get {return _type;}
				set { this.has_field.set_field(2, true); _type = value;}
        	}
        	public bool HasType {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Reads a boolean, a list of integers and an integer for tags 0, 1 and 2 in that order
        	/// of cases.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        // read_integer_list supplies the list that the setter stores, replacing
                        // any list held before decode.
                        scIdList = this.deserialize.read_integer_list ();
                        break;
                    }
                    case 2:
                    {
                        type = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Tag 1 uses the write_integer overload that takes the List&lt;long&gt;, while tag 2
        	/// uses the scalar form for type.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (scIdList, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (type, 2);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for fetching the pet photo map together with a name string.
	/// </summary>
	public class PetCollect_GetPetPhotoList
	{
		public PetCollect_GetPetPhotoList()
		{
		}
		
        /// <summary>
        /// Field-free request, same shape as the collection-list request: no slots and no presence
        /// bits.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 0;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	/// <summary>
        	/// Every incoming tag falls to the default branch and is skipped.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Sends an empty message.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0, a map of photoPetInfo at tag 1 and name at tag 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots for tags 0 through 2.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			/// <summary>
			/// Keyed by a long; decode fills it using each element's pos.
			/// </summary>
			private Dictionary<long, photoPetInfo> _collectInfo;
			public Dictionary<long, photoPetInfo> collectInfo {
				get {return _collectInfo;}
				set { this.has_field.set_field(1, true); _collectInfo = value;}
        	}
        	public bool HasCollectInfo {
        		get {return this.has_field.has_field(1);}
        	}
			/// <summary>
			/// Holds null until assigned, and HasName tells an absent name from one sent on the
			/// wire.
			/// </summary>
			private string _name;
			public string name {
				get {return _name;}
				set { this.has_field.set_field(2, true); _name = value;}
        	}
        	public bool HasName {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Reads a boolean, a map and a string for tags 0, 1 and 2; unknown tags are skipped.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        // The key selector picks each photoPetInfo's pos, so an element with pos 2
                        // is stored under key 2, unlike the collection map, which keys by type.
                        collectInfo = this.deserialize.read_map<long,photoPetInfo>(p=>p.pos);
                        break;
                    }
                    case 2:
                    {
                        name = this.deserialize.read_string ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes isOK, then the map, then the name, skipping any whose bit is unset.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					// The generic arguments must stay long and photoPetInfo to match the read_map
					// call in decode.
					this.serialize.write_obj<long,photoPetInfo>(collectInfo, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_string (name, 2);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for uploading a pet into the collection by petIndex.
	/// </summary>
	public class PetCollect_UploadPetCollect
	{
		public PetCollect_UploadPetCollect()
		{
		}
		
        /// <summary>
        /// Request with petIndex at tag 0.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 1;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _petIndex;
			public long petIndex {
				get {return _petIndex;}
				set { this.has_field.set_field(0, true); _petIndex = value;}
        	}
        	public bool HasPetIndex {
        		get {return this.has_field.has_field(0);}
        	}
        	/// <summary>
        	/// Only tag 0 is read, as an integer, into petIndex.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        petIndex = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes petIndex only when it was assigned; otherwise the message is empty.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (petIndex, 0);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0 and petIndex echoed at tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			private static int max_field_count = 2;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _petIndex;
			public long petIndex {
				get {return _petIndex;}
				set { this.has_field.set_field(1, true); _petIndex = value;}
        	}
        	public bool HasPetIndex {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Tag 0 is read as a boolean and tag 1 as an integer, matching encode.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        petIndex = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes both fields in tag order, each only when present.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (petIndex, 1);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for uploading into the collection from the depot by uniqueIndex.
	/// </summary>
	public class PetCollect_UploadPetCollectFromDepot
	{
		public PetCollect_UploadPetCollectFromDepot()
		{
		}
		
        /// <summary>
        /// Request with uniqueIndex at tag 0.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 1;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _uniqueIndex;
			public long uniqueIndex {
				get {return _uniqueIndex;}
				set { this.has_field.set_field(0, true); _uniqueIndex = value;}
        	}
        	public bool HasUniqueIndex {
        		get {return this.has_field.has_field(0);}
        	}
        	/// <summary>
        	/// Only tag 0 is recognised; other tags pass through read_unknow_data.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        uniqueIndex = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Empty message when uniqueIndex is unset.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (uniqueIndex, 0);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0 and uniqueIndex at tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			private static int max_field_count = 2;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _uniqueIndex;
			public long uniqueIndex {
				get {return _uniqueIndex;}
				set { this.has_field.set_field(1, true); _uniqueIndex = value;}
        	}
        	public bool HasUniqueIndex {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Boolean at tag 0 and integer at tag 1, mirroring encode.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        uniqueIndex = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// isOK goes out first, then uniqueIndex, each only when its bit is set.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (uniqueIndex, 1);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for putting a bag pet's photo at a position.
	/// </summary>
	public class PetCollect_UploadPetPhotoFromBag
	{
		public PetCollect_UploadPetPhotoFromBag()
		{
		}
		
        /// <summary>
        /// Request with petIndex at tag 0 and pos at tag 1.
        /// </summary>
        public class request : SprotoTypeBase
        {
			/// <summary>
			/// Two slots for tags 0 and 1.
			/// </summary>
			private static int max_field_count = 2;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _petIndex;
			public long petIndex {
				get {return _petIndex;}
				set { this.has_field.set_field(0, true); _petIndex = value;}
        	}
        	public bool HasPetIndex {
        		get {return this.has_field.has_field(0);}
        	}
			private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(1, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Both tags are integers; the tag number alone decides which field is filled.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        petIndex = this.deserialize.read_integer ();
                        break;
                    }
                    case 1:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// petIndex and pos are written independently, so either can be sent without the other.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (petIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (pos, 1);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0, petIndex at tag 1 and pos at tag 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots for tags 0 through 2.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _petIndex;
			public long petIndex {
				get {return _petIndex;}
				set { this.has_field.set_field(1, true); _petIndex = value;}
        	}
        	public bool HasPetIndex {
        		get {return this.has_field.has_field(1);}
        	}
			private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(2, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Reads one boolean and two integers; unknown tags are skipped.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        petIndex = this.deserialize.read_integer ();
                        break;
                    }
                    case 2:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Each of the three writes depends only on its own presence bit.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (petIndex, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (pos, 2);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for making a photo from a collected pet by petId.
	/// </summary>
	public class PetCollect_UploadPetPhotoFromCollect
	{
		public PetCollect_UploadPetPhotoFromCollect()
		{
		}
		
        /// <summary>
        /// Request with petId at tag 0; unlike the other photo uploads it carries no pos.
        /// </summary>
        public class request : SprotoTypeBase
        {
			private static int max_field_count = 1;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _petId;
			public long petId {
				get {return _petId;}
				set { this.has_field.set_field(0, true); _petId = value;}
        	}
        	public bool HasPetId {
        		get {return this.has_field.has_field(0);}
        	}
        	/// <summary>
        	/// Only tag 0 is read into petId.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        petId = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Empty message when petId is unset.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (petId, 0);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0 and petId at tag 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
			private static int max_field_count = 2;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _petId;
			public long petId {
				get {return _petId;}
				set { this.has_field.set_field(1, true); _petId = value;}
        	}
        	public bool HasPetId {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Boolean at tag 0, integer at tag 1.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        petId = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes isOK, then petId, each only when present.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (petId, 1);
				}
				return this.serialize.close ();
			}
		}
	}
	/// <summary>
	/// Message pair for putting a depot pet's photo at a position, picked by uniqueIndex.
	/// </summary>
	public class PetCollect_UploadPetPhotoFromDepot
	{
		public PetCollect_UploadPetPhotoFromDepot()
		{
		}
		
        /// <summary>
        /// Request with uniqueIndex at tag 0 and pos at tag 1.
        /// </summary>
        public class request : SprotoTypeBase
        {
			/// <summary>
			/// Two slots for tags 0 and 1.
			/// </summary>
			private static int max_field_count = 2;
            public request() : base(max_field_count) {}
        	public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private long _uniqueIndex;
			public long uniqueIndex {
				get {return _uniqueIndex;}
				set { this.has_field.set_field(0, true); _uniqueIndex = value;}
        	}
        	public bool HasUniqueIndex {
        		get {return this.has_field.has_field(0);}
        	}
			private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(1, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(1);}
        	}
        	/// <summary>
        	/// Both tags are read as integers into uniqueIndex and pos respectively.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        uniqueIndex = this.deserialize.read_integer ();
                        break;
                    }
                    case 1:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Each field is written only when assigned, in ascending tag order.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (uniqueIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (pos, 1);
				}
				return this.serialize.close ();
			}
		}
        /// <summary>
        /// Response with isOK at tag 0, uniqueIndex at tag 1 and pos at tag 2.
        /// </summary>
        public class response : SprotoTypeBase
        {
			/// <summary>
			/// Three slots for tags 0 through 2.
			/// </summary>
			private static int max_field_count = 3;
            public response() : base(max_field_count) {}
        	public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
        	private bool _isOK;
			public bool isOK {
				get {return _isOK;}
				set { this.has_field.set_field(0, true); _isOK = value;}
        	}
        	public bool HasIsOK {
        		get {return this.has_field.has_field(0);}
        	}
			private long _uniqueIndex;
			public long uniqueIndex {
				get {return _uniqueIndex;}
				set { this.has_field.set_field(1, true); _uniqueIndex = value;}
        	}
        	public bool HasUniqueIndex {
        		get {return this.has_field.has_field(1);}
        	}
			private long _pos;
			public long pos {
				get {return _pos;}
				set { this.has_field.set_field(2, true); _pos = value;}
        	}
        	public bool HasPos {
        		get {return this.has_field.has_field(2);}
        	}
        	/// <summary>
        	/// Reads a boolean for tag 0 and integers for tags 1 and 2, skipping anything else.
        	/// </summary>
        	protected override void decode() {
        		int tag = -1;
        		while (-1 != (tag = this.deserialize.read_tag())) {
        			switch (tag) {
                    case 0:
                    {
                        isOK = this.deserialize.read_boolean ();
                        break;
                    }
                    case 1:
                    {
                        uniqueIndex = this.deserialize.read_integer ();
                        break;
                    }
                    case 2:
                    {
                        pos = this.deserialize.read_integer ();
                        break;
                    }
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
        			}	
        		}
        	}

        	/// <summary>
        	/// Writes the present fields in tag order and returns close's result, as every encode
        	/// in this namespace does.
        	/// </summary>
        	public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (uniqueIndex, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (pos, 2);
				}
				return this.serialize.close ();
			}
		}
	}
}
