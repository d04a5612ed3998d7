/*
 * Defines a request and response pair for paged goods data. The request holds a goodId, a
 * priceOrder, an extra string, a page and a type; the response holds a type, a maxPage, a page and
 * a list of newshopTypeListInfo objects. Both sides decode in their byte-buffer constructor and
 * encode only the fields whose setters have run, so an object built with the default constructor
 * and never assigned encodes with no fields.
 */
using UnityEngine;
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
    public class Other_GetNewShopBoothGoodInfo
    {
      public Other_GetNewShopBoothGoodInfo(){}
      public class request : SprotoTypeBase
      {
        /// <summary>
        /// Five tags, 0 to 4. type sits at tag 4 here but at tag 0 in the response, and page at tag
        /// 3 here but tag 2 there, so the two sides share names but not numbers.
        /// </summary>
        static int max_field_count = 5;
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
              case 0:
                this.goodId = deserialize.read_integer ();
                break;
              case 1:
                this.priceOrder = deserialize.read_integer ();
                break;
              case 2:
                // extra is stored exactly as decoded, including an empty string, and HasExtra
                // turns true either way.
                this.extra = deserialize.read_string ();
                break;
              case 3:
                this.page = deserialize.read_integer ();
                break;
              case 4:
                this.type = deserialize.read_integer ();
                break;
              default:
                this.deserialize.read_unknow_data ();
                break;
            }
          }
        }
        /// <summary>
        /// Example: after goodId = 7 and page = 1, only tags 0 and 3 are written; priceOrder, extra
        /// and type are left out rather than sent as 0 or empty.
        /// </summary>
        public override int encode (SprotoStream stream)
        {
          this.serialize.open (stream);
          if (this.has_field.has_field (0))
          {
            this.serialize.write_integer (goodId, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (priceOrder, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_string (extra, 2);
          }
          if (this.has_field.has_field (3))
          {
            this.serialize.write_integer (page, 3);
          }
          if (this.has_field.has_field (4))
          {
            this.serialize.write_integer (type, 4);
          }
          return this.serialize.close ();
        }
        long _goodId;
        public long goodId
        {
          set
          {
            this.has_field.set_field(0, true);
            this._goodId = value;
          }
          get
          {
            return this._goodId;
          }
        }
        public bool HasGoodId
        {
          get
          {
            return this.has_field.has_field(0);
          }
        }
        long _priceOrder;
        public long priceOrder
        {
          set
          {
            this.has_field.set_field(1, true);
            this._priceOrder = value;
          }
          get
          {
            return this._priceOrder;
          }
        }
        public bool HasPriceOrder
        {
          get
          {
            return this.has_field.has_field(1);
          }
        }
        string _extra;
        public string extra
        {
          set
          {
            this.has_field.set_field(2, true);
            this._extra = value;
          }
          get
          {
            return this._extra;
          }
        }
        public bool HasExtra
        {
          get
          {
            return this.has_field.has_field(2);
          }
        }
        long _page;
        public long page
        {
          set
          {
            this.has_field.set_field(3, true);
            this._page = value;
          }
          get
          {
            return this._page;
          }
        }
        public bool HasPage
        {
          get
          {
            return this.has_field.has_field(3);
          }
        }
        long _type;
        public long type
        {
          set
          {
            this.has_field.set_field(4, true);
            this._type = value;
          }
          get
          {
            return this._type;
          }
        }
        public bool HasType
        {
          get
          {
            return this.has_field.has_field(4);
          }
        }
      }
      public class response : SprotoTypeBase
      {
        /// <summary>
        /// Four tags, 0 to 3, with the list last. page and maxPage are separate integers, and
        /// nothing here checks that page stays within maxPage.
        /// </summary>
        static int max_field_count = 4;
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
                this.type = deserialize.read_integer ();
                break;
              case 1:
                this.maxPage = deserialize.read_integer ();
                break;
              case 2:
                this.page = deserialize.read_integer ();
                break;
              case 3:
                // The element type newshopTypeListInfo is read here with read_obj_list and written
                // in encode with write_obj under tag 3; both calls must name the same type.
                this.newshopGoodInfo = deserialize.read_obj_list<newshopTypeListInfo> ();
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
          if (this.has_field.has_field (0))
          {
            this.serialize.write_integer (type, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (maxPage, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_integer (page, 2);
          }
          if (this.has_field.has_field (3))
          {
            this.serialize.write_obj<newshopTypeListInfo> (newshopGoodInfo, 3);
          }
          return this.serialize.close ();
        }
        long _type;
        public long type
        {
          set
          {
            this.has_field.set_field(0, true);
            this._type = value;
          }
          get
          {
            return this._type;
          }
        }
        public bool HasType
        {
          get
          {
            return this.has_field.has_field(0);
          }
        }
        long _maxPage;
        public long maxPage
        {
          set
          {
            this.has_field.set_field(1, true);
            this._maxPage = value;
          }
          get
          {
            return this._maxPage;
          }
        }
        public bool HasMaxPage
        {
          get
          {
            return this.has_field.has_field(1);
          }
        }
        long _page;
        public long page
        {
          set
          {
            this.has_field.set_field(2, true);
            this._page = value;
          }
          get
          {
            return this._page;
          }
        }
        public bool HasPage
        {
          get
          {
            return this.has_field.has_field(2);
          }
        }
        /// <summary>
        /// Stored by reference. A decoded response with no tag 3 leaves this null and
        /// HasNewshopGoodInfo false, so reading the list then gives null.
        /// </summary>
        List<newshopTypeListInfo> _newshopGoodInfo;
        public List<newshopTypeListInfo> newshopGoodInfo
        {
          set
          {
            this.has_field.set_field(3, true);
            this._newshopGoodInfo = value;
          }
          get
          {
            return this._newshopGoodInfo;
          }
        }
        public bool HasNewshopGoodInfo
        {
          get
          {
            return this.has_field.has_field(3);
          }
        }
      }
    }
}
