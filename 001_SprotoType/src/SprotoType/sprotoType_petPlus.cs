/*
 * Defines Sproto message classes for pet depot, pet refinement and pet star-up commands, and for
 * random PK queries. Each outer class wraps a nested request and, in most cases, a response, all
 * deriving from Sproto.SprotoTypeBase. Every message follows one pattern. A property setter stores
 * the value and sets that tag's presence bit in has_field. encode writes, in ascending tag order,
 * only the fields whose bit is set. The byte-array constructor runs decode, which reads tags until
 * read_tag returns -1 and assigns each known tag through the same setters, so a decoded message
 * reports Has* true for the tags found in the buffer. The has_field set is the one piece of state
 * that the properties, encode and decode all share.
 */
using System.Collections.Generic;

namespace SprotoType
{
/// <summary>
/// Wrapper with one nested message, a request whose single field is a dictionary of depot entries
/// under tag 0.
/// </summary>
public class Pet_PetPublicDepotInfo //通告宠物公共仓库数据
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Size of the presence set. has_field only indexes tags 0 through max_field_count-1, so a new
    /// field needs this raised and must take the next tag.
    /// </summary>
    static int max_field_count = 1;
    /// <summary>
    /// Builds an empty message for sending: no presence bits are set, so encode emits no fields
    /// until a property is assigned.
    /// </summary>
    public request() : base(max_field_count)
    {
    }
    
    /// <summary>
    /// The base constructor runs first and binds the buffer to deserialize. decode then fills the
    /// properties, so the object is populated by the time construction returns.
    /// </summary>
    public request(byte[] buffer) : base(max_field_count, buffer)
    {
      this.decode();
    }
    
