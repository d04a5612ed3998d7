/*
 * Defines the message types exchanged by a handful of request/response calls, each outer class
 * grouping a request and, for three of them, a response, and each inner class deriving from
 * SprotoTypeBase. Every property setter stores its value and also raises the presence flag for its
 * tag number in the shared has_field set, and the matching HasX property reads that flag back.
 * encode opens the serializer, writes only the flagged fields in ascending tag order and returns
 * what close reports. decode pulls tags until read_tag gives -1, routes each known tag through the
 * property setter so the flag is raised, and skips unknown tags. The nested record types are
 * carried inside responses as one object or as object lists.
 */
namespace SprotoType
{
  using Sproto;
  using System.Collections.Generic;

  /// <summary>
  /// Groups one request and one response; the outer class holds no state of its own and only gives
  /// the pair a shared name. The request carries a date split into three integers, a flag, and two
  /// indexes. The response repeats those same names but numbers them with different tags and adds
  /// two lists of nested records.
  /// </summary>
  public class RandomPkRec_GetRandomPkVideos
  {
      /// <summary>
      /// Request message with six tags, 0 to 5: month, day, year, isGetTimeList, beginIndex,
      /// lastIndex. Any value left unassigned is neither flagged nor written by encode.
      /// </summary>
      public class request : SprotoTypeBase
      {
          /// <summary>
          /// Equals the number of tags, 0 through 5, that decode and encode handle in this class;
          /// it is handed to the base constructor and a new tag here goes together with a raised
          /// count.
          /// </summary>
          private static int max_field_count = 6;
          /// <summary>
          /// Builds an instance to fill through the setters before calling encode; this constructor
          /// raises no presence flag itself.
          /// </summary>
          public request() : base(max_field_count) { }
          /// <summary>
          /// C# runs the base constructor, which receives the buffer, before this body calls
          /// decode, so the properties are already filled and flagged when the constructor returns.
          /// </summary>
          public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }

          /// <summary>
          /// Reads tags until read_tag returns -1 and assigns each known one through its setter, so
          /// the Has flag follows what arrived. Example: a buffer holding only tags 0 and 3 leaves
          /// month and isGetTimeList set and HasDay, HasYear, HasBeginIndex and HasLastIndex false.
          /// If one tag arrives twice, the later assignment overwrites the earlier value.
          /// </summary>
          protected override void decode ()
          {
              // The -1 start value is only a placeholder; the loop condition overwrites it before
              // the switch ever reads it.
              int tag = -1;
              while (-1 != (tag = deserialize.read_tag()))
              {
                  switch (tag)
                 {
                      // Tag 0 is month in this request, while the response below uses tag 1 for
                      // month; the numbers are per class and must not be copied across.
                      case 0:
                          this.month = deserialize.read_integer ();
                         break;
                      case 1:
                          this.day = deserialize.read_integer ();
                         break;
                      case 2:
                          this.year = deserialize.read_integer ();
                         break;
                      case 3:
                          // Tag 3 is read as a boolean, not an integer; the writer uses
                          // write_boolean for the same tag, and both sides must agree on the kind.
                          this.isGetTimeList = deserialize.read_boolean ();
                         break;
                      case 4:
                          this.beginIndex = deserialize.read_integer ();
                         break;
                      case 5:
                          this.lastIndex = deserialize.read_integer ();
                         break;
                     // Tags this switch does not list are consumed by read_unknow_data so that the
                     // next read_tag starts at the following field and the loop can go on.
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes the flagged fields in tag order 0 to 5 between open and close. Example: after
         /// month = 5 and beginIndex = 0, tags 0 and 4 are written; beginIndex is written even
         /// though it is zero, because its setter raised the flag, while day, never assigned, is
         /// left out.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             // open must come before any write call and close must end the sequence; each encode
             // in this file follows that order.
             this.serialize.open (stream);
              if (this.has_field.has_field (0)) {
                 this.serialize.write_integer (this.month, 0);
             }
              if (this.has_field.has_field (1)) {
                 this.serialize.write_integer (this.day, 1);
             }
              if (this.has_field.has_field (2)) {
                 this.serialize.write_integer (this.year, 2);
             }
              if (this.has_field.has_field (3)) {
                 this.serialize.write_boolean (this.isGetTimeList, 3);
             }
              if (this.has_field.has_field (4)) {
                 this.serialize.write_integer (this.beginIndex, 4);
             }
              if (this.has_field.has_field (5)) {
                 this.serialize.write_integer (this.lastIndex, 5);
             }
             // The int returned by close is passed straight back to the caller without being
             // changed here.
             return this.serialize.close ();
         }

         /// <summary>
         /// Backing field for tag 0; until a value is assigned or decoded it holds the default 0,
         /// so only HasMonth tells an absent month from a month of zero.
         /// </summary>
         private long _month;
         public long month  
         {
               get {
                   return this._month;
               }
               // The setter raises the flag for every assignment, including 0, and no member in
               // this file lowers it again, so a field once set stays in every later encode.
               set {
                   this.has_field.set_field(0, true);
                   this._month = value;
               }
         }
         /// <summary>
         /// Reads only the flag for tag 0; it says whether month was assigned or decoded, not
         /// whether its value is nonzero.
         /// </summary>
         public bool HasMonth  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
         private long _day;
         public long day  
         {
               get {
                   return this._day;
               }
               set {
                   this.has_field.set_field(1, true);
                   this._day = value;
               }
         }
         public bool HasDay  
         {
               get {
                   return this.has_field.has_field(1);
               }
         }
         private long _year;
         public long year  
         {
               get {
                   return this._year;
               }
               set {
                   this.has_field.set_field(2, true);
                   this._year = value;
               }
         }
         public bool HasYear  
         {
               get {
                   return this.has_field.has_field(2);
               }
         }
         /// <summary>
         /// A false value and an absent value look the same through the getter; HasIsGetTimeList is
         /// the only way to tell them apart.
         /// </summary>
         private bool _isGetTimeList;
         public bool isGetTimeList  
         {
               get {
                   return this._isGetTimeList;
               }
               set {
                   this.has_field.set_field(3, true);
                   this._isGetTimeList = value;
               }
         }
         public bool HasIsGetTimeList  
         {
               get {
                   return this.has_field.has_field(3);
               }
         }
         /// <summary>
         /// beginIndex at tag 4 and lastIndex at tag 5 are plain 64-bit integers; nothing in this
         /// class checks their order or range before writing them.
         /// </summary>
         private long _beginIndex;
         public long beginIndex  
         {
               get {
                   return this._beginIndex;
               }
               set {
                   this.has_field.set_field(4, true);
                   this._beginIndex = value;
               }
         }
         public bool HasBeginIndex  
         {
               get {
                   return this.has_field.has_field(4);
               }
         }
         private long _lastIndex;
         public long lastIndex  
         {
               get {
                   return this._lastIndex;
               }
               set {
                   this.has_field.set_field(5, true);
                   this._lastIndex = value;
               }
         }
         public bool HasLastIndex  
         {
               get {
                   return this.has_field.has_field(5);
               }
         }
     }

     /// <summary>
     /// Response message with eight tags: videosInfos at 0, month 1, day 2, year 3, timeList 4,
     /// isGetTimeList 5, beginIndex 6, lastIndex 7. Each request field name here sits one or two
     /// tags higher than in the request, because the list fields take tags 0 and 4.
     /// </summary>
     public class response : SprotoTypeBase
     {
        /// <summary>
        /// Equals the eight tags, 0 through 7, that this response's decode and encode switch on.
        /// </summary>
        static int max_field_count = 8;
        public response() : base(max_field_count) { }
        /// <summary>
        /// The base constructor receives the buffer first, then decode fills the lists and
        /// integers, so the response is complete once construction returns.
        /// </summary>
        public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }

         /// <summary>
         /// Nested date record carried in the response's timeList; its tags run year 0, month 1,
         /// day 2, the reverse of the request, where month is 0 and year is 2.
         /// </summary>
         public class timesInfo : SprotoTypeBase
         {
            /// <summary>
            /// Equals the three tags, 0 to 2, this record handles.
            /// </summary>
            static int max_field_count = 3;
            public timesInfo() : base(max_field_count) { }
            public timesInfo(byte[] buffer) : base(max_field_count, buffer) { decode(); }

             /// <summary>
             /// Same loop as the outer types: each known tag goes through its setter, -1 ends the
             /// loop, and unknown tags are skipped.
             /// </summary>
             protected override void decode ()
             {
                 int tag = -1;
                 while (-1 != (tag = deserialize.read_tag()))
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
                             deserialize.read_unknow_data ();
                             break;
                     }
                 }
             }

