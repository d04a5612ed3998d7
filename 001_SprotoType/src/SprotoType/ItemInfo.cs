/*
 * Defines the inventory item record and two helper record types, mapping each typed property to a
 * numbered sproto field. A setter stores its value and marks a presence slot in has_field. encode
 * walks the slots in rising order and writes each marked value under its wire tag. decode reads
 * tag and value pairs and routes each one through the matching setter, so the presence marks
 * rebuild themselves. ItemInfo holds one tradeDetailInfo, a list of ItemSkillInfo, one
 * AddPowerInfo and a list of further ItemInfo records, and each nested value is encoded and
 * decoded by its own type's methods.
 */
using System.Collections.Generic;
using Sproto;
namespace SprotoType
{
    /// <summary>
    /// Full record of one inventory item. Presence slots and wire tags agree for slots 0 to 40.
    /// From inslayNum on, slot N travels on wire tag N + 1, and wire tag 41 carries nothing. For
    /// example, itemBoxPosTip uses slot 53 and tag 54. Compatibility with the peer depends on the
    /// wire tags, not the slot numbers.
    /// </summary>
    public class ItemInfo : SprotoTypeBase
    {
        /// <summary>
        /// Slot and tag 0. Like every long in this record, the value is passed to write_integer as
        /// it stands, across the full signed 64-bit range.
        /// </summary>
        private long _itemIndex;
        public long itemIndex
        {
            get { return _itemIndex; }
            set {
                // Every setter in this class follows this pattern. The assignment itself marks the
                // slot, so storing a default value (0, false, null) still makes the field go out
                // on encode. No property clears a mark once it is set.
                this.has_field.set_field(0,true);
                _itemIndex = value; 
            }
        }
        public bool HasItemIndex
        {
            get { return this.has_field.has_field(0); }
        }
        /// <summary>
        /// Slot and tag 1. Reading itemId on a record that never received it returns 0, so
        /// HasItemId is the only way to tell an absent value from a real zero.
        /// </summary>
        private long _itemId;
        public long itemId
        {
            get { return _itemId; }
            set {
                this.has_field.set_field(1,true);
                _itemId = value; 
            }
        }
        public bool HasItemId
        {
            get { return this.has_field.has_field(1); }
        }
        /// <summary>
        /// Slot and tag 2. Its wire type is integer because case 2 calls read_integer and its
        /// encode block calls write_integer, and the peer must use the same type on tag 2.
        /// </summary>
        private long _bind;
        public long bind
        {
            get { return _bind; }
            set {
                this.has_field.set_field(2,true);
                _bind = value; 
            }
        }
        public bool HasBind
        {
            get { return this.has_field.has_field(2); }
        }
        /// <summary>
        /// Slot and tag 3. The value is stored and sent as given, with no range check on either
        /// side.
        /// </summary>
        private long _overlay;
        public long overlay
        {
            get { return _overlay; }
            set {
                this.has_field.set_field(3,true);
                _overlay = value; 
            }
        }
        public bool HasOverlay
        {
            get { return this.has_field.has_field(3); }
        }
        private long _itemStorge;
        public long itemStorge
        {
            get { return _itemStorge; }
            set {
                this.has_field.set_field(4,true);
                _itemStorge = value; 
            }
        }
        public bool HasItemStorge
        {
            get { return this.has_field.has_field(4); }
        }
        /// <summary>
        /// Slot and tag 5. A plain integer: no unit conversion is applied on encode or decode.
        /// </summary>
        private long _freezeTime;
        public long freezeTime
        {
            get { return _freezeTime; }
            set {
                this.has_field.set_field(5,true);
                _freezeTime = value; 
            }
        }
        public bool HasFreezeTime
        {
            get { return this.has_field.has_field(5); }
        }
        private long _auditeTime;
        public long auditeTime
        {
            get { return _auditeTime; }
            set {
                this.has_field.set_field(6,true);
                _auditeTime = value; 
            }
        }
        public bool HasAuditeTime
        {
            get { return this.has_field.has_field(6); }
        }
        /// <summary>
        /// A bool property reads false both when absent and when sent as false; HasTransFlag
        /// separates the two. itemLock and banPubDepot behave the same way.
        /// </summary>
        private bool _transFlag;
        public bool transFlag
        {
            get { return _transFlag; }
            set {
                // Slot and tag 7. The value is written with write_boolean rather than
                // write_integer, so the peer must expect a boolean on tag 7.
                this.has_field.set_field(7,true);
                _transFlag = value; 
            }
        }
        public bool HasTransFlag
        {
            get { return this.has_field.has_field(7); }
        }
        /// <summary>
        /// Travels as one integer list on tag 8. Decoding assigns a new list rather than adding to
        /// an existing one.
        /// </summary>
        private List<long> _itemgems;
        public List<long> itemgems
        {
            get { return _itemgems; }
            set {
                this.has_field.set_field(8,true);
                _itemgems = value; 
            }
        }
        /// <summary>
        /// Reports the mark, not the list's contents, so it can be true for an empty list.
        /// </summary>
        public bool HasItemgems
        {
            get { return this.has_field.has_field(8); }
        }
        /// <summary>
        /// Slot and tag 9. Slots 9 to 32 are all plain integers whose slot equals their tag, so
        /// their decode cases and encode blocks differ only in the number and the property.
        /// </summary>
        private long _attackCountFix;
        public long attackCountFix
        {
            get { return _attackCountFix; }
            set {
                this.has_field.set_field(9,true);
                _attackCountFix = value; 
            }
        }
        public bool HasAttackCountFix
        {
            get { return this.has_field.has_field(9); }
        }
        private long _physicalAttackFix;
        public long physicalAttackFix
        {
            get { return _physicalAttackFix; }
            set {
                this.has_field.set_field(10,true);
                _physicalAttackFix = value; 
            }
        }
        public bool HasPhysicalAttackFix
        {
            get { return this.has_field.has_field(10); }
        }
        /// <summary>
        /// Slot and tag 11. Fields in this run are independent: marking slot 11 alone encodes one
        /// field, and tags 9, 10 and 12 stay absent for the peer.
        /// </summary>
        private long _physicalDefenseFix;
        public long physicalDefenseFix
        {
            get { return _physicalDefenseFix; }
            set {
                this.has_field.set_field(11,true);
                _physicalDefenseFix = value; 
            }
        }
        public bool HasPhysicalDefenseFix
        {
            get { return this.has_field.has_field(11); }
        }
        private long _agileFix;
        public long agileFix
        {
            get { return _agileFix; }
            set {
                this.has_field.set_field(12,true);
                _agileFix = value; 
            }
        }
        public bool HasAgileFix
        {
            get { return this.has_field.has_field(12); }
        }
        /// <summary>
        /// Slot and tag 13. hpMaxFix, mpMaxFix and spMaxFix sit on consecutive tags 13, 14 and 15.
        /// </summary>
        private long _hpMaxFix;
        public long hpMaxFix
        {
            get { return _hpMaxFix; }
            set {
                this.has_field.set_field(13,true);
                _hpMaxFix = value; 
            }
        }
        public bool HasHpMaxFix
        {
            get { return this.has_field.has_field(13); }
        }
        private long _mpMaxFix;
        public long mpMaxFix
        {
            get { return _mpMaxFix; }
            set {
                this.has_field.set_field(14,true);
                _mpMaxFix = value; 
            }
        }
        public bool HasMpMaxFix
        {
            get { return this.has_field.has_field(14); }
        }
        private long _spMaxFix;
        public long spMaxFix
        {
            get { return _spMaxFix; }
            set {
                this.has_field.set_field(15,true);
                _spMaxFix = value; 
            }
        }
        public bool HasSpMaxFix
        {
            get { return this.has_field.has_field(15); }
        }
        /// <summary>
        /// Slot and tag 16. This number also appears in case 16 of decode and in the slot 16 block
        /// of encode, and all three must change together.
        /// </summary>
        private long _luckFix;
        public long luckFix
        {
            get { return _luckFix; }
            set {
                this.has_field.set_field(16,true);
                _luckFix = value; 
            }
        }
        public bool HasLuckFix
        {
            get { return this.has_field.has_field(16); }
        }
        private long _charmFix;
        public long charmFix
        {
            get { return _charmFix; }
            set {
                this.has_field.set_field(17,true);
                _charmFix = value; 
            }
        }
        public bool HasCharmFix
        {
            get { return this.has_field.has_field(17); }
        }
        /// <summary>
        /// Slot and tag 18, followed by physicalCritFix on 19.
        /// </summary>
        private long _physicalDodgeFix;
        public long physicalDodgeFix
        {
            get { return _physicalDodgeFix; }
            set {
                this.has_field.set_field(18,true);
                _physicalDodgeFix = value; 
            }
        }
        public bool HasPhysicalDodgeFix
        {
            get { return this.has_field.has_field(18); }
        }
        private long _physicalCritFix;
        public long physicalCritFix
        {
            get { return _physicalCritFix; }
            set {
                this.has_field.set_field(19,true);
                _physicalCritFix = value; 
            }
        }
        public bool HasPhysicalCritFix
        {
            get { return this.has_field.has_field(19); }
        }
        /// <summary>
        /// Slots and tags 20 to 27 hold eight resist values, all integers. For example, if only
        /// slots 0 and 20 are marked, encode writes two fields, and the tags between them are
        /// simply not present.
        /// </summary>
        private long _poisonResistFix;
        public long poisonResistFix
        {
            get { return _poisonResistFix; }
            set {
                this.has_field.set_field(20,true);
                _poisonResistFix = value; 
            }
        }
        public bool HasPoisonResistFix
        {
            get { return this.has_field.has_field(20); }
        }
        private long _paralysisResistFix;
        public long paralysisResistFix
        {
            get { return _paralysisResistFix; }
            set {
                this.has_field.set_field(21,true);
                _paralysisResistFix = value; 
            }
        }
        public bool HasParalysisResistFix
        {
            get { return this.has_field.has_field(21); }
        }
        private long _sleepResistFix;
        public long sleepResistFix
        {
            get { return _sleepResistFix; }
            set {
                this.has_field.set_field(22,true);
                _sleepResistFix = value; 
            }
        }
        public bool HasSleepResistFix
        {
            get { return this.has_field.has_field(22); }
        }
        private long _stoneResistFix;
        public long stoneResistFix
        {
            get { return _stoneResistFix; }
            set {
                this.has_field.set_field(23,true);
                _stoneResistFix = value; 
            }
        }
        public bool HasStoneResistFix
        {
            get { return this.has_field.has_field(23); }
        }
        private long _drunkResistFix;
        public long drunkResistFix
        {
            get { return _drunkResistFix; }
            set {
                this.has_field.set_field(24,true);
                _drunkResistFix = value; 
            }
        }
        public bool HasDrunkResistFix
        {
            get { return this.has_field.has_field(24); }
        }
        private long _chaosResistFix;
        public long chaosResistFix
        {
            get { return _chaosResistFix; }
            set {
                this.has_field.set_field(25,true);
                _chaosResistFix = value; 
            }
        }
        public bool HasChaosResistFix
        {
            get { return this.has_field.has_field(25); }
        }
        private long _dizzinessResistFix;
        public long dizzinessResistFix
        {
            get { return _dizzinessResistFix; }
            set {
                this.has_field.set_field(26,true);
                _dizzinessResistFix = value; 
            }
        }
        public bool HasDizzinessResistFix
        {
            get { return this.has_field.has_field(26); }
        }
        private long _barrierResistFix;
        public long barrierResistFix
        {
            get { return _barrierResistFix; }
            set {
                this.has_field.set_field(27,true);
                _barrierResistFix = value; 
            }
        }
        public bool HasBarrierResistFix
        {
            get { return this.has_field.has_field(27); }
        }
        /// <summary>
        /// Slot and tag 28. read_integer returns a long, so values wider than 32 bits survive a
        /// round trip.
        /// </summary>
        private long _exp;
        public long exp
        {
            get { return _exp; }
            set {
                this.has_field.set_field(28,true);
                _exp = value; 
            }
        }
        public bool HasExp
        {
            get { return this.has_field.has_field(28); }
        }
        /// <summary>
        /// Slot and tag 29, an integer. It is marked and sent separately from the boolean transFlag
        /// in slot 7.
        /// </summary>
        private long _transCount;
        public long transCount
        {
            get { return _transCount; }
            set {
                this.has_field.set_field(29,true);
                _transCount = value; 
            }
        }
        public bool HasTransCount
        {
            get { return this.has_field.has_field(29); }
        }
        /// <summary>
        /// Slots 30 and 31 are marked independently, so checktType can be sent without checktValue,
        /// or the other way round.
        /// </summary>
        private long _checktType;
        public long checktType
        {
            get { return _checktType; }
            set {
                this.has_field.set_field(30,true);
                _checktType = value; 
            }
        }
        public bool HasChecktType
        {
            get { return this.has_field.has_field(30); }
        }
        private long _checktValue;
        public long checktValue
        {
            get { return _checktValue; }
            set {
                this.has_field.set_field(31,true);
                _checktValue = value; 
            }
        }
        public bool HasChecktValue
        {
            get { return this.has_field.has_field(31); }
        }
        /// <summary>
        /// Slot and tag 32, the last plain integer before the nested skill list on 33.
        /// </summary>
        private long _limitTime;
        public long limitTime
        {
            get { return _limitTime; }
            set {
                this.has_field.set_field(32,true);
                _limitTime = value; 
            }
        }
        public bool HasLimitTime
        {
            get { return this.has_field.has_field(32); }
        }
        /// <summary>
        /// List of nested skill records, sent on tag 33.
        /// </summary>
        private List<ItemSkillInfo> _skillSave;
        public List<ItemSkillInfo> skillSave
        {
            get { return _skillSave; }
            set {
                this.has_field.set_field(33,true);
                _skillSave = value; 
            }
        }
        public bool HasSkillSave
        {
            get { return this.has_field.has_field(33); }
        }
        /// <summary>
        /// Nested trade record on tag 34, typed by the class declared inside ItemInfo.
        /// </summary>
        private tradeDetailInfo _tradeInfo;
        public tradeDetailInfo tradeInfo
        {
            get { return _tradeInfo; }
            set {
                this.has_field.set_field(34,true);
                _tradeInfo = value; 
            }
        }
        /// <summary>
        /// Set only by assigning tradeInfo or by tag 34 in the buffer. A tradeDetailInfo that is
        /// built but never assigned here is not sent.
        /// </summary>
        public bool HasTradeInfo
        {
            get { return this.has_field.has_field(34); }
        }
        /// <summary>
        /// Slots and tags 35 and 36 hold digTreasure and digTreasureNpcId as independent integers.
        /// </summary>
        private long _digTreasure;
        public long digTreasure
        {
            get { return _digTreasure; }
            set {
                this.has_field.set_field(35,true);
                _digTreasure = value; 
            }
        }
        public bool HasDigTreasure
        {
            get { return this.has_field.has_field(35); }
        }
        private long _digTreasureNpcId;
        public long digTreasureNpcId
        {
            get { return _digTreasureNpcId; }
            set {
                this.has_field.set_field(36,true);
                _digTreasureNpcId = value; 
            }
        }
        public bool HasDigTreasureNpcId
        {
            get { return this.has_field.has_field(36); }
        }
        /// <summary>
        /// earth, water, fire and wind occupy slots and tags 37 to 40 in that order. wind on 40 is
        /// the last field whose tag equals its slot.
        /// </summary>
        private long _earth;
        public long earth
        {
            get { return _earth; }
            set {
                this.has_field.set_field(37,true);
                _earth = value; 
            }
        }
        public bool HasEarth
        {
            get { return this.has_field.has_field(37); }
        }
        private long _water;
        public long water
        {
            get { return _water; }
            set {
                this.has_field.set_field(38,true);
                _water = value; 
            }
        }
        public bool HasWater
        {
            get { return this.has_field.has_field(38); }
        }
        private long _fire;
        public long fire
        {
            get { return _fire; }
            set {
                this.has_field.set_field(39,true);
                _fire = value; 
            }
        }
        public bool HasFire
        {
            get { return this.has_field.has_field(39); }
        }
        private long _wind;
        public long wind
        {
            get { return _wind; }
            set {
                this.has_field.set_field(40,true);
                _wind = value; 
            }
        }
        public bool HasWind
        {
            get { return this.has_field.has_field(40); }
        }
        /// <summary>
        /// First field past the gap: presence slot 41, wire tag 42.
        /// </summary>
        private long _inslayNum;
        public long inslayNum
        {
            get { return _inslayNum; }
            set {
                this.has_field.set_field(41,true);
                _inslayNum = value; 
            }
        }
        /// <summary>
        /// Checks slot 41, the slot this setter marks, not wire tag 42.
        /// </summary>
        public bool HasInslayNum
        {
            get { return this.has_field.has_field(41); }
        }
        /// <summary>
        /// Each element is a whole ItemInfo, so the record is recursive and an inlaid item can
        /// carry its own inslaySave list. Slot 42, wire tag 43.
        /// </summary>
        private List<ItemInfo> _inslaySave;
        public List<ItemInfo> inslaySave
        {
            get { return _inslaySave; }
            set {
                this.has_field.set_field(42,true);
                _inslaySave = value; 
            }
        }
        /// <summary>
        /// Reflects only this record's slot 42. Each inlaid item keeps its own presence marks.
        /// </summary>
        public bool HasInslaySave
        {
            get { return this.has_field.has_field(42); }
        }
        /// <summary>
        /// Slot 43, wire tag 44. Case 44 decodes it, and its encode block writes tag 44.
        /// </summary>
        private long _bindTime;
        public long bindTime
        {
            get { return _bindTime; }
            set {
                this.has_field.set_field(43,true);
                _bindTime = value; 
            }
        }
        public bool HasBindTime
        {
            get { return this.has_field.has_field(43); }
        }
        /// <summary>
        /// Slot 44, wire tag 45. A peer that sends delTip on tag 44 sets bindTime instead, because
        /// of the one-step offset.
        /// </summary>
        private long _delTip;
        public long delTip
        {
            get { return _delTip; }
            set {
                this.has_field.set_field(44,true);
                _delTip = value; 
            }
        }
        public bool HasDelTip
        {
            get { return this.has_field.has_field(44); }
        }
        /// <summary>
        /// Slot 45, wire tag 46, sent as a boolean.
        /// </summary>
        private bool _itemLock;
        public bool itemLock
        {
            get { return _itemLock; }
            set {
                this.has_field.set_field(45,true);
                _itemLock = value; 
            }
        }
        public bool HasItemLock
        {
            get { return this.has_field.has_field(45); }
        }
        /// <summary>
        /// Slot 46, wire tag 47, an integer read with read_integer in case 47.
        /// </summary>
        private long _itemPos;
        public long itemPos
        {
            get { return _itemPos; }
            set {
                this.has_field.set_field(46,true);
                _itemPos = value; 
            }
        }
        public bool HasItemPos
        {
            get { return this.has_field.has_field(46); }
        }
        /// <summary>
        /// Slot 47, wire tag 48.
        /// </summary>
        private long _itemUpLevel;
        public long itemUpLevel
        {
            get { return _itemUpLevel; }
            set {
                this.has_field.set_field(47,true);
                _itemUpLevel = value; 
            }
        }
        public bool HasItemUpLevel
        {
            get { return this.has_field.has_field(47); }
        }
        /// <summary>
        /// Slot 48, wire tag 49. An integer list, written with the same List&lt;long&gt; overload
        /// as itemgems.
        /// </summary>
        private List<long> _itemUpPvPAttr;
        public List<long> itemUpPvPAttr
        {
            get { return _itemUpPvPAttr; }
            set {
                this.has_field.set_field(48,true);
                _itemUpPvPAttr = value; 
            }
        }
        public bool HasItemUpPvPAttr
        {
            get { return this.has_field.has_field(48); }
        }
        /// <summary>
        /// Slot 49, wire tag 50. Decoding builds a new list each time tag 50 appears.
        /// </summary>
        private List<long> _itemUpPvEAttr;
        public List<long> itemUpPvEAttr
        {
            get { return _itemUpPvEAttr; }
            set {
                this.has_field.set_field(49,true);
                _itemUpPvEAttr = value; 
            }
        }
        public bool HasItemUpPvEAttr
        {
            get { return this.has_field.has_field(49); }
        }
        /// <summary>
        /// Nested object on wire tag 51, presence slot 50.
        /// </summary>
        private AddPowerInfo _petEquipAddPower;
        public AddPowerInfo petEquipAddPower
        {
            get { return _petEquipAddPower; }
            set {
                this.has_field.set_field(50,true);
                _petEquipAddPower = value; 
            }
        }
        /// <summary>
        /// Checks slot 50. Wire tag 50 belongs to itemUpPvEAttr, not to this field.
        /// </summary>
        public bool HasPetEquipAddPower
        {
            get { return this.has_field.has_field(50); }
        }
        /// <summary>
        /// Slot 51, wire tag 52, written with write_boolean.
        /// </summary>
        private bool _banPubDepot;
        public bool banPubDepot
        {
            get { return _banPubDepot; }
            set {
                this.has_field.set_field(51,true);
                _banPubDepot = value; 
            }
        }
        public bool HasBanPubDepot
        {
            get { return this.has_field.has_field(51); }
        }
        /// <summary>
        /// Slot 52, wire tag 53.
        /// </summary>
        private long _uniqueIndex;
        public long uniqueIndex
        {
            get { return _uniqueIndex; }
            set {
                this.has_field.set_field(52,true);
                _uniqueIndex = value; 
            }
        }
        public bool HasUniqueIndex
        {
            get { return this.has_field.has_field(52); }
        }
        /// <summary>
        /// Last field, and the only string in the record: slot 53, wire tag 54.
        /// </summary>
        private string _itemBoxPosTip;
        public string itemBoxPosTip
        {
            get { return _itemBoxPosTip; }
            set {
                this.has_field.set_field(53,true);
                _itemBoxPosTip = value; 
            }
        }
        public bool HasItemBoxPosTip
        {
            get { return this.has_field.has_field(53); }
        }