    /// <summary>
    /// Each tag read is routed to the setter for that field, so decoding and manual assignment
    /// leave the object in the same state.
    /// </summary>
    protected override void decode()
    {
      int tag = -1;
      // read_tag yields the next field tag and -1 once the buffer is exhausted, which ends the
      // loop. An empty buffer leaves every Has* flag false and every field at its default.
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.map<long,PetDepotInfo> petPublicDepotInfo */:
            // Entries arrive as PetDepotInfo objects and the lambda picks each one's petDepotIndex
            // as its dictionary key. For example, entries with petDepotIndex 3 and 7 become keys 3
            // and 7. After a decode, every key therefore equals its value's petDepotIndex,
            // whatever key the sender used.
            this.petPublicDepotInfo = deserialize.read_map<long,PetDepotInfo>((PetDepotInfo v) => {return v.petDepotIndex;});
            break;
          default:
            // Tags not listed in the switch are handed to read_unknow_data so the loop can move
            // past them and continue with the next tag.
            this.deserialize.read_unknow_data();
            break;
        }
      }
    }

    /// <summary>
    /// Writes only the fields marked present. A freshly built request with nothing assigned encodes
    /// as a struct with no fields.
    /// </summary>
    public override int encode(Sproto.SprotoStream stream)
    {
      this.serialize.open(stream);
      // The bit is set either by the setter or by decode. When it is clear, the dictionary is left
      // out of the output altogether, even if the backing field holds one.
      if(this.has_field.has_field(0))
      {
        // Writes the dictionary's PetDepotInfo values under tag 0. A receiver rebuilds keys from
        // petDepotIndex, so a key that differs from its value's petDepotIndex does not survive a
        // round trip.
        this.serialize.write_obj<long,PetDepotInfo>(this.petPublicDepotInfo,0);
      }
      // close finishes the struct started by open, and its int result is returned unchanged to the
      // caller.
      return this.serialize.close();
    }

    /// <summary>
    /// Stays null until assigned or decoded. Code reading it should test HasPetPublicDepotInfo, or
    /// null, before enumerating.
    /// </summary>
    private System.Collections.Generic.Dictionary<long , PetDepotInfo> _petPublicDepotInfo;
    public System.Collections.Generic.Dictionary<long , PetDepotInfo> petPublicDepotInfo
    {
      get
      {
        return this._petPublicDepotInfo;
      }
      set
      {
        // The bit is set even when null is assigned, and nothing in this class ever clears it
        // again.
        this.has_field.set_field(0,true);
        this._petPublicDepotInfo = value;
      }
    }
    /// <summary>
    /// Reports the presence bit, not the value, so it remains true after petPublicDepotInfo is set
    /// to null.
    /// </summary>
    public bool HasPetPublicDepotInfo
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request and response declare the same two integer tags, petIndex at 0 and times at 1. A payload
/// encoded by either one therefore decodes into the other with the same values.
/// </summary>
public class Pet_PetReHeating //宠物洗练
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Two tags, 0 and 1, so has_field holds two bits.
    /// </summary>
    static int max_field_count = 2;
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
      // Tags can arrive in any order the buffer holds them; each case assigns independently, and a
      // tag that appears twice leaves the last value read.
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            // Storing through the setter rather than the backing field is what turns HasPetIndex
            // on for a decoded message.
            this.petIndex = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer times */:
            this.times = deserialize.read_integer();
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
      // Tag 0 is checked before tag 1, so fields go out in ascending tag order, matching the case
      // numbers in decode.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.times,1);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Defaults to 0. A message with petIndex explicitly set to 0 and one that never had it set
    /// both return 0 here; only HasPetIndex tells them apart.
    /// </summary>
    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Also defaults to 0 when absent. A decoded request lacking tag 1 reads times as 0 with
    /// HasTimes false.
    /// </summary>
    private long _times;
    public long times
    {
      get
      {
        return this._times;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._times = value;
      }
    }
    public bool HasTimes
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
  }

  /// <summary>
  /// Same layout as the request: integer petIndex at tag 0 and times at tag 1, each guarded by its
  /// own presence bit.
  /// </summary>
  public class response : Sproto.SprotoTypeBase
  {
    static int max_field_count = 2;
    public response() : base(max_field_count)
    {
    }
    
    public response(byte[] buffer) : base(max_field_count, buffer)
    {
      // Decoding runs inside the constructor, so a response built from received bytes is ready to
      // read immediately.
      this.decode();
    }
    
    protected override void decode()
    {
      int tag = -1;
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer times */:
            this.times = deserialize.read_integer();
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
      // An unset petIndex is omitted rather than written as 0, which keeps "absent" and "zero"
      // distinct for the receiver.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.times,1);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Backing field for tag 0. It is only meaningful when HasPetIndex is true.
    /// </summary>
    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Backing field for tag 1. It is 0 until set or decoded.
    /// </summary>
    private long _times;
    public long times
    {
      get
      {
        return this._times;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._times = value;
      }
    }
    public bool HasTimes
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request carries three integer tags (petIndex 0, type 1, extra 2); the response defines no fields
/// at all.
/// </summary>
public class Pet_SaveInfo //物种档案
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Three tags, 0 through 2, each with its own presence bit.
    /// </summary>
    static int max_field_count = 3;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          // Each integer case stores through its setter, so after decoding only the tags actually
          // present report Has* true.
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer type */:
            this.type = deserialize.read_integer();
            break;
          case 2 /* Sproto.SprotoTypeBase.integer extra */:
            this.extra = deserialize.read_integer();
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
      // The three fields are tested and written one by one. A request with only type assigned
      // encodes a single tag-1 field.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.type,1);
      }
      if(this.has_field.has_field(2))
      {
        this.serialize.write_integer(this.extra,2);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Defaults to 0 when tag 0 is absent; check HasPetIndex before relying on it.
    /// </summary>
    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Tag 1 integer. The property is named type, so inside this class it shadows nothing but reads
    /// like the keyword-free identifier it is.
    /// </summary>
    private long _type;
    public long type
    {
      get
      {
        return this._type;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._type = value;
      }
    }
    public bool HasType
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Tag 2 integer, 0 until assigned or decoded; HasExtra distinguishes the two.
    /// </summary>
    private long _extra;
    public long extra
    {
      get
      {
        return this._extra;
      }
      set
      {
        this.has_field.set_field(2,true);
        this._extra = value;
      }
    }
    public bool HasExtra
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// No tags are defined, so the presence set has no slots, and every incoming tag falls to the
    /// default branch and is read past.
    /// </summary>
    static int max_field_count = 0;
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
      // The loop still runs so that any tags in the buffer are consumed, even though none is kept.
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          default:
            this.deserialize.read_unknow_data();
            break;
        }
      }
    }

    /// <summary>
    /// Opens and immediately closes, producing a struct with no fields, since this message has
    /// nothing to send.
    /// </summary>
    public override int encode(Sproto.SprotoStream stream)
    {
      this.serialize.open(stream);
      return this.serialize.close();
    }

  }

}
}

