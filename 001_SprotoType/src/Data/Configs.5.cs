using System.Collections.Generic;
using tabtoy;
using UnityEngine;

namespace Data
{
  public partial class Configs {
    #region --Deserialize--

    /// <summary>
    /// Three float coordinates starting at position 0. X is 327680 = 5 × 65536 + 0.
    /// </summary>
    public class Vec3 
    {
      /// <summary>
      /// 陰//
      /// </summary>
      public float X;

      /// <summary>
      /// 意A
      /// </summary>
      public float Y;

      /// <summary>
      /// 憂A
      /// </summary>
      public float Z;
    }

    /// <summary>
    /// Cached reader for Vec3. It stays null until the property below is first read.
    /// </summary>
    private static DeserializeHandler<Vec3> _Vec3DeserializeHandler;

    /// <summary>
    /// Built once on first access and then reused, so each ReadStruct call gets the same delegate
    /// instead of a fresh method-group conversion.
    /// </summary>
    private static DeserializeHandler<Vec3> Vec3DeserializeHandler
    {
		  get
		  {
	        if(_Vec3DeserializeHandler == null)
	        {
	            // The target type DeserializeHandler<Vec3> selects, from the many Deserialize
	            // overloads, the one that takes a Vec3.
	            _Vec3DeserializeHandler = Deserialize;
	        }

	        return _Vec3DeserializeHandler;
      }
    }
	  
    /// <summary>
    /// Fills an existing instance until ReadTag returns -1. Fields whose tags never appear keep
    /// whatever they held, which is 0 on a fresh instance. If a scalar tag appears twice, the later
    /// value wins. ins must be non-null whenever the record has at least one tag; an empty record
    /// never touches it.
    /// </summary>
    public static void Deserialize(Vec3 ins, DataReader reader)
    {
      // -1 is the end-of-record marker. The loop condition overwrites this starting value before
      // the switch reads it.
      var tag = -1;
      // Each case has to consume exactly the value its tag announces, because the next ReadTag
      // starts from wherever the case left the reader. A case that reads an int where a float is
      // stored misaligns the rest of the record.
      while (-1 != (tag = reader.ReadTag()))
      {
        // In every case that names a field, the tag's upper 16 bits match the read call: 1 for
        // ReadInt32, 2 for ReadInt64, 5 for ReadFloat, 6 for ReadString, 7 for ReadBool, 8 for
        // ReadEnum and 9 for ReadStruct. The lower 16 bits give the field's position in
        // declaration order. A new case has to follow both, or it will name the wrong field or the
        // wrong type.
        switch (tag)
        {

          // ----------- fields -----------
          case 327680:// X
          {
            // 327680 = 5 × 65536 + 0, a float at position 0.
            ins.X = reader.ReadFloat();
            break;
          }
          case 327681:// Y
          {
            ins.Y = reader.ReadFloat();
            break;
          }
          case 327682:// Z
          {
            ins.Z = reader.ReadFloat();
            break;
          }

        }
      }
    }

    /// <summary>
    /// A position tied to a map. mapID takes position 0, so X, Y and Z are 327681–327683, one
    /// higher than in Vec3. The Vec3 and vec2map readers can't stand in for each other.
    /// </summary>
    public class vec2map 
    {
      /// <summary>
      /// 地圖ID
      /// </summary>
      public int mapID;

      /// <summary>
      /// 陰//
      /// </summary>
      public float X;

      /// <summary>
      /// 意A
      /// </summary>
      public float Y;

      /// <summary>
      /// 憂A
      /// </summary>
      public float Z;
    }

    private static DeserializeHandler<vec2map> _vec2mapDeserializeHandler;

    private static DeserializeHandler<vec2map> vec2mapDeserializeHandler
    {
		  get
		  {
	        if(_vec2mapDeserializeHandler == null)
	        {
	            _vec2mapDeserializeHandler = Deserialize;
	        }

	        return _vec2mapDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// Follows the same fill rules as the Vec3 reader: absent tags leave fields unchanged, and a
    /// repeated tag overwrites.
    /// </summary>
    public static void Deserialize(vec2map ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// mapID
          {
            // 65536 = 1 × 65536 + 0, an Int32 at position 0.
            ins.mapID = reader.ReadInt32();
            break;
          }
          case 327681:// X
          {
            ins.X = reader.ReadFloat();
            break;
          }
          case 327682:// Y
          {
            ins.Y = reader.ReadFloat();
            break;
          }
          case 327683:// Z
          {
            ins.Z = reader.ReadFloat();
            break;
          }

        }
      }
    }

    /// <summary>
    /// A map id plus six float bounds at positions 1–6, tags 327681 to 327686. The bounds are
    /// stored as read; nothing here checks them against each other or against mapID.
    /// </summary>
    public class area 
    {
      /// <summary>
      /// 地圖ID
      /// </summary>
      public int mapID;

      /// <summary>
      /// ボ㊣憶陰//
      /// </summary>
      public float boundX;

      /// <summary>
      /// ボ㊣憶意A
      /// </summary>
      public float boundY;

      /// <summary>
      /// ボ㊣憶憂A
      /// </summary>
      public float boundZ;

      /// <summary>
      /// ボ㊣憶厛淆A
      /// </summary>
      public float boundCx;

      /// <summary>
      /// ボ㊣憶厛Ax
      /// </summary>
      public float boundCy;

      /// <summary>
      /// ボ㊣憶厛Az
      /// </summary>
      public float boundCz;
    }

    private static DeserializeHandler<area> _areaDeserializeHandler;

    private static DeserializeHandler<area> areaDeserializeHandler
    {
		  get
		  {
	        if(_areaDeserializeHandler == null)
	        {
	            _areaDeserializeHandler = Deserialize;
	        }

	        return _areaDeserializeHandler;
      }
    }
	  