        /// <summary>
        /// Empty record with no slots marked, so encoding it writes no fields.
        /// </summary>
        public ItemInfo() : base(max_field_count)
        {
            
        }

        /// <summary>
        /// Decodes at once. Fields missing from the buffer keep their C# defaults, and their Has
        /// flags stay false.
        /// </summary>
        public ItemInfo(byte[] buffer) : base(max_field_count,buffer)
        {
            this.decode();
        }

        /// <summary>
        /// Reads tag and value pairs until the deserializer reports -1. Each value goes through its
        /// property setter, so only tags actually present in the buffer end up marked. If a tag
        /// appears twice, the later value overwrites the earlier one.
        /// </summary>
        protected override void decode()
        {
            // Starts at -1 only as a placeholder. The loop condition assigns tag before the switch
            // reads it.
            int tag = -1;
            // read_tag returns -1 when no fields remain, which ends the loop. Every other tag is
            // followed by exactly one value read, so the reader stays aligned with the next tag.
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                          this.itemIndex = this.deserialize.read_integer();
                    break;
                    case 1:
                          this.itemId = this.deserialize.read_integer();
                    break;
                    case 2:
                          this.bind = this.deserialize.read_integer();
                    break;
                    case 3:
                          this.overlay = this.deserialize.read_integer();
                    break;
                    case 4:
                          this.itemStorge = this.deserialize.read_integer();
                    break;
                    case 5:
                          this.freezeTime = this.deserialize.read_integer();
                    break;
                    case 6:
                          this.auditeTime = this.deserialize.read_integer();
                    break;
                    case 7:
                          // Tag 7 is the first field that is not an integer and is read with
                          // read_boolean, so the peer must send a boolean on this tag.
                          this.transFlag = this.deserialize.read_boolean();
                    break;
                    case 8:
                          // read_integer_list produces a new List<long>, which the setter stores
                          // in place of any earlier list.
                          this.itemgems = this.deserialize.read_integer_list();
                    break;
                    case 9:
                          this.attackCountFix = this.deserialize.read_integer();
                    break;
                    case 10:
                          this.physicalAttackFix = this.deserialize.read_integer();
                    break;
                    case 11:
                          this.physicalDefenseFix = this.deserialize.read_integer();
                    break;
                    case 12:
                          this.agileFix = this.deserialize.read_integer();
                    break;
                    case 13:
                          this.hpMaxFix = this.deserialize.read_integer();
                    break;
                    case 14:
                          this.mpMaxFix = this.deserialize.read_integer();
                    break;
                    case 15:
                          this.spMaxFix = this.deserialize.read_integer();
                    break;
                    case 16:
                          this.luckFix = this.deserialize.read_integer();
                    break;
                    case 17:
                          this.charmFix = this.deserialize.read_integer();
                    break;
                    case 18:
                          this.physicalDodgeFix = this.deserialize.read_integer();
                    break;
                    case 19:
                          this.physicalCritFix = this.deserialize.read_integer();
                    break;
                    case 20:
                          this.poisonResistFix = this.deserialize.read_integer();
                    break;
                    case 21:
                          this.paralysisResistFix = this.deserialize.read_integer();
                    break;
                    case 22:
                          this.sleepResistFix = this.deserialize.read_integer();
                    break;
                    case 23:
                          this.stoneResistFix = this.deserialize.read_integer();
                    break;
                    case 24:
                          this.drunkResistFix = this.deserialize.read_integer();
                    break;
                    case 25:
                          this.chaosResistFix = this.deserialize.read_integer();
                    break;
                    case 26:
                          this.dizzinessResistFix = this.deserialize.read_integer();
                    break;
                    case 27:
                          this.barrierResistFix = this.deserialize.read_integer();
                    break;
                    case 28:
                          this.exp = this.deserialize.read_integer();
                    break;
                    case 29:
                          this.transCount = this.deserialize.read_integer();
                    break;
                    case 30:
                          this.checktType = this.deserialize.read_integer();
                    break;
                    case 31:
                          this.checktValue = this.deserialize.read_integer();
                    break;
                    case 32:
                          this.limitTime = this.deserialize.read_integer();
                    break;
                    case 33:
                          // Builds a new list of ItemSkillInfo from the nested data, replacing any
                          // list held before.
                          this.skillSave = this.deserialize.read_obj_list<ItemSkillInfo>();
                    break;
                    case 34:
                          // Builds a new tradeDetailInfo from the nested data, replacing any
                          // instance held before.
                          this.tradeInfo = this.deserialize.read_obj<tradeDetailInfo>();
                    break;
                    case 35:
                          this.digTreasure = this.deserialize.read_integer();
                    break;
                    case 36:
                          this.digTreasureNpcId = this.deserialize.read_integer();
                    break;
                    case 37:
                          this.earth = this.deserialize.read_integer();
                    break;
                    case 38:
                          this.water = this.deserialize.read_integer();
                    break;
                    case 39:
                          this.fire = this.deserialize.read_integer();
                    break;
                    case 40:
                          this.wind = this.deserialize.read_integer();
                    break;
                    // Wire tag 41 has no case and falls to the default branch. inslayNum is read
                    // from tag 42, one above its presence slot, and every later case keeps that
                    // one-step offset.
                    case 42:
                          // After this assignment HasInslayNum is true, because it reads slot 41,
                          // the slot this setter marks.
                          this.inslayNum = this.deserialize.read_integer();
                    break;
                    case 43:
                          // Each element is decoded by ItemInfo's own decode, so an inlaid item
                          // uses the same slot and tag layout, gap included.
                          this.inslaySave = this.deserialize.read_obj_list<ItemInfo>();
                    break;
                    case 44:
                          this.bindTime = this.deserialize.read_integer();
                    break;
                    case 45:
                          // Tag 45 fills delTip in slot 44, just as tag 44 above filled bindTime
                          // in slot 43.
                          this.delTip = this.deserialize.read_integer();
                    break;
                    case 46:
                          // Tag 46 is a boolean and fills itemLock in slot 45.
                          this.itemLock = this.deserialize.read_boolean();
                    break;
                    case 47:
                          this.itemPos = this.deserialize.read_integer();
                    break;
                    case 48:
                          // Tag 48 carries itemUpLevel into slot 47.
                          this.itemUpLevel = this.deserialize.read_integer();
                    break;
                    case 49:
                          // Tags 49 and 50 both carry integer lists, which fill slots 48 and 49.
                          this.itemUpPvPAttr = this.deserialize.read_integer_list();
                    break;
                    case 50:
                          this.itemUpPvEAttr = this.deserialize.read_integer_list();
                    break;
                    case 51:
                          // Tag 51 builds a new AddPowerInfo from the nested data and marks slot
                          // 50.
                          this.petEquipAddPower = this.deserialize.read_obj<AddPowerInfo>();
                    break;
                    case 52:
                          // Tag 52 is read as a boolean into banPubDepot, slot 51.
                          this.banPubDepot = this.deserialize.read_boolean();
                    break;
                    case 53:
                          // Tag 53 fills uniqueIndex in slot 52.
                          this.uniqueIndex = this.deserialize.read_integer();
                    break;
                    case 54:
                          // Tag 54 is the highest tag handled, carries the only string in the
                          // record, and lands in slot 53.
                          this.itemBoxPosTip = this.deserialize.read_string();
                    break;
                    // Tags with no case, including 41 and anything above 54, are skipped rather
                    // than rejected.
                    default:
                          this.deserialize.read_unknow_data();
                    break;
                }
            }
        }

        
    
        
        /// <summary>
        /// Writes only marked fields, in ascending tag order. Sproto records the gap from the
        /// previous tag, so any new field must be written in its tag position too.
        /// </summary>
        public override int encode(SprotoStream stream) 
        {
            // Must run before any write. close at the end finishes the record, and its result is
            // what encode returns.
            this.serialize.open(stream);

            // Each block pairs one presence check with one write. For slots 0 to 40 the same
            // number serves as both slot and tag.
            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(this.itemIndex, 0);
            }

            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(this.itemId, 1);
            }

            if (this.has_field.has_field(2))
            {
                this.serialize.write_integer(this.bind, 2);
            }

            if (this.has_field.has_field(3))
            {
                this.serialize.write_integer(this.overlay, 3);
            }

            if (this.has_field.has_field(4))
            {
                this.serialize.write_integer(this.itemStorge, 4);
            }

            if (this.has_field.has_field(5))
            {
                this.serialize.write_integer(this.freezeTime, 5);
            }

            if (this.has_field.has_field(6))
            {
                this.serialize.write_integer(this.auditeTime, 6);
            }

            if (this.has_field.has_field(7))
            {
                // Written as a boolean on tag 7, matching read_boolean in case 7.
                this.serialize.write_boolean(this.transFlag, 7);
            }

            // The List<long> overload of write_integer sends the whole list as one array value on
            // tag 8.
            if (this.has_field.has_field(8))
            {
                this.serialize.write_integer(this.itemgems, 8);
            }

            if (this.has_field.has_field(9))
            {
                // Slots 9 through 32 are written one by one under matching tags, and these blocks
                // must stay in this rising order.
                this.serialize.write_integer(this.attackCountFix, 9);
            }

            if (this.has_field.has_field(10))
            {
                this.serialize.write_integer(this.physicalAttackFix, 10);
            }

            if (this.has_field.has_field(11))
            {
                this.serialize.write_integer(this.physicalDefenseFix, 11);
            }

            if (this.has_field.has_field(12))
            {
                this.serialize.write_integer(this.agileFix, 12);
            }

            if (this.has_field.has_field(13))
            {
                this.serialize.write_integer(this.hpMaxFix, 13);
            }

            if (this.has_field.has_field(14))
            {
                this.serialize.write_integer(this.mpMaxFix, 14);
            }

            if (this.has_field.has_field(15))
            {
                this.serialize.write_integer(this.spMaxFix, 15);
            }

            if (this.has_field.has_field(16))
            {
                this.serialize.write_integer(this.luckFix, 16);
            }

            if (this.has_field.has_field(17))
            {
                this.serialize.write_integer(this.charmFix, 17);
            }

            if (this.has_field.has_field(18))
            {
                this.serialize.write_integer(this.physicalDodgeFix, 18);
            }

            if (this.has_field.has_field(19))
            {
                this.serialize.write_integer(this.physicalCritFix, 19);
            }

            if (this.has_field.has_field(20))
            {
                this.serialize.write_integer(this.poisonResistFix, 20);
            }

            if (this.has_field.has_field(21))
            {
                this.serialize.write_integer(this.paralysisResistFix, 21);
            }

            if (this.has_field.has_field(22))
            {
                this.serialize.write_integer(this.sleepResistFix, 22);
            }

            if (this.has_field.has_field(23))
            {
                this.serialize.write_integer(this.stoneResistFix, 23);
            }

            if (this.has_field.has_field(24))
            {
                this.serialize.write_integer(this.drunkResistFix, 24);
            }

            if (this.has_field.has_field(25))
            {
                this.serialize.write_integer(this.chaosResistFix, 25);
            }

            if (this.has_field.has_field(26))
            {
                this.serialize.write_integer(this.dizzinessResistFix, 26);
            }

            if (this.has_field.has_field(27))
            {
                this.serialize.write_integer(this.barrierResistFix, 27);
            }

            if (this.has_field.has_field(28))
            {
                this.serialize.write_integer(this.exp, 28);
            }

            if (this.has_field.has_field(29))
            {
                this.serialize.write_integer(this.transCount, 29);
            }

            if (this.has_field.has_field(30))
            {
                this.serialize.write_integer(this.checktType, 30);
            }

            if (this.has_field.has_field(31))
            {
                this.serialize.write_integer(this.checktValue, 31);
            }

            if (this.has_field.has_field(32))
            {
                this.serialize.write_integer(this.limitTime, 32);
            }

            if (this.has_field.has_field(33))
            {
                // The typed write_obj overload sends the list of nested skill records as one value
                // on tag 33.
                this.serialize.write_obj<ItemSkillInfo>(this.skillSave, 33);
            }

            if (this.has_field.has_field(34))
            {
                // tradeInfo is encoded by tradeDetailInfo.encode and nested as one value on tag
                // 34.
                this.serialize.write_obj(this.tradeInfo, 34);
            }

            if (this.has_field.has_field(35))
            {
                // Tags 35 to 40 follow, still with slot equal to tag.
                this.serialize.write_integer(this.digTreasure, 35);
            }

            if (this.has_field.has_field(36))
            {
                this.serialize.write_integer(this.digTreasureNpcId, 36);
            }

            if (this.has_field.has_field(37))
            {
                this.serialize.write_integer(this.earth, 37);
            }

            if (this.has_field.has_field(38))
            {
                this.serialize.write_integer(this.water, 38);
            }

            if (this.has_field.has_field(39))
            {
                this.serialize.write_integer(this.fire, 39);
            }

            if (this.has_field.has_field(40))
            {
                // wind on 40 is the last block where slot and tag agree. No block ever writes tag
                // 41.
                this.serialize.write_integer(this.wind, 40);
            }

            // From here the written tag is the slot number plus one (41 to 42, through 53 to 54),
            // mirroring the decode cases. Changing only one side shifts every later field for the
            // peer.
            if (this.has_field.has_field(41))
            {
                // Checks slot 41 but writes tag 42. For example, an item with only inslayNum set
                // encodes one field, tag 42, which decodes back into slot 41.
                this.serialize.write_integer(this.inslayNum, 42);
            }

            if (this.has_field.has_field(42))
            {
                // Each inlaid ItemInfo is encoded with this same method, so nesting depth follows
                // the data.
                this.serialize.write_obj<ItemInfo>(this.inslaySave, 43);
            }

            if (this.has_field.has_field(43))
            {
                // Slot 43 goes out as tag 44, which case 44 reads back into bindTime.
                this.serialize.write_integer(this.bindTime, 44);
            }

            if (this.has_field.has_field(44))
            {
                this.serialize.write_integer(this.delTip, 45);
            }

            if (this.has_field.has_field(45))
            {
                // Boolean on tag 46, taken from slot 45.
                this.serialize.write_boolean(this.itemLock, 46);
            }

            if (this.has_field.has_field(46))
            {
                this.serialize.write_integer(this.itemPos, 47);
            }

            if (this.has_field.has_field(47))
            {
                // Slot 47 goes out as tag 48.
                this.serialize.write_integer(this.itemUpLevel, 48);
            }

            if (this.has_field.has_field(48))
            {
                // The List<long> overload again, for slots 48 and 49 on tags 49 and 50.
                this.serialize.write_integer(this.itemUpPvPAttr, 49);
            }

            if (this.has_field.has_field(49))
            {
                this.serialize.write_integer(this.itemUpPvEAttr, 50);
            }

            if (this.has_field.has_field(50))
            {
                // petEquipAddPower is encoded by its own type and nested on tag 51.
                this.serialize.write_obj(this.petEquipAddPower, 51);
            }

            if (this.has_field.has_field(51))
            {
                // banPubDepot from slot 51 goes out as a boolean on tag 52.
                this.serialize.write_boolean(this.banPubDepot, 52);
            }

            if (this.has_field.has_field(52))
            {
                // Slot 52 becomes tag 53.
                this.serialize.write_integer(this.uniqueIndex, 53);
            }

            if (this.has_field.has_field(53))
            {
                // Highest tag, 54, written last so the rising order holds to the end.
                this.serialize.write_string(this.itemBoxPosTip, 54);
            }

            return this.serialize.close();
        }
    
        /// <summary>
        /// Sized as the highest wire tag plus one (54 + 1), one more than the presence slots in
        /// use, which run 0 to 53.
        /// </summary>
        private static int max_field_count = 55;
    

        /// <summary>
        /// Trade details nested inside ItemInfo: integer rid on tag 0, strings date and name on
        /// tags 1 and 2. Slots and tags coincide here.
        /// </summary>
        public class tradeDetailInfo : SprotoTypeBase
        {
            /// <summary>
            /// Slot and tag 0. rid reads 0 when absent, and HasRid separates that case from a real
            /// 0.
            /// </summary>
            private long _rid;
            public long rid
            {
                get { return _rid; }
                set {
                    this.has_field.set_field(0,true);
                    _rid = value; 
                }
            }
            public bool HasRid
            {
                get { return this.has_field.has_field(0); }
            }
            /// <summary>
            /// Kept as the text received. Nothing here parses or checks its format.
            /// </summary>
            private string _date;
            public string date
            {
                get { return _date; }
                set {
                    this.has_field.set_field(1,true);
                    _date = value; 
                }
            }
            public bool HasDate
            {
                get { return this.has_field.has_field(1); }
            }
            /// <summary>
            /// Slot and tag 2. A second string beside date, and both are written with write_string.
            /// </summary>
            private string _name;
            public string name
            {
                get { return _name; }
                set {
                    this.has_field.set_field(2,true);
                    _name = value; 
                }
            }
            public bool HasName
            {
                get { return this.has_field.has_field(2); }
            }

            /// <summary>
            /// max_field_count here resolves to tradeDetailInfo's own static field of 3, not
            /// ItemInfo's 55, because the nested declaration hides the outer one.
            /// </summary>
            public tradeDetailInfo() : base(max_field_count)
            {
                
            }

            /// <summary>
            /// Decodes immediately, just as ItemInfo's byte constructor does, so marks come only
            /// from tags found in the buffer.
            /// </summary>
            public tradeDetailInfo(byte[] buffer) : base(max_field_count,buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Unknown tags are skipped, as in the outer record, so extra trade fields do not break
            /// reading the item.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                              this.rid = this.deserialize.read_integer();
                        break;
                        case 1:
                              // Tag 1 is read as a string into date, so the peer must send text on
                              // this tag, not an integer.
                              this.date = this.deserialize.read_string();
                        break;
                        case 2:
                              this.name = this.deserialize.read_string();
                        break;
                        default:
                              this.deserialize.read_unknow_data();
                        break;
                    }
                }
            }

            
        
            
            /// <summary>
            /// Writes tags 0, 1 and 2 in order, each only when marked. With only name set, the
            /// record holds tag 2 alone.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.rid, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_string(this.date, 1);
                }

                if (this.has_field.has_field(2))
                {
                    this.serialize.write_string(this.name, 2);
                }

                return this.serialize.close();
            }
        
            /// <summary>
            /// Three slots, covering tags 0 to 2. This count shadows ItemInfo's field of the same
            /// name inside this class.
            /// </summary>
            private static int max_field_count = 3;
        }
    

    }
    
    /// <summary>
    /// One skill entry held in ItemInfo.skillSave: skillId on tag 0 and skillLevel on tag 1, with
    /// slots equal to tags.
    /// </summary>
    public class ItemSkillInfo : SprotoTypeBase
    {
        /// <summary>
        /// Slot and tag 0. skillId and skillLevel are marked separately, so an entry may carry
        /// either one alone.
        /// </summary>
        private long _skillId;
        public long skillId
        {
            get { return _skillId; }
            set {
                this.has_field.set_field(0,true);
                _skillId = value; 
            }
        }
        public bool HasSkillId
        {
            get { return this.has_field.has_field(0); }
        }
        private long _skillLevel;
        public long skillLevel
        {
            get { return _skillLevel; }
            set {
                this.has_field.set_field(1,true);
                _skillLevel = value; 
            }
        }
        public bool HasSkillLevel
        {
            get { return this.has_field.has_field(1); }
        }

        /// <summary>
        /// Starts with both slots unmarked. An entry added to skillSave without setting either
        /// property encodes as an empty record.
        /// </summary>
        public ItemSkillInfo() : base(max_field_count)
        {
            
        }

        /// <summary>
        /// Decodes straight away, so each field is marked only if its tag appears in the buffer.
        /// </summary>
        public ItemSkillInfo(byte[] buffer) : base(max_field_count,buffer)
        {
            this.decode();
        }

        /// <summary>
        /// Same loop as ItemInfo. A repeated tag overwrites the earlier value, and unknown tags are
        /// skipped.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                          // read_integer feeds the setter, so a decoded entry marks slot 0 only if
                          // tag 0 was present.
                          this.skillId = this.deserialize.read_integer();
                    break;
                    case 1:
                          this.skillLevel = this.deserialize.read_integer();
                    break;
                    default:
                          this.deserialize.read_unknow_data();
                    break;
                }
            }
        }

        
    
        
        /// <summary>
        /// Writes skillId and then skillLevel, each only if marked. ItemInfo's write_obj call on
        /// tag 33 nests this output once per entry.
        /// </summary>
        public override int encode(SprotoStream stream) 
        {
            this.serialize.open(stream);

            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(this.skillId, 0);
            }

            if (this.has_field.has_field(1))
            {
                this.serialize.write_integer(this.skillLevel, 1);
            }

            return this.serialize.close();
        }
    
        /// <summary>
        /// Two slots, one per field, matching tags 0 and 1.
        /// </summary>
        private static int max_field_count = 2;
    }



    
}