namespace SprotoType
{
/// <summary>
/// Request with two integer tags (petIndex 0, curPetDepotPage 1) and one boolean tag (isPublic 2).
/// </summary>
public class Pet_SaveToPetDepot //宠物存储到仓库
{
  public class request : Sproto.SprotoTypeBase
  {
    static int max_field_count = 3;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer curPetDepotPage */:
            this.curPetDepotPage = deserialize.read_integer();
            break;
          case 2 /* Sproto.SprotoTypeBase.boolean isPublic */:
            // Booleans use read_boolean, paired with write_boolean in encode. Using the integer
            // reader here would not match the way the field is written.
            this.isPublic = deserialize.read_boolean();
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
      // Each field is guarded separately. A request with isPublic assigned but no page number
      // sends only tag 2.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.curPetDepotPage,1);
      }
      if(this.has_field.has_field(2))
      {
        // Tag 2 is written with write_boolean, mirroring the read_boolean call in decode.
        this.serialize.write_boolean(this.isPublic,2);
      }
      return this.serialize.close();
    }

    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Page number for tag 1, 0 when absent. HasCurPetDepotPage separates an explicit 0 from a
    /// missing value.
    /// </summary>
    private long _curPetDepotPage;
    public long curPetDepotPage
    {
      get
      {
        return this._curPetDepotPage;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._curPetDepotPage = value;
      }
    }
    public bool HasCurPetDepotPage
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Defaults to false. A decoded request without tag 2 and one sent with isPublic = false both
    /// read false here; only HasIsPublic differs.
    /// </summary>
    private bool _isPublic;
    public bool isPublic
    {
      get
      {
        return this._isPublic;
      }
      set
      {
        // Assigning false still marks tag 2 present, so false is transmitted rather than omitted.
        this.has_field.set_field(2,true);
        this._isPublic = value;
      }
    }
    public bool HasIsPublic
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request with one integer field, clean, at tag 0.
/// </summary>
public class Pet_UnLockDepot //解锁宠物仓库
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// A single tag means a single presence bit.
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer clean */:
            // The only recognised tag; anything else in the buffer goes through read_unknow_data.
            this.clean = deserialize.read_integer();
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
      // When clean was never assigned, the encoded request has no fields at all.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.clean,0);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Defaults to 0; HasClean distinguishes an explicit 0 from an absent field.
    /// </summary>
    private long _clean;
    public long clean
    {
      get
      {
        return this._clean;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._clean = value;
      }
    }
    public bool HasClean
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request with three integer tags (petIndexA 0, petIndexB 1, bfType 2); the response returns one
/// integer, petIndexC, at tag 0.
/// </summary>
public class Pet_UpPetStar //请求宠物升星
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Three tags, 0 through 2.
    /// </summary>
    static int max_field_count = 3;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          // petIndexA and petIndexB are separate tags. Swapping them on the sending side swaps
          // them on the receiving side; nothing here orders or checks them.
          case 0 /* Sproto.SprotoTypeBase.integer petIndexA */:
            this.petIndexA = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer petIndexB */:
            this.petIndexB = deserialize.read_integer();
            break;
          case 2 /* Sproto.SprotoTypeBase.integer bfType */:
            this.bfType = deserialize.read_integer();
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
      // Each of the three fields is written only when its bit is set, in tag order A, B, then
      // bfType.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndexA,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.petIndexB,1);
      }
      if(this.has_field.has_field(2))
      {
        this.serialize.write_integer(this.bfType,2);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Tag 0 value, 0 until set or decoded.
    /// </summary>
    private long _petIndexA;
    public long petIndexA
    {
      get
      {
        return this._petIndexA;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndexA = value;
      }
    }
    public bool HasPetIndexA
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Tag 1 value, independent of petIndexA; both may be set to the same number without complaint.
    /// </summary>
    private long _petIndexB;
    public long petIndexB
    {
      get
      {
        return this._petIndexB;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._petIndexB = value;
      }
    }
    public bool HasPetIndexB
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Tag 2 integer, 0 when absent; HasBfType tells an explicit 0 from a missing field.
    /// </summary>
    private long _bfType;
    public long bfType
    {
      get
      {
        return this._bfType;
      }
      set
      {
        this.has_field.set_field(2,true);
        this._bfType = value;
      }
    }
    public bool HasBfType
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
  }

  /// <summary>
  /// Response with a single integer field.
  /// </summary>
  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// One tag, tag 0, so only one presence bit.
    /// </summary>
    static int max_field_count = 1;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer petIndexC */:
            // The value is stored through the setter, so HasPetIndexC is true after decoding a
            // buffer that carries tag 0.
            this.petIndexC = deserialize.read_integer();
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
      // When petIndexC was never assigned, the response encodes with no fields.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndexC,0);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Defaults to 0; read HasPetIndexC first when 0 could be a real index.
    /// </summary>
    private long _petIndexC;
    public long petIndexC
    {
      get
      {
        return this._petIndexC;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndexC = value;
      }
    }
    public bool HasPetIndexC
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request and response both have seven tags, but they are numbered independently. For example,
/// petIndex is tag 0 in the request and tag 3 in the response, and action is 2 versus 5, so unlike
/// Pet_PetReHeating the two layouts are not interchangeable.
/// </summary>
public class Pet_newPetReHeating //宠物洗练
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Seven tags, 0 through 6, including a boolean at 5 and an integer list at 6.
    /// </summary>
    static int max_field_count = 7;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          // Cases 0 to 4 are plain integers, case 5 is a boolean and case 6 is a list, each read
          // with the reader matching its write call in encode.
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer times */:
            this.times = deserialize.read_integer();
            break;
          case 2 /* Sproto.SprotoTypeBase.integer action */:
            this.action = deserialize.read_integer();
            break;
          case 3 /* Sproto.SprotoTypeBase.integer reHeatingSaveIndex */:
            this.reHeatingSaveIndex = deserialize.read_integer();
            break;
          case 4 /* Sproto.SprotoTypeBase.integer fullReheatPayMode */:
            this.fullReheatPayMode = deserialize.read_integer();
            break;
          case 5 /* Sproto.SprotoTypeBase.boolean isSaveAruaFlg */:
            this.isSaveAruaFlg = deserialize.read_boolean();
            break;
          case 6 /* Sproto.SprotoTypeBase.list<integer past> delPetList */:
            // read_integer_list yields a List<long>, which is stored by reference through the
            // delPetList setter.
            this.delPetList = deserialize.read_integer_list();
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
      // Seven independent presence checks. Any subset of fields can be sent, and unassigned ones
      // are left out rather than sent as zero or false.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.times,1);
      }
      if(this.has_field.has_field(2))
      {
        this.serialize.write_integer(this.action,2);
      }
      if(this.has_field.has_field(3))
      {
        this.serialize.write_integer(this.reHeatingSaveIndex,3);
      }
      if(this.has_field.has_field(4))
      {
        this.serialize.write_integer(this.fullReheatPayMode,4);
      }
      if(this.has_field.has_field(5))
      {
        // Tag 5 uses write_boolean to match read_boolean in decode.
        this.serialize.write_boolean(this.isSaveAruaFlg,5);
      }
      if(this.has_field.has_field(6))
      {
        // The List<long> goes through the write_integer overload for tag 6, mirroring
        // read_integer_list on the decode side.
        this.serialize.write_integer(this.delPetList,6);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Tag 0 here, whereas the response carries its petIndex under tag 3.
    /// </summary>
    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    private long _times;
    public long times
    {
      get
      {
        return this._times;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._times = value;
      }
    }
    public bool HasTimes
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Tag 2 in the request; the response's action is tag 5.
    /// </summary>
    private long _action;
    public long action
    {
      get
      {
        return this._action;
      }
      set
      {
        this.has_field.set_field(2,true);
        this._action = value;
      }
    }
    public bool HasAction
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
    /// <summary>
    /// Tag 3 in the request and tag 4 in the response.
    /// </summary>
    private long _reHeatingSaveIndex;
    public long reHeatingSaveIndex
    {
      get
      {
        return this._reHeatingSaveIndex;
      }
      set
      {
        this.has_field.set_field(3,true);
        this._reHeatingSaveIndex = value;
      }
    }
    public bool HasReHeatingSaveIndex
    {
      get
      {
        return this.has_field.has_field(3);
      }
    }
    /// <summary>
    /// Tag 4 integer, 0 when absent.
    /// </summary>
    private long _fullReheatPayMode;
    public long fullReheatPayMode
    {
      get
      {
        return this._fullReheatPayMode;
      }
      set
      {
        this.has_field.set_field(4,true);
        this._fullReheatPayMode = value;
      }
    }
    public bool HasFullReheatPayMode
    {
      get
      {
        return this.has_field.has_field(4);
      }
    }
    /// <summary>
    /// Defaults to false, so HasIsSaveAruaFlg is the only way to tell an explicit false from an
    /// absent flag.
    /// </summary>
    private bool _isSaveAruaFlg;
    public bool isSaveAruaFlg
    {
      get
      {
        return this._isSaveAruaFlg;
      }
      set
      {
        this.has_field.set_field(5,true);
        this._isSaveAruaFlg = value;
      }
    }
    public bool HasIsSaveAruaFlg
    {
      get
      {
        return this.has_field.has_field(5);
      }
    }
    /// <summary>
    /// The setter stores the caller's list reference without copying. Changes made to that list
    /// after assignment are what a later encode writes.
    /// </summary>
    private System.Collections.Generic.List<long> _delPetList;
    public System.Collections.Generic.List<long> delPetList
    {
      get
      {
        return this._delPetList;
      }
      set
      {
        this.has_field.set_field(6,true);
        this._delPetList = value;
      }
    }
    public bool HasDelPetList
    {
      get
      {
        return this.has_field.has_field(6);
      }
    }
  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Seven tags, 0 through 6, laid out differently from the request's seven.
    /// </summary>
    static int max_field_count = 7;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          // Tag 0 is the boolean isOK here, whereas tag 0 in the request is petIndex.
          case 0 /* Sproto.SprotoTypeBase.boolean isOK */:
            this.isOK = deserialize.read_boolean();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer times */:
            this.times = deserialize.read_integer();
            break;
          case 2 /* Sproto.SprotoTypeBase.list<PetInitReHeatInfo past> reHeatingSave */:
            // read_obj_list builds a List of PetInitReHeatInfo from the nested structs under tag
            // 2.
            this.reHeatingSave = deserialize.read_obj_list<PetInitReHeatInfo>();
            break;
          case 3 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
            break;
          case 4 /* Sproto.SprotoTypeBase.integer reHeatingSaveIndex */:
            this.reHeatingSaveIndex = deserialize.read_integer();
            break;
          case 5 /* Sproto.SprotoTypeBase.integer action */:
            this.action = deserialize.read_integer();
            break;
          case 6 /* Sproto.SprotoTypeBase.boolean isSaveAruaFlg */:
            this.isSaveAruaFlg = deserialize.read_boolean();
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
      if(this.has_field.has_field(0))
      {
        this.serialize.write_boolean(this.isOK,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.times,1);
      }
      if(this.has_field.has_field(2))
      {
        // The list of PetInitReHeatInfo is written as nested structs under tag 2, the counterpart
        // of read_obj_list in decode.
        this.serialize.write_obj<PetInitReHeatInfo>(this.reHeatingSave,2);
      }
      if(this.has_field.has_field(3))
      {
        this.serialize.write_integer(this.petIndex,3);
      }
      if(this.has_field.has_field(4))
      {
        this.serialize.write_integer(this.reHeatingSaveIndex,4);
      }
      if(this.has_field.has_field(5))
      {
        this.serialize.write_integer(this.action,5);
      }
      if(this.has_field.has_field(6))
      {
        this.serialize.write_boolean(this.isSaveAruaFlg,6);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Defaults to false when tag 0 is absent. A response that omits isOK reads the same as a
    /// negative one unless HasIsOK is checked.
    /// </summary>
    private bool _isOK;
    public bool isOK
    {
      get
      {
        return this._isOK;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._isOK = value;
      }
    }
    public bool HasIsOK
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    private long _times;
    public long times
    {
      get
      {
        return this._times;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._times = value;
      }
    }
    public bool HasTimes
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Null until set or decoded, and holds whatever list reference was assigned.
    /// </summary>
    private System.Collections.Generic.List<PetInitReHeatInfo> _reHeatingSave;
    public System.Collections.Generic.List<PetInitReHeatInfo> reHeatingSave
    {
      get
      {
        return this._reHeatingSave;
      }
      set
      {
        this.has_field.set_field(2,true);
        this._reHeatingSave = value;
      }
    }
    public bool HasReHeatingSave
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
    /// <summary>
    /// Tag 3 in this response, unlike tag 0 in the request.
    /// </summary>
    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(3,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(3);
      }
    }
    private long _reHeatingSaveIndex;
    public long reHeatingSaveIndex
    {
      get
      {
        return this._reHeatingSaveIndex;
      }
      set
      {
        this.has_field.set_field(4,true);
        this._reHeatingSaveIndex = value;
      }
    }
    public bool HasReHeatingSaveIndex
    {
      get
      {
        return this.has_field.has_field(4);
      }
    }
    private long _action;
    public long action
    {
      get
      {
        return this._action;
      }
      set
      {
        this.has_field.set_field(5,true);
        this._action = value;
      }
    }
    public bool HasAction
    {
      get
      {
        return this.has_field.has_field(5);
      }
    }
    /// <summary>
    /// Tag 6 in the response and tag 5 in the request, both booleans.
    /// </summary>
    private bool _isSaveAruaFlg;
    public bool isSaveAruaFlg
    {
      get
      {
        return this._isSaveAruaFlg;
      }
      set
      {
        this.has_field.set_field(6,true);
        this._isSaveAruaFlg = value;
      }
    }
    public bool HasIsSaveAruaFlg
    {
      get
      {
        return this.has_field.has_field(6);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// Request carries one integer, petIndex; the response returns the boolean isOK and the integer
/// newPetIndex.
/// </summary>
public class Pet_petUpStar //宠物升星
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// One tag, 0.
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer petIndex */:
            this.petIndex = deserialize.read_integer();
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
      // With petIndex unassigned, the request encodes as an empty struct.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.petIndex,0);
      }
      return this.serialize.close();
    }

    private long _petIndex;
    public long petIndex
    {
      get
      {
        return this._petIndex;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._petIndex = value;
      }
    }
    public bool HasPetIndex
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Two tags: boolean at 0, integer at 1.
    /// </summary>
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.boolean isOK */:
            // isOK is read with read_boolean, paired with write_boolean in encode.
            this.isOK = deserialize.read_boolean();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer newPetIndex */:
            this.newPetIndex = deserialize.read_integer();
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
      // isOK and newPetIndex are guarded separately, so a response can carry either one alone.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_boolean(this.isOK,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.newPetIndex,1);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// false when tag 0 is absent, so HasIsOK distinguishes "not sent" from "false".
    /// </summary>
    private bool _isOK;
    public bool isOK
    {
      get
      {
        return this._isOK;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._isOK = value;
      }
    }
    public bool HasIsOK
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// 0 when tag 1 is absent; it is only meaningful when HasNewPetIndex is true.
    /// </summary>
    private long _newPetIndex;
    public long newPetIndex
    {
      get
      {
        return this._newPetIndex;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._newPetIndex = value;
      }
    }
    public bool HasNewPetIndex
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// The request has no fields. The response carries a boolean, a string list and two integers.
/// </summary>
public class RandomPkRec_GetRandomPkInfo
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Zero tags, so every tag in an incoming request is read past by the default branch.
    /// </summary>
    static int max_field_count = 0;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          default:
            this.deserialize.read_unknow_data();
            break;
        }
      }
    }

    /// <summary>
    /// Encodes an empty struct, since there is nothing to send.
    /// </summary>
    public override int encode(Sproto.SprotoStream stream)
    {
      this.serialize.open(stream);
      return this.serialize.close();
    }

  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Four tags, 0 through 3.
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.boolean isBegin */:
            this.isBegin = deserialize.read_boolean();
            break;
          case 1 /* Sproto.SprotoTypeBase.list<string past> nameList */:
            // read_string_list returns a List<string>, stored through the nameList setter so
            // HasNameList becomes true.
            this.nameList = deserialize.read_string_list();
            break;
          case 2 /* Sproto.SprotoTypeBase.integer beginDate */:
            this.beginDate = deserialize.read_integer();
            break;
          case 3 /* Sproto.SprotoTypeBase.integer overDate */:
            this.overDate = deserialize.read_integer();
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
      // Fields go out in tag order 0 to 3, and each is skipped when its bit is clear.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_boolean(this.isBegin,0);
      }
      if(this.has_field.has_field(1))
      {
        // The list is written through the write_string overload under tag 1, the counterpart of
        // read_string_list.
        this.serialize.write_string(this.nameList,1);
      }
      if(this.has_field.has_field(2))
      {
        this.serialize.write_integer(this.beginDate,2);
      }
      if(this.has_field.has_field(3))
      {
        this.serialize.write_integer(this.overDate,3);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// false when tag 0 is absent; check HasIsBegin to tell that apart from an explicit false.
    /// </summary>
    private bool _isBegin;
    public bool isBegin
    {
      get
      {
        return this._isBegin;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._isBegin = value;
      }
    }
    public bool HasIsBegin
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Null until set or decoded; the reference is kept as passed in.
    /// </summary>
    private System.Collections.Generic.List<string> _nameList;
    public System.Collections.Generic.List<string> nameList
    {
      get
      {
        return this._nameList;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._nameList = value;
      }
    }
    public bool HasNameList
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
    /// <summary>
    /// Tag 2 integer, stored as long and passed on without any conversion in this class.
    /// </summary>
    private long _beginDate;
    public long beginDate
    {
      get
      {
        return this._beginDate;
      }
      set
      {
        this.has_field.set_field(2,true);
        this._beginDate = value;
      }
    }
    public bool HasBeginDate
    {
      get
      {
        return this.has_field.has_field(2);
      }
    }
    /// <summary>
    /// Tag 3 integer, handled the same way as beginDate; 0 when absent.
    /// </summary>
    private long _overDate;
    public long overDate
    {
      get
      {
        return this._overDate;
      }
      set
      {
        this.has_field.set_field(3,true);
        this._overDate = value;
      }
    }
    public bool HasOverDate
    {
      get
      {
        return this.has_field.has_field(3);
      }
    }
  }

}
}

