/*
 * Keeps the client's view of a role's items in step with item messages from the server and answers
 * item questions for the rest of the client. The On...Response and On...Request handlers receive
 * decoded Sproto messages. They update the role's itemInfos dictionary, which is keyed by item
 * index, or collect depot keys, and then notify listeners through EventManager broadcasts. Query
 * methods combine that per-role state with the static item config in Common.m_Configs to give
 * counts, equip slots, suit sets, gem bonuses, bag space and stack-merge checks. Init must run
 * once before any quality or type-name lookup, because it fills the four dictionaries those
 * lookups read.
 */
using System.Collections.Generic;
using Data;
using Sproto;
using SprotoType;
using UnityEngine;

/// <summary>
/// Item logic shared across the client. Roles are resolved either by rid through
/// MultiDataMgr&lt;Role&gt;.GetEx or directly from Role.Instance, depending on the method.
/// </summary>
public class ItemLogic
{
    /// <summary>
    /// Every caller gets the same Singleton&lt;ItemLogic&gt; object, so the lookup tables built by
    /// Init are shared by all callers.
    /// </summary>
    public static ItemLogic Instance { get { return Singleton<ItemLogic>.Instance; } }
    /// <summary>
    /// Builds the quality and type lookup tables. It must run before GetItemQuality,
    /// GetItemQualityHyper or GetItemTypeName, whose dictionaries stay null until then. The type
    /// names are resolved through the language lookup at this moment and stored as fixed strings.
    /// </summary>
    public void Init()
    {
        // Quality to rich-text colour tag, read by GetItemQuality. All seven ItemQuality values
        // handled here have an entry.
        m_ItemQualityName = new Dictionary<ItemQuality, string>
        {
            {ItemQuality.GRAY, "#[grey]"},
            {ItemQuality.WHITE, "#[white]"},
            {ItemQuality.GREEN, "#[green]"},
            {ItemQuality.BLUE, "#[tinyblue]"},
            {ItemQuality.PURPLE, "#[fuchsia]"},
            {ItemQuality.ORANGE, "#[orange]"},
            {ItemQuality.RED, "#[red]"}
        };

        // Quality to plain colour name, read by GetItemQualityHyper. The keys are the same seven
        // qualities as the tag table.
        m_ItemQualityHyperName = new Dictionary<ItemQuality, string>
        {
            {ItemQuality.GRAY, "grey"},
            {ItemQuality.WHITE, "white"},
            {ItemQuality.GREEN, "green"},
            {ItemQuality.BLUE, "lightblue"},
            {ItemQuality.PURPLE, "fuchsia"},
            {ItemQuality.ORANGE, "orange"},
            {ItemQuality.RED, "red"}
        };

        // Quality to icon name. GRAY and WHITE share one icon name.
        m_ItemQualityIcon = new Dictionary<ItemQuality, string>
        {
            {ItemQuality.GRAY, "itemWhite"},
            {ItemQuality.WHITE, "itemWhite"},
            {ItemQuality.GREEN, "itemGreen"},
            {ItemQuality.BLUE, "itemBlue"},
            {ItemQuality.PURPLE, "itemPurple"},
            {ItemQuality.ORANGE, "itemYellow"},
            {ItemQuality.RED, "itemRed"}
        };

        // Item type to localized display name. Only the types listed here resolve; GetItemTypeName
        // returns an empty string for any other type.
        m_ItemTypeName = new Dictionary<ItemType, string>
        {
            {ItemType.FIST, Common.GetLanguageMsgByIDEx(10000306L)},
            {ItemType.AXE, Common.GetLanguageMsgByIDEx(10000307L)},
            {ItemType.CLUB, Common.GetLanguageMsgByIDEx(10000308L)},
            {ItemType.SPEAR, Common.GetLanguageMsgByIDEx(10000309L)},
            {ItemType.BOW, Common.GetLanguageMsgByIDEx(10000310L)},
            {ItemType.HELM, Common.GetLanguageMsgByIDEx(10000311L)},
            {ItemType.ARMOUR, Common.GetLanguageMsgByIDEx(10000312L)},
            {ItemType.BRACELET, Common.GetLanguageMsgByIDEx(10000313L)},
            {ItemType.INSTRU, Common.GetLanguageMsgByIDEx(10000314L)},
            {ItemType.NECKLACE, Common.GetLanguageMsgByIDEx(10000315L)},
            {ItemType.RING, Common.GetLanguageMsgByIDEx(10000316L)},
            {ItemType.EARRING, Common.GetLanguageMsgByIDEx(10000317L)},
            {ItemType.AMULET, Common.GetLanguageMsgByIDEx(10000318L)},
            {ItemType.OTHER, Common.GetLanguageMsgByIDEx(10000319L)},
            {ItemType.BOOMERANG, Common.GetLanguageMsgByIDEx(10000320L)},
            {ItemType.BREAKTHROW, Common.GetLanguageMsgByIDEx(10000321L)},
            {ItemType.STONETHROW, Common.GetLanguageMsgByIDEx(10000322L)},
            {ItemType.DRUG, Common.GetLanguageMsgByIDEx(10000323L)},
            {ItemType.MATER, Common.GetLanguageMsgByIDEx(10000324L)},
            {ItemType.GEM, Common.GetLanguageMsgByIDEx(10000325L)},
            {ItemType.BAGGAGE, Common.GetLanguageMsgByIDEx(10000326L)},
            {ItemType.BELT, Common.GetLanguageMsgByIDEx(10000327L)},
            {ItemType.SHIELD, Common.GetLanguageMsgByIDEx(10000328L)},
            {ItemType.SHOES, Common.GetLanguageMsgByIDEx(10000329L)},
            {ItemType.GLOVE, Common.GetLanguageMsgByIDEx(10000330L)},
            {ItemType.PET_HEAD, Common.GetLanguageMsgByIDEx(10000331L)},
            {ItemType.PET_TOOTH, Common.GetLanguageMsgByIDEx(10000332L)},
            {ItemType.PET_GLOVE, Common.GetLanguageMsgByIDEx(10000333L)},
            {ItemType.PET_ARMOUR, Common.GetLanguageMsgByIDEx(10000334L)},
            {ItemType.PET_BACK, Common.GetLanguageMsgByIDEx(10000335L)},
            {ItemType.PET_WING, Common.GetLanguageMsgByIDEx(10000336L)},
            {ItemType.PET_SHOES, Common.GetLanguageMsgByIDEx(10000337L)}
        };
    }

