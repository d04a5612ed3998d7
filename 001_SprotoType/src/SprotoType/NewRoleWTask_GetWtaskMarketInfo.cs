/*
 * Defines a request and response message pair, each a Sproto message whose fields are tracked by
 * presence slots in the base class. A caller fills the request's index range, reward currency and
 * sort type and encodes it into a stream. The reply bytes are decoded into the response, which
 * holds a list of WtaskMarketInfo items alongside allIndex, beginIndex and lastIndex. Every
 * property setter marks its slot as present, encode writes only present slots, and decode rebuilds
 * presence by assigning through those same setters, so the Has* flags after decoding match exactly
 * the tags that were on the wire.
 */
using System.Collections.Generic;

namespace SprotoType
{    
  public class NewRoleWTask_GetWtaskMarketInfo
  {
    public NewRoleWTask_GetWtaskMarketInfo()
    {
    }

    /// <summary>
    /// Holds four integer fields in slots 0 to 3, and each slot number is also the tag it uses on
    /// the wire.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      /*
       * 最小任务序号
       */
      private long _beginIndex;
      /*
       * 最大任务序号
       */
      private long _lastIndex;
      /*
       * 奖励货币
       */
      private long _rewardCurrency;
      /*
       * 排序方式：1：按发布时间顺序 2：按左近顺序
       */
      private long _sortType;
      /// <summary>
      /// Passed to the base constructor to size the presence set; 4 covers slots 0 through 3.
      /// </summary>
      private static int max_field_count = 4;

      public request() : base(max_field_count)
      {
      }

