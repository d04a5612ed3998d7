/*
 * Defines a request and response message pair. The request carries a uniqueIndex and a petIndex,
 * and the response returns an isOK flag with a uniqueIndex. Every setter records the field's slot,
 * encode writes only recorded slots under matching tags, and decode assigns through the setters so
 * that presence survives a round trip.
 */
namespace SprotoType
{    
  public class NewRoleWTask_UploadWTask
  {
    public NewRoleWTask_UploadWTask()
    {
    }

    /// <summary>
    /// uniqueIndex is in slot 0 and petIndex is in slot 1, each written under the tag with the same
    /// number.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      private long _uniqueIndex;
      /*
       * 宠物序列号
       */
      private long _petIndex;
      /// <summary>
      /// Covers the two slots, 0 and 1, that this request uses.
      /// </summary>
      private static int max_field_count = 2;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // Runs decode during construction, so both fields and their Has* flags reflect the buffer
        // on return.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Keeps reading tags until read_tag gives -1.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //uniqueIndex
            uniqueIndex = deserialize.read_integer ();
            break;
            case 1:
            //petIndex
            petIndex = deserialize.read_integer ();
            break;
            default:
            // An unrecognized tag goes to read_unknow_data and never reaches a property.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Each field is written independently, so a request can carry uniqueIndex without petIndex,
      /// or the reverse; the receiver sees only the fields that were set.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (uniqueIndex, 0);
        }
        if (has_field.has_field (1))
        {
          serialize.write_integer (petIndex, 1);
        }
        return serialize.close ();
      }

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

      /// <summary>
      /// Reports whether uniqueIndex was assigned, which its getter alone cannot show for a value
      /// of 0.
      /// </summary>
      public bool HasUniqueIndex
      {
        get { 
          return has_field.has_field (0);
        }
      }
      /*
       * 宠物序列号
       */
      public long petIndex
      {
        get { 
          return _petIndex; 
        }
        set { 
          // Sets slot 1 before storing, so even petIndex = 0 is encoded.
          has_field.set_field(1, true);
          _petIndex = value; 
        }
      }

      public bool HasPetIndex
      {
        get { 
          return has_field.has_field (1);
        }
      }
    }
  

    /// <summary>
    /// isOK is in slot and tag 0, and uniqueIndex is in slot and tag 1.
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
        // The response is populated from bytes as soon as it is constructed.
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
      /// Emits isOK and then uniqueIndex, each only if its slot was set.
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
          // Marks slot 1; the response keeps the same slot for uniqueIndex as the request.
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
