/*
 * Defines a request and response message pair. The request sends a single uniqueIndex, and the
 * response returns an isOK flag together with a uniqueIndex. Each side records which fields were
 * assigned, encodes only those fields, and rebuilds that record when decoding.
 */
namespace SprotoType
{    
  public class NewRoleWTask_GiveUpMarketWtask
  {
    public NewRoleWTask_GiveUpMarketWtask()
    {
    }

    /// <summary>
    /// Has one field, uniqueIndex, in slot 0, which is also wire tag 0.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      private long _uniqueIndex;
      /// <summary>
      /// Sizes the presence set to the single slot this request uses.
      /// </summary>
      private static int max_field_count = 1;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // Decodes right away, so uniqueIndex and HasUniqueIndex are ready as soon as the
        // constructor returns.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Loops until read_tag returns -1, consuming every field in the buffer.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //uniqueIndex
            uniqueIndex = deserialize.read_integer ();
            break;
            default:
            // Fields with other tags are handed to read_unknow_data and ignored, so a message with
            // extra fields still yields uniqueIndex.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// If uniqueIndex was never assigned, nothing is written between open and close, so the
      /// message carries no fields.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (uniqueIndex, 0);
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
      /// Distinguishes an unset index from an explicit 0, because the getter returns 0 for both.
      /// </summary>
      public bool HasUniqueIndex
      {
        get { 
          return has_field.has_field (0);
        }
      }
    }
  

    /// <summary>
    /// isOK uses slot and tag 0, and uniqueIndex uses slot and tag 1.
    /// </summary>
    public class response : Sproto.SprotoTypeBase
    {
      private bool _isOK;
      private long _uniqueIndex;
      private static int max_field_count = 2;

      public response() : base(max_field_count)
      {
      }

      /// <summary>
      /// Builds the object from reply bytes by decoding at once; unset fields keep false or 0, with
      /// their Has* flags false.
      /// </summary>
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
      /// isOK is written only if it was assigned, so a false value that was explicitly set still
      /// goes on the wire, while an unassigned one does not.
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

      /// <summary>
      /// In this response uniqueIndex uses slot 1, not slot 0 as in the request.
      /// </summary>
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
