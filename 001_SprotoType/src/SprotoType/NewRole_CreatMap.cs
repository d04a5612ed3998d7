/*
 * Defines a single request message with mapId, x and y as integer fields in slots and tags 0, 1
 * and 2. The setters mark presence, encode writes only marked fields, and the buffer constructor
 * decodes immediately, assigning through those setters.
 */
namespace SprotoType
{    
  public class NewRole_CreatMap
  {
    public NewRole_CreatMap()
    {
    }

    public class request : Sproto.SprotoTypeBase
    {
      /*
       * 地图id
       */
      private long _mapId;
      /*
       * x坐标
       */
      private long _x;
      /*
       * y坐标
       */
      private long _y;
      /// <summary>
      /// Three slots, one for each of mapId, x and y.
      /// </summary>
      private static int max_field_count = 3;

      public request() : base(max_field_count)
      {
      }

      public request(byte[] buffer) : base(max_field_count, buffer)
      {
        // The object is fully decoded by the time the constructor returns.
        decode ();
      }
      
      protected override void decode()
      {
        int tag = -1;
        // Reads tags until read_tag gives -1.
        while (-1 != (tag = deserialize.read_tag ()))
        {
          switch (tag)
          {
            case 0:
            //mapId
            mapId = deserialize.read_integer ();
            break;
            case 1:
            //x
            x = deserialize.read_integer ();
            break;
            case 2:
            //y
            y = deserialize.read_integer ();
            break;
            default:
            // Tags other than 0, 1 and 2 are consumed by read_unknow_data.
            deserialize.read_unknow_data ();
            break;
          }
        }
      }

      /// <summary>
      /// Coordinates are written only when set, so a coordinate of 0 must be assigned explicitly to
      /// be sent. Otherwise HasX or HasY is false on the receiving side.
      /// </summary>
      public override int encode (Sproto.SprotoStream stream)
      {
        serialize.open (stream);
        if (has_field.has_field (0))
        {
          serialize.write_integer (mapId, 0);
        }
        if (has_field.has_field (1))
        {
          serialize.write_integer (x, 1);
        }
        if (has_field.has_field (2))
        {
          serialize.write_integer (y, 2);
        }
        return serialize.close ();
      }

      /*
       * 地图id
       */
      public long mapId
      {
        get { 
          return _mapId; 
        }
        set { 
          has_field.set_field(0, true);
          _mapId = value; 
        }
      }

      public bool HasMapId
      {
        get { 
          return has_field.has_field (0);
        }
      }
      /*
       * x坐标
       */
      public long x
      {
        get { 
          return _x; 
        }
        set { 
          has_field.set_field(1, true);
          _x = value; 
        }
      }

      /// <summary>
      /// Reports whether x was assigned, because the getter returns 0 when it was not.
      /// </summary>
      public bool HasX
      {
        get { 
          return has_field.has_field (1);
        }
      }
      /*
       * y坐标
       */
      public long y
      {
        get { 
          return _y; 
        }
        set { 
          has_field.set_field(2, true);
          _y = value; 
        }
      }

      public bool HasY
      {
        get { 
          return has_field.has_field (2);
        }
      }
    }
  }
}