             /// <summary>
             /// Writes year, month and day in tag order, each only when its flag is set, so a
             /// record with only year assigned encodes a single field.
             /// </summary>
             public override int encode (SprotoStream stream)
             {
                 this.serialize.open (stream);
                 if (this.has_field.has_field (0)) {
                     this.serialize.write_integer (this.year, 0);
                 }
                 if (this.has_field.has_field (1)) {
                     this.serialize.write_integer (this.month, 1);
                 }
                 if (this.has_field.has_field (2)) {
                     this.serialize.write_integer (this.day, 2);
                 }
                 return this.serialize.close ();
             }

             /// <summary>
             /// Backing field for tag 0 of the record; reads as 0 until set, so HasYear is needed
             /// to tell a missing year from zero.
             /// </summary>
             private long _year;
             public long year  
             {
                   get {
                       return this._year;
                   }
                   set {
                       this.has_field.set_field(0, true);
                       this._year = value;
                   }
             }
             public bool HasYear  
             {
                   get {
                       return this.has_field.has_field(0);
                   }
             }
             private long _month;
             public long month  
             {
                   get {
                       return this._month;
                   }
                   set {
                       this.has_field.set_field(1, true);
                       this._month = value;
                   }
             }
             public bool HasMonth  
             {
                   get {
                       return this.has_field.has_field(1);
                   }
             }
             private long _day;
             public long day  
             {
                   get {
                       return this._day;
                   }
                   set {
                       this.has_field.set_field(2, true);
                       this._day = value;
                   }
             }
             public bool HasDay  
             {
                   get {
                       return this.has_field.has_field(2);
                   }
             }
         }

         /// <summary>
         /// Nested record for one entry in the response's videosInfos list, with fifteen tags, 0 to
         /// 14. Tags 3 to 7 hold the left side's name, image, ride image, number and guild name,
         /// and tags 8 to 12 hold the same five for the right side, so each right tag equals its
         /// left tag plus 5, e.g. leftRoleImage 4 and rightRoleImage 9.
         /// </summary>
         public class videosInfo : SprotoTypeBase
         {
            /// <summary>
            /// Equals the fifteen tags, 0 to 14, handled by decode and encode.
            /// </summary>
            static int max_field_count = 15;
            public videosInfo() : base(max_field_count) { }
            public videosInfo(byte[] buffer) : base(max_field_count, buffer) { decode(); }

