/*
 * Defines a request and response message pair. The request carries a single index, and the
 * response carries only an isOK flag. Assigning a property marks its slot, and only marked slots
 * are encoded.
 */
namespace SprotoType
{    
  public class NewRole_ChangeTalkColor
  {
    public NewRole_ChangeTalkColor()
    {
    }

    /// <summary>
    /// index occupies slot and tag 0.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      /*
       * 修改后的索引
       */
      private long _index;
      private static int max_field_count = 1;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // Decoding during construction leaves index assigned only if tag 0 was present.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Stops when read_tag returns -1.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //index
            index = deserialize.read_integer ();
            break;
            default:
            // Other tags are skipped through read_unknow_data.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// An unset index produces a message with no fields; an index of 0 that was explicitly set is
      /// still sent.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (index, 0);
        }
        return serialize.close ();
      }

      /*
       * 修改后的索引
       */
      public long index
      {
        get { 
          return _index; 
        }
        set { 
          has_field.set_field(0, true);
          _index = value; 
        }
      }

      public bool HasIndex
      {
        get { 
          return has_field.has_field (0);
        }
      }
    }
  

    /// <summary>
    /// Has one field, isOK, in slot and tag 0.
    /// </summary>
    public class response : Sproto.SprotoTypeBase
    {
      private bool _isOK;
      private static int max_field_count = 1;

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
            // isOK is set only when tag 0 appears. Otherwise it stays false and HasIsOK stays
            // false, which tells a missing flag apart from an explicit false.
            case 0:
            //isOK
            isOK = deserialize.read_boolean ();
            break;
            default:
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Writes isOK only if it was assigned.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_boolean (isOK, 0);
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
    }
  }
}
