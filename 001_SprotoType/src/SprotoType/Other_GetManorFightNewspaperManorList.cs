/*
 * Defines a message pair: a request with no fields and a response that holds a list of manor ids
 * and two single integers. Each side can be built empty and filled through its setters before
 * encode, or built from a received byte buffer, in which case the constructor decodes at once.
 * Setters record a presence bit for each tag, encode writes only the tags whose bit is set, and
 * the Has properties read those same bits.
 */
using UnityEngine;
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the nested request and response types; it holds no fields of its
    /// own.
    /// </summary>
    public class Other_GetManorFightNewspaperManorList
    {
      public Other_GetManorFightNewspaperManorList(){}
      public class request : SprotoTypeBase
      {
        /// <summary>
        /// Zero because the request defines no tags, so decode hands every tag it meets to
        /// read_unknow_data and encode emits only the open and close of an empty message.
        /// </summary>
        static int max_field_count = 0;
        public request() : base(max_field_count){}
        public request(byte[] buffer) : base(max_field_count, buffer) {
          this.decode ();
        }
        protected override void decode ()
        {
          int tag = -1;
          while (-1 != (tag = deserialize.read_tag ()))
          {
            switch (tag)
            {
              default:
                this.deserialize.read_unknow_data ();
                break;
            }
          }
        }
        public override int encode (SprotoStream stream)
        {
          this.serialize.open (stream);
          return this.serialize.close ();
        }
      }
      public class response : SprotoTypeBase
      {
        /// <summary>
        /// Three tags, 0 to 2, are defined below, and the count passed to the base is the highest
        /// tag plus one; a new field needs a new tag in decode, encode and set_field as well as a
        /// larger count.
        /// </summary>
        static int max_field_count = 3;
        public response() : base(max_field_count){}
        public response(byte[] buffer) : base(max_field_count, buffer) {
          this.decode ();
        }
        protected override void decode ()
        {
          int tag = -1;
          while (-1 != (tag = deserialize.read_tag ()))
          {
            switch (tag)
            {
              case 0:
                // The value goes through the property setter, so a decoded list also sets presence
                // bit 0 and a later encode of the same object writes it back.
                this.manorIdList = deserialize.read_integer_list ();
                break;
              case 1:
                this.newBeginDate = deserialize.read_integer ();
                break;
              case 2:
                this.newManorId = deserialize.read_integer ();
                break;
              default:
                this.deserialize.read_unknow_data ();
                break;
            }
          }
        }
        public override int encode (SprotoStream stream)
        {
          this.serialize.open (stream);
          // A field set to its default, such as newManorId = 0, still counts as present and is
          // written; only fields that were never assigned are left out.
          if (this.has_field.has_field (0))
          {
            this.serialize.write_integer (manorIdList, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (newBeginDate, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_integer (newManorId, 2);
          }
          return this.serialize.close ();
        }
        List<long> _manorIdList;
        public List<long> manorIdList
        {
          set
          {
            this.has_field.set_field(0, true);
            this._manorIdList = value;
          }
          get
          {
            return this._manorIdList;
          }
        }
        public bool HasManorIdList
        {
          get
          {
            return this.has_field.has_field(0);
          }
        }
        long _newBeginDate;
        public long newBeginDate
        {
          set
          {
            this.has_field.set_field(1, true);
            this._newBeginDate = value;
          }
          get
          {
            return this._newBeginDate;
          }
        }
        public bool HasNewBeginDate
        {
          get
          {
            return this.has_field.has_field(1);
          }
        }
        long _newManorId;
        public long newManorId
        {
          set
          {
            this.has_field.set_field(2, true);
            this._newManorId = value;
          }
          get
          {
            return this._newManorId;
          }
        }
        public bool HasNewManorId
        {
          get
          {
            return this.has_field.has_field(2);
          }
        }
      }
    }
}
