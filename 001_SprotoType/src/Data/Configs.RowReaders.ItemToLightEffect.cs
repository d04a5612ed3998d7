/*
 * Decodes tabtoy binary records into config objects, with one Deserialize overload per record
 * type, all in the Configs partial class. Each overload pulls tags from the DataReader until
 * ReadTag returns -1 and matches the whole tag in a switch. A match either assigns a scalar field
 * or appends to a list field. Nested records are decoded by passing ReadStruct a
 * DeserializeHandler delegate. Each record type exposes that delegate through a private static
 * property, which creates it on first use and keeps it in a static backing field. Lists are only
 * appended to, so every list field must exist before its record is read, and a reused instance
 * keeps any field whose tag is absent.
 */
using tabtoy;

//---- Config ---


namespace Data
{
    public partial class Configs
    {
        /// <summary>
        /// Fills a petEquipLimitInfo field by field until ReadTag returns -1. Each tag holds the
        /// value kind in its high 16 bits and the field index in its low 16 bits. For example,
        /// 65536 = 1 &lt;&lt; 16 | 0 is an Int32 at index 0, and 131073 = 2 &lt;&lt; 16 | 1 is an
        /// Int64 at index 1. Only the tags present in the stream are assigned, so absent fields
        /// keep whatever the instance already held.
        /// </summary>
        public static void Deserialize(petEquipLimitInfo ins,tabtoy.DataReader reader)
        {
            // Declared before the loop because the while condition both reads and tests it, and
            // the switch then needs that same value.
            int tag = -1;

                // The next tag is read inside the condition before every pass, so the -1 set above
                // is never tested. A -1 from ReadTag ends this record and hands control back to
                // the caller.
                while( -1 != (tag = reader.ReadTag()))
                {
                    // The Read call in each case must match the kind in the tag's high 16 bits,
                    // since that call is what consumes the value before the next ReadTag.
                    switch(tag)
                    {
                    // Tags are matched on the whole value, so the kind and the index must both
                    // agree with what was written. Changing a field's value type changes its tag.
                    // For example, an Int64 at index 0 would be 131072, not 65536.
                    case 65536:
                        // maxCount is assigned, not added to, so if 65536 occurs twice in one
                        // record the second Int32 replaces the first.
                        ins.maxCount = reader.ReadInt32();
                        break;
                    case 131073:
                        // 131073 - 131072 = 1, so this is kind 2 at index 1. The same number means
                        // num in specilFixAddInfo, because a tag is only interpreted by the
                        // overload that is reading it.
                        ins.petId = reader.ReadInt64();
                        break;
                    case 131074:
                        // 131074 = 2 << 16 | 2 puts petImage at index 2 as an Int64. ItemBookInfo
                        // instead reads its own petImage as an Int32 under 65549.
                        ins.petImage = reader.ReadInt64();
                        break;
                    case 65539:
                        // 65539 = 1 << 16 | 3 goes back to Int32 for index 3, so kinds within a
                        // record do not follow index order.
                        ins.petStar = reader.ReadInt32();
                        break;
                    // A tag with no case here is passed over without assigning anything, and the
                    // loop goes on to the next tag.
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// The delegate is created on first use and reused for every later nested specilFixAddInfo
        /// read. The delegate type picks the Deserialize overload whose first parameter is
        /// specilFixAddInfo.
        /// </summary>
        private static tabtoy.DeserializeHandler<specilFixAddInfo> specilFixAddInfoDeserializeHandler
        {
            // Each call either returns the stored delegate or, on the first call, builds it. No
            // other state is touched.
            get
            {
                // The branch runs while the backing field is null. After the first assignment
                // every later read skips it and gets the same delegate instance.
                if(_specilFixAddInfoDeserializeHandler == null)
                {
                    _specilFixAddInfoDeserializeHandler = new tabtoy.DeserializeHandler<specilFixAddInfo>(Deserialize);
                }

                // ItemDefine passes this delegate to ReadStruct for each specilFixAddList entry,
                // tag 589831.
                return _specilFixAddInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 393216 = 6 &lt;&lt; 16 | 0, so the name is a string at index 0. The num field at 131073
        /// is an Int64 at index 1.
        /// </summary>
        public static void Deserialize(specilFixAddInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // If the first tag is -1, the body never runs and name and num keep their previous
                // values.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 393216:
                        // name is matched only under 393216. A string written at any other index
                        // reaches default and leaves name unchanged.
                        ins.name = reader.ReadString();
                        break;
                    case 131073:
                        // 131073 is an Int64 at index 1 here, as it is in petEquipLimitInfo. The
                        // overload being run decides which field receives it.
                        ins.num = reader.ReadInt64();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Cached like the other handlers: one delegate per record type, built the first time an
        /// ItemDefine is read as a nested struct.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemDefine> ItemDefineDeserializeHandler
        {
            get
            {
                // The first request builds the delegate from the ItemDefine overload, and every
                // later request returns that instance from the backing field.
                if(_ItemDefineDeserializeHandler == null)
                {
                    _ItemDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemDefine>(Deserialize);
                }

                return _ItemDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// The widest record in this table. It mixes Int32 (kind 1), Int64 (kind 2), string (kind
        /// 6), bool (kind 7) and nested struct (kind 9) fields, with indexes running 0 to 88. A
        /// repeated scalar tag overwrites the earlier value, while a repeated list tag appends.
        /// </summary>
        public static void Deserialize(ItemDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // Each pass decodes exactly one field occurrence. A list field grows by one
                // element per matching tag, so a record with many list entries loops many times.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072 = 2 << 16 | 0. ID is the only field at index 0 and is read as an
                        // Int64.
                        ins.ID = reader.ReadInt64();
                        break;
                    case 393217:
                        // 393217 = 6 << 16 | 1. Indexes 1 to 4 (393217 to 393220) are all strings:
                        // nameCn, nameTn, descriptionCn and descriptionTn.
                        ins.nameCn = reader.ReadString();
                        break;
                    case 393218:
                        ins.nameTn = reader.ReadString();
                        break;
                    case 393219:
                        ins.descriptionCn = reader.ReadString();
                        break;
                    case 393220:
                        ins.descriptionTn = reader.ReadString();
                        break;
                    case 65541:
                        // 65541 = 1 << 16 | 5, so imageId is an Int32 at index 5. It is the last
                        // scalar before the struct lists at indexes 6 and 7.
                        ins.imageId = reader.ReadInt32();
                        break;
                    // 589830 = 9 << 16 | 6, so this is a nested struct at field index 6. Each
                    // occurrence reads one more petEquipLimitInfo.
                    case 589830:
                        // The list must already exist on ins, because Add on a null list throws
                        // NullReferenceException. Entries end up in stream order.
                        ins.petEquipLimit.Add(reader.ReadStruct<petEquipLimitInfo>(petEquipLimitInfoDeserializeHandler));
                        break;
                    case 589831:
                        // 589831 = 9 << 16 | 7. Each occurrence decodes one specilFixAddInfo
                        // through the lazily built handler and appends it, so specilFixAddList
                        // keeps stream order.
                        ins.specilFixAddList.Add(reader.ReadStruct<specilFixAddInfo>(specilFixAddInfoDeserializeHandler));
                        break;
                    // 393224 = 6 << 16 | 8, a repeated string at index 8. Every occurrence adds
                    // one string to arg.
                    case 393224:
                        ins.arg.Add(reader.ReadString());
                        break;
                    case 65545:
                        // 65545 = 1 << 16 | 9. scripts grows by one Int32 per tag, so three 65545
                        // tags give three entries in the order written.
                        ins.scripts.Add(reader.ReadInt32());
                        break;
                    case 65546:
                        // 65546 is index 10. price is a scalar, so a repeated tag overwrites the
                        // earlier value instead of appending.
                        ins.price = reader.ReadInt32();
                        break;
                    case 65547:
                        // 65547 is index 11. maxInslay appends like scripts, while its neighbours
                        // price and inslay assign. Two Int32 tags of the same kind can therefore
                        // differ in whether they grow a list or set a value.
                        ins.maxInslay.Add(reader.ReadInt32());
                        break;
                    case 65548:
                        // 65548 = 1 << 16 | 12, the scalar inslay.
                        ins.inslay = reader.ReadInt32();
                        break;
                    case 589837:
                        // This is a single nested struct, unlike the struct lists in this method.
                        // If the tag appears twice, the later read replaces the earlier one.
                        ins.equipLimit = reader.ReadStruct<equipLimitInfo>(equipLimitInfoDeserializeHandler);
                        break;
                    // 458766 = 7 << 16 | 14, a bool at index 14.
                    case 458766:
                        ins.noLimitTrade = reader.ReadBool();
                        break;
                    case 65551:
                        // 65551 is index 15, an Int32 between the bool fields at 14 and 16.
                        ins.bind = reader.ReadInt32();
                        break;
                    case 458768:
                        // 458768 = 7 << 16 | 16, a bool at index 16.
                        ins.banPubDepot = reader.ReadBool();
                        break;
                    case 65553:
                        // 65553 = 1 << 16 | 17.
                        ins.overlay = reader.ReadInt32();
                        break;
                    case 458770:
                        // 458770 = 7 << 16 | 18, the last bool before the first skill list at
                        // index 19.
                        ins.useDelete = reader.ReadBool();
                        break;
                    case 589843:
                        // The ranSkill and skill lists both use the cached itemSkill handler. Only
                        // the tag (index 19 here, 27 below) decides which list an entry joins.
                        ins.ranSkill.Add(reader.ReadStruct<itemSkill>(itemSkillDeserializeHandler));
                        break;
                    case 65556:
                        // 65556 = 1 << 16 | 20, the Int32 that sits between the two itemSkill
                        // lists.
                        ins.skillBattleId = reader.ReadInt32();
                        break;
                    case 393237:
                        // 393237 = 6 << 16 | 21, a string read into equipMsg.
                        ins.equipMsg = reader.ReadString();
                        break;
                    // 131094 = 2 << 16 | 22, an Int64 at index 22. ltime and btime are the only
                    // 64-bit scalars in this record besides ID.
                    case 131094:
                        ins.ltime = reader.ReadInt64();
                        break;
                    case 131095:
                        ins.btime = reader.ReadInt64();
                        break;
                    case 65560:
                        // 65560 to 65562 are Int32 scalars at indexes 24 to 26.
                        ins.storeExp = reader.ReadInt32();
                        break;
                    case 65561:
                        ins.quality = reader.ReadInt32();
                        break;
                    case 65562:
                        ins.type = reader.ReadInt32();
                        break;
                    case 589851:
                        // 589851 = 9 << 16 | 27. Entries join skill rather than ranSkill only
                        // because of this index, since both use the same handler.
                        ins.skill.Add(reader.ReadStruct<itemSkill>(itemSkillDeserializeHandler));
                        break;
                    case 65564:
                        // Every tag from 65564 (index 28) to 65576 (index 40) is an Int32 scalar,
                        // so each assignment keeps only the last value read.
                        ins.trajectoryEffect = reader.ReadInt32();
                        break;
                    case 65565:
                        ins.level = reader.ReadInt32();
                        break;
                    case 65566:
                        ins.strLimit = reader.ReadInt32();
                        break;
                    case 65567:
                        ins.dexLimit = reader.ReadInt32();
                        break;
                    case 65568:
                        ins.transLimit = reader.ReadInt32();
                        break;
                    case 65569:
                        ins.jobLimit = reader.ReadInt32();
                        break;
                    case 65570:
                        ins.suitCode = reader.ReadInt32();
                        break;
                    case 65571:
                        // attackCountMin and attackCountMax sit at indexes 35 and 36. Each bound
                        // is assigned on its own, so a record may carry either one alone.
                        ins.attackCountMin = reader.ReadInt32();
                        break;
                    case 65572:
                        ins.attackCountMax = reader.ReadInt32();
                        break;
                    case 65573:
                        // 65573 and 65574 are indexes 37 and 38.
                        ins.physicalAttackMin = reader.ReadInt32();
                        break;
                    case 65574:
                        ins.physicalAttackMax = reader.ReadInt32();
                        break;
                    case 65575:
                        ins.physicalDefenseMin = reader.ReadInt32();
                        break;
                    case 65576:
                        ins.physicalDefenseMax = reader.ReadInt32();
                        break;
                    // The Min and Max bounds are Int32, but the Loss field next to them is a
                    // string at index 41 (393257 = 6 << 16 | 41). The same pairing appears for
                    // agile and hpMax.
                    case 393257:
                        ins.physicalDefenseLoss = reader.ReadString();
                        break;
                    case 65578:
                        // 65578 = 1 << 16 | 42 starts the agile group: Min at 42, Max at 43 and
                        // the string agileLoss at 44 (393260).
                        ins.agileMin = reader.ReadInt32();
                        break;
                    case 65579:
                        ins.agileMax = reader.ReadInt32();
                        break;
                    case 393260:
                        ins.agileLoss = reader.ReadString();
                        break;
                    case 65581:
                        // hpMin at 45 and hpMax at 46 are Int32, and hpMaxLoss at 47 (393263) is a
                        // string.
                        ins.hpMin = reader.ReadInt32();
                        break;
                    case 65582:
                        ins.hpMax = reader.ReadInt32();
                        break;
                    case 393263:
                        ins.hpMaxLoss = reader.ReadString();
                        break;
                    case 65584:
                        // Every tag from 65584 (index 48) to 65620 (index 84) is kind 1, so no
                        // Loss strings appear in that range.
                        ins.mpMin = reader.ReadInt32();
                        break;
                    case 65585:
                        ins.mpMax = reader.ReadInt32();
                        break;
                    case 65586:
                        ins.spMin = reader.ReadInt32();
                        break;
                    case 65587:
                        ins.spMax = reader.ReadInt32();
                        break;
                    case 65588:
                        ins.luckMin = reader.ReadInt32();
                        break;
                    case 65589:
                        ins.luckMax = reader.ReadInt32();
                        break;
                    case 65590:
                        ins.charmMin = reader.ReadInt32();
                        break;
                    case 65591:
                        ins.charmMax = reader.ReadInt32();
                        break;
                    case 65592:
                        ins.physicalDodgeMin = reader.ReadInt32();
                        break;
                    case 65593:
                        ins.physicalDodgeMax = reader.ReadInt32();
                        break;
                    case 65594:
                        // 65594 = 1 << 16 | 58, a single value rather than a Min and Max pair.
                        ins.blockFix = reader.ReadInt32();
                        break;
                    case 65595:
                        ins.physicalHitFix = reader.ReadInt32();
                        break;
                    case 65596:
                        // physicalCritMin and physicalCritMax take indexes 60 and 61.
                        ins.physicalCritMin = reader.ReadInt32();
                        break;
                    case 65597:
                        ins.physicalCritMax = reader.ReadInt32();
                        break;
                    case 65598:
                        // The eight resist pairs run from 65598 (index 62) to 65613 (index 77),
                        // with Min on the even index and Max on the odd one.
                        ins.poisonResistMin = reader.ReadInt32();
                        break;
                    case 65599:
                        ins.poisonResistMax = reader.ReadInt32();
                        break;
                    case 65600:
                        ins.paralysisResistMin = reader.ReadInt32();
                        break;
                    case 65601:
                        ins.paralysisResistMax = reader.ReadInt32();
                        break;
                    case 65602:
                        ins.sleepResistMin = reader.ReadInt32();
                        break;
                    case 65603:
                        ins.sleepResistMax = reader.ReadInt32();
                        break;
                    case 65604:
                        ins.stoneResistMin = reader.ReadInt32();
                        break;
                    case 65605:
                        ins.stoneResistMax = reader.ReadInt32();
                        break;
                    case 65606:
                        ins.drunkResistMin = reader.ReadInt32();
                        break;
                    case 65607:
                        ins.drunkResistMax = reader.ReadInt32();
                        break;
                    case 65608:
                        ins.chaosResistMin = reader.ReadInt32();
                        break;
                    case 65609:
                        ins.chaosResistMax = reader.ReadInt32();
                        break;
                    case 65610:
                        ins.dizzinessResistMin = reader.ReadInt32();
                        break;
                    case 65611:
                        ins.dizzinessResistMax = reader.ReadInt32();
                        break;
                    case 65612:
                        ins.barrierResistMin = reader.ReadInt32();
                        break;
                    case 65613:
                        ins.barrierResistMax = reader.ReadInt32();
                        break;
                    case 65614:
                        // 65614 = 1 << 16 | 78.
                        ins.enemyRateUpFix = reader.ReadInt32();
                        break;
                    case 65615:
                        // 65615 is kind 1 at index 79. isDropDelete and isMail (index 80)
                        // therefore hold whatever Int32 the stream carries, unlike the kind 7
                        // flags read with ReadBool.
                        ins.isDropDelete = reader.ReadInt32();
                        break;
                    case 65616:
                        ins.isMail = reader.ReadInt32();
                        break;
                    case 65617:
                        // earth, water, fire and wind are Int32 at indexes 81 to 84.
                        ins.earth = reader.ReadInt32();
                        break;
                    case 65618:
                        ins.water = reader.ReadInt32();
                        break;
                    case 65619:
                        ins.fire = reader.ReadInt32();
                        break;
                    case 65620:
                        ins.wind = reader.ReadInt32();
                        break;
                    case 458837:
                        // 458837 = 7 << 16 | 85, a bool read with ReadBool.
                        ins.isNotDiscarded = reader.ReadBool();
                        break;
                    case 458838:
                        // 458838 is index 86, the last bool in the record.
                        ins.canUseMuch = reader.ReadBool();
                        break;
                    case 65623:
                        // equipBuffList (index 87) and levelLimit (index 88) are repeated Int32
                        // tags. Each occurrence adds one element.
                        ins.equipBuffList.Add(reader.ReadInt32());
                        break;
                    case 65624:
                        // 65624 - 65536 = 88, the highest index this method matches.
                        ins.levelLimit.Add(reader.ReadInt32());
                        break;
                    default:
                        // Tags with an index above 88, or a known index paired with a different
                        // kind, end up here and assign nothing.
                        break;
                    }
                }
            }
    }



    public partial class Configs
    {
        /// <summary>
        /// ItemBookDefine reads through this delegate both for its single okprice (589827) and for
        /// each needItem entry (589830).
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemBookInfo> ItemBookInfoDeserializeHandler
        {
            get
            {
                // The field is null only until the first request. The assignment below makes every
                // later request return the stored delegate.
                if(_ItemBookInfoDeserializeHandler == null)
                {
                    _ItemBookInfoDeserializeHandler = new tabtoy.DeserializeHandler<ItemBookInfo>(Deserialize);
                }

                return _ItemBookInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Mostly Int32 fields. itemId, petId and lanId are Int64, and currencyType is an enum.
        /// petImage is Int32 here but Int64 in petEquipLimitInfo, so a field's tag kind belongs to
        /// its record, not to its name.
        /// </summary>
        public static void Deserialize(ItemBookInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // An ItemBookInfo with no tags leaves every field as the instance held it, since
                // the body runs only for tags other than -1.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072 = 2 << 16 | 0, so itemId is the Int64 at index 0.
                        // itemMakeForNewInfo reads its itemId as an Int32 under 65536.
                        ins.itemId = reader.ReadInt64();
                        break;
                    case 65537:
                        // Indexes 1 to 7 (65537 to 65543) are consecutive Int32 scalars.
                        ins.floor = reader.ReadInt32();
                        break;
                    case 65538:
                        ins.sRan = reader.ReadInt32();
                        break;
                    case 65539:
                        ins.x = reader.ReadInt32();
                        break;
                    case 65540:
                        ins.y = reader.ReadInt32();
                        break;
                    case 65541:
                        ins.map = reader.ReadInt32();
                        break;
                    case 65542:
                        ins.petStar = reader.ReadInt32();
                        break;
                    case 65543:
                        ins.itemNum = reader.ReadInt32();
                        break;
                    case 131080:
                        // 131080 = 2 << 16 | 8, the second Int64, at index 8.
                        ins.petId = reader.ReadInt64();
                        break;
                    case 65545:
                        ins.petNum = reader.ReadInt32();
                        break;
                    case 65546:
                        ins.petLevel = reader.ReadInt32();
                        break;
                    case 65547:
                        // 65547 is index 11, and banTrans is read as an Int32.
                        ins.banTrans = reader.ReadInt32();
                        break;
                    case 65548:
                        ins.petTrans = reader.ReadInt32();
                        break;
                    case 65549:
                        ins.petImage = reader.ReadInt32();
                        break;
                    case 65550:
                        ins.rankNum = reader.ReadInt32();
                        break;
                    case 65551:
                        ins.petPoint = reader.ReadInt32();
                        break;
                    case 131088:
                        // 131088 = 2 << 16 | 16, the third and last Int64 in this record.
                        ins.lanId = reader.ReadInt64();
                        break;
                    // 524305 = 8 << 16 | 17, the enum kind at index 17. It is read as
                    // ItemBookInfoEnumA.
                    case 524305:
                        ins.currencyType = reader.ReadEnum<ItemBookInfoEnumA>();
                        break;
                    case 65554:
                        // Indexes 18 to 27 (65554 to 65563) are all Int32.
                        ins.hour = reader.ReadInt32();
                        break;
                    case 65555:
                        ins.min = reader.ReadInt32();
                        break;
                    case 65556:
                        ins.year = reader.ReadInt32();
                        break;
                    case 65557:
                        ins.month = reader.ReadInt32();
                        break;
                    case 65558:
                        ins.week = reader.ReadInt32();
                        break;
                    case 65559:
                        ins.day = reader.ReadInt32();
                        break;
                    case 65560:
                        ins.allTime = reader.ReadInt32();
                        break;
                    case 65561:
                        ins.waitFightTime = reader.ReadInt32();
                        break;
                    case 65562:
                        ins.ranTime = reader.ReadInt32();
                        break;
                    case 65563:
                        // 65563 is index 27, the last field. currencyValue is an Int32, while
                        // currencyType above is the enum.
                        ins.currencyValue = reader.ReadInt32();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Wraps the ItemBookDefine overload lazily, so any nested read of that record shares one
        /// delegate.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemBookDefine> ItemBookDefineDeserializeHandler
        {
            get
            {
                if(_ItemBookDefineDeserializeHandler == null)
                {
                    _ItemBookDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemBookDefine>(Deserialize);
                }

                return _ItemBookDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// okprice holds one ItemBookInfo and needItem holds many, both read through the same
        /// cached handler. name and isMain are read as Int64.
        /// </summary>
        public static void Deserialize(ItemBookDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // Stops at -1. okprice stays as it was when its tag is absent, and needItem and
                // itemList keep any entries already present.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072, 131073 and 131074 are Int64 at indexes 0 to 2: ID, name and
                        // isMain.
                        ins.ID = reader.ReadInt64();
                        break;
                    case 131073:
                        ins.name = reader.ReadInt64();
                        break;
                    case 131074:
                        ins.isMain = reader.ReadInt64();
                        break;
                    case 589827:
                        // 589827 = 9 << 16 | 3. A second occurrence replaces okprice rather than
                        // adding to it.
                        ins.okprice = reader.ReadStruct<ItemBookInfo>(ItemBookInfoDeserializeHandler);
                        break;
                    case 65540:
                        // 65540 = 1 << 16 | 4, the only Int32 scalar in this record.
                        ins.type = reader.ReadInt32();
                        break;
                    case 131077:
                        // 131077 = 2 << 16 | 5.
                        ins.itemId = reader.ReadInt64();
                        break;
                    case 589830:
                        // 589830 = 9 << 16 | 6. needItem gains one ItemBookInfo per tag, using the
                        // same delegate as okprice.
                        ins.needItem.Add(reader.ReadStruct<ItemBookInfo>(ItemBookInfoDeserializeHandler));
                        break;
                    case 131079:
                        // 131079 = 2 << 16 | 7, a repeated Int64 appended to itemList in stream
                        // order.
                        ins.itemList.Add(reader.ReadInt64());
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Kept in its backing field after the first request, so repeated nested reads of
        /// ItemGemTypeDefine reuse one delegate.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemGemTypeDefine> ItemGemTypeDefineDeserializeHandler
        {
            get
            {
                if(_ItemGemTypeDefineDeserializeHandler == null)
                {
                    _ItemGemTypeDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemGemTypeDefine>(Deserialize);
                }

                return _ItemGemTypeDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Has no field cases, so every tag is passed over and the instance is left as it was
        /// passed in. The loop still runs until ReadTag returns -1.
        /// </summary>
        public static void Deserialize(ItemGemTypeDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Created on first request and then returned from its backing field.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemIdChangeDefine> ItemIdChangeDefineDeserializeHandler
        {
            get
            {
                if(_ItemIdChangeDefineDeserializeHandler == null)
                {
                    _ItemIdChangeDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemIdChangeDefine>(Deserialize);
                }

                return _ItemIdChangeDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Only ID (an Int64 at index 0) is read. Any other tag in the record is passed over.
        /// </summary>
        public static void Deserialize(ItemIdChangeDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    // 131072 = 2 << 16 | 0, the Int64 ID.
                    case 131072:
                        ins.ID = reader.ReadInt64();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// ItemMakeForNewDefine passes this delegate to ReadStruct for addRate and for each of its
        /// four lists.
        /// </summary>
        private static tabtoy.DeserializeHandler<itemMakeForNewInfo> itemMakeForNewInfoDeserializeHandler
        {
            get
            {
                if(_itemMakeForNewInfoDeserializeHandler == null)
                {
                    _itemMakeForNewInfoDeserializeHandler = new tabtoy.DeserializeHandler<itemMakeForNewInfo>(Deserialize);
                }

                return _itemMakeForNewInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Every field here is Int32, including itemId and currencyType. That differs from
        /// ItemBookInfo, where itemId is Int64 and currencyType is an enum. Indexes run 0 to 8 in
        /// tag order.
        /// </summary>
        public static void Deserialize(itemMakeForNewInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    // 65536 = 1 << 16 | 0. Every field here is assigned, so a repeated tag keeps
                    // only the last value.
                    case 65536:
                        ins.itemId = reader.ReadInt32();
                        break;
                    case 65537:
                        ins.itemNum = reader.ReadInt32();
                        break;
                    case 65538:
                        ins.rate = reader.ReadInt32();
                        break;
                    case 65539:
                        ins.currencyValue = reader.ReadInt32();
                        break;
                    case 65540:
                        // 65540 is index 4. currencyType is a plain Int32 read, not a ReadEnum.
                        ins.currencyType = reader.ReadInt32();
                        break;
                    case 65541:
                        // hpNeed, gjNeed, fyNeed and mjNeed take indexes 5 to 8 (65541 to 65544).
                        ins.hpNeed = reader.ReadInt32();
                        break;
                    case 65542:
                        ins.gjNeed = reader.ReadInt32();
                        break;
                    case 65543:
                        ins.fyNeed = reader.ReadInt32();
                        break;
                    case 65544:
                        ins.mjNeed = reader.ReadInt32();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Built once from the ItemMakeForNewDefine overload and then reused.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemMakeForNewDefine> ItemMakeForNewDefineDeserializeHandler
        {
            get
            {
                if(_ItemMakeForNewDefineDeserializeHandler == null)
                {
                    _ItemMakeForNewDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemMakeForNewDefine>(Deserialize);
                }

                return _ItemMakeForNewDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// ID is Int32 here, unlike the Int64 IDs in most other records. addRate is a single struct
        /// at index 2, and aList, bList, cList and extraNeed are lists at indexes 3 to 6. All five
        /// use the same itemMakeForNewInfo handler.
        /// </summary>
        public static void Deserialize(ItemMakeForNewDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 65536:
                        // 65536 = 1 << 16 | 0. A 131072 tag (an Int64 at index 0) would not match,
                        // and ID would stay unchanged.
                        ins.ID = reader.ReadInt32();
                        break;
                    case 65537:
                        // 65537 is index 1, okRate.
                        ins.okRate = reader.ReadInt32();
                        break;
                    case 589826:
                        // A repeated addRate tag replaces the earlier struct, and the four lists
                        // below append.
                        ins.addRate = reader.ReadStruct<itemMakeForNewInfo>(itemMakeForNewInfoDeserializeHandler);
                        break;
                    case 589827:
                        // 589827 = 9 << 16 | 3. aList, bList, cList and extraNeed must each exist
                        // before this method runs, since each is only appended to.
                        ins.aList.Add(reader.ReadStruct<itemMakeForNewInfo>(itemMakeForNewInfoDeserializeHandler));
                        break;
                    case 589828:
                        ins.bList.Add(reader.ReadStruct<itemMakeForNewInfo>(itemMakeForNewInfoDeserializeHandler));
                        break;
                    case 589829:
                        ins.cList.Add(reader.ReadStruct<itemMakeForNewInfo>(itemMakeForNewInfoDeserializeHandler));
                        break;
                    case 589830:
                        // 589830 = 9 << 16 | 6, the last index in this record.
                        ins.extraNeed.Add(reader.ReadStruct<itemMakeForNewInfo>(itemMakeForNewInfoDeserializeHandler));
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Built lazily from the ItemOverlaySetDefine overload.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemOverlaySetDefine> ItemOverlaySetDefineDeserializeHandler
        {
            get
            {
                if(_ItemOverlaySetDefineDeserializeHandler == null)
                {
                    _ItemOverlaySetDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemOverlaySetDefine>(Deserialize);
                }

                return _ItemOverlaySetDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// The cases are not in index order (maxOverlay is index 1, ID is index 0). That is
        /// harmless, because matching is on the full tag value and the stream order is free.
        /// </summary>
        public static void Deserialize(ItemOverlaySetDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 65537:
                        // 65537 = 1 << 16 | 1, so maxOverlay is an Int32.
                        ins.maxOverlay = reader.ReadInt32();
                        break;
                    case 131072:
                        // 131072 = 2 << 16 | 0, so ID is an Int64, unlike the Int32 maxOverlay
                        // beside it.
                        ins.ID = reader.ReadInt64();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// ItemScriptDefine decodes selectPetNewWin (589831) through this delegate.
        /// </summary>
        private static tabtoy.DeserializeHandler<selectPetNewWinInfo> selectPetNewWinInfoDeserializeHandler
        {
            get
            {
                if(_selectPetNewWinInfoDeserializeHandler == null)
                {
                    _selectPetNewWinInfoDeserializeHandler = new tabtoy.DeserializeHandler<selectPetNewWinInfo>(Deserialize);
                }

                return _selectPetNewWinInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 458752 = 7 &lt;&lt; 16 | 0, so isOpen is a bool at index 0, and petNum at 65537 is index
        /// 1.
        /// </summary>
        public static void Deserialize(selectPetNewWinInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 65537:
                        // 65537 is an Int32 at index 1. Placing it before the index 0 case changes
                        // nothing, because the switch matches exact values.
                        ins.petNum = reader.ReadInt32();
                        break;
                    case 458752:
                        ins.isOpen = reader.ReadBool();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        private static tabtoy.DeserializeHandler<ItemScriptDefine> ItemScriptDefineDeserializeHandler
        {
            get
            {
                if(_ItemScriptDefineDeserializeHandler == null)
                {
                    _ItemScriptDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemScriptDefine>(Deserialize);
                }

                return _ItemScriptDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// ID is Int32, while name and the two LanId fields are Int64. selectPetNewWin at index 7
        /// is a single nested selectPetNewWinInfo, so a later occurrence replaces it.
        /// </summary>
        public static void Deserialize(ItemScriptDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // If no 589831 tag appears, selectPetNewWin keeps whatever the instance held.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 65536:
                        // 65536 = 1 << 16 | 0, so ID here is an Int32, while name at 131073 is an
                        // Int64.
                        ins.ID = reader.ReadInt32();
                        break;
                    case 131073:
                        ins.name = reader.ReadInt64();
                        break;
                    case 458754:
                        // 458754 = 7 << 16 | 2, a bool at index 2. The bool fields sit at indexes
                        // 2, 4, 8 and 9.
                        ins.Navigate = reader.ReadBool();
                        break;
                    case 131075:
                        // 131075 = 2 << 16 | 3.
                        ins.selectItemLanId = reader.ReadInt64();
                        break;
                    case 458756:
                        ins.selectItem = reader.ReadBool();
                        break;
                    case 65541:
                        // 65541 = 1 << 16 | 5, the only Int32 after ID.
                        ins.selectItemType = reader.ReadInt32();
                        break;
                    case 131078:
                        // 131078 = 2 << 16 | 6.
                        ins.selectPetLanId = reader.ReadInt64();
                        break;
                    case 589831:
                        // 589831 = 9 << 16 | 7. It is decoded through the cached
                        // selectPetNewWinInfo delegate, whose overload reads petNum and isOpen.
                        ins.selectPetNewWin = reader.ReadStruct<selectPetNewWinInfo>(selectPetNewWinInfoDeserializeHandler);
                        break;
                    case 458760:
                        ins.selectPet = reader.ReadBool();
                        break;
                    case 458761:
                        // 458761 = 7 << 16 | 9, the highest index in this record.
                        ins.selectStonePet = reader.ReadBool();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// ItemUpDefine reads all four of its lists through this one delegate.
        /// </summary>
        private static tabtoy.DeserializeHandler<itemUpInfo> itemUpInfoDeserializeHandler
        {
            get
            {
                if(_itemUpInfoDeserializeHandler == null)
                {
                    _itemUpInfoDeserializeHandler = new tabtoy.DeserializeHandler<itemUpInfo>(Deserialize);
                }

                return _itemUpInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Indexes run 0 to 20, but index 10 (delReItemFlg, 458762 = 7 &lt;&lt; 16 | 10) sits
        /// between indexes 3 and 4 in the switch. Case order has no effect. Index 11 is the string
        /// delLevel (393227), and index 12 resumes the Int32 run.
        /// </summary>
        public static void Deserialize(itemUpInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072, 131073 and 131074 are the Int64 fields at indexes 0 to 2.
                        ins.itemId = reader.ReadInt64();
                        break;
                    case 131073:
                        // needItemNum is read as Int64, like the two IDs around it.
                        ins.needItemNum = reader.ReadInt64();
                        break;
                    case 131074:
                        ins.needItemId = reader.ReadInt64();
                        break;
                    case 65539:
                        // 65539 = 1 << 16 | 3, the first Int32.
                        ins.rate = reader.ReadInt32();
                        break;
                    case 458762:
                        ins.delReItemFlg = reader.ReadBool();
                        break;
                    case 65540:
                        // 65540 resumes at index 4 after the out-of-order bool case. Indexes 4 to
                        // 9 (65540 to 65545) are all Int32.
                        ins.point = reader.ReadInt32();
                        break;
                    case 65541:
                        ins.stone = reader.ReadInt32();
                        break;
                    case 65542:
                        ins.gold = reader.ReadInt32();
                        break;
                    case 65543:
                        ins.denar = reader.ReadInt32();
                        break;
                    case 65544:
                        ins.lockdenar = reader.ReadInt32();
                        break;
                    case 65545:
                        ins.active = reader.ReadInt32();
                        break;
                    case 393227:
                        // 393227 = 6 << 16 | 11, so delLevel is read as a string, not as an Int32
                        // like upLevel at 12.
                        ins.delLevel = reader.ReadString();
                        break;
                    case 65548:
                        ins.upLevel = reader.ReadInt32();
                        break;
                    case 65549:
                        // hpPVP to mjPVP take indexes 13 to 16, and hpPVE to mjPVE take 17 to 20
                        // (65553 to 65556).
                        ins.hpPVP = reader.ReadInt32();
                        break;
                    case 65550:
                        ins.gjPVP = reader.ReadInt32();
                        break;
                    case 65551:
                        ins.fyPVP = reader.ReadInt32();
                        break;
                    case 65552:
                        ins.mjPVP = reader.ReadInt32();
                        break;
                    case 65553:
                        ins.hpPVE = reader.ReadInt32();
                        break;
                    case 65554:
                        ins.gjPVE = reader.ReadInt32();
                        break;
                    case 65555:
                        ins.fyPVE = reader.ReadInt32();
                        break;
                    case 65556:
                        ins.mjPVE = reader.ReadInt32();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Created on first request from the ItemUpDefine overload.
        /// </summary>
        private static tabtoy.DeserializeHandler<ItemUpDefine> ItemUpDefineDeserializeHandler
        {
            get
            {
                if(_ItemUpDefineDeserializeHandler == null)
                {
                    _ItemUpDefineDeserializeHandler = new tabtoy.DeserializeHandler<ItemUpDefine>(Deserialize);
                }

                return _ItemUpDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Each of the four tags (indexes 2 to 5) adds one itemUpInfo to its own list, in stream
        /// order. All four lists must exist before this runs.
        /// </summary>
        public static void Deserialize(ItemUpDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072 and 131073 are the Int64 ID and scId at indexes 0 and 1.
                        ins.ID = reader.ReadInt64();
                        break;
                    case 131073:
                        ins.scId = reader.ReadInt64();
                        break;
                    case 589826:
                        // 589826 = 9 << 16 | 2. The four struct tags differ only in index: an
                        // entry at 3 goes to washInfo, at 4 to delInfo and at 5 to downLevelInfo.
                        ins.upNeedInfo.Add(reader.ReadStruct<itemUpInfo>(itemUpInfoDeserializeHandler));
                        break;
                    case 589827:
                        ins.washInfo.Add(reader.ReadStruct<itemUpInfo>(itemUpInfoDeserializeHandler));
                        break;
                    case 589828:
                        ins.delInfo.Add(reader.ReadStruct<itemUpInfo>(itemUpInfoDeserializeHandler));
                        break;
                    case 589829:
                        ins.downLevelInfo.Add(reader.ReadStruct<itemUpInfo>(itemUpInfoDeserializeHandler));
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Wraps the JobDefine overload lazily.
        /// </summary>
        private static tabtoy.DeserializeHandler<JobDefine> JobDefineDeserializeHandler
        {
            get
            {
                if(_JobDefineDeserializeHandler == null)
                {
                    _JobDefineDeserializeHandler = new tabtoy.DeserializeHandler<JobDefine>(Deserialize);
                }

                return _JobDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// ID is Int32. skills is a repeated Int32 at index 1 (65537), so each occurrence adds one
        /// entry.
        /// </summary>
        public static void Deserialize(JobDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 65536:
                        // 65536 = 1 << 16 | 0, an Int32 ID.
                        ins.ID = reader.ReadInt32();
                        break;
                    case 65537:
                        // skills must already exist because it is only appended to. With no 65537
                        // tag it keeps whatever it held.
                        ins.skills.Add(reader.ReadInt32());
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// KillItemDefine passes this delegate to ReadStruct for each killInfo entry.
        /// </summary>
        private static tabtoy.DeserializeHandler<KillItemInfo> KillItemInfoDeserializeHandler
        {
            get
            {
                if(_KillItemInfoDeserializeHandler == null)
                {
                    _KillItemInfoDeserializeHandler = new tabtoy.DeserializeHandler<KillItemInfo>(Deserialize);
                }

                return _KillItemInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// itemId is Int64 at index 0, and itemNum, point and targetNum are Int32 at indexes 1 to
        /// 3.
        /// </summary>
        public static void Deserialize(KillItemInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        ins.itemId = reader.ReadInt64();
                        break;
                    case 65537:
                        ins.itemNum = reader.ReadInt32();
                        break;
                    case 65538:
                        ins.point = reader.ReadInt32();
                        break;
                    case 65539:
                        // Each field is assigned, so a repeated tag keeps the later value.
                        ins.targetNum = reader.ReadInt32();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Built lazily from the KillItemDefine overload.
        /// </summary>
        private static tabtoy.DeserializeHandler<KillItemDefine> KillItemDefineDeserializeHandler
        {
            get
            {
                if(_KillItemDefineDeserializeHandler == null)
                {
                    _KillItemDefineDeserializeHandler = new tabtoy.DeserializeHandler<KillItemDefine>(Deserialize);
                }

                return _KillItemDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// killInfo collects one KillItemInfo per 589825 tag (9 &lt;&lt; 16 | 1). A record with no
        /// such tag leaves the list as it was.
        /// </summary>
        public static void Deserialize(KillItemDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072 = 2 << 16 | 0, the Int64 ID.
                        ins.ID = reader.ReadInt64();
                        break;
                    case 589825:
                        // killInfo must already exist. Each 589825 tag decodes one KillItemInfo
                        // (itemId, itemNum, point, targetNum) and appends it.
                        ins.killInfo.Add(reader.ReadStruct<KillItemInfo>(KillItemInfoDeserializeHandler));
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// KillPetDefine shares this delegate across its three lists.
        /// </summary>
        private static tabtoy.DeserializeHandler<KillPetInfo> KillPetInfoDeserializeHandler
        {
            get
            {
                if(_KillPetInfoDeserializeHandler == null)
                {
                    _KillPetInfoDeserializeHandler = new tabtoy.DeserializeHandler<KillPetInfo>(Deserialize);
                }

                return _KillPetInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 327686 = 5 &lt;&lt; 16 | 6 is the only float kind in this table. snum is read with
        /// ReadFloat.
        /// </summary>
        public static void Deserialize(KillPetInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072 = 2 << 16 | 0, the Int64 petId. Indexes 1 to 5 (65537 to 65541)
                        // are Int32.
                        ins.petId = reader.ReadInt64();
                        break;
                    case 65537:
                        ins.petNum = reader.ReadInt32();
                        break;
                    case 65538:
                        ins.point = reader.ReadInt32();
                        break;
                    case 65539:
                        ins.targetNum = reader.ReadInt32();
                        break;
                    case 65540:
                        ins.star = reader.ReadInt32();
                        break;
                    case 65541:
                        ins.reheat = reader.ReadInt32();
                        break;
                    case 327686:
                        // A float under any other tag falls to default. Only kind 5 at index 6
                        // reaches snum.
                        ins.snum = reader.ReadFloat();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Created from the KillPetDefine overload on first request.
        /// </summary>
        private static tabtoy.DeserializeHandler<KillPetDefine> KillPetDefineDeserializeHandler
        {
            get
            {
                if(_KillPetDefineDeserializeHandler == null)
                {
                    _KillPetDefineDeserializeHandler = new tabtoy.DeserializeHandler<KillPetDefine>(Deserialize);
                }

                return _KillPetDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Three lists at indexes 1 to 3 share the cached KillPetInfo handler. The tag alone
        /// decides whether an entry goes to killInfo, killForAllInfo or reheatForAllInfo.
        /// </summary>
        public static void Deserialize(KillPetDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        ins.ID = reader.ReadInt64();
                        break;
                    case 589825:
                        // 589825 = 9 << 16 | 1. All three lists must exist before this runs,
                        // because each is only appended to.
                        ins.killInfo.Add(reader.ReadStruct<KillPetInfo>(KillPetInfoDeserializeHandler));
                        break;
                    case 589826:
                        ins.killForAllInfo.Add(reader.ReadStruct<KillPetInfo>(KillPetInfoDeserializeHandler));
                        break;
                    case 589827:
                        // 589827 = 9 << 16 | 3, the last index here.
                        ins.reheatForAllInfo.Add(reader.ReadStruct<KillPetInfo>(KillPetInfoDeserializeHandler));
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Built on first use from the LightEffectDefine overload.
        /// </summary>
        private static tabtoy.DeserializeHandler<LightEffectDefine> LightEffectDefineDeserializeHandler
        {
            get
            {
                if(_LightEffectDefineDeserializeHandler == null)
                {
                    _LightEffectDefineDeserializeHandler = new tabtoy.DeserializeHandler<LightEffectDefine>(Deserialize);
                }

                return _LightEffectDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// name and des are Int64 while stringName is a string at index 3 (393219 = 6 &lt;&lt; 16 |
        /// 3).
        /// </summary>
        public static void Deserialize(LightEffectDefine ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 131072:
                        // 131072, 131073 and 131074 are Int64 at indexes 0 to 2, so ID, name and
                        // des share one kind.
                        ins.ID = reader.ReadInt64();
                        break;
                    case 131073:
                        ins.name = reader.ReadInt64();
                        break;
                    case 131074:
                        ins.des = reader.ReadInt64();
                        break;
                    case 393219:
                        ins.stringName = reader.ReadString();
                        break;
                    default:
                        break;
                    }
                }
            }
    }



    public partial class Configs
    {
        /// <summary>
        /// Created on first request from the lotteryInfo overload and kept in its backing field.
        /// </summary>
        private static tabtoy.DeserializeHandler<lotteryInfo> lotteryInfoDeserializeHandler
        {
            get
            {
                if(_lotteryInfoDeserializeHandler == null)
                {
                    _lotteryInfoDeserializeHandler = new tabtoy.DeserializeHandler<lotteryInfo>(Deserialize);
                }

                return _lotteryInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// currencyType is the enum at index 0 (524288 = 8 &lt;&lt; 16 | 0), and itemId at index 8
        /// (65544) is matched last. Neither position matters for decoding. currencyValue, petStar
        /// and itemNumStr are strings, and petId, listId, Rule, rate and itemId are Int32.
        /// </summary>
        public static void Deserialize(lotteryInfo ins,tabtoy.DataReader reader)
        {
            int tag = -1;

                // Fields whose tags are absent keep their earlier values. No field here is a list,
                // so a repeated tag always overwrites.
                while( -1 != (tag = reader.ReadTag()))
                {
                    switch(tag)
                    {
                    case 393217:
                        // 393217 = 6 << 16 | 1, so currencyValue is a string here, while
                        // ItemBookInfo reads its currencyValue as an Int32.
                        ins.currencyValue = reader.ReadString();
                        break;
                    case 65538:
                        // 65538 = 1 << 16 | 2, so petId is an Int32 in this record, unlike the
                        // Int64 petId of KillPetInfo and ItemBookInfo.
                        ins.petId = reader.ReadInt32();
                        break;
                    case 393219:
                        // 393219 = 6 << 16 | 3.
                        ins.petStar = reader.ReadString();
                        break;
                    case 65540:
                        ins.listId = reader.ReadInt32();
                        break;
                    case 393221:
                        // 393221 = 6 << 16 | 5, a string.
                        ins.itemNumStr = reader.ReadString();
                        break;
                    case 65542:
                        ins.Rule = reader.ReadInt32();
                        break;
                    case 65543:
                        ins.rate = reader.ReadInt32();
                        break;
                    case 524288:
                        // 524288 = 8 << 16 | 0 is read with ReadEnum as LotterycurrencyEnumA. That
                        // is a different enum type from the ItemBookInfoEnumA that ItemBookInfo
                        // uses at index 17.
                        ins.currencyType = reader.ReadEnum<LotterycurrencyEnumA>();
                        break;
                    case 65544:
                        // 65544 = 1 << 16 | 8, an Int32 itemId.
                        ins.itemId = reader.ReadInt32();
                        break;
                    default:
                        break;
                    }
                }
            }
    }


    public partial class Configs
    {
        /// <summary>
        /// Same lazy pattern. The delegate binds to the Deserialize overload that takes
        /// rechargeLotteryInfo.
        /// </summary>
        private static tabtoy.DeserializeHandler<rechargeLotteryInfo> rechargeLotteryInfoDeserializeHandler
        {
            get
            {
                // The field is null only before the first request. After that the same delegate is
                // returned every time.
                if(_rechargeLotteryInfoDeserializeHandler == null)
                {
                    _rechargeLotteryInfoDeserializeHandler = new tabtoy.DeserializeHandler<rechargeLotteryInfo>(Deserialize);
                }

                // Returns the cached delegate for callers that read rechargeLotteryInfo as a
                // nested struct through ReadStruct.
                return _rechargeLotteryInfoDeserializeHandler;
            }
        }
    }
}
