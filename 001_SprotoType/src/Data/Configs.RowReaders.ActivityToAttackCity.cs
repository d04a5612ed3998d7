/*
 * Reads tagged binary records into config objects for activities, activity groups, power bonuses,
 * announcements, answers, auras and city attacks, along with the small nested records inside them.
 * Every record type has a Deserialize overload that loops on DataReader.ReadTag, switches on the
 * tag and stores the matching read in a field of an instance the caller passes in. Each overload
 * also has a lazily built DeserializeHandler property backed by a static field. A parent reader
 * passes that property to ReadStruct when one of its tags announces a nested record, which hands
 * the value to the child's overload. The only shared state is these cached delegates; the readers
 * keep nothing between records.
 */
using System.Collections.Generic;
using tabtoy;
using UnityEngine;

namespace Data
{
  public partial class Configs {
    #region --Deserialize--

    /// <summary>
    /// Built once on first access and then reused, so each ReadStruct call gets the same delegate
    /// instead of a fresh method-group conversion.
    /// </summary>
    private static DeserializeHandler<Vec3> Vec3DeserializeHandler
    {
		  // The getter checks the backing field on every call and assigns it only while it is
		  // null. Once assigned, the field stays non-null, and every later call skips straight to
		  // the return.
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
          // Y and Z follow X at positions 1 and 2, so their tags are 327681 and 327682. A record
          // that carries only Z leaves X and Y at whatever they held before.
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
    /// Same lazy caching as the Vec3 handler. The delegate type of the property makes the plain
    /// Deserialize method group resolve to the vec2map overload below.
    /// </summary>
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
      // vec2map uses the same float type code as Vec3 but different positions. mapID takes
      // position 0, so X, Y and Z move to 1, 2 and 3 (327681 to 327683), and a Vec3 record fed to
      // this reader would drop its X and put its Y into X.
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
    /// Cached for the area overload. No reader shown here passes it to ReadStruct, so it only comes
    /// into play when another caller asks for an area block.
    /// </summary>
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
	  
    /// <summary>
    /// Reads one Int32 map id and six floats. The bound fields take positions 1 to 6; for example,
    /// boundCz is 5 × 65536 + 6 = 327686.
    /// </summary>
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
          // The three boundC fields continue the numbering after boundZ, at positions 4, 5 and 6,
          // so adding a field between boundZ and boundCx would shift all three tags.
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
    /// Cached for the costItem overload; the getter follows the same null-check-then-assign pattern
    /// as every other handler here.
    /// </summary>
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
	  
    /// <summary>
    /// Two Int32 fields at positions 0 and 1 (65536 and 65537). A record with only num leaves
    /// itemID at its previous value, which is 0 on a fresh instance.
    /// </summary>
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
	  
    /// <summary>
    /// Seven Int32 fields at positions 0 to 6, so the tags run from 65536 to 65542 with no gaps.
    /// Each value is stored exactly as read, with no range check and no link between fields.
    /// </summary>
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
          // randomPoint is the last field, at 65536 + 6 = 65542.
          case 65542:// randomPoint
          {
            ins.randomPoint = reader.ReadInt32();
            break;
          }

        }
      }
    }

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
	  
    /// <summary>
    /// A string at position 0 is followed by three Int32 fields at 1, 2 and 3. Positions keep
    /// counting across type codes, so num is 65536 + 1 = 65537 even though the field before it is a
    /// string.
    /// </summary>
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
    /// Cached for the levRange overload. Its getter and the range getter below are separate, so
    /// each type keeps its own delegate.
    /// </summary>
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
	  
    /// <summary>
    /// Two Int32 bounds at 65536 and 65537. The values are stored as read, and nothing here
    /// requires min to be at most max.
    /// </summary>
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
	  
    /// <summary>
    /// Reads exactly the same two tags as levRange, 65536 for min and 65537 for max, so one min/max
    /// record decodes the same way through either reader; only the target type differs.
    /// </summary>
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
	  
    /// <summary>
    /// Both fields are floats, so both tags use type code 5: time at 327680 and range at 327681.
    /// The field named range has no connection to the range type above it.
    /// </summary>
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
	  
    /// <summary>
    /// Six Int32 fields in start-then-end order at positions 0 to 5 (65536 to 65541). A record that
    /// sets only StartWeek leaves StartHour and StartMinute unchanged, and the values are stored
    /// with no check on their ranges or on end coming after start.
    /// </summary>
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
	  
    /// <summary>
    /// map, x and y are all Int32 here, at 65536, 65537 and 65538, while vec2map keeps its
    /// coordinates as floats under different tags.
    /// </summary>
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
	  
    /// <summary>
    /// The record has a single field, level, at 65536. A record without that tag leaves level at
    /// its previous value.
    /// </summary>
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
    /// This delegate is shared by the reward, petNeed and need cases of ActivityDefine.
    /// </summary>
    private static DeserializeHandler<activityrequireInfo> activityrequireInfoDeserializeHandler
    {
		  // The getter returns one delegate, so the three list cases in ActivityDefine all pass
		  // the same instance to ReadStruct.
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
      // With positions 0 to 36 this is the largest record here. Its Int64 fields sit at positions
      // 0, 4, 14, 21 and 34 among Int32 neighbours, so their tags jump by 65536; for example,
      // petId at 14 is 131086 while petNum at 15 is 65551.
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
          // lanId is an Int64 at position 21: 2 × 65536 + 21 = 131093.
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
          // After the enum at position 22, Int32 numbering resumes at 23: 65536 + 23 = 65559.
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
          // currencyValue and currencyValue1 are two separate Int32 fields at positions 32 and 33
          // (65568 and 65569). Each is filled only by its own tag.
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
          // buffId is the last Int64, at position 34: 131072 + 34 = 131106, followed by the Int32
          // buffTime at 35.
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
    /// Cached for the top-level ActivityDefine overload; this reader, in turn, pulls
    /// activityrequireInfo blocks through the handler above.
    /// </summary>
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
            // ID and name are both Int64 at positions 0 and 1 (131072 and 131073), so name is
            // stored as a number, not as text.
            ins.ID = reader.ReadInt64();
            break;
          }
          case 131073:// name
          {
            ins.name = reader.ReadInt64();
            break;
          }
          // type is an Int32 at position 2, between the two Int64 fields and the bool isClose at
          // 3.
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
          // petNeed and need sit at positions 5 and 6 and use the same element reader as reward.
          // Only the tag decides which list an entry goes into.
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
    /// Cached reader for activityGroupInfo. It must not be swapped with the activityrequireInfo
    /// reader, because the two number their tags differently.
    /// </summary>
    private static DeserializeHandler<activityGroupInfo> activityGroupInfoDeserializeHandler
    {
		  // Any field added to activityGroupInfo has to be given its own case below; the
		  // activityrequireInfo cases cannot stand in for it.
		  get
		  {
	        if(_activityGroupInfoDeserializeHandler == null)
	        {
	            _activityGroupInfoDeserializeHandler = Deserialize;
	        }

	        return _activityGroupInfoDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// Covers a subset of the activityrequireInfo fields at lower positions, because it has no
    /// extra-reward, level, coordinate or buff fields. For example, petId is at 6 here (131078) but
    /// at 14 in activityrequireInfo (131086).
    /// </summary>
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
          // lanId is an Int64 at position 13: 131072 + 13 = 131085.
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
          // The time fields hour to ranTime take positions 15 to 23, directly after the enum at
          // 14.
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
          // currencyValue is the last field, at position 24 (65560). This record has no
          // currencyValue1.
          case 65560:// currencyValue
          {
            ins.currencyValue = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Cached for ActivityGroupDefine, which does not nest any other record type.
    /// </summary>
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
	  
    /// <summary>
    /// Only ID, an Int64 at 131072, is read. Any other tag in the record matches no case and sets
    /// no field.
    /// </summary>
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
    /// Shared by all five AddPowerInfo fields of AddPowerDefine.
    /// </summary>
    private static DeserializeHandler<AddPowerInfo> AddPowerInfoDeserializeHandler
    {
		  // One delegate serves the four single blocks and every skillAttr entry of
		  // AddPowerDefine.
		  get
		  {
	        if(_AddPowerInfoDeserializeHandler == null)
	        {
	            _AddPowerInfoDeserializeHandler = Deserialize;
	        }

	        return _AddPowerInfoDeserializeHandler;
      }
    }
	  
    /// <summary>
    /// All 26 modifier fields at positions 0 to 25 are strings with type code 6, so their tags run
    /// from 393216 to 393241. The values are kept as text and are not parsed here.
    /// </summary>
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
          // The MultiFix group begins at position 4, after the four plain fixes: 393216 + 4 =
          // 393220.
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
          // The per-cent damage fields take positions 8 to 13, which is 393224 to 393229.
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
          // The resist fields take positions 14 to 22, which is 393230 to 393238.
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
          // The last three strings, the dodge, beat-back and hit fixes, are at positions 23 to 25.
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
          // skillLevel is the final field, at 65536 + 27 = 65563.
          case 65563:// skillLevel
          {
            ins.skillLevel = reader.ReadInt32();
            break;
          }

        }
      }
    }

    /// <summary>
    /// Cached for AddPowerDefine; its overload passes AddPowerInfoDeserializeHandler to ReadStruct
    /// for every nested block.
    /// </summary>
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
            // fourAttrMulti, damageAttr and resistAttr take positions 2, 3 and 4, and each
            // assignment replaces the field with the block just read.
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
	  
    /// <summary>
    /// An Int32 ID followed by two strings at positions 1 and 2 (393217 and 393218). Each message
    /// is stored as read, and a missing tag leaves the field unchanged.
    /// </summary>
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
    /// Used by AnswerDefine for each answerInfo entry, so every answer in a record is read through
    /// this one delegate.
    /// </summary>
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
	  
    /// <summary>
    /// txt and img are both Int64, at positions 0 and 1 (131072 and 131073), so txt is stored as a
    /// number and not as a string.
    /// </summary>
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
	  
    /// <summary>
    /// ID is an Int32 here, while title is an Int64 at position 1. The answerInfo list is at
    /// position 2 with struct code 9: 589824 + 2 = 589826.
    /// </summary>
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
	  
    /// <summary>
    /// Twelve fields at positions 0 to 11 that use four type codes: Int64 for the ids, string for
    /// des and destn at 2 and 3, Int32 at 4 and 5, and bool at 11.
    /// </summary>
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
          // frontparticleName and particleName are read as Int32 at positions 4 and 5, not as
          // strings.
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
          // particleId through attrId are five Int64 fields at positions 6 to 10, which is 131078
          // to 131082.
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
    /// Used by AttackCityDefine's attackTime case, which stores one block and replaces it if the
    /// tag repeats.
    /// </summary>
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
	  
    /// <summary>
    /// Four Int32 fields at positions 0 to 3 (65536 to 65539). NewattackCityMap repeats these four
    /// under the same tags.
    /// </summary>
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
	  
    /// <summary>
    /// Six Int32 fields at 65536 to 65541; cdkey is an Int32 like the others, and every value is
    /// stored as read.
    /// </summary>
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
    /// Used by AttackCityDefine's hustNeed case.
    /// </summary>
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
	  
    /// <summary>
    /// A shorter requirement record than activityrequireInfo, so its positions differ: currencyType
    /// is at 9, giving 8 × 65536 + 9 = 524297, and it is read into currencyEnumA.
    /// </summary>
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
	  
    /// <summary>
    /// Combines three list fields (isSpeceil, npcImage and npcName), which gain one entry per tag,
    /// with single-value fields that the last matching tag overwrites.
    /// </summary>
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
          // npcScId is a single Int64 at position 4, so a repeated 131076 tag overwrites it and
          // does not append.
          case 131076:// npcScId
          {
            ins.npcScId = reader.ReadInt64();
            break;
          }
          // attackTime and hustNeed are single nested records at positions 5 and 6; for example,
          // 589829 = 9 × 65536 + 5.
          case 589829:// attackTime
          {
            ins.attackTime = reader.ReadStruct<attackCityTime>(attackCityTimeDeserializeHandler);
            break;
          }
          case 589830:// hustNeed
          {
            ins.hustNeed = reader.ReadStruct<attackCityrequireInfo>(attackCityrequireInfoDeserializeHandler);
            break;
          }

        }
      }
    }

    /// <summary>
    /// Cached for NewattackCityMap; the getter follows the same lazy pattern as the others.
    /// </summary>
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
	  
    /// <summary>
    /// Puts attackCityTime's four fields (positions 0 to 3) and attackCityMap's six fields (4 to 9)
    /// into one flat record, so map has tag 65540 here instead of 65536.
    /// </summary>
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
          // map, x, y, npcId, teamCount and cdkey take positions 4 to 9 (65540 to 65545), after
          // the four time fields.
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
    /// Same lazy caching; the property's delegate type selects the AttackCityNewDefine overload of
    /// Deserialize.
    /// </summary>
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
