/*
 * Defines a request and response message pair. The request carries uniqueIndex, realPrice,
 * rewardCurrency and finishTime, and the response returns isOK and a uniqueIndex. In the request,
 * the presence slots 0 to 3 do not equal the wire tags 0, 2, 3 and 5, so encode and decode each
 * translate between the two.
 */
namespace SprotoType
{    
  public class NewRoleWTask_UploadWtaskMarket
  {
    public NewRoleWTask_UploadWtaskMarket()
    {
    }

    /// <summary>
    /// The presence slots are 0 to 3, but the wire tags are 0, 2, 3 and 5. For example, realPrice
    /// marks slot 1 but is sent as tag 2, and finishTime marks slot 3 but is sent as tag 5.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      /*
       * 任务序号
       */
      private long _uniqueIndex;
      /*
       * 单价
       */
      private long _realPrice;
      /*
       * 报酬货币类型
       */
      private long _rewardCurrency;
      /*
       * 失效时间
       */
      private long _finishTime;
      /// <summary>
      /// Passed to the base class as the size of the presence set, while the setters in this class
      /// use only slots 0 to 3.
      /// </summary>
      private static int max_field_count = 6;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // Decodes immediately, translating wire tags back into slots through the property setters.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Reads until read_tag returns -1.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //uniqueIndex
            uniqueIndex = deserialize.read_integer ();
            break;
            // Tag 2 assigns realPrice, and its setter marks slot 1, not slot 2.
            case 2:
            //realPrice
            realPrice = deserialize.read_integer ();
            break;
            case 3:
            //rewardCurrency
            rewardCurrency = deserialize.read_integer ();
            break;
            // Tag 5 assigns finishTime, which marks slot 3.
            case 5:
            //finishTime
            finishTime = deserialize.read_integer ();
            break;
            default:
            // Tags 1 and 4 have no case here, so like any other unlisted tag they are consumed by
            // read_unknow_data and ignored.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Checks slots but writes tags. As a trace, with only realPrice = 50 set, slot 1 is present,
      /// so 50 is written under tag 2, and decoding tag 2 later sets realPrice and marks slot 1
      /// again.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (uniqueIndex, 0);
        }
        // Slot 1 is written as tag 2; changing either number here without matching the case in
        // decode breaks the round trip.
        if (has_field.has_field (1))
        {
          serialize.write_integer (realPrice, 2);
        }
        if (has_field.has_field (2))
        {
          serialize.write_integer (rewardCurrency, 3);
        }
        // Slot 3 is written as tag 5, matching case 5 in decode.
        if (has_field.has_field (3))
        {
          serialize.write_integer (finishTime, 5);
        }
        return serialize.close ();
      }

      /*
       * 任务序号
       */
      public long uniqueIndex
      {
        get { 
          return _uniqueIndex; 
        }
        set { 
          has_field.set_field(0, true);
          _uniqueIndex = value; 
        }
      }

      public bool HasUniqueIndex
      {
        get { 
          return has_field.has_field (0);
        }
      }
      /*
       * 单价
       */
      public long realPrice
      {
        get { 
          return _realPrice; 
        }
        set { 
          has_field.set_field(1, true);
          _realPrice = value; 
        }
      }

      public bool HasRealPrice
      {
        get { 
          return has_field.has_field (1);
        }
      }
      /*
       * 报酬货币类型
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
       * 失效时间
       */
      public long finishTime
      {
        get { 
          return _finishTime; 
        }
        // Marks slot 3, which encode turns into tag 5.
        set { 
          has_field.set_field(3, true);
          _finishTime = value; 
        }
      }

      /// <summary>
      /// Reads slot 3, not 5, because Has* properties work with slots rather than tags.
      /// </summary>
      public bool HasFinishTime
      {
        get { 
          return has_field.has_field (3);
        }
      }
    }
  

    /// <summary>
    /// In this response, slots and tags are the same: isOK uses 0 and uniqueIndex uses 1.
    /// </summary>
    public class response : Sproto.SprotoTypeBase
    {
      private bool _isOK;
      private long _uniqueIndex;
      private static int max_field_count = 2;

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
            //uniqueIndex
            uniqueIndex = deserialize.read_integer ();
            break;
            default:
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Only assigned fields are written, in slot order.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_boolean (isOK, 0);
        }
        if (has_field.has_field (1))
        {
          serialize.write_integer (uniqueIndex, 1);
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

      public long uniqueIndex
      {
        get { 
          return _uniqueIndex; 
        }
        set { 
          has_field.set_field(1, true);
          _uniqueIndex = value; 
        }
      }

      public bool HasUniqueIndex
      {
        get { 
          return has_field.has_field (1);
        }
      }
    }
  }
}
