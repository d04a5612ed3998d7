// Part of the game server stand-in (Game.cs): the mall and NPC shops, the exchange and stalls, trade between players, the bounty board.
// Prices come from the game's config tables (Game.Configs). Money is the role's RoleAttr currency of a currency code
// (1 denar, 2 gold, 3 stone, 8 lockDenar); a change is pushed as Role_RoleInfo, items through
// RoleState.Give/Take.
//  - ShopMall_BuyShopMallItem: itemNum times the ShopMall row's price off the currency of its group,
//    the item into the bag; result false, nothing moved, when the money is short or the bag full.
//  - Npc_NpcInteract with the shop script (scriptId 300000): itemBuyCount of the NPC's npcArgs row
//    itemShopIndex (from 1) for its price in its currency, the same way.
//  - Item_oneKeyBuyItem (the pet can's buy): itemNum of the item for its OneKeyBuy row's Info
//    price (each currency, stone, gold, denar, lockdenar) times itemNum; isOK false, nothing moved, when
//    the role has no such row, too little money or a full bag.
//  - The exchange (the goods up for sale, kept for all roles while the server runs; its pages hold 8
//    goods types and 6 listings): Other_MyItemShopGoods action 1 answers the role's listings, 2 puts
//    itemNum of the bag's itemIndex up at price in currency (isUploadOk), 3 takes listing itemIndex
//    down (the item back, not while the bag is full) or, once sold, pays its price to the seller less the tax (the Config
//    newShopTax percent of its currency, rounded up, as the put-up screen shows it);
//    Other_MyPetShopGoods the same for a pet (petIndex); Other_GetNewShopBoothGoodType the item (or, groupType 2, pet) ids on sale
//    in a ShopBoothName row (groupIndex 0: all, else those of its group's idList; petImage 0 or that
//    PetData group's pets) for the price type (0: any currency); Other_GetNewShopBoothGoodInfo the listings of one id;
//    Other_NewShopBuyGood moves the price from the buyer (buyOk false when short or the bag full) and the goods to
//    the buyer, marks the listing sold, records the deal for both (types 1 bought, 2 sold; pets 3, 4)
//    and pushes Other_NewShopSendRedTip to the seller;
//    Other_GetNewShopGoodByIndex a listing's item or pet; Other_NewShopGetRecordDate the days of the
//    role's item (type 1) or pet (2) records, Other_NewShopGetRecord those of a type and day; Other_NewShopGetItemPriceRecord the
//    count, sum and lowest price of an item's deals in a currency.
//  - Trade between two online roles: RoleTrade_TradeRequest asks the target (TradeRequestGet);
//    its TradeResponse agreeing starts the trade (TradeBegin to both, each naming the other);
//    TradeUploadThing puts count of a bag item (type 1, by itemIndex) or a pet (type 2, by
//    petIndex) up, count 0 takes it back, answered with the role's goods up and pushed to the other
//    (TradeChangeThing); TradeSure is told to the other (TradeSureSend), and once both agree the goods
//    change hands (the items from the stacks put up, with their own values: a cheque's currency and
//    amount) (TradeHandleing 1, the bags and pets pushed, TradeHandleing 2; a bag that can't take
//    what comes to it moves nothing: the full-bag tip and TradeHandleing 2); TradeStop, or the
//    logout of either, ends it with nothing moved (TradeStopSend to the other); TradeGetItemInfo and
//    TradeGetPetInfo answer one of the other's goods.
//  - The bounty board (its tasks kept for all roles while the server runs): a task is one of the
//    role's daily task stages (their items asked for from the settings' "wtask = index | item id |
//    count | ..." lines, which the daily tasks' group answers NewRoleWTask_GetTaskInfo from).
//    NewRoleWTask_UploadWtaskMarket publishes a stage at realPrice in rewardCurrency, held from the
//    publisher (isOK false when short, or when the stage is on the board already): the fee is the
//    Config checkRate percent of the price (rounded up), the reward the rest, the taker's margin twice
//    the fee (as the publish screen counts them); finishTime (minutes,
//    0: the day's end) is how long it stays on the board and, once taken, how long its taker has.
//    NewRoleWTask_GetWtaskMarketInfo answers a page (beginIndex to lastIndex, from 1) of the tasks
//    on the board in rewardCurrency (0: any; sortType 1/2 reward down/up, 3/4 time), allIndex their
//    count; NewRoleWTask_GetWtaskMarket takes one, holding the margin from the taker; FinishMarketWtask
//    takes the items asked for from the taker and pays the reward and the margin back, and the stage
//    is done for its publisher (its daily tasks, Tasks.cs, show a stage on the board or taken as
//    such, OnBoard, and hand neither in);
//    GiveUpMarketWtask gives it up (the margin stays held); the publisher's GetGiveUpMarketWtask gets
//    that margin and puts the task back on the board, RestoreMarketWtask takes it off, the price
//    back. GetMyHelpWtask answers the role's tasks on the board or taken, GetMyDoWtask those it has
//    taken, GetMyHelpWtaskUpRecord all it published, GetMyHelpWtaskDoRecord all it took (done, given
//    up or still taken); RoleTaskWTask_GetTaskUploadInfo answers no tasks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Commerce() => new Group
            {
                Left = () => { if (player != null) StopTrade(); },
                Answer = request => request switch
                {
                    ShopMall_BuyShopMallItem.request buy when player != null => BuyMall(buy),
                    Npc_NpcInteract.request npc when player != null && npc.npcArg?.scriptId == 300000 => BuyNpcShop(npc),
                    Item_oneKeyBuyItem.request buy when player != null => BuyOneKey(buy),
                    Other_MyItemShopGoods.request stall when player != null => Stall(stall),
                    Other_MyPetShopGoods.request petStall when player != null => PetStall(petStall),
                    Other_GetNewShopBoothGoodType.request types when player != null => GoodTypes(types),
                    Other_GetNewShopBoothGoodInfo.request info when player != null => Listings(info),
                    Other_NewShopBuyGood.request buy when player != null => BuyGoods(buy),
                    Other_GetNewShopGoodByIndex.request one => Listing(one),
                    Other_NewShopGetRecordDate.request days when player != null => RecordDays(days),
                    Other_NewShopGetRecord.request records when player != null => Records(records),
                    Other_NewShopGetItemPriceRecord.request prices => Prices(prices),
                    RoleTrade_TradeRequest.request ask when player != null => AskTrade(ask.targetRid),
                    RoleTrade_TradeResponse.request answer when player != null => answer.result ? BeginTrade(answer.targetRid) : null,
                    RoleTrade_TradeUploadThing.request put when player != null => PutUp(put),
                    RoleTrade_TradeSure.request sure when player != null => Agree(sure.sure),
                    RoleTrade_TradeStop.request when player != null => StopTrade(),
                    RoleTrade_TradeGetItemInfo.request look => new RoleTrade_TradeGetItemInfo.response { itemInfo = Other(trade => trade.Other(role).Items.GetValueOrDefault(look.index)) },
                    RoleTrade_TradeGetPetInfo.request look => new RoleTrade_TradeGetPetInfo.response { petInfo = Other(trade => trade.Other(role).Pets.GetValueOrDefault(look.index)) },
                    NewRoleWTask_UploadWtaskMarket.request publish when player != null => Publish(publish),
                    NewRoleWTask_GetWtaskMarketInfo.request board when player != null => Board(board),
                    NewRoleWTask_GetWtaskMarket.request take when player != null => new NewRoleWTask_GetWtaskMarket.response { isOK = Bounty(take.uniqueIndex, Take), uniqueIndex = take.uniqueIndex },
                    NewRoleWTask_FinishMarketWtask.request finish when player != null => new NewRoleWTask_FinishMarketWtask.response { isOK = Bounty(finish.uniqueIndex, Finish), uniqueIndex = finish.uniqueIndex },
                    NewRoleWTask_GiveUpMarketWtask.request giveUp when player != null => new NewRoleWTask_GiveUpMarketWtask.response { isOK = Bounty(giveUp.uniqueIndex, GiveUp), uniqueIndex = giveUp.uniqueIndex },
                    NewRoleWTask_GetGiveUpMarketWtask.request margin when player != null => new NewRoleWTask_GetGiveUpMarketWtask.response { isOK = Bounty(margin.uniqueIndex, Margin), uniqueIndex = margin.uniqueIndex },
                    NewRoleWTask_RestoreMarketWtask.request restore when player != null => new NewRoleWTask_RestoreMarketWtask.response { isOK = Bounty(restore.uniqueIndex, Restore), uniqueIndex = restore.uniqueIndex },
                    NewRoleWTask_GetMyHelpWtask.request when player != null => new NewRoleWTask_GetMyHelpWtask.response { isOK = true, list = Bounties(b => b.Publisher == player.rid && !b.Done && !b.Withdrawn) },
                    NewRoleWTask_GetMyDoWtask.request when player != null => new NewRoleWTask_GetMyDoWtask.response { isOK = true, list = Bounties(b => b.Taker == player.rid && b.Status == 1 && !b.Done) },
                    NewRoleWTask_GetMyHelpWtaskUpRecord.request when player != null => new NewRoleWTask_GetMyHelpWtaskUpRecord.response { isOK = true, list = Bounties(b => b.Publisher == player.rid) },
                    NewRoleWTask_GetMyHelpWtaskDoRecord.request when player != null => DoRecord(),
                    RoleTaskWTask_GetTaskUploadInfo.request => new RoleTaskWTask_GetTaskUploadInfo.response { list = new List<roleTaskMarketInfo>() },
                    _ => null,
                },
            };

            SprotoTypeBase BuyMall(ShopMall_BuyShopMallItem.request buy)
            {
                Data.ShopMallDefine row = Configs.GetShopMallByID(buy.shopMallId);
                bool ok = row != null && buy.itemNum > 0 && role.Room((row.goodsId, buy.itemNum)) && role.Pay(row.group, row.priceDefaultInit * buy.itemNum);
                if (ok) role.Give(row.goodsId, buy.itemNum);
                return new ShopMall_BuyShopMallItem.response { result = ok };
            }

            SprotoTypeBase BuyNpcShop(Npc_NpcInteract.request npc)
            {
                var args = Configs.GetNpcByID(npc.npcId)?.npcArgs;
                Data.npcArgs row = args != null && npc.npcArg.itemShopIndex >= 1 && npc.npcArg.itemShopIndex <= args.Count ? args[(int)npc.npcArg.itemShopIndex - 1] : null;
                if (row != null && npc.npcArg.itemBuyCount > 0 && role.Room((row.itemId, npc.npcArg.itemBuyCount)) && role.Pay((long)row.currency, row.price * npc.npcArg.itemBuyCount))
                    role.Give(row.itemId, npc.npcArg.itemBuyCount);
                return new Npc_NpcInteract.response();
            }

            SprotoTypeBase BuyOneKey(Item_oneKeyBuyItem.request buy)
            {
                var price = Configs.GetOneKeyBuyByID(buy.itemId)?.Info.SelectMany(i => new[] { (3L, i.stone), (2L, i.gold), (1L, i.denar), (8L, i.lockdenar) }).Where(p => p.Item2 > 0).ToList();
                bool ok = price != null && buy.itemNum > 0 && price.All(p => CanPay(p.Item1, p.Item2 * buy.itemNum)) && role.Room((buy.itemId, buy.itemNum));
                if (ok)
                {
                    foreach (var (currency, amount) in price) role.Pay(currency, amount * buy.itemNum);
                    role.Give(buy.itemId, buy.itemNum);
                }
                return new Item_oneKeyBuyItem.response { isOK = ok };
            }

            SprotoTypeBase Stall(Other_MyItemShopGoods.request stall)
            {
                ItemInfo item = null;
                bool ok = stall.action == 2 && stall.itemNum > 0 && role.Items.TryGetValue(stall.itemIndex, out item) && item.overlay >= stall.itemNum;
                var (list, up) = Stall(false, stall.action, stall.itemIndex, ok ? new Goods { ItemId = item.itemId, Num = stall.itemNum } : null, stall.currency, stall.price, stall.canCallPrice);
                return new Other_MyItemShopGoods.response { isUploadOk = up, itemList = list };
            }

            SprotoTypeBase PetStall(Other_MyPetShopGoods.request stall)
            {
                PetInfo pet = null;
                bool ok = stall.action == 2;
                lock (role.Pets) ok = ok && role.Pets.TryGetValue(stall.petIndex, out pet);
                var (list, up) = Stall(true, stall.action, stall.petIndex, ok ? new Goods { ItemId = pet.petId, Num = 1, Pet = pet } : null, stall.currency, stall.price, stall.canCallPrice);
                return new Other_MyPetShopGoods.response { isUploadOk = up, petList = list };
            }

            // A stall's step (1 list, 2 put the goods up, 3 take listing `index` down or, sold, take
            // its price) and the role's item or pet listings after it.
            (List<newshopGoodList>, bool) Stall(bool pets, long action, long index, Goods up, long currency, long price, bool canCallPrice)
            {
                bool ok = false;
                lock (game.goods)
                {
                    if (up != null && price > 0 && RoleState.Currency(currency) != null && (up.Pet != null ? TakePet(role, up.Pet.petIndex) : role.Take(up.ItemId, up.Num)))
                    {
                        up.Index = ++game.lastGoods;
                        up.SellerRid = player.rid;
                        up.Currency = currency;
                        up.Price = price;
                        up.CanCallPrice = canCallPrice;
                        up.OverTime = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeSeconds();
                        game.goods.Add(up);
                        ok = true;
                    }
                    Goods down = action == 3 ? game.goods.FirstOrDefault(g => g.SellerRid == player.rid && g.Index == index && (g.Pet != null) == pets) : null;
                    if (down != null && (down.BuyerRid != 0 || (down.Pet != null ? role.PetRoom() : role.Room((down.ItemId, down.Num)))))
                    {
                        game.goods.Remove(down);
                        if (down.BuyerRid != 0) role.Pay(down.Currency, -(down.Price - Tax(down)));
                        else if (down.Pet != null) GivePet(role, down.Pet);
                        else role.Give(down.ItemId, down.Num);
                    }
                    return (game.goods.Where(g => g.SellerRid == player.rid && (g.Pet != null) == pets).Select(g => new newshopGoodList
                    {
                        uniqueIndex = g.Index, overTime = g.OverTime, currency = g.Currency, price = g.Price, type = g.ItemId, itemNum = g.Num,
                        buyerRid = g.BuyerRid, isBuyed = g.BuyerRid != 0, getLastValue = g.BuyerRid != 0 ? g.Price - Tax(g) : 0,
                    }).ToList(), ok);
                }
            }

            // The tax on a listing's price: the newShopTax percent of its currency (in the put-up screen's
            // order: denar, lockDenar, gold, stone), rounded up.
            static long Tax(Goods g) => (g.Price * Configs.GetConfig().newShopTax[g.Currency switch { 1 => 0, 8 => 1, 2 => 2, _ => 3 }] + 99) / 100;

            // Takes the role's pet out of its pets (pushed as gone); false when it has none of that index.
            static bool TakePet(RoleState from, long petIndex)
            {
                lock (from.Pets) if (!from.Pets.Remove(petIndex)) return false;
                from.PushPets(new PetInfo { petIndex = petIndex, petId = -1 });
                return true;
            }

            // Gives the pet to the role under its next pet index, and pushes it.
            static void GivePet(RoleState to, PetInfo pet)
            {
                lock (to.Pets)
                {
                    pet.petIndex = to.Pets.Count == 0 ? 1 : to.Pets.Keys.Max() + 1;
                    to.Pets[pet.petIndex] = pet;
                }
                to.PushPets(pet);
            }

            // The listings still on sale of the price type (0: any currency).
            List<Goods> OnSale(long type, long priceType)
            {
                lock (game.goods) return game.goods.Where(g => g.BuyerRid == 0 && (g.Pet != null ? 2 : 1) == type && (priceType == 0 || g.Currency == priceType)).ToList();
            }

            // One page (from 1) of a list, and the number of pages (at least 1).
            static (List<T> page, long pages) Page<T>(List<T> all, long page, int size) =>
                (all.Skip((int)Math.Max(0, page - 1) * size).Take(size).ToList(), Math.Max(1, (all.Count + size - 1) / size));

            SprotoTypeBase GoodTypes(Other_GetNewShopBoothGoodType.request types)
            {
                Data.ShopBoothNameDefine booth = Configs.GetShopBoothNameByID((int)types.shopBoothNameId);
                string[] ids = booth != null && types.groupIndex > 0 && types.groupIndex <= booth.showGroupInfo.Count
                    ? booth.showGroupInfo[(int)types.groupIndex - 1].idList.Split(',').Select(id => id.Trim()).ToArray() : null;
                List<long> items = booth == null ? new List<long>() : OnSale(booth.groupType, types.priceType).Select(g => g.ItemId)
                    .Where(id => (ids == null || ids.Contains(id.ToString())) && (types.petImage == 0 || Configs.GetPetDataByID((int)types.petImage)?.PetId.Contains(id) == true)).Distinct().OrderBy(id => id).ToList();
                var (page, pages) = Page(items, types.page, 8);
                return new Other_GetNewShopBoothGoodType.response
                {
                    type = booth?.groupType ?? 0, goodId = page, page = Math.Max(1, types.page), maxPage = pages,
                    groupIndex = types.groupIndex, petImage = types.petImage, priceType = types.priceType,
                };
            }

            SprotoTypeBase Listings(Other_GetNewShopBoothGoodInfo.request info)
            {
                long.TryParse(info.extra, out long priceType);
                var (page, pages) = Page(OnSale(info.type, priceType).Where(g => g.ItemId == info.goodId).ToList(), info.page, 6);
                return new Other_GetNewShopBoothGoodInfo.response
                {
                    type = info.type, page = Math.Max(1, info.page), maxPage = pages,
                    newshopGoodInfo = page.Select(g => new newshopTypeListInfo
                    {
                        uniqueIndex = g.Index, overTime = g.OverTime, currency = g.Currency, price = g.Price, goodId = g.ItemId, goodNum = g.Num,
                        sellerRid = g.SellerRid, canCallPrice = g.CanCallPrice, level = g.Pet?.level ?? 0, trans = g.Pet?.trans ?? 0, petName = g.Pet?.name ?? "",
                    }).ToList(),
                };
            }

            SprotoTypeBase BuyGoods(Other_NewShopBuyGood.request buy)
            {
                Goods goods;
                RoleState seller;
                lock (game.goods)
                {
                    goods = game.goods.FirstOrDefault(g => g.Index == buy.uniqueIndex && g.SellerRid == buy.sellerRid && g.BuyerRid == 0);
                    if (goods == null || (goods.Pet == null ? !role.Room((goods.ItemId, goods.Num)) : !role.PetRoom()) || !role.Pay(goods.Currency, goods.Price)) return new Other_NewShopBuyGood.response { buyOk = false };
                    goods.BuyerRid = player.rid;
                    seller = Other(goods.SellerRid);
                    long time = Now();
                    long kind = goods.Pet != null ? 2 : 0;
                    game.records.Add(new Deal { Rid = player.rid, Type = 1 + kind, Time = time, Goods = goods, Other = seller?.Attr });
                    game.records.Add(new Deal { Rid = goods.SellerRid, Type = 2 + kind, Time = time, Goods = goods, Other = player });
                }
                if (goods.Pet != null) GivePet(role, goods.Pet);
                else role.Give(goods.ItemId, goods.Num);
                seller?.Online?.Push<Protocol.Other_NewShopSendRedTip>(new Other_NewShopSendRedTip.request { hasTip = true });
                return new Other_NewShopBuyGood.response { buyOk = true };
            }

            SprotoTypeBase Listing(Other_GetNewShopGoodByIndex.request one)
            {
                Goods goods;
                lock (game.goods) goods = game.goods.FirstOrDefault(g => g.Index == one.uniqueIndex);
                var answer = new Other_GetNewShopGoodByIndex.response { type = one.type };
                if (goods == null) return answer;
                (answer.currency, answer.price) = (goods.Currency, goods.Price);
                // A pet's card reads its petInfo, an item's its itemInfo (the other field left out).
                if (goods.Pet != null) answer.petInfo = goods.Pet;
                else answer.itemInfo = new ItemInfo { itemIndex = goods.Index, itemId = goods.ItemId, overlay = goods.Num, skillSave = new List<ItemSkillInfo>() };
                return answer;
            }

            // finishTime minutes from now, or the day's end for 0.
            static long Deadline(long minutes) => minutes > 0 ? Now() + minutes * 60 : new DateTimeOffset(DateTime.Today.AddDays(1)).ToUnixTimeSeconds();

            SprotoTypeBase Publish(NewRoleWTask_UploadWtaskMarket.request publish)
            {
                long[] stage = game.settings["wtask"].Select(l => RoleState.Fields(l).Select(long.Parse).ToArray()).FirstOrDefault(f => f[0] == publish.uniqueIndex);
                List<int> rates = Configs.GetConfig().checkRate;
                int rate = publish.rewardCurrency switch { 1 => 0, 2 => 1, 8 => 2, 3 => 3, _ => -1 };
                bool ok;
                lock (game.bounties)
                {
                    ok = stage != null && publish.realPrice > 0 && rate >= 0 && rate < rates.Count
                        && !game.bounties.Any(b => b.Publisher == player.rid && b.Stage == stage[0] && !b.Withdrawn && (!b.Done || Day(b.DoneDate) == Day(Now())))
                        && role.Pay(publish.rewardCurrency, publish.realPrice);
                    if (ok)
                    {
                        long fee = (publish.realPrice * rates[rate] + 99) / 100;
                        game.bounties.Add(new Bounty
                        {
                            Index = ++game.lastBounty, Publisher = player.rid, Stage = stage[0], Price = publish.realPrice, Currency = publish.rewardCurrency,
                            Margin = 2 * fee, Reward = publish.realPrice - fee, FinishTime = publish.finishTime, SelfDate = Deadline(publish.finishTime),
                            Needs = new List<newWtTaskInfothingInfo> { new newWtTaskInfothingInfo { type = 1, id = stage[1], num = stage[2], trans = 0, level = 0 } },
                        });
                    }
                }
                return new NewRoleWTask_UploadWtaskMarket.response { isOK = ok, uniqueIndex = publish.uniqueIndex };
            }

            SprotoTypeBase Board(NewRoleWTask_GetWtaskMarketInfo.request board)
            {
                List<Bounty> open;
                lock (game.bounties)
                    open = game.bounties.Where(b => b.Status == 0 && !b.Done && !b.Withdrawn && b.SelfDate > Now() && (board.rewardCurrency == 0 || b.Currency == board.rewardCurrency)).ToList();
                open = board.sortType switch
                {
                    1 => open.OrderByDescending(b => b.Reward).ToList(),
                    2 => open.OrderBy(b => b.Reward).ToList(),
                    3 => open.OrderByDescending(b => b.SelfDate).ToList(),
                    4 => open.OrderBy(b => b.SelfDate).ToList(),
                    _ => open,
                };
                long from = Math.Max(1, board.beginIndex);
                return new NewRoleWTask_GetWtaskMarketInfo.response
                {
                    isOK = true, allIndex = open.Count, beginIndex = board.beginIndex, lastIndex = board.lastIndex,
                    wtaskMarketInfo = open.Skip((int)from - 1).Take((int)Math.Max(0, board.lastIndex - from + 1)).Select(b => b.Info()).ToList(),
                };
            }

            List<WtaskMarketInfo> Bounties(Func<Bounty, bool> which)
            {
                lock (game.bounties) return game.bounties.Where(which).Select(b => b.Info()).ToList();
            }

            // Whether the role's daily task stage is on the board or taken from it (not to be locked
            // under the role's Tasks: Finish locks the publisher's under the board's lock).
            bool OnBoard(long stage)
            {
                lock (game.bounties) return game.bounties.Any(b => b.Publisher == player.rid && b.Stage == stage && !b.Done && !b.Withdrawn);
            }

            // Applies a step to the board's task of that index (under the board's lock); false when
            // there is none or the step does not apply.
            bool Bounty(long index, Func<Bounty, bool> step)
            {
                lock (game.bounties)
                {
                    Bounty bounty = game.bounties.FirstOrDefault(b => b.Index == index);
                    return bounty != null && step(bounty);
                }
            }

            bool Take(Bounty b)
            {
                if (b.Status != 0 || b.Done || b.Withdrawn || b.SelfDate <= Now() || !role.Pay(b.Currency, b.Margin)) return false;
                b.Status = 1;
                b.Taker = player.rid;
                b.OverDate = Deadline(b.FinishTime);
                return true;
            }

            bool Finish(Bounty b)
            {
                if (b.Status != 1 || b.Done || b.Taker != player.rid || b.OverDate <= Now()) return false;
                lock (role.Items)
                    if (b.Needs.Any(n => role.Held(n.id) < n.num)) return false;
                foreach (newWtTaskInfothingInfo need in b.Needs) role.Take(need.id, need.num);
                role.Pay(b.Currency, -(b.Reward + b.Margin));
                b.Done = true;
                b.DoneDate = Now();
                b.LastGet = b.Reward + b.Margin;
                RoleState publisher = Other(b.Publisher);
                lock (publisher.Tasks) publisher.DailyDone.Add(b.Stage);
                return true;
            }

            bool GiveUp(Bounty b)
            {
                if (b.Status != 1 || b.Done || b.Taker != player.rid) return false;
                b.Status = 2;
                b.GivenUp.Add((player.rid, b.Info()));
                return true;
            }

            bool Margin(Bounty b)
            {
                if (b.Status != 2 || b.Publisher != player.rid) return false;
                role.Pay(b.Currency, -b.Margin);
                b.Status = 0;
                b.Taker = 0;
                return true;
            }

            bool Restore(Bounty b)
            {
                if (b.Status != 0 || b.Done || b.Withdrawn || b.Publisher != player.rid) return false;
                role.Pay(b.Currency, -b.Price);
                b.Withdrawn = true;
                b.SelfDate = Now();
                return true;
            }

            SprotoTypeBase DoRecord()
            {
                lock (game.bounties)
                    return new NewRoleWTask_GetMyHelpWtaskDoRecord.response
                    {
                        isOK = true,
                        list = game.bounties.SelectMany(b => b.GivenUp.Where(g => g.Taker == player.rid).Select(g => g.Task)
                            .Concat(b.Taker == player.rid && b.Status == 1 ? new[] { b.Info() } : new WtaskMarketInfo[0])).ToList(),
                    };
            }

            // The role's trade, or null.
            Trade MyTrade()
            {
                lock (game.trades) return game.trades.GetValueOrDefault(player.rid);
            }

            RoleState Online(long rid)
            {
                lock (game.roles) return game.roles.TryGetValue(rid, out RoleState other) && other.Online != null ? other : null;
            }

            SprotoTypeBase AskTrade(long target)
            {
                Online(target)?.Online.Push<Protocol.RoleTrade_TradeRequestGet>(new RoleTrade_TradeRequestGet.request { requestRid = player.rid, requestName = player.name });
                return null;
            }

            SprotoTypeBase BeginTrade(long asker)
            {
                RoleState other = Online(asker);
                lock (game.trades)
                {
                    if (other == null || other == role || game.trades.ContainsKey(asker) || game.trades.ContainsKey(player.rid)) return null;
                    game.trades[asker] = game.trades[player.rid] = new Trade { Sides = new[] { other, role } };
                }
                other.Online.Push<Protocol.RoleTrade_TradeBegin>(new RoleTrade_TradeBegin.request { targetRid = player.rid, targetName = player.name });
                Push<Protocol.RoleTrade_TradeBegin>(new RoleTrade_TradeBegin.request { targetRid = other.Attr.rid, targetName = other.Attr.name });
                return null;
            }

            SprotoTypeBase PutUp(RoleTrade_TradeUploadThing.request put)
            {
                Trade trade = MyTrade();
                if (trade == null) return new RoleTrade_TradeUploadThing.response();
                int side = trade.Side(role);
                lock (trade)
                {
                    Dictionary<long, RoleTradeUploadInfo> goods = put.type == 2 ? trade.Pets[side] : trade.Items[side];
                    if (put.count <= 0) goods.Remove(put.index);
                    else if (put.type == 1 && role.Items.TryGetValue(put.index, out ItemInfo item) && item.itemStorge == (long)ItemStorge.BAG && put.count <= item.overlay)
                        goods[put.index] = new RoleTradeUploadInfo { id = item.itemId, count = put.count, index = put.index, level = 0, trans = 0 };
                    else if (put.type == 2 && role.Pets.TryGetValue(put.index, out PetInfo pet))
                        goods[put.index] = new RoleTradeUploadInfo { id = pet.petId, count = 1, index = put.index, level = pet.level, trans = pet.trans };
                    var itemList = new Dictionary<long, RoleTradeUploadInfo>(trade.Items[side]);
                    var petList = new Dictionary<long, RoleTradeUploadInfo>(trade.Pets[side]);
                    trade.Other(role).Online?.Push<Protocol.RoleTrade_TradeChangeThing>(new RoleTrade_TradeChangeThing.request { targetRid = player.rid, itemList = itemList, petList = petList });
                    return new RoleTrade_TradeUploadThing.response { itemList = itemList, petList = petList };
                }
            }

            SprotoTypeBase Agree(bool sure)
            {
                Trade trade = MyTrade();
                if (trade == null) return null;
                RoleState other = trade.Other(role);
                bool both;
                lock (trade)
                {
                    trade.Sure[trade.Side(role)] = sure;
                    both = trade.Sure[0] && trade.Sure[1];
                }
                other.Online?.Push<Protocol.RoleTrade_TradeSureSend>(new RoleTrade_TradeSureSend.request { sure = sure, targetRid = player.rid });
                if (!both) return null;
                lock (game.trades)
                {
                    if (game.trades.GetValueOrDefault(player.rid) != trade) return null;
                    game.trades.Remove(player.rid);
                    game.trades.Remove(other.Attr.rid);
                }
                bool room = trade.Sides.Select((side, i) => side.Room(trade.Items[1 - i].Values.Select(t => (t.id, t.count)).ToArray()) && side.PetRoom(trade.Pets[1 - i].Count - trade.Pets[i].Count)).ToArray().All(r => r);
                if (room) foreach (RoleState side in trade.Sides)
                    side.Online?.Push<Protocol.RoleTrade_TradeHandleing>(new RoleTrade_TradeHandleing.request { stauts = 1, targetName = trade.Other(side).Attr.name });
                for (int from = 0; room && from < 2; from++)
                {
                    RoleState giver = trade.Sides[from], taker = trade.Sides[1 - from];
                    foreach (RoleTradeUploadInfo item in trade.Items[from].Values)
                        if (giver.InBag(item.index) is ItemInfo held && giver.TakeFrom(held, item.count)) taker.Give(held.itemId, item.count, held);
                    foreach (RoleTradeUploadInfo pet in trade.Pets[from].Values)
                    {
                        PetInfo moved;
                        lock (giver.Pets) moved = giver.Pets.GetValueOrDefault(pet.index);
                        if (moved != null && TakePet(giver, pet.index)) GivePet(taker, moved);
                    }
                }
                foreach (RoleState side in trade.Sides)
                    side.Online?.Push<Protocol.RoleTrade_TradeHandleing>(new RoleTrade_TradeHandleing.request { stauts = 2, targetName = trade.Other(side).Attr.name });
                return null;
            }

            SprotoTypeBase StopTrade()
            {
                Trade trade = MyTrade();
                if (trade == null) return null;
                RoleState other = trade.Other(role);
                lock (game.trades)
                {
                    game.trades.Remove(player.rid);
                    game.trades.Remove(other.Attr.rid);
                }
                other.Online?.Push<Protocol.RoleTrade_TradeStopSend>(new RoleTrade_TradeStopSend.request { targetRid = player.rid });
                return null;
            }

            // Something of the other side of the role's trade, or null.
            T Other<T>(Func<Trade, T> get) where T : class
            {
                Trade trade = player == null ? null : MyTrade();
                return trade == null ? null : get(trade);
            }

            static string Day(long time) => DayOf(time).ToString("yyyy-MM-dd");

            SprotoTypeBase RecordDays(Other_NewShopGetRecordDate.request days)
            {
                lock (game.goods)
                    return new Other_NewShopGetRecordDate.response
                    {
                        type = days.type,
                        dateList = game.records.Where(r => r.Rid == player.rid && (r.Type + 1) / 2 == days.type).Select(r => Day(r.Time)).Distinct().ToList(),
                    };
            }

            SprotoTypeBase Records(Other_NewShopGetRecord.request records)
            {
                lock (game.goods)
                    return new Other_NewShopGetRecord.response
                    {
                        type = records.type,
                        newshopRecordInfoList = game.records.Where(r => r.Rid == player.rid && r.Type == records.type && Day(r.Time) == records.dateStr).Select(r => new newshopRecordInfo
                        {
                            uniqueIndex = r.Goods.Index, time = r.Time, currency = r.Goods.Currency, price = r.Goods.Price, goodNum = r.Goods.Num, goodId = r.Goods.ItemId,
                            getRid = r.Other?.rid ?? 0, name = player.name, getName = r.Other?.name ?? "",
                        }).ToList(),
                    };
            }

            SprotoTypeBase Prices(Other_NewShopGetItemPriceRecord.request prices)
            {
                List<Goods> sold;
                lock (game.goods) sold = game.records.Where(r => r.Type == 2 && r.Goods.ItemId == prices.itemId && r.Goods.Currency == prices.currecy).Select(r => r.Goods).ToList();
                return new Other_NewShopGetItemPriceRecord.response
                {
                    itemId = prices.itemId, currecy = prices.currecy, allNum = sold.Sum(g => g.Num), allPrice = sold.Sum(g => g.Price),
                    lowPrice = sold.Count == 0 ? 0 : sold.Min(g => g.Price / g.Num),
                };
            }
        }

        // A listing of the exchange; sold once BuyerRid is set.
        class Goods
        {
            public long Index, SellerRid, ItemId, Num, Currency, Price, OverTime, BuyerRid;
            public bool CanCallPrice;
            public PetInfo Pet;
        }

        // One side of a deal of the exchange: Rid bought (Type 1) or sold (2) the goods from or to Other.
        class Deal
        {
            public long Rid, Type, Time;
            public Goods Goods;
            public RoleAttr Other;
        }

        // A task of the bounty board: a publisher's daily task stage; Status 0 on the board, 1 taken, 2
        // given up by its taker (until the publisher gets the margin); GivenUp keeps the task as each
        // taker that gave it up left it, for its log.
        class Bounty
        {
            public long Index, Publisher, Stage, Price, Currency, Margin, Reward, FinishTime, SelfDate, OverDate, Status, Taker, DoneDate, LastGet;
            public bool Done, Withdrawn;
            public List<newWtTaskInfothingInfo> Needs;
            public readonly List<(long Taker, WtaskMarketInfo Task)> GivenUp = new List<(long, WtaskMarketInfo)>();

            public WtaskMarketInfo Info() => new WtaskMarketInfo
            {
                uniqueIndex = Index, rid = Publisher, realPrice = Price, rewardCurrency = Currency, taxReward = Reward, finishTime = FinishTime,
                needList = Needs, MarginCurrecy = Currency, MarginValue = Margin, overDate = OverDate, status = Status, selfDate = SelfDate, isDone = Done,
                ddDate = Done ? DoneDate : SelfDate, lastGetPrice = LastGet,
            };
        }

        // A trade between two roles: what each side (0, 1) has put up, by itemIndex and petIndex, and
        // whether it agreed.
        class Trade
        {
            public RoleState[] Sides;
            public readonly Dictionary<long, RoleTradeUploadInfo>[] Items = { new Dictionary<long, RoleTradeUploadInfo>(), new Dictionary<long, RoleTradeUploadInfo>() };
            public readonly Dictionary<long, RoleTradeUploadInfo>[] Pets = { new Dictionary<long, RoleTradeUploadInfo>(), new Dictionary<long, RoleTradeUploadInfo>() };
            public readonly bool[] Sure = new bool[2];

            public int Side(RoleState role) => Sides[0] == role ? 0 : 1;
            public RoleState Other(RoleState role) => Sides[1 - Side(role)];
        }

        // The trades going on, by the rid of each of their roles.
        readonly Dictionary<long, Trade> trades = new Dictionary<long, Trade>();
        readonly List<Bounty> bounties = new List<Bounty>();
        long lastBounty;
        readonly List<Goods> goods = new List<Goods>();
        readonly List<Deal> records = new List<Deal>();
        long lastGoods;

        partial class RoleState
        {
            // The RoleAttr field of a currency code.
            public static PropertyInfo Currency(long type) => typeof(RoleAttr).GetProperty(type switch { 1 => "denar", 2 => "gold", 3 => "stone", 8 => "lockDenar", _ => "none" });

            // Takes amount of the currency (a negative amount gives) and pushes the new sum; false,
            // taking nothing, when the role holds less.
            public bool Pay(long type, long amount)
            {
                PropertyInfo field = Currency(type);
                if (field == null) return false;
                lock (this)
                {
                    long now = (long)field.GetValue(Attr);
                    if (now < amount) return false;
                    field.SetValue(Attr, now - amount);
                    var changed = new RoleAttr { rid = Attr.rid };
                    field.SetValue(changed, now - amount);
                    Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                }
                return true;
            }
        }
    }
}