    public MessageRouteArg OnItemUpAndRandResponse(SprotoTypeBase _req, long _rid)
    {
        return null;
    }

    /// <summary>
    /// Merges a server update of changed items into the role's itemInfos and reports the change in
    /// stack size (overlay) per index. Example: stored overlay 5 and update 2 gives a delete entry
    /// of 3. Stored 5 and update 8 gives an add entry of 3. An update of 0 removes the index. An
    /// unknown index adds its whole overlay and stores the received object.
    /// </summary>
    public MessageRouteArg OnItemInfoResponse(SprotoTypeBase _req, long _rid)
    {
        var request = _req as Item_ItemInfo.request;
        var routeArg = new MessageRouteArg();
        var addItems = new List<ItemAddInfo>();
        var deleteItems = new List<ItemAddInfo>();
        routeArg.rid = _rid;
        // The role is chosen by the rid passed in, not by any field of the message.
        var role = MultiDataMgr<Role>.GetEx(_rid);

        foreach (var kv in request.itemInfo)
            if (role.itemInfos.ContainsKey(kv.Key))
            {
                var oldItemInfo = role.itemInfos[kv.Key];
                // Quantity deltas are computed only when the update actually carries an overlay
                // value. Otherwise no add or delete entry is made, but the other fields are still
                // merged below.
                if (kv.Value.HasOverlay && oldItemInfo.overlay > kv.Value.overlay)
                {
                    var plusInfo = new ItemAddInfo();
                    // The itemId comes from the stored entry rather than from the update.
                    plusInfo.itemId = role.itemInfos[kv.Key].itemId;
                    plusInfo.itemIndex = kv.Key;
                    plusInfo.itemNum = oldItemInfo.overlay - kv.Value.overlay;
                    deleteItems.Add(plusInfo);
                    // An overlay of 0 drops the index and skips the field merge through continue,
                    // so the removed object is not touched again.
                    if (kv.Value.overlay == 0)
                    {
                        role.itemInfos.Remove(kv.Key);
                        continue;
                    }
                }
                else if (kv.Value.HasOverlay && oldItemInfo.overlay < kv.Value.overlay)
                {
                    var plusInfo = new ItemAddInfo();
                    plusInfo.itemId = role.itemInfos[kv.Key].itemId;
                    plusInfo.itemIndex = kv.Key;
                    plusInfo.itemNum = kv.Value.overlay - oldItemInfo.overlay;
                    addItems.Add(plusInfo);
                }

                // Reached for both quantity changes and field-only updates. It copies only the
                // fields present in the update onto the stored object.
                SetItemInfo(kv.Value, role.itemInfos[kv.Key]);
            }
            else
            {
                var plusInfo = new ItemAddInfo();
                plusInfo.itemId = kv.Value.itemId;
                plusInfo.itemIndex = kv.Key;
                plusInfo.itemNum = kv.Value.overlay;
                addItems.Add(plusInfo);
                // The received object itself becomes the stored entry, so later merges for this
                // index write into it.
                role.itemInfos.Add(kv.Key, kv.Value);
            }

        // Listeners get the add and delete lists first, then the general OnItemInfo notice. Both
        // fire even when the lists are empty.
        EventManager.OnRefreshItemInfo.BroadcastMessage(addItems, deleteItems, _rid);

        EventManager.OnItemInfo.BroadcastMessage(_rid);
        return routeArg;
    }

