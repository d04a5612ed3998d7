/*
 * Defines a request and response message pair. The request sends a targetRid and an action code,
 * and the response returns an isOK flag with a targetRid. Setters mark presence slots, encode
 * writes only marked slots under the same tag numbers, and decode rebuilds the marks by assigning
 * through the setters.
 */
namespace SprotoType
{    
  public class NewRole_BlackListManage
  {
    public NewRole_BlackListManage()
    {
    }

    /// <summary>
    /// targetRid uses slot and tag 0, and action uses slot and tag 1.
    /// </summary>
    public class request : Sproto.SprotoTypeBase
    {
      /*
       * 拉黑玩家id
       */
      private long _targetRid;
      /*
       * 操作类型: 0:拉黑,1:解除
       */
      private long _action;
      /// <summary>
      /// Two presence slots, one for each field.
      /// </summary>
      private static int max_field_count = 2;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // Decodes on construction, so the request is complete as soon as it is built.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Reads fields until read_tag yields -1.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //targetRid
            targetRid = deserialize.read_integer ();
            break;
            case 1:
            //action
            action = deserialize.read_integer ();
            break;
            default:
            // Tags other than 0 and 1 are consumed by read_unknow_data without being stored.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// If action is never set, tag 1 is left out entirely and the receiver sees it as missing
      /// rather than as 0. Setting action = 0 writes the 0 explicitly.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (targetRid, 0);
        }
        if (has_field.has_field (1))
        {
          serialize.write_integer (action, 1);
        }
        return serialize.close ();
      }

      /*
       * 拉黑玩家id
       */
      public long targetRid
      {
        get { 
          return _targetRid; 
        }
        set { 
          has_field.set_field(0, true);
          _targetRid = value; 
        }
      }

      public bool HasTargetRid
      {
        get { 
          return has_field.has_field (0);
        }
      }
      /*
       * 操作类型: 0:拉黑,1:解除
       */
      public long action
      {
        get { 
          return _action; 
        }
        // Any long is accepted; nothing here restricts the value to 0 or 1.
        set { 
          has_field.set_field(1, true);
          _action = value; 
        }
      }

      /// <summary>
      /// Needed to tell an explicit action of 0 from an unset action, since both read back as 0.
      /// </summary>
      public bool HasAction
      {
        get { 
          return has_field.has_field (1);
        }
      }
    }
  

    /// <summary>
    /// isOK uses slot 0 and targetRid uses slot 1, each matching its tag.
    /// </summary>
    public class response : Sproto.SprotoTypeBase
    {
      private bool _isOK;
      private long _targetRid;
      private static int max_field_count = 2;

      public response() : base(max_field_count)
      {
      }

      /// <summary>
      /// Builds the response from bytes and decodes at once.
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
            //targetRid
            targetRid = deserialize.read_integer ();
            break;
            default:
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Writes isOK and targetRid only when each has been assigned.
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
          serialize.write_integer (targetRid, 1);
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

      public long targetRid
      {
        get { 
          return _targetRid; 
        }
        set { 
          has_field.set_field(1, true);
          _targetRid = value; 
        }
      }

      public bool HasTargetRid
      {
        get { 
          return has_field.has_field (1);
        }
      }
    }
  }
}