             /// <summary>
             /// Five tags are strings (0, 3, 7, 8, 12), tag 13 is a boolean and the other nine are
             /// integers; the read call chosen for each tag must match the write call used for it
             /// in encode.
             /// </summary>
             protected override void decode ()
             {
                 int tag = -1;
                 while (-1 != (tag = deserialize.read_tag()))
                 {
                     switch (tag)
                     {
                         case 0:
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
                             this.isLeftWin = deserialize.read_boolean ();
                             break;
                         case 14:
                             this.manorId = deserialize.read_integer ();
                             break;
                         // Unknown tags are skipped so that a buffer with more fields than the
                         // fifteen listed still decodes the known ones.
                         default:
                             deserialize.read_unknow_data ();
                             break;
                     }
                 }
             }

             /// <summary>
             /// Writes up to fifteen fields in ascending tag order, each guarded by its own flag.
             /// Example: a record with only fname and isLeftWin set writes tag 0 as a string and
             /// tag 13 as a boolean, and nothing else.
             /// </summary>
             public override int encode (SprotoStream stream)
             {
                 this.serialize.open (stream);
                 if (this.has_field.has_field (0)) {
                     this.serialize.write_string (this.fname, 0);
                 }
                 if (this.has_field.has_field (1)) {
                     this.serialize.write_integer (this.time, 1);
                 }
                 if (this.has_field.has_field (2)) {
                     this.serialize.write_integer (this.turn, 2);
                 }
                 if (this.has_field.has_field (3)) {
                     this.serialize.write_string (this.leftRoleName, 3);
                 }
                 if (this.has_field.has_field (4)) {
                     this.serialize.write_integer (this.leftRoleImage, 4);
                 }
                 if (this.has_field.has_field (5)) {
                     this.serialize.write_integer (this.leftRoleRideImage, 5);
                 }
                 if (this.has_field.has_field (6)) {
                     this.serialize.write_integer (this.leftRoleNum, 6);
                 }
                 if (this.has_field.has_field (7)) {
                     this.serialize.write_string (this.leftRoleGuildName, 7);
                 }
                 if (this.has_field.has_field (8)) {
                     this.serialize.write_string (this.rightRoleName, 8);
                 }
                 if (this.has_field.has_field (9)) {
                     this.serialize.write_integer (this.rightRoleImage, 9);
                 }
                 if (this.has_field.has_field (10)) {
                     this.serialize.write_integer (this.rightRoleRideImage, 10);
                 }
                 if (this.has_field.has_field (11)) {
                     this.serialize.write_integer (this.rightRoleNum, 11);
                 }
                 if (this.has_field.has_field (12)) {
                     this.serialize.write_string (this.rightRoleGuildName, 12);
                 }
                 if (this.has_field.has_field (13)) {
                     this.serialize.write_boolean (this.isLeftWin, 13);
                 }
                 if (this.has_field.has_field (14)) {
                     this.serialize.write_integer (this.manorId, 14);
                 }
                 return this.serialize.close ();
             }

