/*
 * Defines a request and response pair whose fields mostly match by name: both hold type, page,
 * groupIndex, petImage and priceType at tags 0, 3, 4, 5 and 6. They differ at tags 1 and 2, where
 * the request carries shopBoothNameId and an extra string and the response carries a goodId list
 * and a maxPage. Construction from a buffer decodes at once, setters mark presence for each tag,
 * and encode writes only the marked tags in ascending order.
 */
using UnityEngine;
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the nested request and response types and holds no state.
    /// </summary>
    public class Other_GetNewShopBoothGoodType
    {
      public Other_GetNewShopBoothGoodType(){}
      public class request : SprotoTypeBase
      {
        /// <summary>
        /// Seven tags, 0 to 6; the count equals the number of defined tags and is passed to the
        /// base together with any buffer.
        /// </summary>
        static int max_field_count = 7;
        public request() : base(max_field_count){}
        public request(byte[] buffer) : base(max_field_count, buffer) {
          this.decode ();
        }
        /// <summary>
        /// Each recognised tag goes through its property setter rather than the backing field, and
        /// that is what makes the matching Has property true after decoding.
        /// </summary>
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
                this.shopBoothNameId = deserialize.read_integer ();
                break;
              case 2:
                this.extra = deserialize.read_string ();
                break;
              case 3:
                this.page = deserialize.read_integer ();
                break;
              case 4:
                // groupIndex, petImage and priceType use the same tags here as in the response, 4,
                // 5 and 6, so they are the only fields besides type and page whose numbers line up
                // across the pair.
                this.groupIndex = deserialize.read_integer ();
                break;
              case 5:
                this.petImage = deserialize.read_integer ();
                break;
              case 6:
                this.priceType = deserialize.read_integer ();
                break;
              default:
                this.deserialize.read_unknow_data ();
                break;
            }
          }
        }
        /// <summary>
        /// Example: a request with type = 2 and page = 0 writes tags 0 and 3. page 0 is still sent
        /// because its setter ran, while tags 1, 2, 4, 5 and 6 are skipped.
        /// </summary>
        public override int encode (SprotoStream stream)
        {
          this.serialize.open (stream);
          if (this.has_field.has_field (0))
          {
            this.serialize.write_integer (type, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (shopBoothNameId, 1);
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
            this.serialize.write_integer (groupIndex, 4);
          }
          if (this.has_field.has_field (5))
          {
            this.serialize.write_integer (petImage, 5);
          }
          if (this.has_field.has_field (6))
          {
            this.serialize.write_integer (priceType, 6);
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
        long _shopBoothNameId;
        public long shopBoothNameId
        {
          set
          {
            this.has_field.set_field(1, true);
            this._shopBoothNameId = value;
          }
          get
          {
            return this._shopBoothNameId;
          }
        }
        public bool HasShopBoothNameId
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
        long _groupIndex;
        public long groupIndex
        {
          set
          {
            this.has_field.set_field(4, true);
            this._groupIndex = value;
          }
          get
          {
            return this._groupIndex;
          }
        }
        public bool HasGroupIndex
        {
          get
          {
            return this.has_field.has_field(4);
          }
        }
        long _petImage;
        public long petImage
        {
          set
          {
            this.has_field.set_field(5, true);
            this._petImage = value;
          }
          get
          {
            return this._petImage;
          }
        }
        public bool HasPetImage
        {
          get
          {
            return this.has_field.has_field(5);
          }
        }
        long _priceType;
        public long priceType
        {
          set
          {
            this.has_field.set_field(6, true);
            this._priceType = value;
          }
          get
          {
            return this._priceType;
          }
        }
        public bool HasPriceType
        {
          get
          {
            return this.has_field.has_field(6);
          }
        }
      }
      public class response : SprotoTypeBase
      {
        /// <summary>
        /// Also seven tags, 0 to 6, matching the request in count but not in meaning at tags 1 and
        /// 2.
        /// </summary>
        static int max_field_count = 7;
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
                // goodId is a list here, read with read_integer_list, while the
                // GetNewShopBoothGoodInfo request carries a single integer under the same name.
                this.goodId = deserialize.read_integer_list ();
                break;
              case 2:
                this.maxPage = deserialize.read_integer ();
                break;
              case 3:
                this.page = deserialize.read_integer ();
                break;
              case 4:
                this.groupIndex = deserialize.read_integer ();
                break;
              case 5:
                this.petImage = deserialize.read_integer ();
                break;
              case 6:
                this.priceType = deserialize.read_integer ();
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
            // The list is written with write_integer, the same call name used for single integers;
            // the argument's type, List<long> here, picks which overload runs.
            this.serialize.write_integer (goodId, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_integer (maxPage, 2);
          }
          if (this.has_field.has_field (3))
          {
            this.serialize.write_integer (page, 3);
          }
          if (this.has_field.has_field (4))
          {
            this.serialize.write_integer (groupIndex, 4);
          }
          if (this.has_field.has_field (5))
          {
            this.serialize.write_integer (petImage, 5);
          }
          if (this.has_field.has_field (6))
          {
            this.serialize.write_integer (priceType, 6);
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
        /// <summary>
        /// Holds whatever list was assigned or decoded; with no tag 1 in the buffer it stays null
        /// and HasGoodId stays false.
        /// </summary>
        List<long> _goodId;
        public List<long> goodId
        {
          set
          {
            this.has_field.set_field(1, true);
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
            return this.has_field.has_field(1);
          }
        }
        /// <summary>
        /// maxPage and page are independent fields that nothing here relates, so a caller paging
        /// forward has to compare page with maxPage itself.
        /// </summary>
        long _maxPage;
        public long maxPage
        {
          set
          {
            this.has_field.set_field(2, true);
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
        long _groupIndex;
        public long groupIndex
        {
          set
          {
            this.has_field.set_field(4, true);
            this._groupIndex = value;
          }
          get
          {
            return this._groupIndex;
          }
        }
        public bool HasGroupIndex
        {
          get
          {
            return this.has_field.has_field(4);
          }
        }
        long _petImage;
        public long petImage
        {
          set
          {
            this.has_field.set_field(5, true);
            this._petImage = value;
          }
          get
          {
            return this._petImage;
          }
        }
        public bool HasPetImage
        {
          get
          {
            return this.has_field.has_field(5);
          }
        }
        /// <summary>
        /// priceType is the last tag, 6. Adding a field after it means using tag 7 in decode,
        /// encode and set_field, and raising max_field_count to 8.
        /// </summary>
        long _priceType;
        public long priceType
        {
          set
          {
            this.has_field.set_field(6, true);
            this._priceType = value;
          }
          get
          {
            return this._priceType;
          }
        }
        public bool HasPriceType
        {
          get
          {
            return this.has_field.has_field(6);
          }
        }
      }
    }
}