namespace SprotoType
{
/// <summary>
/// The request has no fields. The response holds one list of nested timesInfo structs.
/// </summary>
public class RandomPkRec_GetRandomPkNewspaperDateList
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Zero tags; any incoming tag falls to the default branch.
    /// </summary>
    static int max_field_count = 0;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          default:
            this.deserialize.read_unknow_data();
            break;
        }
      }
    }

    /// <summary>
    /// Opens and closes with nothing between them, giving an empty struct.
    /// </summary>
    public override int encode(Sproto.SprotoStream stream)
    {
      this.serialize.open(stream);
      return this.serialize.close();
    }

  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// One tag, 0, for the timesInfo list.
    /// </summary>
    static int max_field_count = 1;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.list<timesInfo past> timeList */:
            // read_obj_list decodes each nested struct into a timesInfo under tag 0.
            this.timeList = deserialize.read_obj_list<timesInfo>();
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
      if(this.has_field.has_field(0))
      {
        // Each timesInfo in the list is written as a nested struct under tag 0.
        this.serialize.write_obj<timesInfo>(this.timeList,0);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// Null until set or decoded; the list reference is stored as given.
    /// </summary>
    private System.Collections.Generic.List<timesInfo> _timeList;
    public System.Collections.Generic.List<timesInfo> timeList
    {
      get
      {
        return this._timeList;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._timeList = value;
      }
    }
    public bool HasTimeList
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// Nested message type with its own presence set and tags restarting at 0. Its Has* flags are
    /// independent of the enclosing response's.
    /// </summary>
    public class timesInfo : Sproto.SprotoTypeBase
    {
      /// <summary>
      /// Four tags: year 0, month 1, day 2, beginDate 3.
      /// </summary>
      static int max_field_count = 4;
      public timesInfo() : base(max_field_count)
      {
      }
      
      public timesInfo(byte[] buffer) : base(max_field_count, buffer)
      {
        // As with the top-level messages, decoding happens inside the constructor.
        this.decode();
      }
      
      protected override void decode()
      {
        int tag = -1;
        while(-1 != (tag = this.deserialize.read_tag()))
        {
          switch(tag)
          {
            // Each date part is an independent tag. An entry can arrive with any subset set, and
            // the missing parts read 0.
            case 0 /* Sproto.SprotoTypeBase.integer year */:
              this.year = deserialize.read_integer();
              break;
            case 1 /* Sproto.SprotoTypeBase.integer month */:
              this.month = deserialize.read_integer();
              break;
            case 2 /* Sproto.SprotoTypeBase.integer day */:
              this.day = deserialize.read_integer();
              break;
            case 3 /* Sproto.SprotoTypeBase.integer beginDate */:
              this.beginDate = deserialize.read_integer();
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
        // Each part is written only if set, so an entry with only year assigned encodes just tag
        // 0.
        if(this.has_field.has_field(0))
        {
          this.serialize.write_integer(this.year,0);
        }
        if(this.has_field.has_field(1))
        {
          this.serialize.write_integer(this.month,1);
        }
        if(this.has_field.has_field(2))
        {
          this.serialize.write_integer(this.day,2);
        }
        if(this.has_field.has_field(3))
        {
          this.serialize.write_integer(this.beginDate,3);
        }
        return this.serialize.close();
      }

      /// <summary>
      /// 0 when tag 0 is absent; HasYear distinguishes that from an explicit 0.
      /// </summary>
      private long _year;
      public long year
      {
        get
        {
          return this._year;
        }
        set
        {
          this.has_field.set_field(0,true);
          this._year = value;
        }
      }
      public bool HasYear
      {
        get
        {
          return this.has_field.has_field(0);
        }
      }
      /// <summary>
      /// Tag 1, stored as sent with no range check in this class.
      /// </summary>
      private long _month;
      public long month
      {
        get
        {
          return this._month;
        }
        set
        {
          this.has_field.set_field(1,true);
          this._month = value;
        }
      }
      public bool HasMonth
      {
        get
        {
          return this.has_field.has_field(1);
        }
      }
      /// <summary>
      /// Tag 2, stored as sent with no range check in this class.
      /// </summary>
      private long _day;
      public long day
      {
        get
        {
          return this._day;
        }
        set
        {
          this.has_field.set_field(2,true);
          this._day = value;
        }
      }
      public bool HasDay
      {
        get
        {
          return this.has_field.has_field(2);
        }
      }
      /// <summary>
      /// Tag 3 integer; 0 when absent.
      /// </summary>
      private long _beginDate;
      public long beginDate
      {
        get
        {
          return this._beginDate;
        }
        set
        {
          this.has_field.set_field(3,true);
          this._beginDate = value;
        }
      }
      public bool HasBeginDate
      {
        get
        {
          return this.has_field.has_field(3);
        }
      }
    }

  }

}
}