    public static void Deserialize(area ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// mapID
          {
            // mapID is an Int32 at position 0, the same tag vec2map uses for its mapID.
            ins.mapID = reader.ReadInt32();
            break;
          }
          case 327681:// boundX
          {
            ins.boundX = reader.ReadFloat();
            break;
          }
          case 327682:// boundY
          {
            ins.boundY = reader.ReadFloat();
            break;
          }
          case 327683:// boundZ
          {
            ins.boundZ = reader.ReadFloat();
            break;
          }
          case 327684:// boundCx
          {
            ins.boundCx = reader.ReadFloat();
            break;
          }
          case 327685:// boundCy
          {
            ins.boundCy = reader.ReadFloat();
            break;
          }
          case 327686:// boundCz
          {
            ins.boundCz = reader.ReadFloat();
            break;
          }

        }
      }
    }

    /// <summary>
    /// An item id and a count, both Int32, at positions 0 and 1. itemID is an int here, while
    /// activityrequireInfo and attackCityrequireInfo keep item ids as long.
    /// </summary>
    public class costItem 
    {
      /// <summary>
      /// 還β狗
      /// </summary>
      public int itemID;

      /// <summary>
      /// 計AABC
      /// </summary>
      public int num;
    }

    private static DeserializeHandler<costItem> _costItemDeserializeHandler;

    private static DeserializeHandler<costItem> costItemDeserializeHandler
    {
		  get
		  {
	        if(_costItemDeserializeHandler == null)
	        {
	            _costItemDeserializeHandler = Deserialize;
	        }

	        return _costItemDeserializeHandler;
      }
    }
	  
    public static void Deserialize(costItem ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// itemID
          {
            ins.itemID = reader.ReadInt32();
            break;
          }
          case 65537:// num
          {
            ins.num = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Seven Int32 fields at tags 65536–65542, in declaration order.
    /// </summary>
    public class attr 
    {
      /// <summary>
      /// 矢ず
      /// </summary>
      public int vitality;

      /// <summary>
      /// 話ずO
      /// </summary>
      public int magic;

      /// <summary>
      /// 禱昆
      /// </summary>
      public int strength;

      /// <summary>
      /// 酵廬
      /// </summary>
      public int stamina;

      /// <summary>
      /// 巒y
      /// </summary>
      public int agile;

      /// <summary>
      /// 繳
      /// </summary>
      public int allPoint;

      /// <summary>
      /// 嶄A
      /// </summary>
      public int randomPoint;
    }

    private static DeserializeHandler<attr> _attrDeserializeHandler;

    private static DeserializeHandler<attr> attrDeserializeHandler
    {
		  get
		  {
	        if(_attrDeserializeHandler == null)
	        {
	            _attrDeserializeHandler = Deserialize;
	        }

	        return _attrDeserializeHandler;
      }
    }
	  
    public static void Deserialize(attr ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// vitality
          {
            ins.vitality = reader.ReadInt32();
            break;
          }
          case 65537:// magic
          {
            ins.magic = reader.ReadInt32();
            break;
          }
          case 65538:// strength
          {
            ins.strength = reader.ReadInt32();
            break;
          }
          case 65539:// stamina
          {
            ins.stamina = reader.ReadInt32();
            break;
          }
          case 65540:// agile
          {
            ins.agile = reader.ReadInt32();
            break;
          }
          case 65541:// allPoint
          {
            // allPoint is read from its own tag (65541 = 65536 + 5); it is not computed from the
            // five fields before it.
            ins.allPoint = reader.ReadInt32();
            break;
          }
          case 65542:// randomPoint
          {
            ins.randomPoint = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// type is the only string, at tag 393216 = 6 × 65536 + 0. num, odds and itemID are Int32 at
    /// positions 1–3. If the type tag is absent, type stays null.
    /// </summary>
    public class reward 
    {
      /// <summary>
      /// 安
      /// </summary>
      public string type;

      /// <summary>
      /// 計
      /// </summary>
      public int num;

      /// <summary>
      /// 違
      /// </summary>
      public int odds;

      /// <summary>
      /// 還β狗
      /// </summary>
      public int itemID;
    }

    private static DeserializeHandler<reward> _rewardDeserializeHandler;

    private static DeserializeHandler<reward> rewardDeserializeHandler
    {
		  get
		  {
	        if(_rewardDeserializeHandler == null)
	        {
	            _rewardDeserializeHandler = Deserialize;
	        }

	        return _rewardDeserializeHandler;
      }
    }
	  
    public static void Deserialize(reward ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 393216:// type
          {
            // ReadString for a tag in the 6 × 65536 range. Switching type to a number would need a
            // different tag as well as a different read call.
            ins.type = reader.ReadString();
            break;
          }
          case 65537:// num
          {
            ins.num = reader.ReadInt32();
            break;
          }
          case 65538:// odds
          {
            ins.odds = reader.ReadInt32();
            break;
          }
          case 65539:// itemID
          {
            ins.itemID = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Same layout and tags as range below: min at 65536, max at 65537. Nothing here enforces min ≤
    /// max; both values are stored as read.
    /// </summary>
    public class levRange 
    {
      /// <summary>
      /// 浇ず
      /// </summary>
      public int min;

      /// <summary>
      /// 程ず
      /// </summary>
      public int max;
    }

    private static DeserializeHandler<levRange> _levRangeDeserializeHandler;

    private static DeserializeHandler<levRange> levRangeDeserializeHandler
    {
		  get
		  {
	        if(_levRangeDeserializeHandler == null)
	        {
	            _levRangeDeserializeHandler = Deserialize;
	        }

	        return _levRangeDeserializeHandler;
      }
    }
	  
    public static void Deserialize(levRange ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65537:// max
          {
            ins.max = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Shares levRange's layout and tags, but is a separate type with its own reader delegate.
    /// </summary>
    public class range 
    {
      /// <summary>
      /// 浇ず
      /// </summary>
      public int min;

      /// <summary>
      /// 程ず
      /// </summary>
      public int max;
    }

    private static DeserializeHandler<range> _rangeDeserializeHandler;

    private static DeserializeHandler<range> rangeDeserializeHandler
    {
		  get
		  {
	        if(_rangeDeserializeHandler == null)
	        {
	            _rangeDeserializeHandler = Deserialize;
	        }

	        return _rangeDeserializeHandler;
      }
    }
	  
    public static void Deserialize(range ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65537:// max
          {
            ins.max = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Two floats at 327680 and 327681. The field called range is a float and has nothing to do
    /// with the range class above.
    /// </summary>
    public class keyRange 
    {
      /// <summary>
      /// 4猟6
      /// </summary>
      public float time;

      /// <summary>
      /// 4猟A
      /// </summary>
      public float range;
    }

    private static DeserializeHandler<keyRange> _keyRangeDeserializeHandler;

    private static DeserializeHandler<keyRange> keyRangeDeserializeHandler
    {
		  get
		  {
	        if(_keyRangeDeserializeHandler == null)
	        {
	            _keyRangeDeserializeHandler = Deserialize;
	        }

	        return _keyRangeDeserializeHandler;
      }
    }
	  
    public static void Deserialize(keyRange ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 327680:// time
          {
            ins.time = reader.ReadFloat();
            break;
          }
          case 327681:// range
          {
            ins.range = reader.ReadFloat();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Six Int32 values, the start fields then the end fields, at tags 65536–65541. They are stored
    /// as read, with no bounds on week, hour or minute and no check that the end comes after the
    /// start.
    /// </summary>
    public class timeArea 
    {
      /// <summary>
      /// 豹ず
      /// </summary>
      public int StartWeek;

      /// <summary>
      /// 豹2び
      /// </summary>
      public int StartHour;

      /// <summary>
      /// 豹1⑧
      /// </summary>
      public int StartMinute;

      /// <summary>
      /// ≥豹ず
      /// </summary>
      public int EndWeek;

      /// <summary>
      /// ≥豹山
      /// </summary>
      public int EndHour;

      /// <summary>
      /// ≥豹⑧
      /// </summary>
      public int EndMinute;
    }

    private static DeserializeHandler<timeArea> _timeAreaDeserializeHandler;

    private static DeserializeHandler<timeArea> timeAreaDeserializeHandler
    {
		  get
		  {
	        if(_timeAreaDeserializeHandler == null)
	        {
	            _timeAreaDeserializeHandler = Deserialize;
	        }

	        return _timeAreaDeserializeHandler;
      }
    }
	  
    public static void Deserialize(timeArea ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// StartWeek
          {
            ins.StartWeek = reader.ReadInt32();
            break;
          }
          case 65537:// StartHour
          {
            ins.StartHour = reader.ReadInt32();
            break;
          }
          case 65538:// StartMinute
          {
            ins.StartMinute = reader.ReadInt32();
            break;
          }
          case 65539:// EndWeek
          {
            ins.EndWeek = reader.ReadInt32();
            break;
          }
          case 65540:// EndHour
          {
            ins.EndHour = reader.ReadInt32();
            break;
          }
          case 65541:// EndMinute
          {
            ins.EndMinute = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// The coordinates here are Int32, unlike the float coordinates of Vec3 and vec2map.
    /// </summary>
    public class transferPoint 
    {
      /// <summary>
      /// MapId
      /// </summary>
      public int map;

      /// <summary>
      /// X礎
      /// </summary>
      public int x;

      /// <summary>
      /// Y礎
      /// </summary>
      public int y;
    }

    private static DeserializeHandler<transferPoint> _transferPointDeserializeHandler;

    private static DeserializeHandler<transferPoint> transferPointDeserializeHandler
    {
		  get
		  {
	        if(_transferPointDeserializeHandler == null)
	        {
	            _transferPointDeserializeHandler = Deserialize;
	        }

	        return _transferPointDeserializeHandler;
      }
    }
	  
    public static void Deserialize(transferPoint ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// map
          {
            ins.map = reader.ReadInt32();
            break;
          }
          case 65537:// x
          {
            ins.x = reader.ReadInt32();
            break;
          }
          case 65538:// y
          {
            ins.y = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// A single Int32 field at tag 65536. An empty record leaves level at 0.
    /// </summary>
    public class transferCondition 
    {
      /// <summary>
      /// 校
      /// </summary>
      public int level;
    }

    private static DeserializeHandler<transferCondition> _transferConditionDeserializeHandler;

    private static DeserializeHandler<transferCondition> transferConditionDeserializeHandler
    {
		  get
		  {
	        if(_transferConditionDeserializeHandler == null)
	        {
	            _transferConditionDeserializeHandler = Deserialize;
	        }

	        return _transferConditionDeserializeHandler;
      }
    }
	  
    public static void Deserialize(transferCondition ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// level
          {
            ins.level = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// The widest record, with 37 fields at positions 0–36. itemId, extraItemId, petId, lanId and
    /// buffId are Int64, with tags 131072 plus position. currencyType is an enum. Every other field
    /// is Int32.
    /// </summary>
    public class activityrequireInfo 
    {
      public long itemId;

      /// <summary>
      /// 五還β狗浪曝A
      /// </summary>
      public int extraRewardRightTimes;

      /// <summary>
      /// 等級譜?
      /// </summary>
      public int levela;

      /// <summary>
      /// 等級壓?
      /// </summary>
      public int levelb;

      /// <summary>
      /// 五還β狗道具辺
      /// </summary>
      public long extraItemId;

      /// <summary>
      /// 五還β狗道具憲
      /// </summary>
      public int extraItemNum;

      /// <summary>
      /// 護匯
      /// </summary>
      public int floor;

      /// <summary>
      /// 距楕匯佚
      /// </summary>
      public int groupId;

      /// <summary>
      /// XA
      /// </summary>
      public int x;

      /// <summary>
      /// YA
      /// </summary>
      public int y;

      /// <summary>
      /// 詛政枠弼
      /// </summary>
      public int needActive;

      /// <summary>
      /// 詛政MapId
      /// </summary>
      public int map;

      public int maxRoleNum;

      /// <summary>
      /// 詛政貼唯A
      /// </summary>
      public int itemNum;

      /// <summary>
      /// 詛政住姥”氏
      /// </summary>
      public long petId;

      /// <summary>
      /// 詛政住姥”氏鯵
      /// </summary>
      public int petNum;

      /// <summary>
      /// 詛政住姥”氏等級
      /// </summary>
      public int petLevel;

      /// <summary>
      /// 詛政住姥”氏会藩
      /// </summary>
      public int petTrans;

      /// <summary>
      /// 詛政住姥”氏会
      /// </summary>
      public int petImage;

      public int rankNum;

      /// <summary>
      /// 栽象
      /// </summary>
      public int petPoint;

      /// <summary>
      /// 而薩秀掲
      /// </summary>
      public long lanId;

      /// <summary>
      /// 匚竃穿A
      /// </summary>
      public activityrequirecurrencyEnumA currencyType;

      /// <summary>
      /// 匚竃穿AI⑧
      /// </summary>
      public int hour;

      /// <summary>
      /// 匚竃穿AI⑧
      /// </summary>
      public int min;

      /// <summary>
      /// 匚竃穿AI載
      /// </summary>
      public int year;

      /// <summary>
      /// 匚竃穿AI載
      /// </summary>
      public int month;

      /// <summary>
      /// 匚竃穿AI嘔
      /// </summary>
      public int week;

      /// <summary>
      /// 匚竃穿AI巓咄
      /// </summary>
      public int day;

      /// <summary>
      /// ¥AI嗄㏑脹雫m
      /// </summary>
      public int allTime;

      /// <summary>
      /// ¥AI濡による⑧
      /// </summary>
      public int waitFightTime;

      /// <summary>
      /// 詛政秀腕奐紗
      /// </summary>
      public int ranTime;

      /// <summary>
      /// ¥動強寂議
      /// </summary>
      public int currencyValue;

      public int currencyValue1;

      /// <summary>
      /// 詛政BUFFId
      /// </summary>
      public long buffId;

      /// <summary>
      /// 詛政BUFF尻算
      /// </summary>
      public int buffTime;

      /// <summary>
      /// 会咢(-1繁峻丐峻)
      /// </summary>
      public int roleTrans;
    }

    private static DeserializeHandler<activityrequireInfo> _activityrequireInfoDeserializeHandler;

    /// <summary>
    /// This delegate is shared by the reward, petNeed and need cases of ActivityDefine.
    /// </summary>
    private static DeserializeHandler<activityrequireInfo> activityrequireInfoDeserializeHandler
    {
		  get
		  {
	        if(_activityrequireInfoDeserializeHandler == null)
	        {
	            _activityrequireInfoDeserializeHandler = Deserialize;
	        }

	        return _activityrequireInfoDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// Worked tag: currencyType is at position 22, so its tag is 8 × 65536 + 22 = 524310. roleTrans
    /// is at position 36, so its tag is 65536 + 36 = 65572.
    /// </summary>
    public static void Deserialize(activityrequireInfo ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// itemId
          {
            // 131072 = 2 × 65536 + 0, an Int64 at position 0.
            ins.itemId = reader.ReadInt64();
            break;
          }
          case 65537:// extraRewardRightTimes
          {
            ins.extraRewardRightTimes = reader.ReadInt32();
            break;
          }
          case 65538:// levela
          {
            ins.levela = reader.ReadInt32();
            break;
          }
          case 65539:// levelb
          {
            ins.levelb = reader.ReadInt32();
            break;
          }
          case 131076:// extraItemId
          {
            // extraItemId is Int64 (131076 = 2 × 65536 + 4), while extraItemNum next to it is
            // Int32.
            ins.extraItemId = reader.ReadInt64();
            break;
          }
          case 65541:// extraItemNum
          {
            ins.extraItemNum = reader.ReadInt32();
            break;
          }
          case 65542:// floor
          {
            ins.floor = reader.ReadInt32();
            break;
          }
          case 65543:// groupId
          {
            ins.groupId = reader.ReadInt32();
            break;
          }
          case 65544:// x
          {
            ins.x = reader.ReadInt32();
            break;
          }
          case 65545:// y
          {
            ins.y = reader.ReadInt32();
            break;
          }
          case 65546:// needActive
          {
            ins.needActive = reader.ReadInt32();
            break;
          }
          case 65547:// map
          {
            ins.map = reader.ReadInt32();
            break;
          }
          case 65548:// maxRoleNum
          {
            ins.maxRoleNum = reader.ReadInt32();
            break;
          }
          case 65549:// itemNum
          {
            ins.itemNum = reader.ReadInt32();
            break;
          }
          case 131086:// petId
          {
            ins.petId = reader.ReadInt64();
            break;
          }
          case 65551:// petNum
          {
            ins.petNum = reader.ReadInt32();
            break;
          }
          case 65552:// petLevel
          {
            ins.petLevel = reader.ReadInt32();
            break;
          }
          case 65553:// petTrans
          {
            ins.petTrans = reader.ReadInt32();
            break;
          }
          case 65554:// petImage
          {
            ins.petImage = reader.ReadInt32();
            break;
          }
          case 65555:// rankNum
          {
            ins.rankNum = reader.ReadInt32();
            break;
          }
          case 65556:// petPoint
          {
            ins.petPoint = reader.ReadInt32();
            break;
          }
          case 131093:// lanId
          {
            ins.lanId = reader.ReadInt64();
            break;
          }
          case 524310:// currencyType
          {
            // Reads into activityrequirecurrencyEnumA. activityGroupInfo and attackCityrequireInfo
            // read their currencyType into other enum types.
            ins.currencyType = reader.ReadEnum<activityrequirecurrencyEnumA>();
            break;
          }
          case 65559:// hour
          {
            ins.hour = reader.ReadInt32();
            break;
          }
          case 65560:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65561:// year
          {
            ins.year = reader.ReadInt32();
            break;
          }
          case 65562:// month
          {
            ins.month = reader.ReadInt32();
            break;
          }
          case 65563:// week
          {
            ins.week = reader.ReadInt32();
            break;
          }
          case 65564:// day
          {
            ins.day = reader.ReadInt32();
            break;
          }
          case 65565:// allTime
          {
            ins.allTime = reader.ReadInt32();
            break;
          }
          case 65566:// waitFightTime
          {
            ins.waitFightTime = reader.ReadInt32();
            break;
          }
          case 65567:// ranTime
          {
            ins.ranTime = reader.ReadInt32();
            break;
          }
          case 65568:// currencyValue
          {
            ins.currencyValue = reader.ReadInt32();
            break;
          }
          case 65569:// currencyValue1
          {
            ins.currencyValue1 = reader.ReadInt32();
            break;
          }
          case 131106:// buffId
          {
            ins.buffId = reader.ReadInt64();
            break;
          }
          case 65571:// buffTime
          {
            ins.buffTime = reader.ReadInt32();
            break;
          }
          case 65572:// roleTrans
          {
            ins.roleTrans = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// One activity. reward, petNeed and need all hold activityrequireInfo entries and are read by
    /// the same delegate; only the tag tells them apart.
    /// </summary>
    public class ActivityDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public long ID;

      /// <summary>
      /// 、Key= 噢延
      /// </summary>
      public long name;

      /// <summary>
      /// 擬阜谷Key= KindID
      /// </summary>
      public int type;

      /// <summary>
      /// 頼のO
      /// </summary>
      public bool isClose;

      /// <summary>
      /// 斤哈
      /// </summary>
      public List<activityrequireInfo> reward = new List<activityrequireInfo>();

      /// <summary>
      /// 栽象
      /// </summary>
      public List<activityrequireInfo> petNeed = new List<activityrequireInfo>();

      /// <summary>
      /// 嶮萩
      /// </summary>
      public List<activityrequireInfo> need = new List<activityrequireInfo>();
    }

    private static DeserializeHandler<ActivityDefine> _ActivityDefineDeserializeHandler;

    private static DeserializeHandler<ActivityDefine> ActivityDefineDeserializeHandler
    {
		  get
		  {
	        if(_ActivityDefineDeserializeHandler == null)
	        {
	            _ActivityDefineDeserializeHandler = Deserialize;
	        }

	        return _ActivityDefineDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// A list tag may appear many times. Each occurrence appends one entry, so list order follows
    /// stream order. The lists start empty at construction, so Add always has a list to add to, and
    /// a record without such tags leaves them empty.
    /// </summary>
    public static void Deserialize(ActivityDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// ID
          {
            ins.ID = reader.ReadInt64();
            break;
          }
          case 131073:// name
          {
            ins.name = reader.ReadInt64();
            break;
          }
          case 65538:// type
          {
            ins.type = reader.ReadInt32();
            break;
          }
          case 458755:// isClose
          {
            // 458755 = 7 × 65536 + 3, a bool at position 3.
            ins.isClose = reader.ReadBool();
            break;
          }
          case 589828:// reward
          {
			  // 589828 = 9 × 65536 + 4. The entry is filled through the cached activityrequireInfo
			  // reader.
			  ins.reward.Add(reader.ReadStruct<activityrequireInfo>(activityrequireInfoDeserializeHandler));
            break;
          }
          case 589829:// petNeed
          {
			  ins.petNeed.Add(reader.ReadStruct<activityrequireInfo>(activityrequireInfoDeserializeHandler));
            break;
          }
          case 589830:// need
          {
			  ins.need.Add(reader.ReadStruct<activityrequireInfo>(activityrequireInfoDeserializeHandler));
            break;
          }

        }
      }
    }

    /// <summary>
    /// This record shares many field names with activityrequireInfo but numbers them differently.
    /// itemId is 131073 here (position 1) and 131072 there; currencyType is 524302 here and 524310
    /// there. Each of the two records needs its own reader.
    /// </summary>
    public class activityGroupInfo 
    {
      /// <summary>
      /// 距楕ID
      /// </summary>
      public int groupId;

      /// <summary>
      /// 道具辺
      /// </summary>
      public long itemId;

      /// <summary>
      /// 護匯
      /// </summary>
      public int floor;

      /// <summary>
      /// 詛政MapId
      /// </summary>
      public int map;

      public int maxRoleNum;

      /// <summary>
      /// 詛政貼唯A
      /// </summary>
      public int itemNum;

      /// <summary>
      /// 詛政住姥”氏
      /// </summary>
      public long petId;

      /// <summary>
      /// 詛政住姥”氏鯵
      /// </summary>
      public int petNum;

      /// <summary>
      /// 詛政住姥”氏等級
      /// </summary>
      public int petLevel;

      /// <summary>
      /// 詛政住姥”氏会藩
      /// </summary>
      public int petTrans;

      /// <summary>
      /// 詛政住姥”氏会
      /// </summary>
      public int petImage;

      public int rankNum;

      /// <summary>
      /// 栽象
      /// </summary>
      public int petPoint;

      /// <summary>
      /// 而薩秀掲
      /// </summary>
      public long lanId;

      /// <summary>
      /// 匚竃穿A
      /// </summary>
      public activityGroupInfoEnum currencyType;

      /// <summary>
      /// 匚竃穿AI⑧
      /// </summary>
      public int hour;

      /// <summary>
      /// 匚竃穿AI⑧
      /// </summary>
      public int min;

      /// <summary>
      /// 匚竃穿AI載
      /// </summary>
      public int year;

      /// <summary>
      /// 匚竃穿AI載
      /// </summary>
      public int month;

      /// <summary>
      /// 匚竃穿AI嘔
      /// </summary>
      public int week;

      /// <summary>
      /// 匚竃穿AI巓咄
      /// </summary>
      public int day;

      /// <summary>
      /// ¥AI嗄㏑脹雫m
      /// </summary>
      public int allTime;

      /// <summary>
      /// ¥AI濡による⑧
      /// </summary>
      public int waitFightTime;

      /// <summary>
      /// 詛政秀腕奐紗
      /// </summary>
      public int ranTime;

      /// <summary>
      /// ¥動強寂議
      /// </summary>
      public int currencyValue;
    }

    private static DeserializeHandler<activityGroupInfo> _activityGroupInfoDeserializeHandler;

    /// <summary>
    /// Cached reader for activityGroupInfo. It must not be swapped with the activityrequireInfo
    /// reader, because the two number their tags differently.
    /// </summary>
    private static DeserializeHandler<activityGroupInfo> activityGroupInfoDeserializeHandler
    {
		  get
		  {
	        if(_activityGroupInfoDeserializeHandler == null)
	        {
	            _activityGroupInfoDeserializeHandler = Deserialize;
	        }

	        return _activityGroupInfoDeserializeHandler;
      }
    }
	  
    public static void Deserialize(activityGroupInfo ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// groupId
          {
            ins.groupId = reader.ReadInt32();
            break;
          }
          case 131073:// itemId
          {
            // itemId sits at 131073 here because groupId takes position 0.
            ins.itemId = reader.ReadInt64();
            break;
          }
          case 65538:// floor
          {
            ins.floor = reader.ReadInt32();
            break;
          }
          case 65539:// map
          {
            ins.map = reader.ReadInt32();
            break;
          }
          case 65540:// maxRoleNum
          {
            ins.maxRoleNum = reader.ReadInt32();
            break;
          }
          case 65541:// itemNum
          {
            ins.itemNum = reader.ReadInt32();
            break;
          }
          case 131078:// petId
          {
            ins.petId = reader.ReadInt64();
            break;
          }
          case 65543:// petNum
          {
            ins.petNum = reader.ReadInt32();
            break;
          }
          case 65544:// petLevel
          {
            ins.petLevel = reader.ReadInt32();
            break;
          }
          case 65545:// petTrans
          {
            ins.petTrans = reader.ReadInt32();
            break;
          }
          case 65546:// petImage
          {
            ins.petImage = reader.ReadInt32();
            break;
          }
          case 65547:// rankNum
          {
            ins.rankNum = reader.ReadInt32();
            break;
          }
          case 65548:// petPoint
          {
            ins.petPoint = reader.ReadInt32();
            break;
          }
          case 131085:// lanId
          {
            ins.lanId = reader.ReadInt64();
            break;
          }
          case 524302:// currencyType
          {
            // 524302 = 8 × 65536 + 14, read into activityGroupInfoEnum.
            ins.currencyType = reader.ReadEnum<activityGroupInfoEnum>();
            break;
          }
          case 65551:// hour
          {
            ins.hour = reader.ReadInt32();
            break;
          }
          case 65552:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65553:// year
          {
            ins.year = reader.ReadInt32();
            break;
          }
          case 65554:// month
          {
            ins.month = reader.ReadInt32();
            break;
          }
          case 65555:// week
          {
            ins.week = reader.ReadInt32();
            break;
          }
          case 65556:// day
          {
            ins.day = reader.ReadInt32();
            break;
          }
          case 65557:// allTime
          {
            ins.allTime = reader.ReadInt32();
            break;
          }
          case 65558:// waitFightTime
          {
            ins.waitFightTime = reader.ReadInt32();
            break;
          }
          case 65559:// ranTime
          {
            ins.ranTime = reader.ReadInt32();
            break;
          }
          case 65560:// currencyValue
          {
            ins.currencyValue = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// A record holding only an Int64 ID, at tag 131072.
    /// </summary>
    public class ActivityGroupDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public long ID;
    }

    private static DeserializeHandler<ActivityGroupDefine> _ActivityGroupDefineDeserializeHandler;

    private static DeserializeHandler<ActivityGroupDefine> ActivityGroupDefineDeserializeHandler
    {
		  get
		  {
	        if(_ActivityGroupDefineDeserializeHandler == null)
	        {
	            _ActivityGroupDefineDeserializeHandler = Deserialize;
	        }

	        return _ActivityGroupDefineDeserializeHandler;
      }
    }
	  
    public static void Deserialize(ActivityGroupDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// ID
          {
            ins.ID = reader.ReadInt64();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Twenty-six modifier values kept as strings at tags 393216–393241, plus skillId and
    /// skillLevel as Int32 at 65562 and 65563. The strings are stored as read; nothing here parses
    /// them, and any that are absent stay null.
    /// </summary>
    public class AddPowerInfo 
    {
      /// <summary>
      /// 食噐贋幹
      /// </summary>
      public string hpMaxFix;

      /// <summary>
      /// 箪訊議賎叔
      /// </summary>
      public string physicalAttackFix;

      /// <summary>
      /// 箪訊議床叔
      /// </summary>
      public string physicalDefenseFix;

      /// <summary>
      /// 巒y贋幹
      /// </summary>
      public string agileFix;

      /// <summary>
      /// 食噐贋幹
      /// </summary>
      public string hpMaxMultiFix;

      /// <summary>
      /// 箪訊議賎叔
      /// </summary>
      public string physicalAttackMultiFix;

      /// <summary>
      /// 箪訊議射叔
      /// </summary>
      public string physicalDefenseMultiiFix;

      /// <summary>
      /// 巒y贋幹
      /// </summary>
      public string agileMultiFix;

      /// <summary>
      /// 箪訊ダ害墨
      /// </summary>
      public string physicalDamgeDefesnePerFix;

      /// <summary>
      /// 箪訊ダ害鞭
      /// </summary>
      public string physicalDamgeAttackPerFix;

      /// <summary>
      /// 従づダ害墨
      /// </summary>
      public string MagicDamgeDefesnePerFix;

      /// <summary>
      /// 従づダ害鞭
      /// </summary>
      public string MagicDamgeAttackPerFix;

      /// <summary>
      /// 芙蝕ダ害墨
      /// </summary>
      public string allDamgeDefesnePerFix;

      /// <summary>
      /// 芙蝕ダ害鞭
      /// </summary>
      public string allDamgeAttackPerFix;

      /// <summary>
      /// hｔ?ｐ﹟
      /// </summary>
      public string poisonResistFix;

      /// <summary>
      /// hｇ?ｐ﹟
      /// </summary>
      public string paralysisResistFix;

      /// <summary>
      /// hb?ｐ﹟
      /// </summary>
      public string sleepResistFix;

      /// <summary>
      /// hよ?ｐ﹟
      /// </summary>
      public string stoneResistFix;

      /// <summary>
      /// h斯?ｐ﹟
      /// </summary>
      public string drunkResistFix;

      /// <summary>
      /// h痰?ｐ﹟
      /// </summary>
      public string chaosResistFix;

      /// <summary>
      /// hｍ?ｐ﹟
      /// </summary>
      public string dizzinessResistFix;

      /// <summary>
      /// hα?ｐ﹟
      /// </summary>
      public string barrierResistFix;

      /// <summary>
      /// h_?ｐ﹟
      /// </summary>
      public string silenceResistFix;

      /// <summary>
      /// 箪訊郢痕叔
      /// </summary>
      public string physicalDodgeFix;

      /// <summary>
      /// 箪訊ダ賠叔
      /// </summary>
      public string physicalBeatbackFix;

      /// <summary>
      /// 箪訊狼饑叔
      /// </summary>
      public string physicalHitFix;

      /// <summary>
      /// 坿紗AI秀暗興議秀淫
      /// </summary>
      public int skillId;

      /// <summary>
      /// 坿紗AI秀暗興議衛欺
      /// </summary>
      public int skillLevel;
    }

    private static DeserializeHandler<AddPowerInfo> _AddPowerInfoDeserializeHandler;

    /// <summary>
    /// Shared by all five AddPowerInfo fields of AddPowerDefine.
    /// </summary>
    private static DeserializeHandler<AddPowerInfo> AddPowerInfoDeserializeHandler
    {
		  get
		  {
	        if(_AddPowerInfoDeserializeHandler == null)
	        {
	            _AddPowerInfoDeserializeHandler = Deserialize;
	        }

	        return _AddPowerInfoDeserializeHandler;
      }
    }
	  
    public static void Deserialize(AddPowerInfo ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 393216:// hpMaxFix
          {
            ins.hpMaxFix = reader.ReadString();
            break;
          }
          case 393217:// physicalAttackFix
          {
            ins.physicalAttackFix = reader.ReadString();
            break;
          }
          case 393218:// physicalDefenseFix
          {
            ins.physicalDefenseFix = reader.ReadString();
            break;
          }
          case 393219:// agileFix
          {
            ins.agileFix = reader.ReadString();
            break;
          }
          case 393220:// hpMaxMultiFix
          {
            ins.hpMaxMultiFix = reader.ReadString();
            break;
          }
          case 393221:// physicalAttackMultiFix
          {
            ins.physicalAttackMultiFix = reader.ReadString();
            break;
          }
          case 393222:// physicalDefenseMultiiFix
          {
            ins.physicalDefenseMultiiFix = reader.ReadString();
            break;
          }
          case 393223:// agileMultiFix
          {
            ins.agileMultiFix = reader.ReadString();
            break;
          }
          case 393224:// physicalDamgeDefesnePerFix
          {
            ins.physicalDamgeDefesnePerFix = reader.ReadString();
            break;
          }
          case 393225:// physicalDamgeAttackPerFix
          {
            ins.physicalDamgeAttackPerFix = reader.ReadString();
            break;
          }
          case 393226:// MagicDamgeDefesnePerFix
          {
            ins.MagicDamgeDefesnePerFix = reader.ReadString();
            break;
          }
          case 393227:// MagicDamgeAttackPerFix
          {
            ins.MagicDamgeAttackPerFix = reader.ReadString();
            break;
          }
          case 393228:// allDamgeDefesnePerFix
          {
            ins.allDamgeDefesnePerFix = reader.ReadString();
            break;
          }
          case 393229:// allDamgeAttackPerFix
          {
            ins.allDamgeAttackPerFix = reader.ReadString();
            break;
          }
          case 393230:// poisonResistFix
          {
            ins.poisonResistFix = reader.ReadString();
            break;
          }
          case 393231:// paralysisResistFix
          {
            ins.paralysisResistFix = reader.ReadString();
            break;
          }
          case 393232:// sleepResistFix
          {
            ins.sleepResistFix = reader.ReadString();
            break;
          }
          case 393233:// stoneResistFix
          {
            ins.stoneResistFix = reader.ReadString();
            break;
          }
          case 393234:// drunkResistFix
          {
            ins.drunkResistFix = reader.ReadString();
            break;
          }
          case 393235:// chaosResistFix
          {
            ins.chaosResistFix = reader.ReadString();
            break;
          }
          case 393236:// dizzinessResistFix
          {
            ins.dizzinessResistFix = reader.ReadString();
            break;
          }
          case 393237:// barrierResistFix
          {
            ins.barrierResistFix = reader.ReadString();
            break;
          }
          case 393238:// silenceResistFix
          {
            ins.silenceResistFix = reader.ReadString();
            break;
          }
          case 393239:// physicalDodgeFix
          {
            ins.physicalDodgeFix = reader.ReadString();
            break;
          }
          case 393240:// physicalBeatbackFix
          {
            ins.physicalBeatbackFix = reader.ReadString();
            break;
          }
          case 393241:// physicalHitFix
          {
            ins.physicalHitFix = reader.ReadString();
            break;
          }
          case 65562:// skillId
          {
            // skillId follows the 26 strings, so its tag is 65536 + 26 = 65562.
            ins.skillId = reader.ReadInt32();
            break;
          }
          case 65563:// skillLevel
          {
            ins.skillLevel = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Four single AddPowerInfo blocks plus a list. Single blocks whose tags never appear stay
    /// null.
    /// </summary>
    public class AddPowerDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public long ID;

      /// <summary>
      /// 並廉6嶄丙
      /// </summary>
      public AddPowerInfo fourAttr;

      /// <summary>
      /// 六嶄丙荷恬
      /// </summary>
      public AddPowerInfo fourAttrMulti;

      /// <summary>
      /// ダ害弌丙
      /// </summary>
      public AddPowerInfo damageAttr;

      /// <summary>
      /// 拳惚弌丙
      /// </summary>
      public AddPowerInfo resistAttr;

      /// <summary>
      /// 必弌秀淫
      /// </summary>
      public List<AddPowerInfo> skillAttr = new List<AddPowerInfo>();
    }

    private static DeserializeHandler<AddPowerDefine> _AddPowerDefineDeserializeHandler;

    private static DeserializeHandler<AddPowerDefine> AddPowerDefineDeserializeHandler
    {
		  get
		  {
	        if(_AddPowerDefineDeserializeHandler == null)
	        {
	            _AddPowerDefineDeserializeHandler = Deserialize;
	        }

	        return _AddPowerDefineDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// If a single-block tag appears twice, the later read replaces the earlier one. skillAttr
    /// instead gains one entry per tag.
    /// </summary>
    public static void Deserialize(AddPowerDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// ID
          {
            ins.ID = reader.ReadInt64();
            break;
          }
          case 589825:// fourAttr
          {
            // 589825 = 9 × 65536 + 1, a struct at position 1.
            ins.fourAttr = reader.ReadStruct<AddPowerInfo>(AddPowerInfoDeserializeHandler);
            break;
          }
          case 589826:// fourAttrMulti
          {
            ins.fourAttrMulti = reader.ReadStruct<AddPowerInfo>(AddPowerInfoDeserializeHandler);
            break;
          }
          case 589827:// damageAttr
          {
            ins.damageAttr = reader.ReadStruct<AddPowerInfo>(AddPowerInfoDeserializeHandler);
            break;
          }
          case 589828:// resistAttr
          {
            ins.resistAttr = reader.ReadStruct<AddPowerInfo>(AddPowerInfoDeserializeHandler);
            break;
          }
          case 589829:// skillAttr
          {
			  // The only repeated field in this record. It shares its tag range with the single
			  // blocks and differs only in position, at 589829.
			  ins.skillAttr.Add(reader.ReadStruct<AddPowerInfo>(AddPowerInfoDeserializeHandler));
            break;
          }

        }
      }
    }

    /// <summary>
    /// ID is Int32 here (tag 65536), while most Define records use an Int64 ID. msgCN and msgTCN
    /// stay null when their tags are missing.
    /// </summary>
    public class AnnounceListDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public int ID;

      public string msgCN;

      public string msgTCN;
    }

    private static DeserializeHandler<AnnounceListDefine> _AnnounceListDefineDeserializeHandler;

    private static DeserializeHandler<AnnounceListDefine> AnnounceListDefineDeserializeHandler
    {
		  get
		  {
	        if(_AnnounceListDefineDeserializeHandler == null)
	        {
	            _AnnounceListDefineDeserializeHandler = Deserialize;
	        }

	        return _AnnounceListDefineDeserializeHandler;
      }
    }
	  
    public static void Deserialize(AnnounceListDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// ID
          {
            ins.ID = reader.ReadInt32();
            break;
          }
          case 393217:// msgCN
          {
            ins.msgCN = reader.ReadString();
            break;
          }
          case 393218:// msgTCN
          {
            ins.msgTCN = reader.ReadString();
            break;
          }

        }
      }
    }

    /// <summary>
    /// txt and img are both Int64, at tags 131072 and 131073.
    /// </summary>
    public class answerInfo 
    {
      /// <summary>
      /// 猟廨
      /// </summary>
      public long txt;

      /// <summary>
      /// ⅳx 彿峪?符猟動。暦蒙柴返方竃踏峰象
      /// </summary>
      public long img;
    }

    private static DeserializeHandler<answerInfo> _answerInfoDeserializeHandler;

    private static DeserializeHandler<answerInfo> answerInfoDeserializeHandler
    {
		  get
		  {
	        if(_answerInfoDeserializeHandler == null)
	        {
	            _answerInfoDeserializeHandler = Deserialize;
	        }

	        return _answerInfoDeserializeHandler;
      }
    }
	  
    public static void Deserialize(answerInfo ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// txt
          {
            ins.txt = reader.ReadInt64();
            break;
          }
          case 131073:// img
          {
            ins.img = reader.ReadInt64();
            break;
          }

        }
      }
    }

    /// <summary>
    /// ID is Int32, title is Int64, and answerInfo is a repeated struct at 589826.
    /// </summary>
    public class AnswerDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public int ID;

      /// <summary>
      /// 峙(⠂)
      /// </summary>
      public long title;

      /// <summary>
      /// AnswerInfo
      /// </summary>
      public List<answerInfo> answerInfo = new List<answerInfo>();
    }

    private static DeserializeHandler<AnswerDefine> _AnswerDefineDeserializeHandler;

    private static DeserializeHandler<AnswerDefine> AnswerDefineDeserializeHandler
    {
		  get
		  {
	        if(_AnswerDefineDeserializeHandler == null)
	        {
	            _AnswerDefineDeserializeHandler = Deserialize;
	        }

	        return _AnswerDefineDeserializeHandler;
      }
    }
	  
    public static void Deserialize(AnswerDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// ID
          {
            ins.ID = reader.ReadInt32();
            break;
          }
          case 131073:// title
          {
            ins.title = reader.ReadInt64();
            break;
          }
          case 589826:// answerInfo
          {
			  // Each 589826 tag adds one answer, so answers keep their stream order.
			  ins.answerInfo.Add(reader.ReadStruct<answerInfo>(answerInfoDeserializeHandler));
            break;
          }

        }
      }
    }

    /// <summary>
    /// Mixes Int64 ids, two strings, two Int32 values and a bool. frontparticleName and
    /// particleName are Int32 despite their names, while particleId is Int64.
    /// </summary>
    public class AruaDefine 
    {
      /// <summary>
      /// ID
      /// </summary>
      public long ID;

      /// <summary>
      /// ￥
      /// </summary>
      public long name;

      /// <summary>
      /// 會恷潘吻
      /// </summary>
      public string des;

      /// <summary>
      /// 會辛潘吻
      /// </summary>
      public string destn;

      /// <summary>
      /// ﹜娃｜
      /// </summary>
      public int frontparticleName;

      /// <summary>
      /// ﹜ー
      /// </summary>
      public int particleName;

      /// <summary>
      /// fY﹚￥燐
      /// </summary>
      public long particleId;

      /// <summary>
      /// ﹜會
      /// </summary>
      public long frontImageId;

      public long imageId;

      public long iconId;

      public long attrId;

      public bool useful;
    }

    private static DeserializeHandler<AruaDefine> _AruaDefineDeserializeHandler;

    private static DeserializeHandler<AruaDefine> AruaDefineDeserializeHandler
    {
		  get
		  {
	        if(_AruaDefineDeserializeHandler == null)
	        {
	            _AruaDefineDeserializeHandler = Deserialize;
	        }

	        return _AruaDefineDeserializeHandler;
      }
    }
	  
    public static void Deserialize(AruaDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// ID
          {
            ins.ID = reader.ReadInt64();
            break;
          }
          case 131073:// name
          {
            ins.name = reader.ReadInt64();
            break;
          }
          case 393218:// des
          {
            ins.des = reader.ReadString();
            break;
          }
          case 393219:// destn
          {
            ins.destn = reader.ReadString();
            break;
          }
          case 65540:// frontparticleName
          {
            ins.frontparticleName = reader.ReadInt32();
            break;
          }
          case 65541:// particleName
          {
            ins.particleName = reader.ReadInt32();
            break;
          }
          case 131078:// particleId
          {
            ins.particleId = reader.ReadInt64();
            break;
          }
          case 131079:// frontImageId
          {
            ins.frontImageId = reader.ReadInt64();
            break;
          }
          case 131080:// imageId
          {
            ins.imageId = reader.ReadInt64();
            break;
          }
          case 131081:// iconId
          {
            ins.iconId = reader.ReadInt64();
            break;
          }
          case 131082:// attrId
          {
            ins.attrId = reader.ReadInt64();
            break;
          }
          case 458763:// useful
          {
            // 458763 = 7 × 65536 + 11, the last field.
            ins.useful = reader.ReadBool();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Four Int32 fields at 65536–65539.
    /// </summary>
    public class attackCityTime 
    {
      /// <summary>
      /// 周
      /// </summary>
      public int week;

      /// <summary>
      /// 日
      /// </summary>
      public int hour;

      /// <summary>
      /// 分
      /// </summary>
      public int min;

      /// <summary>
      /// 活動结束时间
      /// </summary>
      public int allTime;
    }

    private static DeserializeHandler<attackCityTime> _attackCityTimeDeserializeHandler;

    private static DeserializeHandler<attackCityTime> attackCityTimeDeserializeHandler
    {
		  get
		  {
	        if(_attackCityTimeDeserializeHandler == null)
	        {
	            _attackCityTimeDeserializeHandler = Deserialize;
	        }

	        return _attackCityTimeDeserializeHandler;
      }
    }
	  
    public static void Deserialize(attackCityTime ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// week
          {
            ins.week = reader.ReadInt32();
            break;
          }
          case 65537:// hour
          {
            ins.hour = reader.ReadInt32();
            break;
          }
          case 65538:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65539:// allTime
          {
            ins.allTime = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Six Int32 fields at positions 0–5: map, x, y, npcId, teamCount and cdkey.
    /// </summary>
    public class attackCityMap 
    {
      /// <summary>
      /// 地圖ID
      /// </summary>
      public int map;

      /// <summary>
      /// X坐標
      /// </summary>
      public int x;

      /// <summary>
      /// Y坐標
      /// </summary>
      public int y;

      /// <summary>
      /// NPCID
      /// </summary>
      public int npcId;

      /// <summary>
      /// 隊伍人數
      /// </summary>
      public int teamCount;

      /// <summary>
      /// 獎勵礼包
      /// </summary>
      public int cdkey;
    }

    private static DeserializeHandler<attackCityMap> _attackCityMapDeserializeHandler;

    /// <summary>
    /// Used by AttackCityDefine for each isSpeceil entry.
    /// </summary>
    private static DeserializeHandler<attackCityMap> attackCityMapDeserializeHandler
    {
		  get
		  {
	        if(_attackCityMapDeserializeHandler == null)
	        {
	            _attackCityMapDeserializeHandler = Deserialize;
	        }

	        return _attackCityMapDeserializeHandler;
      }
    }
	  
    public static void Deserialize(attackCityMap ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// map
          {
            ins.map = reader.ReadInt32();
            break;
          }
          case 65537:// x
          {
            ins.x = reader.ReadInt32();
            break;
          }
          case 65538:// y
          {
            ins.y = reader.ReadInt32();
            break;
          }
          case 65539:// npcId
          {
            ins.npcId = reader.ReadInt32();
            break;
          }
          case 65540:// teamCount
          {
            ins.teamCount = reader.ReadInt32();
            break;
          }
          case 65541:// cdkey
          {
            ins.cdkey = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// itemId, petId and lanId are Int64. currencyType is an enum at 524297 = 8 × 65536 + 9, and
    /// the other fields are Int32.
    /// </summary>
    public class attackCityrequireInfo 
    {
      public long itemId;

      public int itemNum;

      /// <summary>
      /// 住姥”氏
      /// </summary>
      public long petId;

      /// <summary>
      /// 住姥”氏鯵
      /// </summary>
      public int petNum;

      /// <summary>
      /// 住姥”氏等級
      /// </summary>
      public int petLevel;

      /// <summary>
      /// 住姥”氏会藩
      /// </summary>
      public int petTrans;

      /// <summary>
      /// 住姥”氏会
      /// </summary>
      public int petImage;

      public int petPoint;

      /// <summary>
      /// 而薩秀掲
      /// </summary>
      public long lanId;

      /// <summary>
      /// 匚竃穿A
      /// </summary>
      public currencyEnumA currencyType;

      /// <summary>
      /// ¥動強寂,秦繁1"1-2"
      /// </summary>
      public int currencyValue;
    }

    private static DeserializeHandler<attackCityrequireInfo> _attackCityrequireInfoDeserializeHandler;

    private static DeserializeHandler<attackCityrequireInfo> attackCityrequireInfoDeserializeHandler
    {
		  get
		  {
	        if(_attackCityrequireInfoDeserializeHandler == null)
	        {
	            _attackCityrequireInfoDeserializeHandler = Deserialize;
	        }

	        return _attackCityrequireInfoDeserializeHandler;
      }
    }
	  
    public static void Deserialize(attackCityrequireInfo ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// itemId
          {
            ins.itemId = reader.ReadInt64();
            break;
          }
          case 65537:// itemNum
          {
            ins.itemNum = reader.ReadInt32();
            break;
          }
          case 131074:// petId
          {
            ins.petId = reader.ReadInt64();
            break;
          }
          case 65539:// petNum
          {
            ins.petNum = reader.ReadInt32();
            break;
          }
          case 65540:// petLevel
          {
            ins.petLevel = reader.ReadInt32();
            break;
          }
          case 65541:// petTrans
          {
            ins.petTrans = reader.ReadInt32();
            break;
          }
          case 65542:// petImage
          {
            ins.petImage = reader.ReadInt32();
            break;
          }
          case 65543:// petPoint
          {
            ins.petPoint = reader.ReadInt32();
            break;
          }
          case 131080:// lanId
          {
            ins.lanId = reader.ReadInt64();
            break;
          }
          case 524297:// currencyType
          {
            ins.currencyType = reader.ReadEnum<currencyEnumA>();
            break;
          }
          case 65546:// currencyValue
          {
            ins.currencyValue = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// isSpeceil, npcImage and npcName are repeated fields; each matching tag appends one value, in
    /// stream order.
    /// </summary>
    public class AttackCityDefine 
    {
      public long ID;

      public List<attackCityMap> isSpeceil = new List<attackCityMap>();

      public List<int> npcImage = new List<int>();

      public List<long> npcName = new List<long>();

      public long npcScId;

      public attackCityTime attackTime;

      public attackCityrequireInfo hustNeed;
    }

    private static DeserializeHandler<AttackCityDefine> _AttackCityDefineDeserializeHandler;

    private static DeserializeHandler<AttackCityDefine> AttackCityDefineDeserializeHandler
    {
		  get
		  {
	        if(_AttackCityDefineDeserializeHandler == null)
	        {
	            _AttackCityDefineDeserializeHandler = Deserialize;
	        }

	        return _AttackCityDefineDeserializeHandler;
      }
    }
	  
    public static void Deserialize(AttackCityDefine ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 131072:// ID
          {
            ins.ID = reader.ReadInt64();
            break;
          }
          case 589825:// isSpeceil
          {
			  // 589825 = 9 × 65536 + 1. Each tag adds one attackCityMap.
			  ins.isSpeceil.Add(reader.ReadStruct<attackCityMap>(attackCityMapDeserializeHandler));
            break;
          }
          case 65538:// npcImage
          {
            // A bare Int32 per tag, not a struct, so several 65538 tags give several images.
            ins.npcImage.Add(reader.ReadInt32());
            break;
          }
          case 131075:// npcName
          {
            // A bare Int64 per tag at 131075, appended like npcImage.
            ins.npcName.Add(reader.ReadInt64());
            break;
          }
          case 131076:// npcScId
          {
            ins.npcScId = reader.ReadInt64();
            break;
          }
          case 131073:
          {
            break;
          }
          case 131074:
          {
            break;
          }

        }
      }
    }

    /// <summary>
    /// Holds attackCityTime's four fields followed by attackCityMap's six. The map fields move to
    /// positions 4–9, so map is 65540 here but 65536 in attackCityMap, and neither of those readers
    /// fits this record.
    /// </summary>
    public class NewattackCityMap 
    {
      /// <summary>
      /// 周
      /// </summary>
      public int week;

      /// <summary>
      /// 日
      /// </summary>
      public int hour;

      /// <summary>
      /// 分
      /// </summary>
      public int min;

      /// <summary>
      /// 活動结束时间
      /// </summary>
      public int allTime;

      /// <summary>
      /// 地圖ID
      /// </summary>
      public int map;

      /// <summary>
      /// X坐標
      /// </summary>
      public int x;

      /// <summary>
      /// Y坐標
      /// </summary>
      public int y;

      /// <summary>
      /// NPCID
      /// </summary>
      public int npcId;

      /// <summary>
      /// 隊伍人數
      /// </summary>
      public int teamCount;

      /// <summary>
      /// 獎勵礼包
      /// </summary>
      public int cdkey;
    }

    private static DeserializeHandler<NewattackCityMap> _NewattackCityMapDeserializeHandler;

    private static DeserializeHandler<NewattackCityMap> NewattackCityMapDeserializeHandler
    {
		  get
		  {
	        if(_NewattackCityMapDeserializeHandler == null)
	        {
	            _NewattackCityMapDeserializeHandler = Deserialize;
	        }

	        return _NewattackCityMapDeserializeHandler;
      }
    }
	  
    public static void Deserialize(NewattackCityMap ins, DataReader reader)
    {
      var tag = -1;
      while (-1 != (tag = reader.ReadTag()))
      {
        switch (tag)
        {

          // ----------- fields -----------
          case 65536:// week
          {
            ins.week = reader.ReadInt32();
            break;
          }
          case 65537:// hour
          {
            ins.hour = reader.ReadInt32();
            break;
          }
          case 65538:// min
          {
            ins.min = reader.ReadInt32();
            break;
          }
          case 65539:// allTime
          {
            ins.allTime = reader.ReadInt32();
            break;
          }
          case 65540:// map
          {
            ins.map = reader.ReadInt32();
            break;
          }
          case 65541:// x
          {
            ins.x = reader.ReadInt32();
            break;
          }
          case 65542:// y
          {
            ins.y = reader.ReadInt32();
            break;
          }
          case 65543:// npcId
          {
            ins.npcId = reader.ReadInt32();
            break;
          }
          case 65544:// teamCount
          {
            ins.teamCount = reader.ReadInt32();
            break;
          }
          case 65545:// cdkey
          {
            ins.cdkey = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// attackCity is an array with no initializer, so it is null until something assigns it, unlike
    /// the List fields elsewhere, which start empty. npcImage and npcName are single values here,
    /// where AttackCityDefine keeps lists.
    /// </summary>
    public class AttackCityNewDefine 
    {
      /// <summary>
      /// 标识ID
      /// </summary>
      public long ID;

      /// <summary>
      /// 选中对象
      /// </summary>
      public NewattackCityMap[] attackCity;

      /// <summary>
      /// NPC形象ID
      /// </summary>
      public int npcImage;

      /// <summary>
      /// NPC昵称
      /// </summary>
      public long npcName;

      /// <summary>
      /// NPC剧情ID
      /// </summary>
      public long npcScId;

      /// <summary>
      /// NPC获得道具ID
      /// </summary>
      public long petId;

      /// <summary>
      /// NPC获得道具数量
      /// </summary>
      public int petNum;
    }

    private static DeserializeHandler<AttackCityNewDefine> _AttackCityNewDefineDeserializeHandler;

    private static DeserializeHandler<AttackCityNewDefine> AttackCityNewDefineDeserializeHandler
    {
		  get
		  {
	        if(_AttackCityNewDefineDeserializeHandler == null)
	        {
	            _AttackCityNewDefineDeserializeHandler = Deserialize;
	        }

	        return _AttackCityNewDefineDeserializeHandler;
      }
    }
    #endregion
  }
}
