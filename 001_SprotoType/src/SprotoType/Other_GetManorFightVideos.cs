/*
 * Defines the request and response messages for GetManorFightVideos, along with the two record
 * types nested in the response that fill its lists. The request holds a manorId, a day split into
 * month, day and year integers, and an isGetTimeList flag. The response has its own manorId,
 * month, day, year and getTimeList, plus a list of videosInfo records and a list of timesInfo
 * year-month-day entries. Every type follows one pattern: a static tag count passed to the base, a
 * decode loop that dispatches on tag numbers, an encode that writes only fields marked present,
 * and setters that mark presence as they store.
 */
using UnityEngine;
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the nested request and response; its constructor sets nothing
    /// and it has no fields.
    /// </summary>
    public class Other_GetManorFightVideos
    {
      public Other_GetManorFightVideos(){}
      public class request : SprotoTypeBase
      {
        /// <summary>
        /// Five tags, 0 to 4. Decode, encode and each setter must use the same number for a field,
        /// because renumbering it in one place but not the others puts the value under a different
        /// name when the other side reads it.
        /// </summary>
        static int max_field_count = 5;
        public request() : base(max_field_count){}
        /// <summary>
        /// Decoding happens inside the constructor, so the object is fully filled when construction
        /// returns; fields absent from the buffer keep their default value and report false from
        /// their Has property.
        /// </summary>
        public request(byte[] buffer) : base(max_field_count, buffer) {
          this.decode ();
        }
        protected override void decode ()
        {
          // read_tag yields -1 once the message has no more fields, which ends the loop; if the
          // same tag were read twice, the second setter call would overwrite the first value.
          int tag = -1;
          while (-1 != (tag = deserialize.read_tag ()))
          {
            switch (tag)
            {
              // The day is carried as three separate integers at tags 1 to 3, in month, day, year
              // order, and each value is stored as given with no range check.
              case 0:
                this.manorId = deserialize.read_integer ();
                break;
              case 1:
                this.month = deserialize.read_integer ();
                break;
              case 2:
                this.day = deserialize.read_integer ();
                break;
              case 3:
                this.year = deserialize.read_integer ();
                break;
              case 4:
                this.isGetTimeList = deserialize.read_boolean ();
                break;
              // Tags beyond 4, for example from a peer with a larger schema, go to
              // read_unknow_data so that decoding carries on with the fields after them.
              default:
                this.deserialize.read_unknow_data ();
                break;
            }
          }
        }
        public override int encode (SprotoStream stream)
        {
          // open must come before any write and close ends the message; the value close returns is
          // what encode hands back to its caller.
          this.serialize.open (stream);
          if (this.has_field.has_field (0))
          {
            this.serialize.write_integer (manorId, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (month, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_integer (day, 2);
          }
          if (this.has_field.has_field (3))
          {
            this.serialize.write_integer (year, 3);
          }
          // isGetTimeList is written with write_boolean. Assigning false still marks tag 4
          // present, so a request with isGetTimeList = false differs on the wire from one that
          // never set it.
          if (this.has_field.has_field (4))
          {
            this.serialize.write_boolean (isGetTimeList, 4);
          }
          return this.serialize.close ();
        }
        /// <summary>
        /// Each property pairs a private backing field with a setter that turns on its presence
        /// bit; the getter never changes presence, so an unset manorId reads as 0 while HasManorId
        /// stays false.
        /// </summary>
        long _manorId;
        public long manorId
        {
          set
          {
            this.has_field.set_field(0, true);
            this._manorId = value;
          }
          get
          {
            return this._manorId;
          }
        }
        public bool HasManorId
        {
          get
          {
            return this.has_field.has_field(0);
          }
        }
        long _month;
        public long month
        {
          set
          {
            this.has_field.set_field(1, true);
            this._month = value;
          }
          get
          {
            return this._month;
          }
        }
        public bool HasMonth
        {
          get
          {
            return this.has_field.has_field(1);
          }
        }
        long _day;
        public long day
        {
          set
          {
            this.has_field.set_field(2, true);
            this._day = value;
          }
          get
          {
            return this._day;
          }
        }
        public bool HasDay
        {
          get
          {
            return this.has_field.has_field(2);
          }
        }
        long _year;
        public long year
        {
          set
          {
            this.has_field.set_field(3, true);
            this._year = value;
          }
          get
          {
            return this._year;
          }
        }
        public bool HasYear
        {
          get
          {
            return this.has_field.has_field(3);
          }
        }
        bool _isGetTimeList;
        public bool isGetTimeList
        {
          set
          {
            this.has_field.set_field(4, true);
            this._isGetTimeList = value;
          }
          get
          {
            return this._isGetTimeList;
          }
        }
        public bool HasIsGetTimeList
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
        /// Seven tags, 0 to 6, in a different order from the request: manorId is tag 4 here but tag
        /// 0 there, and the flag is getTimeList at tag 5 rather than isGetTimeList at tag 4. Values
        /// therefore can't be copied between the two by tag number.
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
                // read_obj_list<videosInfo> builds a list of the nested videosInfo type defined
                // below, and each element's fields follow videosInfo's own tag numbering, not this
                // response's.
                this.videosInfos = deserialize.read_obj_list<videosInfo> ();
                break;
              case 1:
                this.month = deserialize.read_integer ();
                break;
              case 2:
                this.day = deserialize.read_integer ();
                break;
              case 3:
                this.year = deserialize.read_integer ();
                break;
              case 4:
                this.manorId = deserialize.read_integer ();
                break;
              case 5:
                this.getTimeList = deserialize.read_boolean ();
                break;
              case 6:
                // timeList holds timesInfo entries, which number their fields year 0, month 1, day
                // 2, the opposite of the month, day, year order at tags 1 to 3 of this response.
                this.timeList = deserialize.read_obj_list<timesInfo> ();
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
            // The list goes out as the single field at tag 0 and is read back by read_obj_list;
            // the write and the read must name the same element type.
            this.serialize.write_obj<videosInfo> (videosInfos, 0);
          }
          if (this.has_field.has_field (1))
          {
            this.serialize.write_integer (month, 1);
          }
          if (this.has_field.has_field (2))
          {
            this.serialize.write_integer (day, 2);
          }
          if (this.has_field.has_field (3))
          {
            this.serialize.write_integer (year, 3);
          }
          if (this.has_field.has_field (4))
          {
            this.serialize.write_integer (manorId, 4);
          }
          if (this.has_field.has_field (5))
          {
            this.serialize.write_boolean (getTimeList, 5);
          }
          if (this.has_field.has_field (6))
          {
            this.serialize.write_obj<timesInfo> (timeList, 6);
          }
          return this.serialize.close ();
        }
        /// <summary>
        /// The setter stores the list reference it is given, so changes later made to that same
        /// list appear in the next encode without another call to the setter.
        /// </summary>
        List<videosInfo> _videosInfos;
        public List<videosInfo> videosInfos
        {
          set
          {
            this.has_field.set_field(0, true);
            this._videosInfos = value;
          }
          get
          {
            return this._videosInfos;
          }
        }
        public bool HasVideosInfos
        {
          get
          {
            return this.has_field.has_field(0);
          }
        }
        long _month;
        public long month
        {
          set
          {
            this.has_field.set_field(1, true);
            this._month = value;
          }
          get
          {
            return this._month;
          }
        }
        public bool HasMonth
        {
          get
          {
            return this.has_field.has_field(1);
          }
        }
        long _day;
        public long day
        {
          set
          {
            this.has_field.set_field(2, true);
            this._day = value;
          }
          get
          {
            return this._day;
          }
        }
        public bool HasDay
        {
          get
          {
            return this.has_field.has_field(2);
          }
        }
        long _year;
        public long year
        {
          set
          {
            this.has_field.set_field(3, true);
            this._year = value;
          }
          get
          {
            return this._year;
          }
        }
        public bool HasYear
        {
          get
          {
            return this.has_field.has_field(3);
          }
        }
        long _manorId;
        public long manorId
        {
          set
          {
            this.has_field.set_field(4, true);
            this._manorId = value;
          }
          get
          {
            return this._manorId;
          }
        }
        public bool HasManorId
        {
          get
          {
            return this.has_field.has_field(4);
          }
        }
        /// <summary>
        /// getTimeList is a separate field from the request's isGetTimeList, and nothing in this
        /// type reads the request, so it is set on its own by whoever fills the response.
        /// </summary>
        bool _getTimeList;
        public bool getTimeList
        {
          set
          {
            this.has_field.set_field(5, true);
            this._getTimeList = value;
          }
          get
          {
            return this._getTimeList;
          }
        }
        public bool HasGetTimeList
        {
          get
          {
            return this.has_field.has_field(5);
          }
        }
        List<timesInfo> _timeList;
        public List<timesInfo> timeList
        {
          set
          {
            this.has_field.set_field(6, true);
            this._timeList = value;
          }
          get
          {
            return this._timeList;
          }
        }
        public bool HasTimeList
        {
          get
          {
            return this.has_field.has_field(6);
          }
        }
        /// <summary>
        /// Year-month-day entry used as the element type of timeList. It is a full message of its
        /// own, with a count of three and the same presence-bit pattern as the outer types.
        /// </summary>
        public class timesInfo : SprotoTypeBase
        {
          static int max_field_count = 3;
          public timesInfo() : base(max_field_count){}
          public timesInfo(byte[] buffer) : base(max_field_count, buffer) {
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
                  this.year = deserialize.read_integer ();
                  break;
                case 1:
                  this.month = deserialize.read_integer ();
                  break;
                case 2:
                  this.day = deserialize.read_integer ();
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
              this.serialize.write_integer (year, 0);
            }
            if (this.has_field.has_field (1))
            {
              this.serialize.write_integer (month, 1);
            }
            if (this.has_field.has_field (2))
            {
              this.serialize.write_integer (day, 2);
            }
            return this.serialize.close ();
          }
          /// <summary>
          /// Unlike the response's own year at tag 3, year is the first tag here; an entry with
          /// only year set encodes just tag 0.
          /// </summary>
          long _year;
          public long year
          {
            set
            {
              this.has_field.set_field(0, true);
              this._year = value;
            }
            get
            {
              return this._year;
            }
          }
          public bool HasYear
          {
            get
            {
              return this.has_field.has_field(0);
            }
          }
          long _month;
          public long month
          {
            set
            {
              this.has_field.set_field(1, true);
              this._month = value;
            }
            get
            {
              return this._month;
            }
          }
          public bool HasMonth
          {
            get
            {
              return this.has_field.has_field(1);
            }
          }
          long _day;
          public long day
          {
            set
            {
              this.has_field.set_field(2, true);
              this._day = value;
            }
            get
            {
              return this._day;
            }
          }
          public bool HasDay
          {
            get
            {
              return this.has_field.has_field(2);
            }
          }
        }
        /// <summary>
        /// Element type of videosInfos, with fifteen tags: fname, time and turn at tags 0 to 2;
        /// name, image, ride image, number and guild name for the left side at tags 3 to 7; the
        /// same five for the right side at tags 8 to 12; then isLeftWin and manorId.
        /// </summary>
        public class videosInfo : SprotoTypeBase
        {
          /// <summary>
          /// Fifteen tags, 0 to 14. Each right-side field sits exactly five tags after its
          /// left-side counterpart; for example, leftRoleImage is 4 and rightRoleImage is 9.
          /// </summary>
          static int max_field_count = 15;
          public videosInfo() : base(max_field_count){}
          public videosInfo(byte[] buffer) : base(max_field_count, buffer) {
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
                  // Strings use read_string and integers read_integer. The reader for a tag must
                  // match the writer used for it in encode, so changing a field's type means
                  // changing the property, this case and the encode call together.
                  this.fname = deserialize.read_string ();
                  break;
                case 1:
                  this.time = deserialize.read_integer ();
                  break;
                case 2:
                  this.turn = deserialize.read_integer ();
                  break;
                case 3:
                  this.leftRoleName = deserialize.read_string ();
                  break;
                case 4:
                  this.leftRoleImage = deserialize.read_integer ();
                  break;
                case 5:
                  this.leftRoleRideImage = deserialize.read_integer ();
                  break;
                case 6:
                  this.leftRoleNum = deserialize.read_integer ();
                  break;
                case 7:
                  this.leftRoleGuildName = deserialize.read_string ();
                  break;
                case 8:
                  this.rightRoleName = deserialize.read_string ();
                  break;
                case 9:
                  this.rightRoleImage = deserialize.read_integer ();
                  break;
                case 10:
                  this.rightRoleRideImage = deserialize.read_integer ();
                  break;
                case 11:
                  this.rightRoleNum = deserialize.read_integer ();
                  break;
                case 12:
                  this.rightRoleGuildName = deserialize.read_string ();
                  break;
                case 13:
                  // isLeftWin is a plain boolean. A decoded record without tag 13 leaves it false,
                  // and only HasIsLeftWin tells that apart from an explicit false.
                  this.isLeftWin = deserialize.read_boolean ();
                  break;
                case 14:
                  this.manorId = deserialize.read_integer ();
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
            // Fields are written in ascending tag order, 0 to 14, each guarded by its presence
            // bit; a videosInfo built with the default constructor and never assigned encodes with
            // no fields.
            if (this.has_field.has_field (0))
            {
              this.serialize.write_string (fname, 0);
            }
            if (this.has_field.has_field (1))
            {
              this.serialize.write_integer (time, 1);
            }
            if (this.has_field.has_field (2))
            {
              this.serialize.write_integer (turn, 2);
            }
            if (this.has_field.has_field (3))
            {
              this.serialize.write_string (leftRoleName, 3);
            }
            if (this.has_field.has_field (4))
            {
              this.serialize.write_integer (leftRoleImage, 4);
            }
            if (this.has_field.has_field (5))
            {
              this.serialize.write_integer (leftRoleRideImage, 5);
            }
            if (this.has_field.has_field (6))
            {
              this.serialize.write_integer (leftRoleNum, 6);
            }
            if (this.has_field.has_field (7))
            {
              this.serialize.write_string (leftRoleGuildName, 7);
            }
            if (this.has_field.has_field (8))
            {
              this.serialize.write_string (rightRoleName, 8);
            }
            if (this.has_field.has_field (9))
            {
              this.serialize.write_integer (rightRoleImage, 9);
            }
            if (this.has_field.has_field (10))
            {
              this.serialize.write_integer (rightRoleRideImage, 10);
            }
            if (this.has_field.has_field (11))
            {
              this.serialize.write_integer (rightRoleNum, 11);
            }
            if (this.has_field.has_field (12))
            {
              this.serialize.write_string (rightRoleGuildName, 12);
            }
            if (this.has_field.has_field (13))
            {
              this.serialize.write_boolean (isLeftWin, 13);
            }
            if (this.has_field.has_field (14))
            {
              this.serialize.write_integer (manorId, 14);
            }
            return this.serialize.close ();
          }
          /// <summary>
          /// String fields keep the reference as assigned and mark presence whether or not the
          /// string is empty, so an empty fname is still written at tag 0.
          /// </summary>
          string _fname;
          public string fname
          {
            set
            {
              this.has_field.set_field(0, true);
              this._fname = value;
            }
            get
            {
              return this._fname;
            }
          }
          public bool HasFname
          {
            get
            {
              return this.has_field.has_field(0);
            }
          }
          long _time;
          public long time
          {
            set
            {
              this.has_field.set_field(1, true);
              this._time = value;
            }
            get
            {
              return this._time;
            }
          }
          public bool HasTime
          {
            get
            {
              return this.has_field.has_field(1);
            }
          }
          long _turn;
          public long turn
          {
            set
            {
              this.has_field.set_field(2, true);
              this._turn = value;
            }
            get
            {
              return this._turn;
            }
          }
          public bool HasTurn
          {
            get
            {
              return this.has_field.has_field(2);
            }
          }
          string _leftRoleName;
          public string leftRoleName
          {
            set
            {
              this.has_field.set_field(3, true);
              this._leftRoleName = value;
            }
            get
            {
              return this._leftRoleName;
            }
          }
          public bool HasLeftRoleName
          {
            get
            {
              return this.has_field.has_field(3);
            }
          }
          long _leftRoleImage;
          public long leftRoleImage
          {
            set
            {
              this.has_field.set_field(4, true);
              this._leftRoleImage = value;
            }
            get
            {
              return this._leftRoleImage;
            }
          }
          public bool HasLeftRoleImage
          {
            get
            {
              return this.has_field.has_field(4);
            }
          }
          long _leftRoleRideImage;
          public long leftRoleRideImage
          {
            set
            {
              this.has_field.set_field(5, true);
              this._leftRoleRideImage = value;
            }
            get
            {
              return this._leftRoleRideImage;
            }
          }
          public bool HasLeftRoleRideImage
          {
            get
            {
              return this.has_field.has_field(5);
            }
          }
          long _leftRoleNum;
          public long leftRoleNum
          {
            set
            {
              this.has_field.set_field(6, true);
              this._leftRoleNum = value;
            }
            get
            {
              return this._leftRoleNum;
            }
          }
          public bool HasLeftRoleNum
          {
            get
            {
              return this.has_field.has_field(6);
            }
          }
          string _leftRoleGuildName;
          public string leftRoleGuildName
          {
            set
            {
              this.has_field.set_field(7, true);
              this._leftRoleGuildName = value;
            }
            get
            {
              return this._leftRoleGuildName;
            }
          }
          public bool HasLeftRoleGuildName
          {
            get
            {
              return this.has_field.has_field(7);
            }
          }
          string _rightRoleName;
          public string rightRoleName
          {
            set
            {
              this.has_field.set_field(8, true);
              this._rightRoleName = value;
            }
            get
            {
              return this._rightRoleName;
            }
          }
          public bool HasRightRoleName
          {
            get
            {
              return this.has_field.has_field(8);
            }
          }
          long _rightRoleImage;
          public long rightRoleImage
          {
            set
            {
              this.has_field.set_field(9, true);
              this._rightRoleImage = value;
            }
            get
            {
              return this._rightRoleImage;
            }
          }
          public bool HasRightRoleImage
          {
            get
            {
              return this.has_field.has_field(9);
            }
          }
          long _rightRoleRideImage;
          public long rightRoleRideImage
          {
            set
            {
              this.has_field.set_field(10, true);
              this._rightRoleRideImage = value;
            }
            get
            {
              return this._rightRoleRideImage;
            }
          }
          public bool HasRightRoleRideImage
          {
            get
            {
              return this.has_field.has_field(10);
            }
          }
          long _rightRoleNum;
          public long rightRoleNum
          {
            set
            {
              this.has_field.set_field(11, true);
              this._rightRoleNum = value;
            }
            get
            {
              return this._rightRoleNum;
            }
          }
          public bool HasRightRoleNum
          {
            get
            {
              return this.has_field.has_field(11);
            }
          }
          string _rightRoleGuildName;
          public string rightRoleGuildName
          {
            set
            {
              this.has_field.set_field(12, true);
              this._rightRoleGuildName = value;
            }
            get
            {
              return this._rightRoleGuildName;
            }
          }
          public bool HasRightRoleGuildName
          {
            get
            {
              return this.has_field.has_field(12);
            }
          }
          bool _isLeftWin;
          public bool isLeftWin
          {
            set
            {
              this.has_field.set_field(13, true);
              this._isLeftWin = value;
            }
            get
            {
              return this._isLeftWin;
            }
          }
          public bool HasIsLeftWin
          {
            get
            {
              return this.has_field.has_field(13);
            }
          }
          /// <summary>
          /// manorId is tag 14 here, while the enclosing response uses tag 4 and the request tag 0
          /// for a field of the same name; each type's numbering stands alone.
          /// </summary>
          long _manorId;
          public long manorId
          {
            set
            {
              this.has_field.set_field(14, true);
              this._manorId = value;
            }
            get
            {
              return this._manorId;
            }
          }
          public bool HasManorId
          {
            get
            {
              return this.has_field.has_field(14);
            }
          }
        }
      }
    }
}