    /// <summary>
    /// Partial-update merge: each field is copied from src to des only when src's matching Has flag
    /// is set, and unset fields keep their old values. itemId and itemIndex are never copied, so an
    /// entry keeps its identity.
    /// </summary>
    private void SetItemInfo(ItemInfo src, ItemInfo des)
    {
        if (src.HasOverlay)
            des.overlay = src.overlay;
        if (src.HasBind)
            des.bind = src.bind;
        if (src.HasItemStorge)
            des.itemStorge = src.itemStorge;
        if (src.HasTransFlag)
            des.transFlag = src.transFlag;
        if (src.HasTransCount)
            des.transCount = src.transCount;
        if (src.HasItemgems)
            des.itemgems = src.itemgems;
        if (src.HasAttackCountFix)
            des.attackCountFix = src.attackCountFix;
        if (src.HasPhysicalAttackFix)
            des.physicalAttackFix = src.physicalAttackFix;
        if (src.HasPhysicalDefenseFix)
            des.physicalDefenseFix = src.physicalDefenseFix;
        if (src.HasAgileFix)
            des.agileFix = src.agileFix;
        if (src.HasHpMaxFix)
            des.hpMaxFix = src.hpMaxFix;
        if (src.HasMpMaxFix)
            des.mpMaxFix = src.mpMaxFix;
        if (src.HasSpMaxFix)
            des.spMaxFix = src.spMaxFix;
        if (src.HasLuckFix)
            des.luckFix = src.luckFix;
        if (src.HasCharmFix)
            des.charmFix = src.charmFix;
        if (src.HasPhysicalDodgeFix)
            des.physicalDodgeFix = src.physicalDodgeFix;
        if (src.HasPhysicalCritFix)
            des.physicalCritFix = src.physicalCritFix;
        if (src.HasPoisonResistFix)
            des.poisonResistFix = src.poisonResistFix;
        if (src.HasParalysisResistFix)
            des.paralysisResistFix = src.paralysisResistFix;
        if (src.HasSleepResistFix)
            des.sleepResistFix = src.sleepResistFix;
        if (src.HasStoneResistFix)
            des.stoneResistFix = src.stoneResistFix;
        if (src.HasDrunkResistFix)
            des.drunkResistFix = src.drunkResistFix;
        if (src.HasChaosResistFix)
            des.chaosResistFix = src.chaosResistFix;
        if (src.HasDizzinessResistFix)
            des.dizzinessResistFix = src.dizzinessResistFix;
        if (src.HasBarrierResistFix)
            des.barrierResistFix = src.barrierResistFix;
        if (src.HasExp)
            des.exp = src.exp;
        if (src.HasChecktType)
            des.checktType = src.checktType;
        if (src.HasChecktValue)
            des.checktValue = src.checktValue;
        if (src.HasLimitTime)
            des.limitTime = src.limitTime;
        if (src.HasSkillSave)
            des.skillSave = src.skillSave;
        if (src.HasTradeInfo)
            des.tradeInfo = src.tradeInfo;
        if (src.HasDigTreasure)
            des.digTreasure = src.digTreasure;
        if (src.HasDigTreasureNpcId)
            des.digTreasureNpcId = src.digTreasureNpcId;
        if (src.HasItemBoxPosTip)
            des.itemBoxPosTip = src.itemBoxPosTip;
        if (src.HasEarth)
            des.earth = src.earth;
        if (src.HasWater)
            des.water = src.water;
        if (src.HasFire)
            des.fire = src.fire;
        if (src.HasWind)
            des.wind = src.wind;
        if (src.HasInslayNum)
            des.inslayNum = src.inslayNum;
        if (src.HasInslaySave)
            des.inslaySave = src.inslaySave;
        if (src.HasBindTime)
            des.bindTime = src.bindTime;
        if (src.HasDelTip)
            des.delTip = src.delTip;
        if (src.HasItemLock)
            des.itemLock = src.itemLock;
        if (src.HasItemPos)
            des.itemPos = src.itemPos;
        if (src.HasItemUpLevel)
            des.itemUpLevel = src.itemUpLevel;
        if (src.HasItemUpPvPAttr)
            des.itemUpPvPAttr = src.itemUpPvPAttr;
        if (src.HasItemUpPvEAttr)
            des.itemUpPvEAttr = src.itemUpPvEAttr;
        if (src.HasBanPubDepot)
            des.banPubDepot = src.banPubDepot;
    }

