// Part of the game server stand-in (Game.cs): the bag and item use, warehouses, equipment.
// A role's items are RoleState.Items (by itemIndex; itemStorge 0 the bag at itemPos 1 to bagNum, 41-50
// an equipment slot); what a request changes is pushed back as Item_ItemInfo (overlay 0: gone), a
// changed RoleAttr field as Role_RoleInfo. Item rows come from the game's config tables (Game.Configs).
// An item the bag's open cells can't take is not given (RoleState.Fits): a split, a crafting, an
// exchange, a gem taken out or the trading warehouse's item asked for then is refused.
//  - Item_ItemUse of a bag item: itemNum of it used up with the script asked for, which must be one of
//    the item's scripts; script 17001 (a drug) adds its arg[0] hp each, up to hpMax; script 1021 (a
//    ride's card) makes its arg[0] the look the role rides (ridePetImage); script 24701 (a cheque) gives
//    its checktValue of its currency checktType; scripts 1076 and 1072 act on a pet (Pets.cs: PetItem),
//    nothing used without it. Fewer than itemNum in the stack: nothing used,
//    the tip "not enough items" (Other_SystemTip 4003).
//  - Other_SelectItemUpEquip (UISelectQiangHua, script 1084): the item at selectIndex of the item's arg
//    after its first entry (1 the first; 0, nothing picked, refused) given at the +level arg[0] names
//    (itemUpLevel), the item used up.
//  - Other_ItemBreak: breakNum of a stack split off into a new stack (isOK false when the stack holds
//    breakNum or fewer); Item_batchDelItem: the listed items discarded (isOK false, nothing discarded,
//    when one is locked or not in the bag); Item_ItemLock: the item locked or unlocked (isLock);
//    Item_ItemChangePos: the item moved to targetPos of the bag, the item there to its old position,
//    or merged onto it (isMerge, same item); Item_UnlockBag: the bag's next locked cells (Config's
//    unlockBag tier, from initItemPlace up to maxItemPlace) for their price in denar (bagNum pushed).
//  - The item depots (20 cells a page, itemDepotPlace pages private, pItemDepotPlace public; the
//    public one is the account's, shared by its roles; the new and the old depot screens show the
//    same two): ItemHandle_GetNewItemDepotInfo / Item_GetItemDepotByPage / Item_GetItemPublicDepotByPage
//    answer a page; ItemHandle_SaveItemToNewDepot / Item_NewItemDepotSave move a bag item into it (the
//    page asked for, else the first free cell), ItemHandle_GetItemToNewDepot / Item_NewItemDepotGet
//    back to the bag's first free position (isOK false when the bag or depot is full);
//    ItemHandle_SortItemToNewDepot swaps two cells of a page; Item_PublicDepotSafeFlg: the public
//    depot is open. The month card that the client asks for first is RoleAttr.monthCardTime, which
//    no setting gives: only a test's call to SetMonthCard does. Item_NewItemDepotUnlock and
//    Pet_NewPetDepotUnlock: a page more of one (Config's max*DepotPlace, its unlock*DepotPrice in
//    denar; ErrorTip 1 too little denar, 2 no page more).
//  - The pet depots (the old one of UIPetPanel's tabWarehouse; 20 a page, petDepotPlace pages private,
//    pPetDepotPlace public, the account's): Pet_GetPetDepotByPage / Pet_GetPetPublicDepotByPage answer
//    a page; Pet_NewPetDepotSave moves one of the role's pets (RoleState.Pets) into it (pushed as gone,
//    petId -1), Pet_NewPetDepotGet back to the role's first free pet index; isOK false when the
//    depot is full or the pet is not there. Behind the same month card.
//  - The trading warehouse (RoleState.TradeSave: what trading left for the role, seeded from the
//    settings' "tradeSave = item id | count" lines; RoleAttr.tradeDepotFlg while it holds something):
//    RoleTrade_GetTradeSaveList answers its items (no pets here); RoleTrade_GetTradeSaveItemPet (type 1,
//    index from 1) moves that item into the bag.
//  - Item_itemUpAndRand (action 1): a bag item of an ItemUp row one level up (itemUpLevel, and its
//    upNeedInfo row's attack and defence added to itemUpPvPAttr/itemUpPvEAttr: hp, attack, defence,
//    agility), its materials taken from the bag and its money (denar, gold, lockDenar, stone) paid;
//    success false, nothing taken, when the role has too little or the item is at its top level.
//  - Item_NewExchangeItem (UIDuiHuan; result 1 done, 3 the role lacks something) and Item_Compose
//    (UINpcCommonCombin; isOK) of an ExchangeItem row: its requireInfos (items, money; a row naming
//    pets is the pets' synthesis, Pets.cs) and the boosters sent (useAddRateInfo: each a petRateInfo
//    item, its itemNum) taken, its targetId given on a roll under its rate (tenths of a percent) and
//    the boosters' addRate; a failed roll gives nothing (result 0, isOK false).
//    ItemHandle_NewItemForNewHandle (UICaiLiaoHeCheng) of an
//    ItemMakeForNew row (targetId: the item it makes): one of each bag item placed in a slot (its
//    itemId in that slot's list), its extraNeed items and money taken, the item given (isOK and
//    isSuccess false, nothing taken, when a slot is empty or wrong or the role lacks something);
//    useRateItemNum of its addRate item taken too, and the item given on a roll under okRate and
//    their rate (percent); a failed roll gives nothing (isOK true, isSuccess false).
//    The rolls are Game.Roll's (a test's own call may set it).
//  - Other_NewItemMake (UIItemCombin's 精炼) of a NewItemMake row: the two bag items placed (the first
//    of its aList, the second of its lists), its luck stones and needInfo taken, its item given;
//    Other_KillPet (献祭宠物) of a KillPet row: the role's pets listed (its killInfo pets, resting,
//    unlocked; of its pet depot by uniqueIndex) taken, its item given, the targetNum of each; isOK
//    false, nothing taken, otherwise.
//    Other_KillItem (献祭道具) of a KillItem row: the count asked of each bag item listed (unlocked, one
//    of its killInfo items) taken, its item given, killInfo's targetNum for each one; isOK false,
//    nothing taken, otherwise.
//  - ItemHandle_itemEquipOn: a bag item of an equipment kind into its slot (41 weapon, 42 shield, 43
//    helm, 44 armour, 45 shoes, 46 belt, 47 glove, 48 necklace, 49 ring, 50 amulet), what was there
//    back to the bag; ItemHandle_itemEquipOff: an equipped item back to the bag's first free position.
using System;
using System.Collections.Generic;
using System.Linq;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        // Each account's public item depot, by uid.
        readonly Dictionary<int, List<ItemInfo>> publicDepots = new Dictionary<int, List<ItemInfo>>();
        // Each account's public pet depot, by uid: the pets by their cell from 1.
        readonly Dictionary<int, SortedDictionary<long, PetInfo>> publicPetDepots = new Dictionary<int, SortedDictionary<long, PetInfo>>();

        // The roll of a synthesis's and an exchange's odds: a number from 0 to n - 1 (a test's own call
        // may set it).
        public Func<int, int> Roll = n => Random.Shared.Next(n);

        // A test's own call: the role's month card runs until that time (Unix seconds); pushed to its
        // client when it is online.
        public void SetMonthCard(long rid, long until)
        {
            RoleState role;
            lock (roles) if (!roles.TryGetValue(rid, out role)) return;
            role.Attr.monthCardTime = until;
            role.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = rid, monthCardTime = until } });
        }

        partial class RoleState
        {
            // The role's private item depot, each item's itemPos its cell from 1 (page p: 20p-19 to 20p).
            public readonly List<ItemInfo> Depot = new List<ItemInfo>();
            // The role's private pet depot: the pets by their cell from 1 (page p: 20p-19 to 20p).
            public readonly SortedDictionary<long, PetInfo> PetDepot = new SortedDictionary<long, PetInfo>();
            // What trading left for the role in its trading warehouse.
            public readonly List<ItemInfo> TradeSave = new List<ItemInfo>();
        }

        partial class Connection
        {
            Group Items() => new Group
            {
                Seed = role =>
                {
                    foreach (string[] line in game.settings["tradeSave"].Select(RoleState.Fields))
                        role.TradeSave.Add(role.NewItem(long.Parse(line[0]), long.Parse(line[1])));
                    role.Attr.tradeDepotFlg = role.TradeSave.Count > 0;
                },
                Answer = request => player == null ? null : request switch
                {
                    Item_ItemUse.request use => Use(use),
                    Other_ItemBreak.request split => Split(split),
                    Item_batchDelItem.request discard => new Item_batchDelItem.response { isOK = Discard(discard.itemIndexList ?? new List<long>()) },
                    Item_ItemLock.request lockIt => Lock(lockIt.itemIndex),
                    Item_ItemChangePos.request move => new Item_ItemChangePos.response { isOK = Move(move) },
                    ItemHandle_itemEquipOn.request on => new ItemHandle_itemEquipOn.response { isOK = EquipOn(on.itemIndex) },
                    ItemHandle_itemEquipOff.request off => new ItemHandle_itemEquipOff.response { isOK = EquipOff(off.itemIndex) },
                    Item_ItemBook.request book => Combine(book),
                    Item_NewExchangeItem.request exchange => new Item_NewExchangeItem.response { result = Exchange(exchange.ID, exchange.useAddRateInfo) },
                    Item_Compose.request compose when Configs.GetExchangeItemByID(compose.ID)?.requireInfos.Any(r => r.petId > 0) != true => new Item_Compose.response { isOK = Exchange(compose.ID) == 1, ID = compose.ID },
                    ItemHandle_NewItemForNewHandle.request make => Make(make),
                    Other_NewItemMake.request refine => new Other_NewItemMake.response { isOK = Refine(refine), success = true },
                    Other_KillPet.request sacrifice => new Other_KillPet.response { isOK = Sacrifice(sacrifice) },
                    Other_SelectItemUpEquip.request pick => new Other_SelectItemUpEquip.response { isOK = PickUpEquip(pick) },
                    Other_KillItem.request sacrifice => new Other_KillItem.response { isOK = SacrificeItems(sacrifice) },
                    Item_itemUpAndRand.request up when up.action == 1 => new Item_itemUpAndRand.response { success = Enhance(up.itemIndex) },
                    Pet_GetPetDepotByPage.request get => new Pet_GetPetDepotByPage.response { page = get.page, isAll = get.isAll, petDepotInfo = PetDepotPage(false, get.page) },
                    Pet_GetPetPublicDepotByPage.request get => new Pet_GetPetPublicDepotByPage.response { page = get.page, petDepotInfo = PetDepotPage(true, get.page) },
                    Pet_NewPetDepotSave.request save => DepositPet(save),
                    Pet_NewPetDepotGet.request take => new Pet_NewPetDepotGet.response { isOK = TakeOutPet(take.isPublic, take.depotPetIndex) },
                    RoleTrade_GetTradeSaveList.request => TradeSaveList(),
                    RoleTrade_GetTradeSaveItemPet.request take => new RoleTrade_GetTradeSaveItemPet.response { isOK = TakeTradeSave(take), index = take.index },
                    Item_PublicDepotSafeFlg.request => new Item_PublicDepotSafeFlg.response { isOK = true },
                    ItemHandle_GetNewItemDepotInfo.request get => new ItemHandle_GetNewItemDepotInfo.response { isOK = true, page = get.page, isPublic = get.isPublic,
                        itemInfoList = DepotPage(get.isPublic, get.page).ToDictionary(i => i.itemPos) },
                    Item_GetItemDepotByPage.request get => new Item_GetItemDepotByPage.response { itemDepotInfo = OldDepotPage(false, get.page) },
                    Item_GetItemPublicDepotByPage.request get => new Item_GetItemPublicDepotByPage.response { itemDepotInfo = OldDepotPage(true, get.page) },
                    ItemHandle_SaveItemToNewDepot.request save => Deposit(save.isPublic, save.itemIndex, save.page) is ItemInfo saved
                        ? new ItemHandle_SaveItemToNewDepot.response { isOK = true, page = save.page, isPublic = save.isPublic, uniqueIndex = saved.uniqueIndex }
                        : new ItemHandle_SaveItemToNewDepot.response { isOK = false, page = save.page, isPublic = save.isPublic },
                    Item_NewItemDepotSave.request save => Deposit(save.isPublic, save.itemIndex, 0) is ItemInfo saved
                        ? new Item_NewItemDepotSave.response { isOK = true, itemId = saved.itemId, itemNum = saved.overlay, isPublic = save.isPublic,
                            addItemDepotPage = (saved.itemPos + 19) / 20, addItemDepotIndex = saved.uniqueIndex }
                        : new Item_NewItemDepotSave.response { isOK = false, isPublic = save.isPublic },
                    ItemHandle_GetItemToNewDepot.request take => TakeOut(take.isPublic, take.uniqueIndex) is ItemInfo back
                        ? new ItemHandle_GetItemToNewDepot.response { isOK = true, page = take.page, isPublic = take.isPublic, uniqueIndex = take.uniqueIndex, getItemIndex = back.itemIndex }
                        : new ItemHandle_GetItemToNewDepot.response { isOK = false, page = take.page, isPublic = take.isPublic, uniqueIndex = take.uniqueIndex },
                    Item_NewItemDepotGet.request take => new Item_NewItemDepotGet.response { isOK = TakeOut(take.isPublic, take.itemIndex) != null, isPublic = take.isPublic },
                    ItemHandle_SortItemToNewDepot.request sort => new ItemHandle_SortItemToNewDepot.response { isOK = SortDepot(sort), page = sort.page, isPublic = sort.isPublic },
                    Item_UnlockBag.request => UnlockBag(),
                    Item_NewItemDepotUnlock.request unlock => UnlockItemDepot(unlock.isPublic),
                    Pet_NewPetDepotUnlock.request unlock => UnlockPetDepot(unlock.isPublic),
                    Item_InslayGem.request inslay => Inslay(inslay),
                    Item_RemoveGem.request remove => RemoveGem(remove),
                    _ => null,
                },
            };

            SprotoTypeBase Use(Item_ItemUse.request use)
            {
                ItemInfo item = role.InBag(use.itemIndex);
                Data.ItemDefine row = item == null ? null : Configs.GetItemByID(item.itemId);
                if (row == null || !row.scripts.Contains((int)use.itemScriptId)) return new Item_ItemUse.response();
                ItemInfo target = null;
                if (use.itemScriptId == 1068)
                {
                    // The equipment picked (data[0]) gets one more open gem socket, up to its Item row's maxInslay.
                    lock (role.Items) target = use.data?.Count > 0 && role.Items.TryGetValue(long.Parse(use.data[0]), out ItemInfo picked) ? picked : null;
                    if (target == null || target.inslayNum >= (Configs.GetItemByID(target.itemId)?.maxInslay.Count ?? 0))
                    {
                        Push<Protocol.Other_SystemTip>(new Other_SystemTip.request { lanID = 32892 });
                        return new Item_ItemUse.response();
                    }
                }
                Action onPet = null;
                if ((use.itemScriptId == 1076 || use.itemScriptId == 1072) && (onPet = PetItem(use, row)) == null) return new Item_ItemUse.response();
                if (!role.TakeFrom(item, use.itemNum))
                {
                    Push<Protocol.Other_SystemTip>(new Other_SystemTip.request { lanID = 4003 });
                    return new Item_ItemUse.response();
                }
                if (target != null)
                {
                    target.inslayNum++;
                    role.PushItems(target);
                }
                if (use.itemScriptId == 17001)
                {
                    player.hp = Math.Min(player.hpMax, player.hp + long.Parse(row.arg[0]) * use.itemNum);
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, hp = player.hp } });
                    game.TeamHp(role);
                }
                if (use.itemScriptId == 1021)
                {
                    player.ridePetImage = long.Parse(row.arg[0]);
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, ridePetImage = player.ridePetImage } });
                }
                if (use.itemScriptId == 24701) role.Pay(item.checktType, -item.checktValue);
                onPet?.Invoke();
                return new Item_ItemUse.response();
            }

            bool PickUpEquip(Other_SelectItemUpEquip.request pick)
            {
                ItemInfo voucher = role.InBag(pick.itemIndex);
                Data.ItemDefine row = voucher == null ? null : Configs.GetItemByID(voucher.itemId);
                if (row == null || !row.scripts.Contains(1084) || pick.selectIndex < 1 || pick.selectIndex >= row.arg.Count) return false;
                long itemId = long.Parse(row.arg[(int)pick.selectIndex]);
                if (!role.Room((itemId, 1)) || !role.TakeFrom(voucher, 1)) return false;
                ItemInfo given = role.Give(itemId, 1);
                given.itemUpLevel = long.Parse(row.arg[0]);
                role.PushItems(given);
                return true;
            }

            SprotoTypeBase Split(Other_ItemBreak.request split)
            {
                ItemInfo item = role.InBag(split.itemIndex);
                bool ok = item != null && split.breakNum > 0 && split.breakNum < item.overlay && role.FreeCells() > 0;
                if (ok)
                    lock (role.Items)
                    {
                        item.overlay -= split.breakNum;
                        role.PushItems(item, role.NewStack(item.itemId, split.breakNum));
                    }
                return new Other_ItemBreak.response { isOK = ok };
            }

            bool Discard(List<long> indexes)
            {
                lock (role.Items)
                {
                    List<ItemInfo> items = indexes.Select(role.InBag).ToList();
                    if (items.Count == 0 || items.Any(i => i == null || i.itemLock)) return false;
                    foreach (ItemInfo item in items)
                    {
                        item.overlay = 0;
                        role.Items.Remove(item.itemIndex);
                    }
                    role.PushItems(items.ToArray());
                    return true;
                }
            }

            SprotoTypeBase Lock(long itemIndex)
            {
                ItemInfo item = role.InBag(itemIndex);
                if (item == null) return new Item_ItemLock.response { isOK = false };
                item.itemLock = !item.itemLock;
                role.PushItems(item);
                return new Item_ItemLock.response { isOK = true, itemIndex = itemIndex, isLock = item.itemLock };
            }

            bool Move(Item_ItemChangePos.request move)
            {
                lock (role.Items)
                {
                    ItemInfo item = role.InBag(move.itemIndex);
                    if (item == null || move.targetPos < 1 || move.targetPos > player.bagNum) return false;
                    ItemInfo there = role.Items.Values.FirstOrDefault(i => i.itemStorge == (long)ItemStorge.BAG && i.itemPos == move.targetPos && i != item);
                    if (move.isMerge)
                    {
                        if (there == null || there.itemId != item.itemId) return false;
                        long put = Math.Min(item.overlay, RoleState.StackSize(item.itemId) - there.overlay);
                        there.overlay += put;
                        item.overlay -= put;
                        if (item.overlay == 0) role.Items.Remove(item.itemIndex);
                        role.PushItems(item, there);
                        return true;
                    }
                    if (there != null) there.itemPos = item.itemPos;
                    item.itemPos = move.targetPos;
                    role.PushItems(there == null ? new[] { item } : new[] { item, there });
                    return true;
                }
            }

            // The equipment slot (itemStorge) of an item kind (ItemType), 0 for what is not worn.
            static long Slot(int type) => type switch
            {
                >= 0 and <= 4 or 17 or 18 or 19 => 41, 25 => 42, 6 => 43, 7 => 44, 26 => 45, 24 => 46, 27 => 47, 10 => 48, 11 => 49, 15 => 50, _ => 0,
            };

            bool EquipOn(long itemIndex)
            {
                lock (role.Items)
                {
                    ItemInfo item = role.InBag(itemIndex);
                    long slot = item == null ? 0 : Slot(Configs.GetItemByID(item.itemId)?.type ?? -1);
                    if (slot == 0) return false;
                    ItemInfo worn = role.Items.Values.FirstOrDefault(i => i.itemStorge == slot);
                    if (worn != null)
                    {
                        worn.itemStorge = (long)ItemStorge.BAG;
                        worn.itemPos = item.itemPos;
                    }
                    item.itemStorge = slot;
                    role.PushItems(worn == null ? new[] { item } : new[] { item, worn });
                    return true;
                }
            }

            // The item of the catalogue's row ID for its materials (needItem) from the bag; success false,
            // nothing taken, when one falls short (or for the one-click combine, extra 999, not offered here).
            SprotoTypeBase Combine(Item_ItemBook.request book)
            {
                Data.ItemBookDefine row = Configs.GetItemBookByID(book.ID);
                bool ok = row != null && row.isMain == 0 && book.extra == 0 && role.Fits(row.itemId, 1) && TakeAll(row.needItem.Select(n => (n.itemId, (long)n.itemNum)));
                if (ok) role.Give(row.itemId, 1);
                return new Item_ItemBook.response { success = ok, itemId = row?.itemId ?? 0 };
            }

            bool Enhance(long itemIndex)
            {
                lock (role.Items)
                {
                    ItemInfo item = role.InBag(itemIndex);
                    Data.itemUpInfo next = item == null ? null : Configs.GetItemUpByID(item.itemId)?.upNeedInfo.FirstOrDefault(u => u.upLevel == item.itemUpLevel + 1);
                    if (next == null || !TakeAll(new[] { (next.needItemId, next.needItemNum) }, new[] { (1L, (long)next.denar), (2L, next.gold), (8L, next.lockdenar), (3L, next.stone) }))
                        return false;
                    List<long> Add(List<long> now, params long[] by) => by.Select((v, i) => v + (now.Count > i ? now[i] : 0)).ToList();
                    item.itemUpLevel++;
                    item.itemUpPvPAttr = Add(item.itemUpPvPAttr, next.hpPVP, next.gjPVP, next.fyPVP, next.mjPVP);
                    item.itemUpPvEAttr = Add(item.itemUpPvEAttr, next.hpPVE, next.gjPVE, next.fyPVE, next.mjPVE);
                    role.PushItems(item);
                    return true;
                }
            }

            // Takes each (item, count) from the bag and each (currency code, amount) from the role's
            // money, all or none; the money left is pushed.
            bool TakeAll(IEnumerable<(long item, long num)> needs, IEnumerable<(long code, long amount)> money = null)
            {
                var pay = (money ?? Enumerable.Empty<(long code, long amount)>()).Where(m => m.amount > 0).ToList();
                lock (role.Items)
                {
                    var list = needs.Where(n => n.num > 0).GroupBy(n => n.item).Select(g => (item: g.Key, num: g.Sum(n => n.num))).ToList();
                    if (list.Any(n => role.Held(n.item) < n.num)
                        || pay.Any(m => RoleState.Currency(m.code) == null || (long)RoleState.Currency(m.code).GetValue(player) < m.amount))
                        return false;
                    foreach (var (item, num) in list) role.Take(item, num);
                }
                if (pay.Count == 0) return true;
                var paid = new RoleAttr { rid = player.rid };
                foreach (var (code, amount) in pay)
                {
                    RoleState.Currency(code).SetValue(player, (long)RoleState.Currency(code).GetValue(player) - amount);
                    RoleState.Currency(code).SetValue(paid, RoleState.Currency(code).GetValue(player));
                }
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = paid });
                return true;
            }

            // The ExchangeItem row's target for its item and money requirements and the boosters sent
            // (each of its petRateInfo; pets are not offered here), on a roll under its rate and their
            // addRate: 1 given, 0 the roll failed (what it took is spent), 3 the role lacks something.
            long Exchange(long id, List<Item_NewExchangeItem.request.UseAddRateInfo> boosters = null)
            {
                Data.ExchangeItemDefine row = Configs.GetExchangeItemByID(id);
                List<Data.requireInfo> used = (boosters ?? new List<Item_NewExchangeItem.request.UseAddRateInfo>()).Select(b => row?.petRateInfo.FirstOrDefault(r => r.itemId == b.itemId)).ToList();
                if (row == null || used.Contains(null) || row.requireInfos.Any(r => r.petId > 0) || !role.Fits(row.targetId, 1)
                    || !TakeAll(row.requireInfos.Concat(used).Select(r => (r.itemId, (long)r.itemNum)), row.requireInfos.Select(r => ((long)r.currencyType, (long)r.currencyValue))))
                    return 3;
                if (game.Roll(1000) >= row.rate + used.Sum(r => r.addRate)) return 0;
                role.Give(row.targetId, 1);
                return 1;
            }

            SprotoTypeBase Make(ItemHandle_NewItemForNewHandle.request make)
            {
                Data.ItemMakeForNewDefine row = Configs.GetItemMakeForNewByID((int)make.targetId);
                bool ok = false, success = false;
                lock (role.Items)
                    if (row != null)
                    {
                        var slots = new[] { (row.aList, make.aItemIndex), (row.bList, make.bItemIndex), (row.cList, make.cItemIndex) }.Where(s => s.Item1.Count > 0).ToList();
                        List<ItemInfo> placed = slots.Select(s => role.InBag(s.Item2)).ToList();
                        long boosters = row.addRate.itemId > 0 ? make.useRateItemNum : 0;
                        ok = placed.All(i => i != null) && slots.Zip(placed).All(p => p.First.Item1.Any(a => a.itemId == p.Second.itemId)) && role.Fits(make.targetId, 1)
                            && TakeAll(placed.Select(i => (i.itemId, 1L)).Concat(row.extraNeed.Select(e => ((long)e.itemId, (long)e.itemNum))).Append(((long)row.addRate.itemId, boosters)),
                                row.extraNeed.Select(e => ((long)e.currencyType, (long)e.currencyValue)));
                        success = ok && game.Roll(100) < row.okRate + boosters * row.addRate.rate;
                    }
                if (success) role.Give(make.targetId, 1);
                return new ItemHandle_NewItemForNewHandle.response { isOK = ok, isSuccess = success, targetId = make.targetId };
            }

            // A refining (UIItemCombin's 精炼) of a NewItemMake row (targetId: the item it makes): the
            // bag item in the first slot of its aList, the one in the second (another) of its lists,
            // stoneNum of its luckStone, its needInfo items and money taken, the item given.
            bool Refine(Other_NewItemMake.request refine)
            {
                Data.NewItemMakeDefine row = Configs.GetNewItemMakeByID((int)refine.targetId);
                bool ok = false;
                lock (role.Items)
                    if (row != null)
                    {
                        ItemInfo a = role.InBag(refine.itemIndexA), b = role.InBag(refine.itemIndexB);
                        ok = a != null && b != null && a != b && row.aList.Contains(a.itemId) && row.aList.Concat(row.bList).Concat(row.cList).Contains(b.itemId)
                            && role.Fits(row.ID, 1) && TakeAll(new[] { (a.itemId, 1L), (b.itemId, 1L), (row.luckStone.itemId, refine.stoneNum) }.Concat(row.needInfo.Select(n => (n.itemId, (long)n.itemNum))),
                                row.needInfo.Select(n => ((long)n.currencyType, (long)n.currencyValue)));
                    }
                if (ok) role.Give(row.ID, 1);
                return ok;
            }

            // A pet sacrifice (UIItemCombin's 献祭宠物) of a KillPet row (targetId: the item it gives):
            // the role's pets listed (by petIndex, or by uniqueIndex from its private pet depot; resting,
            // unlocked, each one of the row's killInfo pets with its score) leave it, and the item comes,
            // the targetNum of each pet's row (its highest point met).
            bool Sacrifice(Other_KillPet.request sacrifice)
            {
                Data.KillPetDefine row = Configs.GetKillPetByID(sacrifice.targetId);
                lock (role.Pets)
                {
                    List<PetInfo> pets = (sacrifice.petIndexList ?? new List<killPetIndexList>())
                        .Select(p => p.isFromDepot ? role.PetDepot.Values.FirstOrDefault(d => d.uniqueIndex == p.index) : role.Pets.GetValueOrDefault(p.index)).ToList();
                    List<Data.KillPetInfo> rows = pets.Select(p => p == null || p.status != 1 || p.petLock != 0 || row == null ? null
                        : row.killInfo.Where(k => k.petId == p.petId && p.score >= k.point).OrderByDescending(k => k.point).FirstOrDefault()).ToList();
                    long num = rows.Sum(k => k?.targetNum ?? 0);
                    if (pets.Count == 0 || rows.Contains(null) || pets.Distinct().Count() < pets.Count || !role.Room((row.ID, num))) return false;
                    foreach (long cell in role.PetDepot.Where(d => pets.Contains(d.Value)).Select(d => d.Key).ToList()) role.PetDepot.Remove(cell);
                    List<PetInfo> bag = pets.Where(p => role.Pets.GetValueOrDefault(p.petIndex) == p).ToList();
                    foreach (PetInfo pet in bag) role.Pets.Remove(pet.petIndex);
                    if (bag.Count > 0) role.PushPets(bag.Select(p => new PetInfo { petIndex = p.petIndex, petId = -1 }).ToArray());
                    role.Give(row.ID, num);
                    return true;
                }
            }

            // An item sacrifice (UIItemCombin's 献祭道具) of a KillItem row (targetId: the item it gives):
            // the count asked of each bag item listed (unlocked, one of the row's killInfo items) leaves
            // the bag, and the item comes, the killInfo's targetNum for each one.
            bool SacrificeItems(Other_KillItem.request sacrifice)
            {
                Data.KillItemDefine row = Configs.GetKillItemByID(sacrifice.targetId);
                lock (role.Items)
                {
                    var items = (sacrifice.itemIndexList ?? new List<killIndexList>()).Select(k => (item: role.InBag(k.index), k.count)).ToList();
                    List<Data.KillItemInfo> rows = items.Select(i => i.item == null || i.item.itemLock || i.count <= 0 || i.count > i.item.overlay || row == null ? null
                        : row.killInfo.FirstOrDefault(k => k.itemId == i.item.itemId)).ToList();
                    long num = rows.Zip(items, (k, i) => (k?.targetNum ?? 0) * i.count).Sum();
                    if (items.Count == 0 || rows.Contains(null) || items.Select(i => i.item).Distinct().Count() < items.Count || !role.Room((row.ID, num))) return false;
                    foreach (var (item, count) in items) role.TakeFrom(item, count);
                    role.Give(row.ID, num);
                    return true;
                }
            }

            // The role's private pet depot or its account's public one (locked while used).
            SortedDictionary<long, PetInfo> PetDepotOf(bool isPublic)
            {
                if (!isPublic) return role.PetDepot;
                lock (game.publicPetDepots)
                {
                    if (!game.publicPetDepots.TryGetValue(uid, out SortedDictionary<long, PetInfo> depot)) game.publicPetDepots[uid] = depot = new SortedDictionary<long, PetInfo>();
                    return depot;
                }
            }

            // A pet depot page, each pet under its cell (the depotPetIndex a take-out names).
            Dictionary<long, PetDepotInfo> PetDepotPage(bool isPublic, long page)
            {
                SortedDictionary<long, PetInfo> depot = PetDepotOf(isPublic);
                lock (depot) return depot.Where(p => (p.Key + 19) / 20 == page).ToDictionary(p => p.Key, p => new PetDepotInfo { petDepotIndex = p.Key, petInfo = p.Value });
            }

            SprotoTypeBase DepositPet(Pet_NewPetDepotSave.request save)
            {
                SortedDictionary<long, PetInfo> depot = PetDepotOf(save.isPublic);
                long cells = 20 * (save.isPublic ? player.pPetDepotPlace : player.petDepotPlace);
                lock (role.Pets)
                    lock (depot)
                    {
                        long cell = Enumerable.Range(1, (int)Math.Max(cells, 0)).FirstOrDefault(c => !depot.ContainsKey(c));
                        if (!role.Pets.TryGetValue(save.petIndex, out PetInfo pet) || cell == 0) return new Pet_NewPetDepotSave.response { isOK = false, page = save.page };
                        role.Pets.Remove(save.petIndex);
                        depot[cell] = pet;
                        role.PushPets(new PetInfo { petIndex = save.petIndex, petId = -1 });
                        return new Pet_NewPetDepotSave.response { isOK = true, page = (cell + 19) / 20, depotPetIndex = cell };
                    }
            }

            bool TakeOutPet(bool isPublic, long cell)
            {
                SortedDictionary<long, PetInfo> depot = PetDepotOf(isPublic);
                lock (role.Pets)
                    lock (depot)
                    {
                        if (!depot.TryGetValue(cell, out PetInfo pet) || !role.PetRoom()) return false;
                        depot.Remove(cell);
                        long index = 1;
                        while (role.Pets.ContainsKey(index)) index++;
                        pet.petIndex = index;
                        role.Pets[index] = pet;
                        role.PushPets(pet);
                        return true;
                    }
            }

            SprotoTypeBase TradeSaveList()
            {
                lock (role.TradeSave) return new RoleTrade_GetTradeSaveList.response { itemSaveList = role.TradeSave.ToList(), petSaveList = new List<PetInfo>() };
            }

            // The item at index (from 1) of the trading warehouse into the bag; the flag off once it is empty.
            bool TakeTradeSave(RoleTrade_GetTradeSaveItemPet.request take)
            {
                ItemInfo item;
                lock (role.TradeSave)
                {
                    if (take.type != 1 || take.index < 1 || take.index > role.TradeSave.Count) return false;
                    item = role.TradeSave[(int)take.index - 1];
                    if (!role.Fits(item.itemId, item.overlay)) return false;
                    role.TradeSave.RemoveAt((int)take.index - 1);
                    player.tradeDepotFlg = role.TradeSave.Count > 0;
                }
                role.Give(item.itemId, item.overlay);
                if (!player.tradeDepotFlg) Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, tradeDepotFlg = false } });
                return true;
            }

            // The role's private depot or its account's public one (locked while used).
            List<ItemInfo> DepotOf(bool isPublic)
            {
                if (!isPublic) return role.Depot;
                lock (game.publicDepots)
                {
                    if (!game.publicDepots.TryGetValue(uid, out List<ItemInfo> depot)) game.publicDepots[uid] = depot = new List<ItemInfo>();
                    return depot;
                }
            }

            // Copies of the items on a depot page, each itemPos its cell on the page (1 to 20).
            List<ItemInfo> DepotPage(bool isPublic, long page)
            {
                List<ItemInfo> depot = DepotOf(isPublic);
                lock (depot)
                    return depot.Where(i => (i.itemPos + 19) / 20 == page).Select(i =>
                    {
                        ItemInfo copy = RoleState.Copy(i);
                        copy.itemPos = i.itemPos - 20 * (page - 1);
                        return copy;
                    }).ToList();
            }

            // A depot page as the old depot screen reads it: each item under its depot index (uniqueIndex).
            Dictionary<long, ItemDepotInfo> OldDepotPage(bool isPublic, long page) =>
                DepotPage(isPublic, page).ToDictionary(i => i.itemPos, i => new ItemDepotInfo { itemDepotIndex = i.uniqueIndex, itemInfo = i });

            // The bag item into the depot: a free cell of the page (0: of any page), none when it is full.
            ItemInfo Deposit(bool isPublic, long itemIndex, long page)
            {
                List<ItemInfo> depot = DepotOf(isPublic);
                long cells = 20 * (isPublic ? player.pItemDepotPlace : player.itemDepotPlace);
                lock (role.Items)
                    lock (depot)
                    {
                        ItemInfo item = role.InBag(itemIndex);
                        long pos = Enumerable.Range(1, (int)Math.Max(cells, 0)).FirstOrDefault(p => (page == 0 || (p + 19) / 20 == page) && depot.All(i => i.itemPos != p));
                        if (item == null || pos == 0) return null;
                        role.Items.Remove(item.itemIndex);
                        role.PushItems(new ItemInfo { itemIndex = item.itemIndex, itemId = item.itemId, overlay = 0 });
                        item.itemPos = pos;
                        depot.Add(item);
                        return item;
                    }
            }

            // The depot item back into the bag's first free position; none when the bag is full.
            ItemInfo TakeOut(bool isPublic, long uniqueIndex)
            {
                List<ItemInfo> depot = DepotOf(isPublic);
                lock (role.Items)
                    lock (depot)
                    {
                        ItemInfo item = depot.FirstOrDefault(i => i.uniqueIndex == uniqueIndex);
                        long pos = 1;
                        while (role.Items.Values.Any(i => i.itemStorge == (long)ItemStorge.BAG && i.itemPos == pos)) pos++;
                        if (item == null || pos > player.bagNum) return null;
                        depot.Remove(item);
                        if (isPublic) item.itemIndex = role.NextIndex();
                        item.itemStorge = (long)ItemStorge.BAG;
                        item.itemPos = pos;
                        role.Items[item.itemIndex] = item;
                        role.PushItems(item);
                        return item;
                    }
            }

            // Two cells of a depot page swapped (or merged, the same item, isMerge).
            bool SortDepot(ItemHandle_SortItemToNewDepot.request sort)
            {
                List<ItemInfo> depot = DepotOf(sort.isPublic);
                long from = 20 * (sort.page - 1) + sort.beginPos, to = 20 * (sort.page - 1) + sort.toPos;
                lock (depot)
                {
                    ItemInfo item = depot.FirstOrDefault(i => i.itemPos == from), there = depot.FirstOrDefault(i => i.itemPos == to);
                    if (item == null || sort.toPos < 1 || sort.toPos > 20) return false;
                    if (sort.isMerge && there != null && there.itemId == item.itemId)
                    {
                        long put = Math.Min(item.overlay, RoleState.StackSize(item.itemId) - there.overlay);
                        there.overlay += put;
                        item.overlay -= put;
                        if (item.overlay == 0) depot.Remove(item);
                        return true;
                    }
                    if (there != null) there.itemPos = from;
                    item.itemPos = to;
                    return true;
                }
            }

            // The bag's next locked cells: the first of Config's unlockBag tiers not yet bought (counted down
            // from bagNum to initItemPlace, as the client counts), for its price in denar, up to maxItemPlace.
            SprotoTypeBase UnlockBag()
            {
                Data.ConfigDefine config = Configs.GetConfig();
                long left = player.bagNum;
                Data.unlockPlaceBag tier = config.unlockBag.FirstOrDefault(t => (left -= t.num) < config.initItemPlace);
                if (player.bagNum < config.maxItemPlace && tier != null && role.Pay(1, tier.price))
                {
                    player.bagNum = Math.Min(player.bagNum + tier.num, config.maxItemPlace);
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, bagNum = player.bagNum } });
                }
                return new Item_UnlockBag.response();
            }

            SprotoTypeBase UnlockItemDepot(bool isPublic)
            {
                Data.ConfigDefine config = Configs.GetConfig();
                long tip = isPublic ? UnlockDepot("pItemDepotPlace", config.P_maxItemDepotPlace, config.P_unlockItemDepotPrice) : UnlockDepot("itemDepotPlace", config.maxItemDepotPlace, config.unlockItemDepotPrice);
                return tip > 0 ? new Item_NewItemDepotUnlock.response { ErrorTip = tip }
                    : new Item_NewItemDepotUnlock.response { isPublic = isPublic, allPage = isPublic ? player.pItemDepotPlace : player.itemDepotPlace };
            }

            SprotoTypeBase UnlockPetDepot(bool isPublic)
            {
                Data.ConfigDefine config = Configs.GetConfig();
                long tip = isPublic ? UnlockDepot("pPetDepotPlace", config.P_maxPetDepotPlace, config.P_unlockPetDepotPrice) : UnlockDepot("petDepotPlace", config.maxPetDepotPlace, config.unlockPetDepotPrice);
                return new Pet_NewPetDepotUnlock.response { isOK = tip == 0, ErrorTip = tip, isPublic = isPublic, allPage = isPublic ? player.pPetDepotPlace : player.petDepotPlace };
            }

            // One page more of a depot (the RoleAttr field counting its pages), up to max, for its price in
            // denar: 0, or the refusal's ErrorTip (1 too little denar, 2 no page more).
            long UnlockDepot(string pages, long max, long price)
            {
                System.Reflection.PropertyInfo field = typeof(RoleAttr).GetProperty(pages);
                long now = (long)field.GetValue(player);
                if (now >= max) return 2;
                if (!role.Pay(1, price)) return 1;
                field.SetValue(player, now + 1);
                var changed = new RoleAttr { rid = player.rid };
                field.SetValue(changed, now + 1);
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return 0;
            }

            // The gem (a bag item) into the next open socket of the equipment (one of inslayNum); no rid
            // in the answer when it does not apply (the client then leaves the screen as it is).
            SprotoTypeBase Inslay(Item_InslayGem.request inslay)
            {
                lock (role.Items)
                {
                    ItemInfo gem = role.InBag(inslay.gemItemIndex);
                    if (!role.Items.TryGetValue(inslay.itemIndex, out ItemInfo equip) || gem == null || Configs.GetItemByID(gem.itemId)?.type != (int)ItemType.GEM
                        || equip.inslaySave.Count >= equip.inslayNum || !role.TakeFrom(gem, 1))
                        return new Item_InslayGem.response { itemIndex = inslay.itemIndex };
                    equip.inslaySave.Add(role.NewItem(gem.itemId, 1));
                    role.PushItems(equip);
                    return new Item_InslayGem.response { itemIndex = equip.itemIndex, gemItemId = gem.itemId, rid = player.rid };
                }
            }

            // The gem in socket gemPos (from 1) of the equipment back into the bag.
            SprotoTypeBase RemoveGem(Item_RemoveGem.request remove)
            {
                lock (role.Items)
                {
                    if (!role.Items.TryGetValue(remove.itemIndex, out ItemInfo equip) || remove.gemPos < 1 || remove.gemPos > equip.inslaySave.Count || !role.Fits(equip.inslaySave[(int)remove.gemPos - 1].itemId, 1))
                        return new Item_RemoveGem.response { itemIndex = remove.itemIndex };
                    ItemInfo gem = equip.inslaySave[(int)remove.gemPos - 1];
                    equip.inslaySave.RemoveAt((int)remove.gemPos - 1);
                    role.PushItems(equip);
                    role.Give(gem.itemId, 1);
                    return new Item_RemoveGem.response { itemIndex = equip.itemIndex, gemItemId = gem.itemId, rid = player.rid };
                }
            }

            bool EquipOff(long itemIndex)
            {
                lock (role.Items)
                {
                    if (!role.Items.TryGetValue(itemIndex, out ItemInfo item) || item.itemStorge < (long)ItemStorge.WEAPON || item.itemStorge > (long)ItemStorge.AMULET) return false;
                    long pos = 1;
                    while (role.Items.Values.Any(i => i.itemStorge == (long)ItemStorge.BAG && i.itemPos == pos)) pos++;
                    if (pos > player.bagNum) return false;
                    item.itemStorge = (long)ItemStorge.BAG;
                    item.itemPos = pos;
                    role.PushItems(item);
                    return true;
                }
            }
        }
    }
}