             /// <summary>
             /// String backing field for tag 0; it is null until assigned, and assigning null
             /// through the setter still raises the flag.
             /// </summary>
             private string _fname;
             public string fname  
             {
                   get {
                       return this._fname;
                   }
                   set {
                       this.has_field.set_field(0, true);
                       this._fname = value;
                   }
             }
             public bool HasFname  
             {
                   get {
                       return this.has_field.has_field(0);
                   }
             }
             /// <summary>
             /// Integer at tag 1, read and written as an integer like the other numeric fields.
             /// </summary>
             private long _time;
             public long time  
             {
                   get {
                       return this._time;
                   }
                   set {
                       this.has_field.set_field(1, true);
                       this._time = value;
                   }
             }
             public bool HasTime  
             {
                   get {
                       return this.has_field.has_field(1);
                   }
             }
             private long _turn;
             public long turn  
             {
                   get {
                       return this._turn;
                   }
                   set {
                       this.has_field.set_field(2, true);
                       this._turn = value;
                   }
             }
             public bool HasTurn  
             {
                   get {
                       return this.has_field.has_field(2);
                   }
             }
             /// <summary>
             /// First of the left-side group, tags 3 to 7; its right-side counterpart rightRoleName
             /// sits at tag 8.
             /// </summary>
             private string _leftRoleName;
             public string leftRoleName  
             {
                   get {
                       return this._leftRoleName;
                   }
                   set {
                       this.has_field.set_field(3, true);
                       this._leftRoleName = value;
                   }
             }
             public bool HasLeftRoleName  
             {
                   get {
                       return this.has_field.has_field(3);
                   }
             }
             /// <summary>
             /// Left-side integer at tag 4; the mirrored rightRoleImage uses tag 9.
             /// </summary>
             private long _leftRoleImage;
             public long leftRoleImage  
             {
                   get {
                       return this._leftRoleImage;
                   }
                   set {
                       this.has_field.set_field(4, true);
                       this._leftRoleImage = value;
                   }
             }
             public bool HasLeftRoleImage  
             {
                   get {
                       return this.has_field.has_field(4);
                   }
             }
             private long _leftRoleRideImage;
             public long leftRoleRideImage  
             {
                   get {
                       return this._leftRoleRideImage;
                   }
                   set {
                       this.has_field.set_field(5, true);
                       this._leftRoleRideImage = value;
                   }
             }
             public bool HasLeftRoleRideImage  
             {
                   get {
                       return this.has_field.has_field(5);
                   }
             }
             /// <summary>
             /// Left-side integer at tag 6, mirrored by rightRoleNum at tag 11.
             /// </summary>
             private long _leftRoleNum;
             public long leftRoleNum  
             {
                   get {
                       return this._leftRoleNum;
                   }
                   set {
                       this.has_field.set_field(6, true);
                       this._leftRoleNum = value;
                   }
             }
             public bool HasLeftRoleNum  
             {
                   get {
                       return this.has_field.has_field(6);
                   }
             }
             private string _leftRoleGuildName;
             public string leftRoleGuildName  
             {
                   get {
                       return this._leftRoleGuildName;
                   }
                   set {
                       this.has_field.set_field(7, true);
                       this._leftRoleGuildName = value;
                   }
             }
             public bool HasLeftRoleGuildName  
             {
                   get {
                       return this.has_field.has_field(7);
                   }
             }
             /// <summary>
             /// First of the right-side group, tags 8 to 12, each five above its left-side partner.
             /// </summary>
             private string _rightRoleName;
             public string rightRoleName  
             {
                   get {
                       return this._rightRoleName;
                   }
                   set {
                       this.has_field.set_field(8, true);
                       this._rightRoleName = value;
                   }
             }
             public bool HasRightRoleName  
             {
                   get {
                       return this.has_field.has_field(8);
                   }
             }
             private long _rightRoleImage;
             public long rightRoleImage  
             {
                   get {
                       return this._rightRoleImage;
                   }
                   set {
                       this.has_field.set_field(9, true);
                       this._rightRoleImage = value;
                   }
             }
             public bool HasRightRoleImage  
             {
                   get {
                       return this.has_field.has_field(9);
                   }
             }
             private long _rightRoleRideImage;
             public long rightRoleRideImage  
             {
                   get {
                       return this._rightRoleRideImage;
                   }
                   set {
                       this.has_field.set_field(10, true);
                       this._rightRoleRideImage = value;
                   }
             }
             public bool HasRightRoleRideImage  
             {
                   get {
                       return this.has_field.has_field(10);
                   }
             }
             private long _rightRoleNum;
             public long rightRoleNum  
             {
                   get {
                       return this._rightRoleNum;
                   }
                   set {
                       this.has_field.set_field(11, true);
                       this._rightRoleNum = value;
                   }
             }
             public bool HasRightRoleNum  
             {
                   get {
                       return this.has_field.has_field(11);
                   }
             }
             private string _rightRoleGuildName;
             public string rightRoleGuildName  
             {
                   get {
                       return this._rightRoleGuildName;
                   }
                   set {
                       this.has_field.set_field(12, true);
                       this._rightRoleGuildName = value;
                   }
             }
             public bool HasRightRoleGuildName  
             {
                   get {
                       return this.has_field.has_field(12);
                   }
             }
             /// <summary>
             /// The only boolean in this record, at tag 13; an unset value and false both read as
             /// false, so check HasIsLeftWin.
             /// </summary>
             private bool _isLeftWin;
             public bool isLeftWin  
             {
                   get {
                       return this._isLeftWin;
                   }
                   set {
                       this.has_field.set_field(13, true);
                       this._isLeftWin = value;
                   }
             }
             public bool HasIsLeftWin  
             {
                   get {
                       return this.has_field.has_field(13);
                   }
             }
             /// <summary>
             /// Highest tag of the record, 14, which is why the field count is fifteen.
             /// </summary>
             private long _manorId;
             public long manorId  
             {
                   get {
                       return this._manorId;
                   }
                   set {
                       this.has_field.set_field(14, true);
                       this._manorId = value;
                   }
             }
             public bool HasManorId  
             {
                   get {
                       return this.has_field.has_field(14);
                   }
             }
         }