      /// <summary>
      /// Decoding runs inside the constructor, so an object built from bytes already has its
      /// properties filled before the caller sees it.
      /// </summary>
      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Reads tags until read_tag yields -1; if a tag shows up twice, the later value overwrites
        // the earlier one.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //beginIndex
            beginIndex = deserialize.read_integer ();
            break;
            case 1:
            //lastIndex
            lastIndex = deserialize.read_integer ();
            break;
            case 2:
            //rewardCurrency
            rewardCurrency = deserialize.read_integer ();
            break;
            case 3:
            //sortType
            sortType = deserialize.read_integer ();
            break;
            // Any tag other than 0 to 3 goes to read_unknow_data instead of being assigned, so
            // extra fields in the message do not stop the known ones from decoding.
            default:
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Writes the present fields in slot order. A field explicitly set to 0 is still written,
      /// because presence comes from the setter and not from the value, while a field never
      /// assigned is left out entirely.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (beginIndex, 0);
        }
        if (has_field.has_field (1))
        {
          serialize.write_integer (lastIndex, 1);
        }
        if (has_field.has_field (2))
        {
          serialize.write_integer (rewardCurrency, 2);
        }
        if (has_field.has_field (3))
        {
          serialize.write_integer (sortType, 3);
        }
        return serialize.close ();
      }

      /*
       * 最小任务序号
       */
      public long beginIndex
      {
        get { 
          return _beginIndex; 
        }
        set { 
          // The slot is marked before the value is stored, so any assignment, including 0, counts
          // as present.
          has_field.set_field(0, true);
          _beginIndex = value; 
        }
      }

      /// <summary>
      /// Lets a reader tell an explicit 0 from a missing field, since beginIndex returns 0 in both
      /// cases.
      /// </summary>
      public bool HasBeginIndex
      {
        get { 
          return has_field.has_field (0);
        }
      }
      /*
       * 最大任务序号
       */
      public long lastIndex
      {
        get { 
          return _lastIndex; 
        }
        set { 
          has_field.set_field(1, true);
          _lastIndex = value; 
        }
      }

      public bool HasLastIndex
      {
        get { 
          return has_field.has_field (1);
        }
      }
      /*
       * 奖励货币
       */
      public long rewardCurrency
      {
        get { 
          return _rewardCurrency; 
        }
        set { 
          has_field.set_field(2, true);
          _rewardCurrency = value; 
        }
      }

      public bool HasRewardCurrency
      {
        get { 
          return has_field.has_field (2);
        }
      }
      /*
       * 排序方式：1：按发布时间顺序 2：按左近顺序
       */
      public long sortType
      {
        get { 
          return _sortType; 
        }
        // No check limits the value to 1 or 2; whatever long is assigned is stored and encoded
        // unchanged.
        set { 
          has_field.set_field(3, true);
          _sortType = value; 
        }
      }

      public bool HasSortType
      {
        get { 
          return has_field.has_field (3);
        }
      }
    }
  

    /// <summary>
    /// Uses five slots, 0 to 4, and each slot matches its wire tag.
    /// </summary>
    public class response : Sproto.SprotoTypeBase
    {
      private bool _isOK;
      /// <summary>
      /// Stays null until tag 1 is decoded or the property is assigned; HasWtaskMarketInfo reports
      /// which applies.
      /// </summary>
      private List<WtaskMarketInfo> _wtaskMarketInfo;
      private long _allIndex;
      private long _beginIndex;
      private long _lastIndex;
      private static int max_field_count = 5;

      public response() : base(max_field_count)
      {
      }

      public response(byte[] buffer) : base(max_field_count, buffer)
      {
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //isOK
            isOK = deserialize.read_boolean ();
            break;
            case 1:
            //wtaskMarketInfo
            wtaskMarketInfo = deserialize.read_obj_list<SprotoType.WtaskMarketInfo>();
            break;
            case 2:
            //allIndex
            allIndex = deserialize.read_integer ();
            break;
            case 3:
            //beginIndex
            beginIndex = deserialize.read_integer ();
            break;
            case 4:
            //lastIndex
            lastIndex = deserialize.read_integer ();
            break;
            default:
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_boolean (isOK, 0);
        }
        if (has_field.has_field (1))
        {
          // The whole list is written under tag 1 through write_obj, as one field rather than one
          // field per item.
          serialize.write_obj<WtaskMarketInfo> (wtaskMarketInfo, 1);
        }
        if (has_field.has_field (2))
        {
          serialize.write_integer (allIndex, 2);
        }
        if (has_field.has_field (3))
        {
          serialize.write_integer (beginIndex, 3);
        }
        if (has_field.has_field (4))
        {
          serialize.write_integer (lastIndex, 4);
        }
        return serialize.close ();
      }

      public bool isOK
      {
        get { 
          return _isOK; 
        }
        set { 
          has_field.set_field(0, true);
          _isOK = value; 
        }
      }

      public bool HasIsOK
      {
        get { 
          return has_field.has_field (0);
        }
      }

      public List<WtaskMarketInfo> wtaskMarketInfo
      {
        get { 
          return _wtaskMarketInfo; 
        }
        set { 
          // Only the reference is stored, so changes a caller makes to the list after assigning it
          // are what encode later writes.
          has_field.set_field(1, true);
          _wtaskMarketInfo = value; 
        }
      }

      public bool HasWtaskMarketInfo
      {
        get { 
          return has_field.has_field (1);
        }
      }

      public long allIndex
      {
        get { 
          return _allIndex; 
        }
        set { 
          has_field.set_field(2, true);
          _allIndex = value; 
        }
      }

      public bool HasAllIndex
      {
        get { 
          return has_field.has_field (2);
        }
      }

      /// <summary>
      /// Here beginIndex uses slot and tag 3, while in the request it uses 0. Slot numbers are
      /// local to each class, so code that copies between the two must not reuse the request's
      /// tags.
      /// </summary>
      public long beginIndex
      {
        get { 
          return _beginIndex; 
        }
        set { 
          has_field.set_field(3, true);
          _beginIndex = value; 
        }
      }

      public bool HasBeginIndex
      {
        get { 
          return has_field.has_field (3);
        }
      }

      public long lastIndex
      {
        get { 
          return _lastIndex; 
        }
        set { 
          has_field.set_field(4, true);
          _lastIndex = value; 
        }
      }

      public bool HasLastIndex
      {
        get { 
          return has_field.has_field (4);
        }
      }
    }
  }
}
