/*
 * Turns a tagged binary stream from tabtoy.DataReader into filled-in config objects. Each
 * Deserialize overload loops over tags until ReadTag returns -1, and for each tag copies the value
 * that follows into the matching field of the instance passed in. Nested records are read with
 * ReadStruct, which is given a handler delegate. Each handler property here wraps the Deserialize
 * overload for one type, so a parent overload, such as the one for DigTreasureDefine, calls back
 * into the overload for its child type. Handlers are built on first use and kept in static fields
 * that every caller shares. The instance must already exist with its list fields created, because
 * list tags append to a list rather than assign one.
 */
using UnityEngine;


namespace Data {
    public partial class Configs {

        /// <summary>
        /// Fills one ConfigDefine from the reader, one field per tag. In every case of this switch,
        /// the tag is a type code times 65536 plus a field index. Code 1 goes with ReadInt32, 2
        /// with ReadInt64, 5 with ReadFloat, 6 with ReadString, 7 with ReadBool and 9 with
        /// ReadStruct. The index counts up from 0 in field order across all types. A field added
        /// here needs both halves to match what the stream carries, or its value goes into no
        /// field.
        /// </summary>
        public static void Deserialize(ConfigDefine ins, tabtoy.DataReader reader) {
            // Starts at -1, the same value that ends the loop; the loop condition replaces it
            // before the switch ever sees it.
            int tag = -1;
            // A -1 from ReadTag ends this record. Any other value, known here or not, goes to the
            // switch. A field whose tag never appears keeps whatever value the instance already
            // held.
            while (-1 != (tag = reader.ReadTag())) {
                // There is no default branch. A tag with no case reads no value in this method,
                // and the loop asks for the next tag at once.
                switch (tag) {
                    // 65536 is 1×65536+0, an Int32 in field 0. Scalar fields are assigned, so if a
                    // tag repeats, the last value read wins.
                    case 65536:
                    {
                        ins.maxRole = reader.ReadInt32();
                    } break;
                    // 65537 is 1×65536+1. The index moves up by one while the type code stays at
                    // 1, so consecutive Int32 fields differ by exactly 1.
                    case 65537:
                    {
                        ins.initRoleNum = reader.ReadInt32();
                    } break;
                    // 65538 is 1×65536+2. A repeated field takes one element per occurrence of its
                    // tag and adds them in stream order. openRoleCost must be non-null before this
                    // runs, or the Add call throws NullReferenceException.
                    case 65538:
                    {
                        ins.openRoleCost.Add(reader.ReadInt32());
                    } break;
                    case 65539:
                    {
                        ins.petSkillMax = reader.ReadInt32();
                    } break;
                    case 65540:
                    {
                        ins.maxItemPlace = reader.ReadInt32();
                    } break;
                    case 65541:
                    {
                        ins.initItemPlace = reader.ReadInt32();
                    } break;
                    // 589830 is 9×65536+6, a struct list at index 6. ReadStruct gets the
                    // unlockPlaceBag handler and returns the filled element, which is then
                    // appended.
                    case 589830:
                    {
                        ins.unlockBag.Add(reader.ReadStruct<unlockPlaceBag>(unlockPlaceBagDeserializeHandler));
                    } break;
                    // 589831 is 9×65536+7. guildCreateNeed holds one cardReward, unlike the list
                    // above, so this replaces any earlier value instead of appending.
                    case 589831:
                    {
                        ins.guildCreateNeed = reader.ReadStruct<cardReward>(cardRewardDeserializeHandler);
                    } break;
                    // 65544 is 1×65536+8. The Int32 code comes back right after two struct fields,
                    // because the index keeps counting across types.
                    case 65544:
                    {
                        ins.guildIcons.Add(reader.ReadInt32());
                    } break;
                    case 65545:
                    {
                        ins.guildShowPerPage = reader.ReadInt32();
                    } break;
                    case 65546:
                    {
                        ins.dungeoOverTime = reader.ReadInt32();
                    } break;
                    case 65547:
                    {
                        ins.shopBoothPlaceNum = reader.ReadInt32();
                    } break;
                    case 65548:
                    {
                        ins.shopBoothPlaceType = reader.ReadInt32();
                    } break;
                    case 65549:
                    {
                        ins.shopBoothPlaceCost = reader.ReadInt32();
                    } break;
                    case 65550:
                    {
                        ins.shopBoothSellTax = reader.ReadInt32();
                    } break;
                    // 393231 is 6×65536+15. The string type code sits in the high half, while the
                    // index, 15, carries on from the Int32 field at index 14 just above.
                    case 393231:
                    {
                        ins.initVersion = reader.ReadString();
                    } break;
                    case 65552:
                    {
                        ins.multiUseScript = reader.ReadInt32();
                    } break;
                    // 65553 is 1×65536+17, a repeated Int32 field. Each occurrence appends, so a
                    // value listed twice in the stream appears twice here.
                    case 65553:
                    {
                        ins.canMultiUseScript.Add(reader.ReadInt32());
                    } break;
                    case 65554:
                    {
                        ins.dropItemScript = reader.ReadInt32();
                    } break;
                    case 65555:
                    {
                        ins.eatSpriteStonePet.Add(reader.ReadInt32());
                    } break;
                    case 65556:
                    {
                        ins.eatSpriteStoneMaxLevel = reader.ReadInt32();
                    } break;
                    case 65557:
                    {
                        ins.petMaxLevel.Add(reader.ReadInt32());
                    } break;
                    // 327702 is 5×65536+22. Float fields share the one index sequence, so 22
                    // follows the Int32 list at 65557, which is index 21.
                    case 327702:
                    {
                        ins.perCritAgile = reader.ReadFloat();
                    } break;
                    case 327703:
                    {
                        ins.perDodgeAgile = reader.ReadFloat();
                    } break;
                    case 327704:
                    {
                        ins.perHitAgile = reader.ReadFloat();
                    } break;
                    // 65561 is 1×65536+25, the first of six depot fields at indices 25 to 30. Each
                    // is a single Int32 that is overwritten on a repeat.
                    case 65561:
                    {
                        ins.maxItemDepotPlace = reader.ReadInt32();
                    } break;
                    case 65562:
                    {
                        ins.perItemDepotNum = reader.ReadInt32();
                    } break;
                    case 65563:
                    {
                        ins.unlockItemDepotPrice = reader.ReadInt32();
                    } break;
                    case 65564:
                    {
                        ins.maxPetDepotPlace = reader.ReadInt32();
                    } break;
                    case 65565:
                    {
                        ins.perPetDepotNum = reader.ReadInt32();
                    } break;
                    case 65566:
                    {
                        ins.unlockPetDepotPrice = reader.ReadInt32();
                    } break;
                    // 589855 is 9×65536+31. Each manorFightTime record in the stream becomes one
                    // element of manorFight, and it is read in full by its handler before the next
                    // tag is taken.
                    case 589855:
                    {
                        ins.manorFight.Add(reader.ReadStruct<manorFightTime>(manorFightTimeDeserializeHandler));
                    } break;
                    case 589856:
                    {
                        ins.manorFightMap.Add(reader.ReadStruct<manorFightMap>(manorFightMapDeserializeHandler));
                    } break;
                    // 393249 is 6×65536+33. The four name lists at indices 33 to 36 fill on their
                    // own, so each list's length depends only on how often its tag occurs.
                    case 393249:
                    {
                        ins.nameFirst.Add(reader.ReadString());
                    } break;
                    case 393250:
                    {
                        ins.nameLast.Add(reader.ReadString());
                    } break;
                    case 393251:
                    {
                        ins.nameFirstTw.Add(reader.ReadString());
                    } break;
                    case 393252:
                    {
                        ins.nameLastTw.Add(reader.ReadString());
                    } break;
                    case 65573:
                    {
                        ins.initRideRule.Add(reader.ReadInt32());
                    } break;
                    case 393254:
                    {
                        ins.emojiList.Add(reader.ReadString());
                    } break;
                    // 589863 is 9×65536+39. reHeatingItem collects itemInfo records, one per
                    // occurrence, through the itemInfo handler.
                    case 589863:
                    {
                        ins.reHeatingItem.Add(reader.ReadStruct<itemInfo>(itemInfoDeserializeHandler));
                    } break;
                    case 65576:
                    {
                        ins.pickupPet = reader.ReadInt32();
                    } break;
                    case 65577:
                    {
                        ins.pickupPetTip = reader.ReadInt32();
                    } break;
                    case 393258:
                    {
                        ins.chatColors.Add(reader.ReadString());
                    } break;
                    case 65579:
                    {
                        ins.initWeight = reader.ReadInt32();
                    } break;
                    case 65580:
                    {
                        ins.eggEatCount = reader.ReadInt32();
                    } break;
                    case 65581:
                    {
                        ins.petFusionDrug.Add(reader.ReadInt32());
                    } break;
                    // 458798 is 7×65536+46. Code 7 goes with ReadBool in every case of this
                    // switch.
                    case 458798:
                    {
                        ins.swapEquipFlag = reader.ReadBool();
                    } break;
                    case 458799:
                    {
                        ins.showSkillName = reader.ReadBool();
                    } break;
                    // 589872 is 9×65536+48. familyBattleReward is reused by many fields below,
                    // some lists and some single values, all through the same handler.
                    case 589872:
                    {
                        ins.firstRechargeItem.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    // 131121 is 2×65536+49. 64-bit fields carry code 2 and are read with
                    // ReadInt64, so they hold values beyond the Int32 range.
                    case 131121:
                    {
                        ins.firstRechargePet = reader.ReadInt64();
                    } break;
                    case 131122:
                    {
                        ins.autoPlayOverTimeout = reader.ReadInt64();
                    } break;
                    case 65587:
                    {
                        ins.AutoCountTime = reader.ReadInt32();
                    } break;
                    case 65588:
                    {
                        ins.banReHeating.Add(reader.ReadInt32());
                    } break;
                    case 65589:
                    {
                        ins.pcSpeed = reader.ReadInt32();
                    } break;
                    case 65590:
                    {
                        ins.adSpeed = reader.ReadInt32();
                    } break;
                    case 65591:
                    {
                        ins.apSpeed = reader.ReadInt32();
                    } break;
                    case 65592:
                    {
                        ins.checkRate.Add(reader.ReadInt32());
                    } break;
                    case 65593:
                    {
                        ins.changeRoleTime = reader.ReadInt32();
                    } break;
                    // 393274 is 6×65536+58. iosVer and andVer, at indices 58 and 59, are stored as
                    // the strings read, with no parsing here.
                    case 393274:
                    {
                        ins.iosVer = reader.ReadString();
                    } break;
                    case 393275:
                    {
                        ins.andVer = reader.ReadString();
                    } break;
                    case 131132:
                    {
                        ins.springCount = reader.ReadInt64();
                    } break;
                    case 131133:
                    {
                        ins.denarToSpring = reader.ReadInt64();
                    } break;
                    case 131134:
                    {
                        ins.lockDenarToSpring = reader.ReadInt64();
                    } break;
                    // 327743 is 5×65536+63. The two discounts at indices 63 and 64 are floats
                    // stored as read, with no scaling in this method.
                    case 327743:
                    {
                        ins.reHeatFiveDiscount = reader.ReadFloat();
                    } break;
                    case 327744:
                    {
                        ins.reHeatTenDiscount = reader.ReadFloat();
                    } break;
                    // 131137 is 2×65536+65, a repeated 64-bit field that gets one appended value
                    // per occurrence.
                    case 131137:
                    {
                        ins.rankArua.Add(reader.ReadInt64());
                    } break;
                    case 327746:
                    {
                        ins.battleSpeed = reader.ReadFloat();
                    } break;
                    case 327747:
                    {
                        ins.normalSpeed = reader.ReadFloat();
                    } break;
                    case 65604:
                    {
                        ins.codeTime = reader.ReadInt32();
                    } break;
                    // 393285 is 6×65536+69. itemRecycleList collects strings, while the field at
                    // index 70 that follows it is a single Int32.
                    case 393285:
                    {
                        ins.itemRecycleList.Add(reader.ReadString());
                    } break;
                    case 65606:
                    {
                        ins.itemRecycleScNum = reader.ReadInt32();
                    } break;
                    case 131143:
                    {
                        ins.itemRecycleLReward = reader.ReadInt64();
                    } break;
                    case 131144:
                    {
                        ins.pkGameHbNum.Add(reader.ReadInt64());
                    } break;
                    case 65609:
                    {
                        ins.baseExp = reader.ReadInt32();
                    } break;
                    case 65610:
                    {
                        ins.weekExp = reader.ReadInt32();
                    } break;
                    // 589899 is 9×65536+75. petRealStar here, and upStarPointCost at index 113,
                    // both hold petStarInfo records read by the same handler.
                    case 589899:
                    {
                        ins.petRealStar.Add(reader.ReadStruct<petStarInfo>(petStarInfoDeserializeHandler));
                    } break;
                    case 131148:
                    {
                        ins.metamoHbNum.Add(reader.ReadInt64());
                    } break;
                    // 65613 is 1×65536+77. The P_ fields share names with the depot fields at
                    // indices 25 to 30 but have their own indices, 77 to 82, so each set is filled
                    // only by its own tags.
                    case 65613:
                    {
                        ins.P_maxItemDepotPlace = reader.ReadInt32();
                    } break;
                    case 65614:
                    {
                        ins.P_perItemDepotNum = reader.ReadInt32();
                    } break;
                    case 65615:
                    {
                        ins.P_unlockItemDepotPrice = reader.ReadInt32();
                    } break;
                    case 65616:
                    {
                        ins.P_maxPetDepotPlace = reader.ReadInt32();
                    } break;
                    case 65617:
                    {
                        ins.P_perPetDepotNum = reader.ReadInt32();
                    } break;
                    case 65618:
                    {
                        ins.P_unlockPetDepotPrice = reader.ReadInt32();
                    } break;
                    case 65619:
                    {
                        ins.fullAttrDenar.Add(reader.ReadInt32());
                    } break;
                    case 65620:
                    {
                        ins.fullAttrLockDenar.Add(reader.ReadInt32());
                    } break;
                    // 458837 is 7×65536+85. A bool field missing from the stream keeps the value
                    // the instance had before this call.
                    case 458837:
                    {
                        ins.fullArgOpen = reader.ReadBool();
                    } break;
                    case 65622:
                    {
                        ins.petLevelUpFeed.Add(reader.ReadInt32());
                    } break;
                    case 65623:
                    {
                        ins.maxActive = reader.ReadInt32();
                    } break;
                    case 458840:
                    {
                        ins.isTradeLimit = reader.ReadBool();
                    } break;
                    case 131161:
                    {
                        ins.announceTextId = reader.ReadInt64();
                    } break;
                    case 131162:
                    {
                        ins.luckDrawNeedItemId.Add(reader.ReadInt64());
                    } break;
                    case 131163:
                    {
                        ins.luckDrawNeedItemNum = reader.ReadInt64();
                    } break;
                    case 65628:
                    {
                        ins.luckDraw5 = reader.ReadInt32();
                    } break;
                    case 65629:
                    {
                        ins.luckDraw10 = reader.ReadInt32();
                    } break;
                    case 65630:
                    {
                        ins.ridePetTranLimit = reader.ReadInt32();
                    } break;
                    case 65631:
                    {
                        ins.rolePointSaveCost = reader.ReadInt32();
                    } break;
                    case 65632:
                    {
                        ins.petSaveMaxCount = reader.ReadInt32();
                    } break;
                    case 65633:
                    {
                        ins.petSaveCost = reader.ReadInt32();
                    } break;
                    // 393314 is 6×65536+98. The URL is kept as the raw string from the stream,
                    // with nothing here that parses it.
                    case 393314:
                    {
                        ins.GongLueURL = reader.ReadString();
                    } break;
                    case 393315:
                    {
                        ins.LineURL = reader.ReadString();
                    } break;
                    // 589924 is 9×65536+100, a single familyBattleReward. The next two tags, at
                    // indices 101 and 102, append familyBattleReward records to lists instead.
                    case 589924:
                    {
                        ins.changeZc = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 589925:
                    {
                        ins.tranItemCost.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 589926:
                    {
                        ins.tranPetCost.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 65639:
                    {
                        ins.randTaskCost = reader.ReadInt32();
                    } break;
                    // 589928 to 589935 are indices 104 to 111. These eight cardReward lists all
                    // use the same handler, and each fills only from its own tag.
                    case 589928:
                    {
                        ins.firstWeekCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589929:
                    {
                        ins.weekCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589930:
                    {
                        ins.firstMonthCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589931:
                    {
                        ins.monthCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589932:
                    {
                        ins.firstJiCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589933:
                    {
                        ins.jiCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589934:
                    {
                        ins.firstYearCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    case 589935:
                    {
                        ins.yearCard.Add(reader.ReadStruct<cardReward>(cardRewardDeserializeHandler));
                    } break;
                    // 589936 is 9×65536+112. luckDrawInfo records are appended to luckDrawExtra in
                    // stream order.
                    case 589936:
                    {
                        ins.luckDrawExtra.Add(reader.ReadStruct<luckDrawInfo>(luckDrawInfoDeserializeHandler));
                    } break;
                    case 589937:
                    {
                        ins.upStarPointCost.Add(reader.ReadStruct<petStarInfo>(petStarInfoDeserializeHandler));
                    } break;
                    case 65650:
                    {
                        ins.makeJpCost = reader.ReadInt32();
                    } break;
                    case 65651:
                    {
                        ins.banRecyclePet.Add(reader.ReadInt32());
                    } break;
                    case 65652:
                    {
                        ins.resetSxCost.Add(reader.ReadInt32());
                    } break;
                    // 458869 is 7×65536+117. Each bool switch in this record is read
                    // independently, and none is checked against another here.
                    case 458869:
                    {
                        ins.btServer = reader.ReadBool();
                    } break;
                    case 65654:
                    {
                        ins.petZfMaxNum = reader.ReadInt32();
                    } break;
                    case 458871:
                    {
                        ins.fireWall = reader.ReadBool();
                    } break;
                    case 65656:
                    {
                        ins.newEmailPageNum = reader.ReadInt32();
                    } break;
                    case 458873:
                    {
                        ins.isTaiwanServer = reader.ReadBool();
                    } break;
                    case 65658:
                    {
                        ins.studentMaxNum = reader.ReadInt32();
                    } break;
                    // 589947 is 9×65536+123. afkInfo takes getGoldInfo records through the
                    // matching handler.
                    case 589947:
                    {
                        ins.afkInfo.Add(reader.ReadStruct<getGoldInfo>(getGoldInfoDeserializeHandler));
                    } break;
                    case 393340:
                    {
                        ins.videosUrl = reader.ReadString();
                    } break;
                    case 589949:
                    {
                        ins.upStarExp.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 393342:
                    {
                        ins.banString.Add(reader.ReadString());
                    } break;
                    case 65663:
                    {
                        ins.unlockPetTransVip = reader.ReadInt32();
                    } break;
                    case 589952:
                    {
                        ins.yearMonthCardExtra.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    // 131201 is 2×65536+129. Indices pass 127 with no change in layout, because
                    // the low 16 bits hold values up to 65535.
                    case 131201:
                    {
                        ins.yearMonthCardExtraTime = reader.ReadInt64();
                    } break;
                    // 393346 is 6×65536+130. Each occurrence adds one string, and nothing in this
                    // method checks for duplicates.
                    case 393346:
                    {
                        ins.gmCdkey.Add(reader.ReadString());
                    } break;
                    case 458883:
                    {
                        ins.phoneCodeReg = reader.ReadBool();
                    } break;
                    case 65668:
                    {
                        ins.mmBoxUnlockDenar = reader.ReadInt32();
                    } break;
                    case 65669:
                    {
                        ins.petBoxUnlockDenar = reader.ReadInt32();
                    } break;
                    case 65670:
                    {
                        ins.petBoxUnlockTime = reader.ReadInt32();
                    } break;
                    case 65671:
                    {
                        ins.petBoxMaxNum = reader.ReadInt32();
                    } break;
                    case 589960:
                    {
                        ins.mmBoxEatInfo.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 65673:
                    {
                        ins.mmBoxEatTime = reader.ReadInt32();
                    } break;
                    case 458890:
                    {
                        ins.chrismaOpen = reader.ReadBool();
                    } break;
                    case 65675:
                    {
                        ins.newShopTax.Add(reader.ReadInt32());
                    } break;
                    case 458892:
                    {
                        ins.vipSystemOpen = reader.ReadBool();
                    } break;
                    case 458893:
                    {
                        ins.petUpstarOldSystem = reader.ReadBool();
                    } break;
                    case 458894:
                    {
                        ins.petUpstarNewSystem = reader.ReadBool();
                    } break;
                    case 458895:
                    {
                        ins.petRankOpenTwoTran = reader.ReadBool();
                    } break;
                    // 589968 is 9×65536+144, a single struct assigned to catchPetItem, so a later
                    // occurrence replaces it.
                    case 589968:
                    {
                        ins.catchPetItem = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 458897:
                    {
                        ins.cardTimeSystem = reader.ReadBool();
                    } break;
                    case 65682:
                    {
                        ins.monthCardAfkTime = reader.ReadInt32();
                    } break;
                    case 65683:
                    {
                        ins.jiCardAfkTime = reader.ReadInt32();
                    } break;
                    case 458900:
                    {
                        ins.lcShopSystem = reader.ReadBool();
                    } break;
                    case 458901:
                    {
                        ins.openUnderSuit = reader.ReadBool();
                    } break;
                    case 458902:
                    {
                        ins.openBuildingTransparent = reader.ReadBool();
                    } break;
                    case 458903:
                    {
                        ins.oldAhFlg = reader.ReadBool();
                    } break;
                    // 589976 to 589978 are indices 152 to 154. These are three single
                    // familyBattleReward values, each replaced if its tag repeats.
                    case 589976:
                    {
                        ins.mmBoxSpeedInfo = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 589977:
                    {
                        ins.familyIconDiyCost = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 589978:
                    {
                        ins.familyDecDiyCost = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 393371:
                    {
                        ins.qqGroupUrl = reader.ReadString();
                    } break;
                    case 65692:
                    {
                        ins.changeName = reader.ReadInt32();
                    } break;
                    case 65693:
                    {
                        ins.familyMaxMemberCount = reader.ReadInt32();
                    } break;
                    // 589982 is 9×65536+158, a list field. A repeat of this tag grows the list
                    // rather than replacing it.
                    case 589982:
                    {
                        ins.petReheatDiscount.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 458911:
                    {
                        ins.isOpenPetUpStar = reader.ReadBool();
                    } break;
                    case 589984:
                    {
                        ins.unloadPetZfSave = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 458913:
                    {
                        ins.roleFaceUpFlg = reader.ReadBool();
                    } break;
                    case 65698:
                    {
                        ins.randomPkMap = reader.ReadInt32();
                    } break;
                    case 65699:
                    {
                        ins.newShopBoothUpItemMaxNum = reader.ReadInt32();
                    } break;
                    case 65700:
                    {
                        ins.newShopBoothUpPetMaxNum = reader.ReadInt32();
                    } break;
                    case 458917:
                    {
                        ins.newItemDepotOpen = reader.ReadBool();
                    } break;
                    case 458918:
                    {
                        ins.oldItemDepotOpen = reader.ReadBool();
                    } break;
                    case 458919:
                    {
                        ins.randomPkOpen = reader.ReadBool();
                    } break;
                    case 458920:
                    {
                        ins.petEquipOpen = reader.ReadBool();
                    } break;
                    // 589993 is 9×65536+169, a list. The tag after it, 589994, is a single value
                    // of the same struct type.
                    case 589993:
                    {
                        ins.newUnlockRoleFeed.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 589994:
                    {
                        ins.changeChatNameFeed = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 65707:
                    {
                        ins.banRecycleReheatPet.Add(reader.ReadInt32());
                    } break;
                    // 327852 is 5×65536+172, the last float field handled in this record.
                    case 327852:
                    {
                        ins.recycleReheatPetSnum = reader.ReadFloat();
                    } break;
                    case 589997:
                    {
                        ins.delPetCollectOneFeed = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 589998:
                    {
                        ins.delPetCollectAllFeed = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 458927:
                    {
                        ins.openPetCollect = reader.ReadBool();
                    } break;
                    case 458928:
                    {
                        ins.openNewPetDepot = reader.ReadBool();
                    } break;
                    case 458929:
                    {
                        ins.openItemlevelUpBtn = reader.ReadBool();
                    } break;
                    case 590002:
                    {
                        ins.sendEmailThingFee = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 590003:
                    {
                        ins.extraCanLearnSkillNum.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 458932:
                    {
                        ins.rechargeGiveItem = reader.ReadBool();
                    } break;
                    case 65717:
                    {
                        ins.autoEatExpItemList.Add(reader.ReadInt32());
                    } break;
                    // 590006 is 9×65536+182. An index above 65535 would carry into the type code,
                    // far beyond the 202 reached in this switch.
                    case 590006:
                    {
                        ins.autoTalkFee.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 65719:
                    {
                        ins.wtaskTimeList.Add(reader.ReadInt32());
                    } break;
                    case 590008:
                    {
                        ins.wtaskLowLimitValue.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 458937:
                    {
                        ins.MMWatchSceneFlg = reader.ReadBool();
                    } break;
                    case 458938:
                    {
                        ins.PVPShowEnemyRoleInfo = reader.ReadBool();
                    } break;
                    case 458939:
                    {
                        ins.WatchShowEnemyRoleInfo = reader.ReadBool();
                    } break;
                    case 590012:
                    {
                        ins.MMWatchOneKeyCost.Add(reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler));
                    } break;
                    case 65725:
                    {
                        ins.KxSeeItemTypeList.Add(reader.ReadInt32());
                    } break;
                    case 458942:
                    {
                        ins.newTaskCheckFlg = reader.ReadBool();
                    } break;
                    case 458943:
                    {
                        ins.newPetSkillRule = reader.ReadBool();
                    } break;
                    // 393408 is 6×65536+192. The domain is stored as the string read.
                    case 393408:
                    {
                        ins.aliyunDunDomain = reader.ReadString();
                    } break;
                    case 131265:
                    {
                        ins.wgNormalRoleHealList.Add(reader.ReadInt64());
                    } break;
                    // 131266 is 2×65536+194. MD5Version is read as a plain 64-bit number, not as a
                    // string.
                    case 131266:
                    {
                        ins.MD5Version = reader.ReadInt64();
                    } break;
                    case 65731:
                    {
                        ins.randomPkMap_New = reader.ReadInt32();
                    } break;
                    case 65732:
                    {
                        ins.banRonghePetId.Add(reader.ReadInt32());
                    } break;
                    case 590021:
                    {
                        ins.itemGemOffCost = reader.ReadStruct<familyBattleReward>(familyBattleRewardDeserializeHandler);
                    } break;
                    case 65734:
                    {
                        ins.mustOutBattleMap.Add(reader.ReadInt32());
                    } break;
                    case 65735:
                    {
                        ins.warOrderOneKeyPrice = reader.ReadInt32();
                    } break;
                    case 458952:
                    {
                        ins.HideRankAttribute = reader.ReadBool();
                    } break;
                    case 65737:
                    {
                        ins.offLineAfkRequiredRecharge = reader.ReadInt32();
                    } break;
                    // 65738 is 1×65536+202, the highest index handled in this record.
                    case 65738:
                    {
                        ins.manorExp = reader.ReadInt32();
                    } break;
                }
            }
        }

        /// <summary>
        /// Builds the delegate on first access and stores it in the static backing field, so later
        /// ReadStruct calls reuse one instance. The method group Deserialize resolves to the
        /// DateActivityDefine overload, because the delegate's type argument fixes the parameter
        /// type.
        /// </summary>
        private static tabtoy.DeserializeHandler<DateActivityDefine> DateActivityDefineDeserializeHandler{
            get{
                // The null check makes creation lazy. Once the field is set, the delegate is never
                // rebuilt.
                if( _DateActivityDefineDeserializeHandler == null){
                    _DateActivityDefineDeserializeHandler = new tabtoy.DeserializeHandler<DateActivityDefine>(Deserialize);
                }
                return _DateActivityDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one DateActivityDefine. Indices restart at 0 for each record type, so one tag
        /// number can mean different fields: 65541 is active here but initItemPlace in
        /// ConfigDefine.
        /// </summary>
        public static void Deserialize(DateActivityDefine ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    // 131072 is 2×65536+0, a 64-bit ID in field 0.
                    case 131072:
                    {
                        ins.ID = reader.ReadInt64();
                    } break;
                    // 393217 to 393220 are indices 1 to 4, four separate strings, each overwritten
                    // if its tag repeats.
                    case 393217:
                    {
                        ins.nameCn = reader.ReadString();
                    } break;
                    case 393218:
                    {
                        ins.nameTn = reader.ReadString();
                    } break;
                    case 393219:
                    {
                        ins.InfoCn = reader.ReadString();
                    } break;
                    case 393220:
                    {
                        ins.InfoTn = reader.ReadString();
                    } break;
                    // 65541 is 1×65536+5, the last field of this record.
                    case 65541:
                    {
                        ins.active = reader.ReadInt32();
                    } break;
                }
            }
        }

        /// <summary>
        /// Same lazy caching as above. The delegate binds to the DigTreasurerequireInfo overload
        /// below, which DigTreasureDefine reaches through this property.
        /// </summary>
        private static tabtoy.DeserializeHandler<DigTreasurerequireInfo> DigTreasurerequireInfoDeserializeHandler{
            get{
                if( _DigTreasurerequireInfoDeserializeHandler == null){
                    _DigTreasurerequireInfoDeserializeHandler = new tabtoy.DeserializeHandler<DigTreasurerequireInfo>(Deserialize);
                }
                return _DigTreasurerequireInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads three Int32 fields at indices 0 to 2. DigTreasureDefine reads these records both
        /// as its single pos and as entries in taskNavigate.
        /// </summary>
        public static void Deserialize(DigTreasurerequireInfo ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    // 65536, 65537 and 65538 are indices 0, 1 and 2. Any field whose tag is absent
                    // keeps its prior value.
                    case 65536:
                    {
                        ins.x = reader.ReadInt32();
                    } break;
                    case 65537:
                    {
                        ins.y = reader.ReadInt32();
                    } break;
                    case 65538:
                    {
                        ins.map = reader.ReadInt32();
                    } break;
                }
            }
        }
        /// <summary>
        /// Lazily builds and caches the delegate for the DigTreasureDefine overload, in the same
        /// way as the other handler properties.
        /// </summary>
        private static tabtoy.DeserializeHandler<DigTreasureDefine> DigTreasureDefineDeserializeHandler{
            get{
                if( _DigTreasureDefineDeserializeHandler == null){
                    _DigTreasureDefineDeserializeHandler = new tabtoy.DeserializeHandler<DigTreasureDefine>(Deserialize);
                }
                return _DigTreasureDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one DigTreasureDefine, including nested DigTreasurerequireInfo records.
        /// </summary>
        public static void Deserialize(DigTreasureDefine ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    case 131072:
                    {
                        ins.ID = reader.ReadInt64();
                    } break;
                    // 589825 is 9×65536+1. ReadStruct calls back into the DigTreasurerequireInfo
                    // overload, whose own loop runs until ReadTag gives -1 for that struct before
                    // control returns here.
                    case 589825:
                    {
                        ins.pos = reader.ReadStruct<DigTreasurerequireInfo>(DigTreasurerequireInfoDeserializeHandler);
                    } break;
                    // 589826 is 9×65536+2. The same struct type is read as above but appended, so
                    // taskNavigate can hold any number of positions.
                    case 589826:
                    {
                        ins.taskNavigate.Add(reader.ReadStruct<DigTreasurerequireInfo>(DigTreasurerequireInfoDeserializeHandler));
                    } break;
                    case 131075:
                    {
                        ins.imageId = reader.ReadInt64();
                    } break;
                    // 131076 is 2×65536+4. name is read as a 64-bit number, not a string.
                    case 131076:
                    {
                        ins.name = reader.ReadInt64();
                    } break;
                    case 65541:
                    {
                        ins.type = reader.ReadInt32();
                    } break;
                    case 131078:
                    {
                        ins.npcScId = reader.ReadInt64();
                    } break;
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the dungeoReward overload. DungeoDefine uses it for each entry
        /// of its reward list.
        /// </summary>
        private static tabtoy.DeserializeHandler<dungeoReward> dungeoRewardDeserializeHandler{
            get{
                if( _dungeoRewardDeserializeHandler == null){
                    _dungeoRewardDeserializeHandler = new tabtoy.DeserializeHandler<dungeoReward>(Deserialize);
                }
                return _dungeoRewardDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one dungeoReward. Its type field is an enum, the only one among the records here.
        /// </summary>
        public static void Deserialize(dungeoReward ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    // 524288 is 8×65536+0. Code 8 goes with ReadEnum, which yields a
                    // dungeoRewardType value directly.
                    case 524288:
                    {
                        ins.type = reader.ReadEnum<dungeoRewardType>();
                    } break;
                    // 65537 to 65539 are indices 1 to 3, three Int32 fields that follow the enum
                    // in the same sequence.
                    case 65537:
                    {
                        ins.num = reader.ReadInt32();
                    } break;
                    case 65538:
                    {
                        ins.rate = reader.ReadInt32();
                    } break;
                    case 65539:
                    {
                        ins.id = reader.ReadInt32();
                    } break;
                }
            }
        }
        /// <summary>
        /// Caches the delegate for the DungeoDefine overload below, built only on first access.
        /// </summary>
        private static tabtoy.DeserializeHandler<DungeoDefine> DungeoDefineDeserializeHandler{
            get{
                if( _DungeoDefineDeserializeHandler == null){
                    _DungeoDefineDeserializeHandler = new tabtoy.DeserializeHandler<DungeoDefine>(Deserialize);
                }
                return _DungeoDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one DungeoDefine, which includes two vec2map positions and a list of dungeoReward
        /// records.
        /// </summary>
        public static void Deserialize(DungeoDefine ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    case 65536:
                    {
                        ins.ID = reader.ReadInt32();
                    } break;
                    case 65537:
                    {
                        ins.group = reader.ReadInt32();
                    } break;
                    case 65538:
                    {
                        ins.groupType = reader.ReadInt32();
                    } break;
                    // 65539 is 1×65536+3. mapsID takes one Int32 per occurrence, in stream order.
                    case 65539:
                    {
                        ins.mapsID.Add(reader.ReadInt32());
                    } break;
                    case 65540:
                    {
                        ins.resetTime = reader.ReadInt32();
                    } break;
                    case 65541:
                    {
                        ins.destoryTime = reader.ReadInt32();
                    } break;
                    case 65542:
                    {
                        ins.taskFirst = reader.ReadInt32();
                    } break;
                    // 589831 is 9×65536+7. The enter and leave positions are both vec2map structs
                    // read through one handler, and each is assigned, so a repeat replaces it.
                    case 589831:
                    {
                        ins.enterPosition = reader.ReadStruct<vec2map>(vec2mapDeserializeHandler);
                    } break;
                    case 589832:
                    {
                        ins.leavePosition = reader.ReadStruct<vec2map>(vec2mapDeserializeHandler);
                    } break;
                    case 65545:
                    {
                        ins.open = reader.ReadInt32();
                    } break;
                    // 589834 is 9×65536+10. Each reward is read in full by the dungeoReward
                    // overload and then appended.
                    case 589834:
                    {
                        ins.reward.Add(reader.ReadStruct<dungeoReward>(dungeoRewardDeserializeHandler));
                    } break;
                }
            }
        }

        /// <summary>
        /// Caches the delegate for MonsterEffectData. EffectMosterDefine uses it for each of its
        /// eight direction lists.
        /// </summary>
        private static tabtoy.DeserializeHandler<MonsterEffectData> MonsterEffectDataDeserializeHandler{
            get{
                if( _MonsterEffectDataDeserializeHandler == null){
                    _MonsterEffectDataDeserializeHandler = new tabtoy.DeserializeHandler<MonsterEffectData>(Deserialize);
                }
                return _MonsterEffectDataDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one MonsterEffectData: an Int32, two strings and a bool at indices 0 to 3.
        /// </summary>
        public static void Deserialize(MonsterEffectData ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    case 65536:
                    {
                        ins.Monsterface = reader.ReadInt32();
                    } break;
                    case 393217:
                    {
                        ins.playname = reader.ReadString();
                    } break;
                    case 393218:
                    {
                        ins.name = reader.ReadString();
                    } break;
                    // 458755 is 7×65536+3. around stays at its prior value if the tag is absent.
                    case 458755:
                    {
                        ins.around = reader.ReadBool();
                    } break;
                }
            }
        }
        /// <summary>
        /// Caches the delegate for the EffectMosterDefine overload below, built on first access.
        /// </summary>
        private static tabtoy.DeserializeHandler<EffectMosterDefine> EffectMosterDefineDeserializeHandler{
            get{
                if( _EffectMosterDefineDeserializeHandler == null){
                    _EffectMosterDefineDeserializeHandler = new tabtoy.DeserializeHandler<EffectMosterDefine>(Deserialize);
                }
                return _EffectMosterDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one EffectMosterDefine. dir0 to dir7 take indices 2 to 9 in order, so a tag's low
        /// part minus 2 gives the list number: 589830 is 9×65536+6, which lands in dir4.
        /// </summary>
        public static void Deserialize(EffectMosterDefine ins, tabtoy.DataReader reader) {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag())) {
                switch (tag) {
                    case 131072:
                    {
                        ins.ID = reader.ReadInt64();
                    } break;
                    case 393217:
                    {
                        ins.abname = reader.ReadString();
                    } break;
                    // Each occurrence appends one MonsterEffectData to dir0. Every direction list
                    // must already exist on the instance before the call.
                    case 589826:
                    {
                        ins.dir0.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589827:
                    {
                        ins.dir1.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589828:
                    {
                        ins.dir2.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589829:
                    {
                        ins.dir3.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    // The same tag 589830 means unlockBag in ConfigDefine. Tags are only
                    // meaningful inside the switch of their own record type.
                    case 589830:
                    {
                        ins.dir4.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589831:
                    {
                        ins.dir5.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589832:
                    {
                        ins.dir6.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                    case 589833:
                    {
                        ins.dir7.Add(reader.ReadStruct<MonsterEffectData>(MonsterEffectDataDeserializeHandler));
                    } break;
                }
            }
        }

        /// <summary>
        /// Caches the delegate for EncountDefine in the same lazy way. The method group resolves to
        /// the overload whose first parameter is EncountDefine.
        /// </summary>
        private static tabtoy.DeserializeHandler<EncountDefine> EncountDefineDeserializeHandler{
            get{
                if( _EncountDefineDeserializeHandler == null){
                    _EncountDefineDeserializeHandler = new tabtoy.DeserializeHandler<EncountDefine>(Deserialize);
                }
                return _EncountDefineDeserializeHandler;
            }
        }

    }
}