         /// <summary>
         /// Tags 0 and 4 are read as lists of the nested record types through read_obj_list, and
         /// the rest as integers or a boolean; each decoded list is stored through its setter,
         /// which raises the list's flag.
         /// </summary>
         protected override void decode ()
         {
             int tag = -1;
             while (-1 != (tag = deserialize.read_tag()))
             {
                 switch (tag)
                 {
                     case 0:
                         // Decodes the tag 0 list into videosInfo records; the nested type
                         // argument must match the one encode passes for the same tag.
                         this.videosInfos = deserialize.read_obj_list <videosInfo>();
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
                         // Tag 4 carries the date records; its element type timesInfo has its own
                         // tag order, year first.
                         this.timeList = deserialize.read_obj_list <timesInfo>();
                         break;
                     case 5:
                         this.isGetTimeList = deserialize.read_boolean ();
                         break;
                     case 6:
                         this.beginIndex = deserialize.read_integer ();
                         break;
                     case 7:
                         this.lastIndex = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes the eight fields in tag order; the two list fields go through the generic
         /// write_obj with their element type, and the scalars through write_integer and
         /// write_boolean.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
             if (this.has_field.has_field (0)) {
                 // The list's element type is given explicitly so the serializer writes videosInfo
                 // records for tag 0.
                 this.serialize.write_obj <videosInfo>(this.videosInfos, 0);
             }
             if (this.has_field.has_field (1)) {
                 this.serialize.write_integer (this.month, 1);
             }
             if (this.has_field.has_field (2)) {
                 this.serialize.write_integer (this.day, 2);
             }
             if (this.has_field.has_field (3)) {
                 this.serialize.write_integer (this.year, 3);
             }
             if (this.has_field.has_field (4)) {
                 this.serialize.write_obj <timesInfo>(this.timeList, 4);
             }
             if (this.has_field.has_field (5)) {
                 this.serialize.write_boolean (this.isGetTimeList, 5);
             }
             if (this.has_field.has_field (6)) {
                 this.serialize.write_integer (this.beginIndex, 6);
             }
             if (this.has_field.has_field (7)) {
                 this.serialize.write_integer (this.lastIndex, 7);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// The setter keeps the list reference it is given rather than a copy, so items added to
         /// that same list afterwards are included when encode runs later.
         /// </summary>
         private System.Collections.Generic.List<videosInfo> _videosInfos;
         public System.Collections.Generic.List<videosInfo> videosInfos  
         {
               get {
                   return this._videosInfos;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._videosInfos = value;
               }
         }
         public bool HasVideosInfos  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
         /// <summary>
         /// Month sits at tag 1 here, not tag 0 as in the request, because the video list takes tag
         /// 0.
         /// </summary>
         private long _month;
         public long month  
         {
               get {
                   return this._month;
               }
               set {
                   this.has_field.set_field(1, true);
                   this._month = value;
               }
         }
         public bool HasMonth  
         {
               get {
                   return this.has_field.has_field(1);
               }
         }
         private long _day;
         public long day  
         {
               get {
                   return this._day;
               }
               set {
                   this.has_field.set_field(2, true);
                   this._day = value;
               }
         }
         public bool HasDay  
         {
               get {
                   return this.has_field.has_field(2);
               }
         }
         private long _year;
         public long year  
         {
               get {
                   return this._year;
               }
               set {
                   this.has_field.set_field(3, true);
                   this._year = value;
               }
         }
         public bool HasYear  
         {
               get {
                   return this.has_field.has_field(3);
               }
         }
         /// <summary>
         /// Second list field, tag 4; it holds timesInfo records and, like videosInfos, stores the
         /// caller's list reference as-is.
         /// </summary>
         private System.Collections.Generic.List<timesInfo> _timeList;
         public System.Collections.Generic.List<timesInfo> timeList  
         {
               get {
                   return this._timeList;
               }
               set {
                   this.has_field.set_field(4, true);
                   this._timeList = value;
               }
         }
         public bool HasTimeList  
         {
               get {
                   return this.has_field.has_field(4);
               }
         }
         /// <summary>
         /// Boolean at tag 5, written with write_boolean; the request carries the same name at tag
         /// 3.
         /// </summary>
         private bool _isGetTimeList;
         public bool isGetTimeList  
         {
               get {
                   return this._isGetTimeList;
               }
               set {
                   this.has_field.set_field(5, true);
                   this._isGetTimeList = value;
               }
         }
         public bool HasIsGetTimeList  
         {
               get {
                   return this.has_field.has_field(5);
               }
         }
         /// <summary>
         /// beginIndex and lastIndex take tags 6 and 7 here, two higher than in the request.
         /// </summary>
         private long _beginIndex;
         public long beginIndex  
         {
               get {
                   return this._beginIndex;
               }
               set {
                   this.has_field.set_field(6, true);
                   this._beginIndex = value;
               }
         }
         public bool HasBeginIndex  
         {
               get {
                   return this.has_field.has_field(6);
               }
         }
         private long _lastIndex;
         public long lastIndex  
         {
               get {
                   return this._lastIndex;
               }
               set {
                   this.has_field.set_field(7, true);
                   this._lastIndex = value;
               }
         }
         public bool HasLastIndex  
         {
               get {
                   return this.has_field.has_field(7);
               }
         }
     }

  }

  /// <summary>
  /// Groups one request and one response. The request carries a single integer, action, at tag 0;
  /// the response returns a boolean isOK at tag 0 and an action at tag 1.
  /// </summary>
  public class RandomPkRec_JoinorLeaveRandomPk
  {
      /// <summary>
      /// One-field request; leaving action unassigned makes encode write no fields at all.
      /// </summary>
      public class request : SprotoTypeBase
      {
          /// <summary>
          /// Equals the single tag, 0, handled here.
          /// </summary>
          private static int max_field_count = 1;
          public request() : base(max_field_count) { }
          /// <summary>
          /// Base constructor gets the buffer first, then decode assigns action if tag 0 is
          /// present.
          /// </summary>
          public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }

          /// <summary>
          /// Reads tags until -1; tag 0 becomes action through its setter and any other tag is
          /// skipped.
          /// </summary>
          protected override void decode ()
          {
              int tag = -1;
              while (-1 != (tag = deserialize.read_tag()))
              {
                  switch (tag)
                 {
                      case 0:
                          this.action = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes action at tag 0 only if it was assigned or decoded; otherwise just open and
         /// close run.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
              if (this.has_field.has_field (0)) {
                 this.serialize.write_integer (this.action, 0);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Backing field for tag 0; reads as 0 until set, so HasAction is needed to tell absent
         /// from zero.
         /// </summary>
         private long _action;
         public long action  
         {
               get {
                   return this._action;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._action = value;
               }
         }
         public bool HasAction  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
     }

     /// <summary>
     /// Response with two tags; action has moved to tag 1 because isOK takes tag 0, so code copying
     /// action between request and response must not reuse the tag number.
     /// </summary>
     public class response : SprotoTypeBase
     {
        /// <summary>
        /// Equals the two tags, 0 and 1, this response handles.
        /// </summary>
        static int max_field_count = 2;
        public response() : base(max_field_count) { }
        public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }

         /// <summary>
         /// isOK is read with read_boolean and action with read_integer; other tags are skipped.
         /// </summary>
         protected override void decode ()
         {
             int tag = -1;
             while (-1 != (tag = deserialize.read_tag()))
             {
                 switch (tag)
                 {
                     case 0:
                         this.isOK = deserialize.read_boolean ();
                         break;
                     case 1:
                         this.action = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes isOK then action, each only when flagged, in tag order.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
             if (this.has_field.has_field (0)) {
                 this.serialize.write_boolean (this.isOK, 0);
             }
             if (this.has_field.has_field (1)) {
                 this.serialize.write_integer (this.action, 1);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Boolean backing field; false and unset look the same through the getter, so HasIsOK
         /// distinguishes them.
         /// </summary>
         private bool _isOK;
         public bool isOK  
         {
               get {
                   return this._isOK;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._isOK = value;
               }
         }
         public bool HasIsOK  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
         /// <summary>
         /// Integer at tag 1, written with write_integer.
         /// </summary>
         private long _action;
         public long action  
         {
               get {
                   return this._action;
               }
               set {
                   this.has_field.set_field(1, true);
                   this._action = value;
               }
         }
         public bool HasAction  
         {
               get {
                   return this.has_field.has_field(1);
               }
         }
     }

  }

  /// <summary>
  /// Groups one request and one response. The request carries one integer, beginDate; the response
  /// carries a single MvpInfo object, a list of roleFightInfo records and one integer.
  /// </summary>
  public class RandomPkRec_RandomPkPaper
  {
      public class request : SprotoTypeBase
      {
          /// <summary>
          /// Equals the single tag, 0, this request handles.
          /// </summary>
          private static int max_field_count = 1;
          public request() : base(max_field_count) { }
          public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }

          /// <summary>
          /// Reads tags until -1; tag 0 becomes beginDate and any other tag is skipped.
          /// </summary>
          protected override void decode ()
          {
              int tag = -1;
              while (-1 != (tag = deserialize.read_tag()))
              {
                  switch (tag)
                 {
                      case 0:
                          this.beginDate = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes beginDate at tag 0 only when its flag is set.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
              if (this.has_field.has_field (0)) {
                 this.serialize.write_integer (this.beginDate, 0);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Stored as a plain 64-bit integer; nothing here checks or converts the value before it
         /// is written.
         /// </summary>
         private long _beginDate;
         public long beginDate  
         {
               get {
                   return this._beginDate;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._beginDate = value;
               }
         }
         public bool HasBeginDate  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
     }

     /// <summary>
     /// Response with three tags: mvpInfo 0, roleFightInfoList 1, myRanNum 2.
     /// </summary>
     public class response : SprotoTypeBase
     {
        /// <summary>
        /// Equals the three tags, 0 to 2, handled by this response.
        /// </summary>
        static int max_field_count = 3;
        public response() : base(max_field_count) { }
        public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }

         /// <summary>
         /// Nested record carried once, not as a list, at tag 0 of the response; it has six tags, 0
         /// to 5, two strings followed by four integers.
         /// </summary>
         public class MvpInfo : SprotoTypeBase
         {
            /// <summary>
            /// Equals the six tags, 0 to 5, of this record.
            /// </summary>
            static int max_field_count = 6;
            public MvpInfo() : base(max_field_count) { }
            public MvpInfo(byte[] buffer) : base(max_field_count, buffer) { decode(); }

             /// <summary>
             /// Tags 0 and 1 are read as strings and tags 2 to 5 as integers; the same kinds are
             /// used for each tag in encode.
             /// </summary>
             protected override void decode ()
             {
                 int tag = -1;
                 while (-1 != (tag = deserialize.read_tag()))
                 {
                     switch (tag)
                     {
                         case 0:
                             this.mvpName = deserialize.read_string ();
                             break;
                         case 1:
                             this.mvpGuildName = deserialize.read_string ();
                             break;
                         case 2:
                             this.mvpWinNum = deserialize.read_integer ();
                             break;
                         case 3:
                             this.mvpImageId = deserialize.read_integer ();
                             break;
                         case 4:
                             this.mvpRideImageId = deserialize.read_integer ();
                             break;
                         case 5:
                             this.mvpDamage = deserialize.read_integer ();
                             break;
                         default:
                             deserialize.read_unknow_data ();
                             break;
                     }
                 }
             }

             /// <summary>
             /// Writes up to six fields in tag order, each only when flagged; a record with only
             /// mvpName set encodes one string at tag 0.
             /// </summary>
             public override int encode (SprotoStream stream)
             {
                 this.serialize.open (stream);
                 if (this.has_field.has_field (0)) {
                     this.serialize.write_string (this.mvpName, 0);
                 }
                 if (this.has_field.has_field (1)) {
                     this.serialize.write_string (this.mvpGuildName, 1);
                 }
                 if (this.has_field.has_field (2)) {
                     this.serialize.write_integer (this.mvpWinNum, 2);
                 }
                 if (this.has_field.has_field (3)) {
                     this.serialize.write_integer (this.mvpImageId, 3);
                 }
                 if (this.has_field.has_field (4)) {
                     this.serialize.write_integer (this.mvpRideImageId, 4);
                 }
                 if (this.has_field.has_field (5)) {
                     this.serialize.write_integer (this.mvpDamage, 5);
                 }
                 return this.serialize.close ();
             }

             /// <summary>
             /// String backing field; null until assigned, and assigning null still raises the flag
             /// for tag 0.
             /// </summary>
             private string _mvpName;
             public string mvpName  
             {
                   get {
                       return this._mvpName;
                   }
                   set {
                       this.has_field.set_field(0, true);
                       this._mvpName = value;
                   }
             }
             public bool HasMvpName  
             {
                   get {
                       return this.has_field.has_field(0);
                   }
             }
             private string _mvpGuildName;
             public string mvpGuildName  
             {
                   get {
                       return this._mvpGuildName;
                   }
                   set {
                       this.has_field.set_field(1, true);
                       this._mvpGuildName = value;
                   }
             }
             public bool HasMvpGuildName  
             {
                   get {
                       return this.has_field.has_field(1);
                   }
             }
             /// <summary>
             /// Integer at tag 2; roleFightInfo uses the same tag for its roleWinNum.
             /// </summary>
             private long _mvpWinNum;
             public long mvpWinNum  
             {
                   get {
                       return this._mvpWinNum;
                   }
                   set {
                       this.has_field.set_field(2, true);
                       this._mvpWinNum = value;
                   }
             }
             public bool HasMvpWinNum  
             {
                   get {
                       return this.has_field.has_field(2);
                   }
             }
             private long _mvpImageId;
             public long mvpImageId  
             {
                   get {
                       return this._mvpImageId;
                   }
                   set {
                       this.has_field.set_field(3, true);
                       this._mvpImageId = value;
                   }
             }
             public bool HasMvpImageId  
             {
                   get {
                       return this.has_field.has_field(3);
                   }
             }
             private long _mvpRideImageId;
             public long mvpRideImageId  
             {
                   get {
                       return this._mvpRideImageId;
                   }
                   set {
                       this.has_field.set_field(4, true);
                       this._mvpRideImageId = value;
                   }
             }
             public bool HasMvpRideImageId  
             {
                   get {
                       return this.has_field.has_field(4);
                   }
             }
             /// <summary>
             /// Highest tag of this record, 5; in roleFightInfo the damage field sits one lower, at
             /// tag 4.
             /// </summary>
             private long _mvpDamage;
             public long mvpDamage  
             {
                   get {
                       return this._mvpDamage;
                   }
                   set {
                       this.has_field.set_field(5, true);
                       this._mvpDamage = value;
                   }
             }
             public bool HasMvpDamage  
             {
                   get {
                       return this.has_field.has_field(5);
                   }
             }
         }

         /// <summary>
         /// Nested record used as list elements at tag 1 of the response. Tags 0 to 2 line up with
         /// MvpInfo's name, guild name and win count, but tag 3 here is rid and tag 4 is damage,
         /// while MvpInfo has an image id at tag 3 and damage at tag 5.
         /// </summary>
         public class roleFightInfo : SprotoTypeBase
         {
            /// <summary>
            /// Equals the five tags, 0 to 4, of this record.
            /// </summary>
            static int max_field_count = 5;
            public roleFightInfo() : base(max_field_count) { }
            public roleFightInfo(byte[] buffer) : base(max_field_count, buffer) { decode(); }

             /// <summary>
             /// Strings at tags 0 and 1, integers at tags 2 to 4; unknown tags are skipped so
             /// decoding goes on.
             /// </summary>
             protected override void decode ()
             {
                 int tag = -1;
                 while (-1 != (tag = deserialize.read_tag()))
                 {
                     switch (tag)
                     {
                         case 0:
                             this.roleName = deserialize.read_string ();
                             break;
                         case 1:
                             this.roleGuildName = deserialize.read_string ();
                             break;
                         case 2:
                             this.roleWinNum = deserialize.read_integer ();
                             break;
                         case 3:
                             this.rid = deserialize.read_integer ();
                             break;
                         case 4:
                             this.damage = deserialize.read_integer ();
                             break;
                         default:
                             deserialize.read_unknow_data ();
                             break;
                     }
                 }
             }

             /// <summary>
             /// Writes up to five fields in tag order, each guarded by its flag.
             /// </summary>
             public override int encode (SprotoStream stream)
             {
                 this.serialize.open (stream);
                 if (this.has_field.has_field (0)) {
                     this.serialize.write_string (this.roleName, 0);
                 }
                 if (this.has_field.has_field (1)) {
                     this.serialize.write_string (this.roleGuildName, 1);
                 }
                 if (this.has_field.has_field (2)) {
                     this.serialize.write_integer (this.roleWinNum, 2);
                 }
                 if (this.has_field.has_field (3)) {
                     this.serialize.write_integer (this.rid, 3);
                 }
                 if (this.has_field.has_field (4)) {
                     this.serialize.write_integer (this.damage, 4);
                 }
                 return this.serialize.close ();
             }

             private string _roleName;
             public string roleName  
             {
                   get {
                       return this._roleName;
                   }
                   set {
                       this.has_field.set_field(0, true);
                       this._roleName = value;
                   }
             }
             public bool HasRoleName  
             {
                   get {
                       return this.has_field.has_field(0);
                   }
             }
             private string _roleGuildName;
             public string roleGuildName  
             {
                   get {
                       return this._roleGuildName;
                   }
                   set {
                       this.has_field.set_field(1, true);
                       this._roleGuildName = value;
                   }
             }
             public bool HasRoleGuildName  
             {
                   get {
                       return this.has_field.has_field(1);
                   }
             }
             private long _roleWinNum;
             public long roleWinNum  
             {
                   get {
                       return this._roleWinNum;
                   }
                   set {
                       this.has_field.set_field(2, true);
                       this._roleWinNum = value;
                   }
             }
             public bool HasRoleWinNum  
             {
                   get {
                       return this.has_field.has_field(2);
                   }
             }
             /// <summary>
             /// Integer at tag 3, read and written as a 64-bit integer.
             /// </summary>
             private long _rid;
             public long rid  
             {
                   get {
                       return this._rid;
                   }
                   set {
                       this.has_field.set_field(3, true);
                       this._rid = value;
                   }
             }
             public bool HasRid  
             {
                   get {
                       return this.has_field.has_field(3);
                   }
             }
             private long _damage;
             public long damage  
             {
                   get {
                       return this._damage;
                   }
                   set {
                       this.has_field.set_field(4, true);
                       this._damage = value;
                   }
             }
             public bool HasDamage  
             {
                   get {
                       return this.has_field.has_field(4);
                   }
             }
         }

         /// <summary>
         /// Tag 0 is read as a single nested object through read_obj and tag 1 as a list through
         /// read_obj_list; swapping those calls would make the two tags read data of the wrong
         /// shape.
         /// </summary>
         protected override void decode ()
         {
             int tag = -1;
             while (-1 != (tag = deserialize.read_tag()))
             {
                 switch (tag)
                 {
                     case 0:
                         // Reads one MvpInfo object, not a list, and stores it through the setter
                         // so HasMvpInfo becomes true.
                         this.mvpInfo = deserialize.read_obj <MvpInfo>();
                         break;
                     case 1:
                         this.roleFightInfoList = deserialize.read_obj_list <roleFightInfo>();
                         break;
                     case 2:
                         this.myRanNum = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes the single object, the list and the integer in tag order 0, 1, 2, each only when
         /// flagged.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
             if (this.has_field.has_field (0)) {
                 // The single object goes through write_obj without an explicit type argument,
                 // while the list below names its element type.
                 this.serialize.write_obj (this.mvpInfo, 0);
             }
             if (this.has_field.has_field (1)) {
                 this.serialize.write_obj <roleFightInfo>(this.roleFightInfoList, 1);
             }
             if (this.has_field.has_field (2)) {
                 this.serialize.write_integer (this.myRanNum, 2);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Holds the one MvpInfo record; the setter stores the reference it is given, so later
         /// changes to that object show up in a later encode.
         /// </summary>
         private MvpInfo _mvpInfo;
         public MvpInfo mvpInfo  
         {
               get {
                   return this._mvpInfo;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._mvpInfo = value;
               }
         }
         public bool HasMvpInfo  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
         /// <summary>
         /// List of roleFightInfo records at tag 1; the reference is stored as-is, not copied.
         /// </summary>
         private System.Collections.Generic.List<roleFightInfo> _roleFightInfoList;
         public System.Collections.Generic.List<roleFightInfo> roleFightInfoList  
         {
               get {
                   return this._roleFightInfoList;
               }
               set {
                   this.has_field.set_field(1, true);
                   this._roleFightInfoList = value;
               }
         }
         public bool HasRoleFightInfoList  
         {
               get {
                   return this.has_field.has_field(1);
               }
         }
         /// <summary>
         /// Integer at tag 2, read and written with the integer calls.
         /// </summary>
         private long _myRanNum;
         public long myRanNum  
         {
               get {
                   return this._myRanNum;
               }
               set {
                   this.has_field.set_field(2, true);
                   this._myRanNum = value;
               }
         }
         public bool HasMyRanNum  
         {
               get {
                   return this.has_field.has_field(2);
               }
         }
     }

  }

  /// <summary>
  /// Holds only a request class; no response type is declared in this group. The request carries
  /// one integer, status, at tag 0.
  /// </summary>
  public class RandomPkRec_RandomPkSendStatus
  {
      public class request : SprotoTypeBase
      {
          /// <summary>
          /// Equals the single tag, 0, this request handles.
          /// </summary>
          private static int max_field_count = 1;
          public request() : base(max_field_count) { }
          public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }

          /// <summary>
          /// Reads tags until -1; tag 0 becomes status and any other tag is skipped by
          /// read_unknow_data.
          /// </summary>
          protected override void decode ()
          {
              int tag = -1;
              while (-1 != (tag = deserialize.read_tag()))
              {
                  switch (tag)
                 {
                      case 0:
                          this.status = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes status at tag 0 only if assigned or decoded; an instance with nothing set
         /// encodes no fields.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
              if (this.has_field.has_field (0)) {
                 this.serialize.write_integer (this.status, 0);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Reads as 0 until set; HasStatus tells a status of zero from no status.
         /// </summary>
         private long _status;
         public long status  
         {
               get {
                   return this._status;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._status = value;
               }
         }
         public bool HasStatus  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
     }

  }

  /// <summary>
  /// Holds only a request class; no response type is declared in this group. The request carries
  /// one integer, leftTime, at tag 0.
  /// </summary>
  public class RandomPkRec_SendRandomPkLeftTurnTime
  {
      public class request : SprotoTypeBase
      {
          /// <summary>
          /// Equals the single tag, 0, handled here.
          /// </summary>
          private static int max_field_count = 1;
          public request() : base(max_field_count) { }
          public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }

          /// <summary>
          /// Reads tags until -1; tag 0 becomes leftTime through its setter and any other tag is
          /// skipped.
          /// </summary>
          protected override void decode ()
          {
              int tag = -1;
              while (-1 != (tag = deserialize.read_tag()))
              {
                  switch (tag)
                 {
                      case 0:
                          this.leftTime = deserialize.read_integer ();
                         break;
                     default:
                         deserialize.read_unknow_data ();
                         break;
                 }
             }
         }

         /// <summary>
         /// Writes leftTime at tag 0 only when its flag is set, then returns close's result.
         /// </summary>
         public override int encode (SprotoStream stream)
         {
             this.serialize.open (stream);
              if (this.has_field.has_field (0)) {
                 this.serialize.write_integer (this.leftTime, 0);
             }
             return this.serialize.close ();
         }

         /// <summary>
         /// Stored as a 64-bit integer as received; nothing in this class checks its range or sign.
         /// </summary>
         private long _leftTime;
         public long leftTime  
         {
               get {
                   return this._leftTime;
               }
               set {
                   this.has_field.set_field(0, true);
                   this._leftTime = value;
               }
         }
         public bool HasLeftTime  
         {
               get {
                   return this.has_field.has_field(0);
               }
         }
     }

  }

}