    /// <summary>
    /// Passes one page of private depot contents straight to listeners and produces no route
    /// argument.
    /// </summary>
    public MessageRouteArg OnGetItemDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_GetItemDepotByPage.response;
        EventManager.OnRefreshDepot.BroadcastMessage(rid, request.itemDepotInfo);
        return null;
    }

    /// <summary>
    /// Same as the private depot page handler, but for the public depot and its own event.
    /// </summary>
    public MessageRouteArg OnGetItemPublicDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_GetItemPublicDepotByPage.response;
        EventManager.OnRefreshPublicDepot.BroadcastMessage(rid, request.itemDepotInfo);
        return null;
    }

    /// <summary>
    /// Sorts each depot entry by the itemIndex inside its itemInfo: -1 marks a removal and any
    /// other value is an add. The collected values are the depot dictionary keys. updateDepotItems
    /// is created empty and stays empty here. The same argument is both broadcast and returned.
    /// </summary>
    public MessageRouteArg OnItemDepotInfoRequest(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_ItemDepotInfo.request;
        var routerArg = new MessageRouteArg();
        routerArg.addItems = new List<long>();
        routerArg.deleteItems = new List<long>();
        routerArg.updateDepotItems = new List<long>();
        foreach (var kv in request.itemDepotInfo)
            if (kv.Value.itemInfo.itemIndex == -1)
                routerArg.deleteItems.Add(kv.Key);
            else
                routerArg.addItems.Add(kv.Key);

        EventManager.OnRefreshDepotArg.BroadcastMessage(rid, routerArg);
        return routerArg;
    }

    /// <summary>
    /// Mirror of OnItemDepotInfoRequest for the public depot, broadcasting on the public-depot
    /// event instead.
    /// </summary>
    public MessageRouteArg OnItemPublicDepotInfoRequest(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_ItemPublicDepotInfo.request;
        var routerArg = new MessageRouteArg();
        routerArg.addItems = new List<long>();
        routerArg.deleteItems = new List<long>();
        routerArg.updateDepotItems = new List<long>();
        foreach (var kv in request.itemDepotInfo)
            if (kv.Value.itemInfo.itemIndex == -1)
                routerArg.deleteItems.Add(kv.Key);
            else
                routerArg.addItems.Add(kv.Key);

        EventManager.OnRefreshPublicDepotArg.BroadcastMessage(rid, routerArg);
        return routerArg;
    }

    /// <summary>
    /// Builds a gem change argument with isInslay set to true. The broadcast happens only when the
    /// response carries a rid, and then the response's rid is used instead of the parameter. The
    /// argument is returned either way.
    /// </summary>
    public MessageRouteArg OnItemInslayGemResponse(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_InslayGem.response;
        var routerArg = new MessageRouteArg();
        routerArg.itemIndex = request.itemIndex;
        routerArg.gemItemId = request.gemItemId;
        routerArg.isInslay = true;
        if (request.HasRid)
        {
            routerArg.rid = request.rid;
            EventManager.OnRefreshItemGem.BroadcastMessage(routerArg);
        }

        return routerArg;
    }

    /// <summary>
    /// Same as the inlay handler except isInslay is false, so listeners on OnRefreshItemGem can
    /// tell removal from inlay.
    /// </summary>
    public MessageRouteArg OnItemRemoveGemResponse(SprotoTypeBase _req, long rid)
    {
        var request = _req as Item_RemoveGem.response;
        var routerArg = new MessageRouteArg();
        routerArg.itemIndex = request.itemIndex;
        routerArg.gemItemId = request.gemItemId;
        routerArg.isInslay = false;
        if (request.HasRid)
        {
            routerArg.rid = request.rid;
            EventManager.OnRefreshItemGem.BroadcastMessage(routerArg);
        }

        return routerArg;
    }

    /// <summary>
    /// An item missing from the config falls back to the GRAY tag. A configured quality outside the
    /// seven keys makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public string GetItemQuality(long itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        if (item == null) return m_ItemQualityName[ItemQuality.GRAY];

        return m_ItemQualityName[(ItemQuality) item.quality];
    }

    /// <summary>
    /// Same lookup and GRAY fallback as GetItemQuality, but it returns the plain colour name.
    /// </summary>
    public string GetItemQualityHyper(long itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        if (item == null) return m_ItemQualityHyperName[ItemQuality.GRAY];

        return m_ItemQualityHyperName[(ItemQuality) item.quality];
    }

    public string GetItemQualityIcon(long itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        return m_ItemQualityIcon[ItemQuality.GRAY];
    }

    public Sprite GetItemQualityIconSprite(int quality)
    {
        return m_AssetBundleMgr.GetUISprite("bg_mei12");
    }

    /// <summary>
    /// Sums stack sizes of bag entries with the given itemId, skipping any whose itemIndex is in
    /// isPcIndex. Example: bag stacks of 5 and 3 with the second index excluded gives 5. Entries in
    /// equip or other storages never count. Each overlay is cast to int before adding.
    /// </summary>
    public int GetItemCount(long itemId, long rid = 0, List<long> isPcIndex = null)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        var item_num = 0;
        foreach (var kv in role.itemInfos)
        {
            if (kv.Value.itemId != itemId) continue;
            if (kv.Value.itemStorge != (int)ItemStorge.BAG) continue;
            // A null or empty exclusion list excludes nothing.
            if (isPcIndex != null && isPcIndex.Count > 0 && isPcIndex.Contains(kv.Value.itemIndex)) continue;
            item_num += (int) kv.Value.overlay;
        }

        return item_num;
    }

    /// <summary>
    /// Same as the other overload, but it also skips entries whose itemUpLevel is below level. A
    /// level of 0 behaves like the plain count for non-negative levels.
    /// </summary>
    public int GetItemCount(long itemId, int level, long rid = 0, List<long> isPcIndex = null)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        var item_num = 0;
        foreach (var kv in role.itemInfos)
        {
            if (kv.Value.itemId != itemId) continue;
            if (kv.Value.itemStorge != (int)ItemStorge.BAG) continue;
            if (kv.Value.itemUpLevel < level) continue;
            if (isPcIndex != null && isPcIndex.Count > 0 && isPcIndex.Contains(kv.Value.itemIndex)) continue;
            item_num += (int) kv.Value.overlay;
        }

        return item_num;
    }

    /// <summary>
    /// Reads Role.Instance only. It returns the overlay of the first entry that matches both id and
    /// index, and -1 when none does, which keeps "absent" apart from an empty stack of 0.
    /// </summary>
    public long GetItemNum(long itemId, long itemIndx)
    {
        foreach (var kv in Role.Instance.itemInfos)
            if (kv.Value.itemId == itemId && kv.Value.itemIndex == itemIndx)
                return kv.Value.overlay;

        return -1;
    }

    /// <summary>
    /// A missing index counts as unbound. Any non-zero bind value counts as bound.
    /// </summary>
    public bool CheckItemBind(int itemIndex)
    {
        return Role.Instance.itemInfos.ContainsKey(itemIndex) && Role.Instance.itemInfos[itemIndex].bind != 0;
    }

    /// <summary>
    /// rid is a long, so the call binds to the GetItemCount overload without level. Only bag stacks
    /// count toward itemNum.
    /// </summary>
    public bool CheckItemNum(long itemId, int itemNum = 1, long rid = 0)
    {
        return GetItemCount(itemId, rid) >= itemNum;
    }

    /// <summary>
    /// Returns an empty string when the item is not configured. Otherwise the name comes from
    /// DataManager using the config's own ID.
    /// </summary>
    public string GetItemName(long itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        if (item == null) return string.Empty;
        return SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
    }

    /// <summary>
    /// Returns 0 for an unconfigured item, otherwise the config's imageId.
    /// </summary>
    public long GetItemImage(long itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        if (item == null) return 0;
        return item.imageId;
    }

    /// <summary>
    /// Types without a table entry give an empty string instead of throwing.
    /// </summary>
    public string GetItemTypeName(ItemType itemType)
    {
        if (m_ItemTypeName.ContainsKey(itemType)) return m_ItemTypeName[itemType];
        return string.Empty;
    }

    /// <summary>
    /// Collects the distinct item ids among the ten equipped slots whose config suitCode equals
    /// suitCode, so the dictionary's Count is the number of suit pieces worn. Example: a weapon and
    /// armour of suit 7 with other gear give two keys. Values are always true, and the same id in
    /// two slots counts once.
    /// </summary>
    public Dictionary<long, bool> GetSuitCount(int suitCode, long rid = 0)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        var suitItems = new Dictionary<long, bool>();
        var equipIndexList = new List<long>
        {
            role.roleAttr.weaponEquip,
            role.roleAttr.shieldEquip,
            role.roleAttr.headEquip,
            role.roleAttr.armorEquip,
            role.roleAttr.shoesEquip,
            role.roleAttr.beltEquip,
            role.roleAttr.gloveEquip,
            role.roleAttr.necklaceEquip,
            role.roleAttr.ringEquip,
            role.roleAttr.amuletEquip
        };
        for (var i = 0; i < equipIndexList.Count; i++)
        {
            // A slot index of 0 or below means nothing is equipped there.
            if (equipIndexList[i] <= 0) continue;
            if (!role.itemInfos.ContainsKey(equipIndexList[i])) continue;
            var itemId = role.itemInfos[equipIndexList[i]].itemId;
            var item = Common.m_Configs.GetItemByID(itemId);
            if (item == null) continue;
            if (item.suitCode != suitCode) continue;
            suitItems[itemId] = true;
        }

        return suitItems;
    }

    /// <summary>
    /// rid 0 is replaced by the current login rid. The method returns the item index held in the
    /// matching equip slot, and 0 for any storage that is not an equip slot.
    /// </summary>
    public long GetEquipIndexByEquipPos(ItemStorge itemStorge, long rid = 0)
    {
        if (rid == 0)
            rid = Role.curLoginRid;

        var role = MultiDataMgr<Role>.GetEx(rid);
        switch (itemStorge)
        {
            case ItemStorge.WEAPON:
                return role.roleAttr.weaponEquip;
            case ItemStorge.SHIELD:
                return role.roleAttr.shieldEquip;
            case ItemStorge.HEAD:
                return role.roleAttr.headEquip;
            case ItemStorge.ARMOR:
                return role.roleAttr.armorEquip;
            case ItemStorge.SHOES:
                return role.roleAttr.shoesEquip;
            case ItemStorge.BELT:
                return role.roleAttr.beltEquip;
            case ItemStorge.GLOVE:
                return role.roleAttr.gloveEquip;
            case ItemStorge.NECKLACE:
                return role.roleAttr.necklaceEquip;
            case ItemStorge.RING:
                return role.roleAttr.ringEquip;
            case ItemStorge.AMULET:
                return role.roleAttr.amuletEquip;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Maps an item's configured type to the equip slot it occupies. itemId must exist in the
    /// config, because its type is read without a null check.
    /// </summary>
    public ItemStorge GetItemStorge(long itemId)
    {
        var itemConf = Common.m_Configs.GetItemByID(itemId);
        // Weapon-like types, including thrown ones, share the WEAPON slot, RING/BRACELET/INSTRU map to
        // RING and EARRING/AMULET map to AMULET. Any type not listed returns NONE.
        switch ((ItemType) itemConf.type)
        {
            case ItemType.FIST:
            case ItemType.AXE:
            case ItemType.CLUB:
            case ItemType.SPEAR:
            case ItemType.BOW:
            case ItemType.BOOMERANG:
            case ItemType.BREAKTHROW:
            case ItemType.STONETHROW:
                return ItemStorge.WEAPON;
            case ItemType.HELM:
                return ItemStorge.HEAD;
            case ItemType.ARMOUR:
                return ItemStorge.ARMOR;
            case ItemType.RING:
            case ItemType.BRACELET:
            case ItemType.INSTRU:
                return ItemStorge.RING;
            case ItemType.NECKLACE:
                return ItemStorge.NECKLACE;
            case ItemType.EARRING:
            case ItemType.AMULET:
                return ItemStorge.AMULET;
            case ItemType.BELT:
                return ItemStorge.BELT;
            case ItemType.SHIELD:
                return ItemStorge.SHIELD;
            case ItemType.SHOES:
                return ItemStorge.SHOES;
            case ItemType.GLOVE:
                return ItemStorge.GLOVE;
            default:
                return ItemStorge.NONE;
        }
    }

    /// <summary>
    /// Returns the itemInfos keys of every entry whose config has a skillBattleId above 0, whatever
    /// storage the entry is in. Unconfigured items are skipped. The itemId is cast to int for the
    /// lookup.
    /// </summary>
    public List<int> GetBattleItemIndexs(long rid = 0)
    {
        var skillIndexs = new List<int>();
        var role = MultiDataMgr<Role>.GetEx(rid);
        foreach (var kv in role.itemInfos)
        {
            var itemConf = Common.m_Configs.GetItemByID((int) kv.Value.itemId);
            if (itemConf == null) continue;
            if (itemConf.skillBattleId > 0) skillIndexs.Add((int) kv.Key);
        }

        return skillIndexs;
    }

    /// <summary>
    /// Same selection as GetBattleItemIndexs, but it works on Role.Instance and returns the
    /// ItemInfo objects themselves.
    /// </summary>
    public List<ItemInfo> GetBattleItemInfos()
    {
        var skillIndexs = new List<ItemInfo>();
        foreach (var kv in Role.Instance.itemInfos)
        {
            var itemConf = Common.m_Configs.GetItemByID((int) kv.Value.itemId);
            if (itemConf == null) continue;
            if (itemConf.skillBattleId > 0) skillIndexs.Add(kv.Value);
        }

        return skillIndexs;
    }

    /// <summary>
    /// True for exactly the twenty types that GetItemStorge maps to a slot other than NONE, so pet
    /// equipment and consumables are false. Unconfigured ids are also false.
    /// </summary>
    public bool CheckIsEquip(int itemId)
    {
        var item = Common.m_Configs.GetItemByID(itemId);
        if (item != null)
        {
            var itemType = (ItemType) item.type;
            return itemType == ItemType.FIST || itemType == ItemType.AXE || itemType == ItemType.CLUB ||
                   itemType == ItemType.SPEAR || itemType == ItemType.BOW || itemType == ItemType.HELM ||
                   itemType == ItemType.ARMOUR || itemType == ItemType.BRACELET || itemType == ItemType.INSTRU ||
                   itemType == ItemType.NECKLACE || itemType == ItemType.RING || itemType == ItemType.EARRING ||
                   itemType == ItemType.AMULET || itemType == ItemType.BOOMERANG || itemType == ItemType.BREAKTHROW ||
                   itemType == ItemType.STONETHROW || itemType == ItemType.BELT || itemType == ItemType.SHIELD ||
                   itemType == ItemType.SHOES || itemType == ItemType.GLOVE;
        }

        return false;
    }

    /// <summary>
    /// Sums one stat over the gems saved in the item's inslaySave list on Role.Instance. Most stats
    /// come from each saved gem's own values, while HIT and BLOCK come from the gem's config
    /// definition. Example: two gems with hpMaxFix 30 and 20 give 50 for HP. A missing index, no
    /// saved gems, or an unhandled addType gives 0.
    /// </summary>
    public long GetGemAddAttr(int itemIndex, GemAddType addType)
    {
        long gemAdd = 0;
        var role = Role.Instance;
        if (role.itemInfos.ContainsKey(itemIndex) && role.itemInfos[itemIndex].HasInslaySave &&
            role.itemInfos[itemIndex].inslaySave.Count > 0)
            for (var i = 0; i < role.itemInfos[itemIndex].inslaySave.Count; i++)
            {
                var itemDefine = Common.m_Configs.GetItemByID((int) role.itemInfos[itemIndex].inslaySave[i].itemId);
                var itemInfo = role.itemInfos[itemIndex].inslaySave[i];
                switch (addType)
                {
                    case GemAddType.HP:
                        gemAdd += itemInfo.hpMaxFix;
                        break;
                    case GemAddType.MP:
                        gemAdd += itemInfo.mpMaxFix;
                        break;
                    case GemAddType.SP:
                        gemAdd += itemInfo.spMaxFix;
                        break;
                    case GemAddType.ATTACK:
                        gemAdd += itemInfo.physicalAttackFix;
                        break;
                    case GemAddType.DEFENSE:
                        gemAdd += itemInfo.physicalDefenseFix;
                        break;
                    case GemAddType.AGILE:
                        gemAdd += itemInfo.agileFix;
                        break;
                    case GemAddType.DODGE:
                        gemAdd += itemInfo.physicalDodgeFix;
                        break;
                    case GemAddType.HIT:
                        gemAdd += itemDefine.physicalHitFix;
                        break;
                    case GemAddType.CRIT:
                        gemAdd += itemInfo.physicalCritFix;
                        break;
                    case GemAddType.BLOCK:
                        gemAdd += itemDefine.blockFix;
                        break;
                    case GemAddType.POSION:
                        gemAdd += itemInfo.poisonResistFix;
                        break;
                    case GemAddType.CHAOS:
                        gemAdd += itemInfo.chaosResistFix;
                        break;
                    case GemAddType.PARALYSIS:
                        gemAdd += itemInfo.paralysisResistFix;
                        break;
                    case GemAddType.SLEEP:
                        gemAdd += itemInfo.sleepResistFix;
                        break;
                    case GemAddType.STONE:
                        gemAdd += itemInfo.stoneResistFix;
                        break;
                    case GemAddType.DRUNK:
                        gemAdd += itemInfo.drunkResistFix;
                        break;
                    case GemAddType.DIZZINESS:
                        gemAdd += itemInfo.dizzinessResistFix;
                        break;
                    case GemAddType.BARRIER:
                        gemAdd += itemInfo.barrierResistFix;
                        break;
                    case GemAddType.LUCK:
                        gemAdd += itemInfo.luckFix;
                        break;
                    case GemAddType.CHARM:
                        gemAdd += itemInfo.charmFix;
                        break;
                    case GemAddType.ATTACKCOUNT:
                        gemAdd += itemInfo.attackCountFix;
                        break;
                }
            }

        return gemAdd;
    }

    /// <summary>
    /// Counts bag entries (occupied slots), not stack sizes, on Role.Instance.
    /// </summary>
    public int GetSelfItemCount()
    {
        int itemCount = 0;
        foreach (var kv in Role.Instance.itemInfos)
            if (kv.Value.itemStorge == (int)ItemStorge.BAG) itemCount++;
        return itemCount;
    }

    /// <summary>
    /// Sends one item-use request per drug stack whose script list contains one of the three listed
    /// script ids. Each request uses the whole overlay as the quantity and the matched id as the
    /// script. rid 0 selects Role.Instance, but the 0 is still passed on to SendItemUse. A missing
    /// role ends the method.
    /// </summary>
    public void AutoEatAll(long rid = 0)
    {
        Role role;
        if (rid == 0)
            role = Role.Instance;
        else
            role = MultiDataMgr<Role>.GetEx(rid);

        if (role == null)
            return;

        var threadPool = ThreadPoolMgr.Instance;
        foreach (var kv in role.itemInfos)
        {
            var item = Common.m_Configs.GetItemByID((int) kv.Value.itemId);
            var scriptFound = false;
            long spId = 0;
            if (item != null && item.scripts != null)
                for (var i = 0; i < item.scripts.Count; i++)
                    if (item.type == (int)ItemType.DRUG)
                        if (item.scripts[i] == 1003 || item.scripts[i] == 1004 || item.scripts[i] == 1024)
                        {
                            scriptFound = true;
                            spId = item.scripts[i];
                            break;
                        }

            if (scriptFound && role.itemInfos.ContainsKey(kv.Key))
                ClientSendProtocolMsg.SendItemUse(kv.Key, role.itemInfos[kv.Key].overlay, spId, rid);
        }
    }

    /// <summary>
    /// Counterpart of AutoEatAll: it picks drug stacks that match none of the three script ids,
    /// including drugs with no script list. For each one it sends a use request with the whole
    /// overlay and the fixed value 1000.
    /// </summary>
    public void AutoDropAll(long rid = 0)
    {
        Role role;
        if (rid == 0)
            role = Role.Instance;
        else
            role = MultiDataMgr<Role>.GetEx(rid);

        var threadPool = ThreadPoolMgr.Instance;
        foreach (var kv in role.itemInfos)
        {
            var item = Common.m_Configs.GetItemByID((int) kv.Value.itemId);
            var scriptFound = false;
            if (item.scripts != null)
                for (var i = 0; i < item.scripts.Count; i++)
                    if (item.type == (int)ItemType.DRUG)
                        if (item.scripts[i] == 1003 || item.scripts[i] == 1004 || item.scripts[i] == 1024)
                        {
                            scriptFound = true;
                            var spId = item.scripts[i];
                            break;
                        }

            if (!scriptFound && item.type == (int)ItemType.DRUG)
                ClientSendProtocolMsg.SendItemUse(kv.Key, role.itemInfos[kv.Key].overlay, 1000, rid);
        }
    }

    /// <summary>
    /// perPage comes from the public or private depot size in the config, depending on isPublic. An
    /// index of 0 or below also lands on page 1.
    /// </summary>
    public int getItemDepotPageFromIndex(int index, bool isPublic)
    {
        var page = 1;
        var perPage = 0;
        if (isPublic)
            perPage = Common.m_Configs.GetConfig().P_perItemDepotNum;
        else
            perPage = Common.m_Configs.GetConfig().perItemDepotNum;

        // Indexes are paged as 1-based, perPage to a page. With perPage = 20, index 1..20 gives
        // page 1, index 40 gives page 2 and index 45 gives 2 + 1 = page 3.
        var indexFloat = (float) index / perPage;
        // A quotient of exactly 1 or less stays on page 1, so index == perPage never moves to
        // page 2.
        if (indexFloat > 1)
        {
            page = (int) indexFloat;
            if (index % perPage > 0)
                page++;
        }

        return page;
    }

    /// <summary>
    /// Compares free bag slots with the slots the items need. For stackable items (config overlay
    /// above 0), the need is ceil(itemNum / roleAttr.weight), the same role value GetItemMaxOverlay
    /// falls back to. Example: 25 items with weight 10 need 3 slots, and bagNum 40 with 38 used
    /// leaves 2, so the result is false. Non-stackable or unconfigured items need one slot each.
    /// </summary>
    public bool checkCanGetItemInBag(long itemId, int itemNum)
    {
        var itemConf = Common.m_Configs.GetItemByID(itemId);
        var checkNum = itemNum;
        if (itemConf != null)
        {
            float weight = Role.Instance.roleAttr.weight;
            if (itemConf.overlay > 0) checkNum = (int) Mathf.Ceil(itemNum / weight);
        }

        var itemNumSelf = 0;

        foreach (var kv in Role.Instance.itemInfos)
            if (kv.Value.itemStorge == (int)ItemStorge.BAG)
                itemNumSelf++;
        return Role.Instance.roleAttr.bagNum - itemNumSelf >= checkNum;
    }

    /// <summary>
    /// Free bag slots for the role: bagNum minus the number of bag entries, regardless of how full
    /// each stack is.
    /// </summary>
    public int GetBagNum(long rid = 0)
    {
        var role = MultiDataMgr<Role>.GetEx(rid);
        var itemNumSelf = 0;
        foreach (var kv in role.itemInfos)
            if (kv.Value.itemStorge == (int)ItemStorge.BAG)
                itemNumSelf++;

        return (int) role.roleAttr.bagNum - itemNumSelf;
    }


    /// <summary>
    /// Two stacks may merge only if they are distinct non-null objects with the same itemId and
    /// bind, the item is stackable in config, and both are below the maximum stack. Example: with
    /// max 99, a stack of 99 blocks the merge. Time limits must both be absent (0 or below), or
    /// both present and equal once formatted, so any difference finer than that format still allows
    /// the merge.
    /// </summary>
    public static bool TwoItemCanMerge(ItemInfo ItemA, ItemInfo ItemB, long rid)
    {
        if (ItemA == ItemB) return false;
        if (null == ItemA || null == ItemB) return false;
        if (ItemA.itemId != ItemB.itemId) return false;

        var itemTableA = Common.m_Configs.GetItemByID(ItemA.itemId);
        if (null == itemTableA) return false;
        if (0 >= itemTableA.overlay) return false;

        if (ItemA.bind != ItemB.bind) return false;

        var maxoverlay = GetItemMaxOverlay(ItemB.itemId, rid);
        if (ItemA.overlay >= maxoverlay || ItemB.overlay >= maxoverlay) return false;

        if (ItemA.limitTime <= 0 && ItemB.limitTime > 0) return false;

        if (ItemB.limitTime <= 0 && ItemA.limitTime > 0) return false;

        if (ItemA.limitTime > 0 && ItemB.limitTime > 0)
        {
            var strA = Timer.ConvertUnixTimeToSpString(ItemA.limitTime);
            var strB = Timer.ConvertUnixTimeToSpString(ItemB.limitTime);
            if (strA != strB) return false;
        }

        return true;
    }

    /// <summary>
    /// The per-item overlay setting wins when it is above 0. Otherwise the role's weight attribute,
    /// looked up by rid, is the stack cap.
    /// </summary>
    public static long GetItemMaxOverlay(long itemId, long rid)
    {
        var itemConfig = Common.m_Configs.GetItemOverlaySetByID(itemId);
        if (itemConfig != null && itemConfig.maxOverlay > 0) return itemConfig.maxOverlay;
        return MultiDataMgr<Role>.GetEx(rid).roleAttr.weight;
    }

    /// <summary>
    /// Holds a type, name and colour string set once through the constructor.
    /// </summary>
    private class ItemAttrDetail
    {
        public string color;
        public string name;
        public string type;

        public ItemAttrDetail(string _type, string _name, string _color)
        {
            type = _type;
            name = _name;
            color = _color;
        }
    }

    #region member

    /// <summary>
    /// Filled by Init, read by GetItemTypeName.
    /// </summary>
    private Dictionary<ItemType, string> m_ItemTypeName;

    /// <summary>
    /// The three quality tables below are filled by Init and keyed by the same seven qualities.
    /// </summary>
    private Dictionary<ItemQuality, string> m_ItemQualityName;
    private Dictionary<ItemQuality, string> m_ItemQualityHyperName;
    private Dictionary<ItemQuality, string> m_ItemQualityIcon;

    /// <summary>
    /// Captured when the ItemLogic object is created, through a field initializer.
    /// </summary>
    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    #endregion
}