namespace SprotoType
{
/// <summary>
/// The request has no fields. The response carries two integers, status and leftTime.
/// </summary>
public class RandomPkRec_GetRandomPkRoleStatus
{
  public class request : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Zero tags, so the presence set is empty.
    /// </summary>
    static int max_field_count = 0;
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          default:
            this.deserialize.read_unknow_data();
            break;
        }
      }
    }

    /// <summary>
    /// Produces an empty struct.
    /// </summary>
    public override int encode(Sproto.SprotoStream stream)
    {
      this.serialize.open(stream);
      return this.serialize.close();
    }

  }

  public class response : Sproto.SprotoTypeBase
  {
    /// <summary>
    /// Two tags, 0 and 1.
    /// </summary>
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
      while(-1 != (tag = this.deserialize.read_tag()))
      {
        switch(tag)
        {
          case 0 /* Sproto.SprotoTypeBase.integer status */:
            // Both integers are read with read_integer and stored through their setters, which
            // also sets their presence bits.
            this.status = deserialize.read_integer();
            break;
          case 1 /* Sproto.SprotoTypeBase.integer leftTime */:
            this.leftTime = deserialize.read_integer();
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
      // status and leftTime are guarded separately, so either can be omitted from the response.
      if(this.has_field.has_field(0))
      {
        this.serialize.write_integer(this.status,0);
      }
      if(this.has_field.has_field(1))
      {
        this.serialize.write_integer(this.leftTime,1);
      }
      return this.serialize.close();
    }

    /// <summary>
    /// 0 when tag 0 is absent; check HasStatus before treating 0 as a real status.
    /// </summary>
    private long _status;
    public long status
    {
      get
      {
        return this._status;
      }
      set
      {
        this.has_field.set_field(0,true);
        this._status = value;
      }
    }
    public bool HasStatus
    {
      get
      {
        return this.has_field.has_field(0);
      }
    }
    /// <summary>
    /// 0 when tag 1 is absent, so HasLeftTime separates a zero value from a missing one.
    /// </summary>
    private long _leftTime;
    public long leftTime
    {
      get
      {
        return this._leftTime;
      }
      set
      {
        this.has_field.set_field(1,true);
        this._leftTime = value;
      }
    }
    public bool HasLeftTime
    {
      get
      {
        return this.has_field.has_field(1);
      }
    }
  }

}
}
