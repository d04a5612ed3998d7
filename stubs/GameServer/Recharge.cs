// Part of the game server stand-in (Game.cs): recharge, VIP and month cards, ranking, notifications,
// buffs and currency.
// Recharge: a role's cash points (RoleAttr.cashPoint) are what its paid billing orders bought. The
// billing here is a stand-in that is never paid: Other_RechargeCashUrl (UIPayNT) and ReCharge_SetPayPalPay
// / ReCharge_SetPayerMax (UIPayChoose) open an order for the amount asked and answer its payment page,
// http://127.0.0.1:<port>/pay/<order>?... (Billing, served by Program.cs), which answers "unpaid";
// Credit, the billing's notice of a paid order, is called by nothing here but a test. Cash points buy
// the TradeReCharge rows (ReCharge_rechargeAction, or Other_BuyRechargeItem): the price off cashPoint
// (refused with message 71263 when short), the row's reward (a currency or an item) and card (the month
// card 30 days, the quarter card 90 more from now or from its end), and the price counted as recharged:
// rechargeDenar, the day's total and the VIP experience (setup.rmb of Vip row 1 a cash point; the VIP
// level is the last Vip row whose need.needExp it reaches). A month card bought is announced to every
// online role (Chat_PushMsg, system channel, isRoll). Claims, each once (once a day for the cards, the
// day's tiers and the VIP reward) and told by a system tip (Other_SystemTip): the month and quarter
// cards' daily reward (Config.monthCard / jiCard), the first recharge's (Config.firstRechargeItem, after
// a recharge), the top-up tiers' (ReCharge rows reached by rechargeDenar: ReCharge_GetAddChargeReward),
// the day's tiers' (ReChargeEveryDay rows reached by the day's total: ReCharge_rechargeEveryGetReward,
// action 1 asks, 2 claims), the VIP level's (Role_Vip) and, while both cards last, their gift
// (Config.yearMonthCardExtra: NewRole_MonthJiCardExtraGift, type 1 asks, 2 claims; status 1 to claim,
// 2 claimed, 3 not both cards). Each change is pushed as Role_RoleInfo. A purchase or claim whose items
// the bag can't take is refused first (nothing paid or claimed; the full-bag tip, RoleState.Room).
// Recharge ranking: the week's period (Monday to Monday) and the roles by what they recharged in it.
// Pet ranking: NewRank_NewRankUploadPet puts a copy of one of the role's pets on the ranking of its
// image (a pet already there is replaced), NewRank_GetNewRankInfo lists a ranking by the pets' score,
// Rank_GetRankDetailInfo answers a listed pet. Melee MVPs: the period of the settings' melee (Social.cs)
// once a role joined it, "begin-over", and its MVP, the role with the most won fights and damage (as
// its newspaper has it), once MVP in the period.
// Buffs: a new role's buffs are the settings' lines "buff = RoleBuff id | seconds it lasts (-1: for
// good)" (RoleAttr.newRolebuffs).
using System;
using System.Collections.Generic;
using System.Linq;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class RoleState
        {
            // What the role recharged (cash points spent on TradeReCharge rows), with when.
            public readonly List<(long Time, long Price)> Recharges = new List<(long, long)>();
            // The day's tiers claimed today (ReChargeEveryDay IDs) and that day.
            public readonly List<long> DayTiersGot = new List<long>();
            public DateTime DayTiersDay;
            // The last day the gift of both cards was claimed.
            public DateTime CardsGiftDay;
        }

        // The billing stand-in's orders: the role that opened one and its amount. None is ever paid here.
        readonly List<(long Rid, long Num)> orders = new List<(long, long)>();
        // The pets uploaded to the rankings: their owner and a copy of the pet as it was uploaded.
        readonly List<(RoleState Owner, PetInfo Pet, long Date)> rankedPets = new List<(RoleState, PetInfo, long)>();

        // The day of a time as the client counts days (Timer.ConvertUnixTimeToDateTime: UTC+8).
        static DateTime DayOf(long unixTime) => DateTimeOffset.FromUnixTimeSeconds(unixTime).ToOffset(TimeSpan.FromHours(8)).Date;

        // A new order's payment page on this server's HTTP port.
        string Order(long rid, long num)
        {
            lock (orders)
            {
                orders.Add((rid, num));
                return "http://127.0.0.1:" + settings["port"].First() + "/pay/" + orders.Count + "?num=" + num;
            }
        }

        // The payment page of an order (Program.cs: /pay/<order>): it is not paid, as no order is here.
        internal string Billing(string order)
        {
            lock (orders)
                return long.TryParse(order, out long n) && n >= 1 && n <= orders.Count ? "order " + n + ": " + orders[(int)n - 1].Num + " unpaid" : null;
        }

        // The billing's notice that an order of the role was paid: its cash points go up by cashPoints.
        // Only a test calls it.
        public void Credit(long rid, long cashPoints)
        {
            RoleState role;
            lock (roles) role = roles[rid];
            lock (role)
            {
                role.Attr.cashPoint += cashPoints;
                role.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = rid, cashPoint = role.Attr.cashPoint } });
            }
        }

        // Monday 00:00 of this week (UTC+8), the recharge ranking's period starting then.
        static long WeekStart()
        {
            DateTime today = DayOf(Now());
            return new DateTimeOffset(today.AddDays(-(((int)today.DayOfWeek + 6) % 7)), TimeSpan.FromHours(8)).ToUnixTimeSeconds();
        }

        partial class Connection
        {
            Group Recharge() => new Group
            {
                Seed = role =>
                {
                    role.Attr.cashPoint = 0;
                    role.Attr.rechargeDenar = 0;
                    role.Attr.firstReChargeReward = false;
                    role.Attr.monthCardTime = 0;
                    role.Attr.lastMonthCardGet = 0;
                    role.Attr.jiCardTime = 0;
                    role.Attr.lastJiCardGet = 0;
                    role.Attr.addRechargeGetList = new List<long>();
                    role.Attr.vip = new RoleAttr.vipListInfo { level = 0, exp = 0, date = 0 };
                    role.Attr.newRolebuffs = game.settings["buff"].Select(RoleState.Fields)
                        .Select(b => new newRolebuffs { buffId = long.Parse(b[0]), buffOverTime = b[1] == "-1" ? -1 : Now() + long.Parse(b[1]) })
                        .ToDictionary(b => b.buffId);
                },
                Answer = request =>
                {
                    if (player == null) return null;
                    lock (role) return RechargeAnswer(request);
                },
            };

            // The recharge, VIP, card and ranking requests (under the lock of the role).
            SprotoTypeBase RechargeAnswer(SprotoTypeBase request)
            {
                switch (request)
                {
                    case Other_RechargeCashUrl.request cash:
                        if (cash.num <= 0) return Tip(new Other_RechargeCashUrl.response { payMode = cash.payMode }, 23030);
                        long mode = cash.payMode == (long)UIPayPlatformType.WeiXin ? (long)TradeType.WXSM : cash.payMode == (long)UIPayPlatformType.ZFB ? (long)TradeType.AlipayFastPay : (long)TradeType.Cash;
                        return new Other_RechargeCashUrl.response { url = game.Order(player.rid, cash.num), payMode = mode };
                    case ReCharge_SetPayPalPay.request paypal when Configs.GetNewReChargeNomalByID(paypal.id) is Data.NewReChargeNomalDefine pack:
                        return new ReCharge_SetPayPalPay.response { isOK = true, id = pack.ID, url = game.Order(player.rid, pack.price) };
                    case ReCharge_SetPayerMax.request payerMax when Configs.GetNewReChargeNomalByID(payerMax.id) is Data.NewReChargeNomalDefine pack:
                        return new ReCharge_SetPayerMax.response { isOK = true, id = pack.ID, currency = payerMax.currency, url = game.Order(player.rid, pack.price) };
                    case ReCharge_rechargeAction.request buy:
                        return new ReCharge_rechargeAction.response { isOK = Buy(buy.rechargeId), rechargeId = buy.rechargeId };
                    case Other_BuyRechargeItem.request buy:
                        return new Other_BuyRechargeItem.response { isOK = Buy(buy.tradeId) };
                    case ReCharge_GetMonthCardReward.request:
                        CardReward(player.monthCardTime, player.lastMonthCardGet, Configs.GetConfig().monthCard, (attr, now) => attr.lastMonthCardGet = player.lastMonthCardGet = now);
                        return null;
                    case ReCharge_GetJiCardReward.request:
                        CardReward(player.jiCardTime, player.lastJiCardGet, Configs.GetConfig().jiCard, (attr, now) => attr.lastJiCardGet = player.lastJiCardGet = now);
                        return null;
                    case ReCharge_GetFirstReChargeReward.request:
                        if (player.firstReChargeReward) SystemTip(23023);
                        else if (player.rechargeDenar == 0 && player.monthCardTime == 0 && player.jiCardTime == 0) SystemTip(23026);
                        else if (Room(Configs.GetConfig().firstRechargeItem, r => r.itemId, r => r.itemNum))
                        {
                            foreach (Data.familyBattleReward reward in Configs.GetConfig().firstRechargeItem) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.itemNum);
                            player.firstReChargeReward = true;
                            PushAttr(new RoleAttr { rid = player.rid, firstReChargeReward = true });
                            SystemTip(23024);
                        }
                        return null;
                    case NewRole_MonthJiCardExtraGift.request gift:
                        long now = Now();
                        bool both = player.monthCardTime > now && player.jiCardTime > now;
                        if (gift.type == 2 && both && role.CardsGiftDay != DayOf(now) && Room(Configs.GetConfig().yearMonthCardExtra, r => r.itemId, r => r.itemNum))
                        {
                            foreach (Data.familyBattleReward reward in Configs.GetConfig().yearMonthCardExtra) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.itemNum);
                            role.CardsGiftDay = DayOf(now);
                            SystemTip(23024);
                        }
                        return new NewRole_MonthJiCardExtraGift.response { isOK = true, type = gift.type, status = !both ? 3 : role.CardsGiftDay == DayOf(now) ? 2 : 1 };
                    case Role_Vip.request:
                        Data.VipDefine level = Configs.GetVipByID(player.vip.level);
                        if (level == null) SystemTip(23022);
                        else if (player.vip.date == DayOf(Now()).Day) SystemTip(23023);
                        else if (Room(level.reward, r => r.itemId, r => r.itemNum))
                        {
                            foreach (Data.viprequireInfo reward in level.reward) Give(0, 0, reward.itemId, reward.itemNum);
                            player.vip.date = DayOf(Now()).Day;
                            PushAttr(new RoleAttr { rid = player.rid, vip = player.vip });
                            SystemTip(23024);
                        }
                        return new Role_Vip.response();
                    case ReCharge_GetAddChargeReward.request tier:
                        Data.ReChargeDefine reached = Configs.ReCharge.Find(r => r.ID == tier.getId && r.needRechargeDenar <= player.rechargeDenar && !player.addRechargeGetList.Contains(r.ID));
                        if (reached == null || !Room(reached.items, r => r.itemId, r => r.num)) return new ReCharge_GetAddChargeReward.response { isOK = false };
                        foreach (Data.ReChargeReward reward in reached.items) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.num);
                        player.addRechargeGetList.Add(reached.ID);
                        PushAttr(new RoleAttr { rid = player.rid, addRechargeGetList = player.addRechargeGetList });
                        return new ReCharge_GetAddChargeReward.response { isOK = true };
                    case ReCharge_rechargeEveryGetReward.request day:
                        long today = Today();
                        if (day.action == 2 && Configs.ReChargeEveryDay.Find(r => r.ID == day.Id && r.ID <= today && !role.DayTiersGot.Contains(r.ID)) is Data.ReChargeEveryDayDefine dayTier && Room(dayTier.items, r => r.itemId, r => r.num))
                        {
                            foreach (Data.ReChargeEReward reward in dayTier.items) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.num);
                            role.DayTiersGot.Add(dayTier.ID);
                        }
                        return new ReCharge_rechargeEveryGetReward.response { isOK = true, action = day.action, Id = day.Id, rechargeMoneryEvery = today, rechargeEveryDayGetList = role.DayTiersGot.ToList() };
                    case RechargeRankProtocl_GetRankDateList.request:
                        long week = WeekStart();
                        return new RechargeRankProtocl_GetRankDateList.response
                        {
                            isOK = true,
                            list = new List<RechargeRankProtocl_GetRankDateList.response.RankDateInfo> { new RechargeRankProtocl_GetRankDateList.response.RankDateInfo { beginDate = week, overDate = week + 7 * 86400, setFlg = false } },
                        };
                    case RechargeRankProtocl_GetRechargeRankInfo.request rank:
                        return new RechargeRankProtocl_GetRechargeRankInfo.response { isOK = true, list = RechargeRank(rank.overDate - 7 * 86400, rank.overDate) };
                    case NewRank_GetRandPkMvpRankDateInfo.request:
                        var periods = new List<string>();
                        if (game.Melee is MeleeState held) lock (held) if (held.Records.Count > 0) periods.Add(held.Begin + "-" + held.Over);
                        return new NewRank_GetRandPkMvpRankDateInfo.response { dateList = periods };
                    case NewRank_GetRandPkMvpRankInfo.request mvps:
                        var mvpList = new List<NewRank_GetRandPkMvpRankInfo.response.getRandPkMvpRankInfo>();
                        if (game.Melee is MeleeState melee && mvps.dateStr == melee.Begin + "-" + melee.Over)
                            lock (melee)
                                if (melee.Records.OrderByDescending(j => j.roleWinNum).ThenByDescending(j => j.damage).FirstOrDefault() is RandomPkRec_RandomPkPaper.response.roleFightInfo best)
                                {
                                    RoleAttr mvp;
                                    lock (game.roles) mvp = game.roles[best.rid].Attr;
                                    mvpList.Add(new NewRank_GetRandPkMvpRankInfo.response.getRandPkMvpRankInfo
                                    {
                                        rid = best.rid, name = best.roleName, guildName = best.roleGuildName ?? "", mvpTimes = 1, allDamge = best.damage, imageId = mvp.imageId, ridePetImage = mvp.ridePetImage,
                                    });
                                }
                        return new NewRank_GetRandPkMvpRankInfo.response { rankList = mvpList };
                    case NewRank_NewRankUploadPet.request upload:
                        PetInfo pet;
                        lock (role.Pets) role.Pets.TryGetValue(upload.petIndex, out pet);
                        if (pet == null) return new NewRank_NewRankUploadPet.response { isOK = false, petIndex = upload.petIndex, uploadType = upload.uploadType };
                        lock (game.rankedPets)
                        {
                            game.rankedPets.RemoveAll(r => r.Owner == role && r.Pet.petIndex == pet.petIndex);
                            var bytes = new SprotoStream();
                            pet.encode(bytes);
                            var copy = new PetInfo(bytes.ToArray());
                            copy.uniqueIndex = player.rid * 1000 + pet.petIndex;
                            game.rankedPets.Add((role, copy, Now()));
                        }
                        SystemTip(23027);
                        return new NewRank_NewRankUploadPet.response { isOK = true, petIndex = upload.petIndex, uploadType = upload.uploadType };
                    case NewRank_GetNewRankInfo.request ranking:
                        lock (game.rankedPets)
                            return new NewRank_GetNewRankInfo.response
                            {
                                rankType = ranking.rankType, imageId = ranking.imageId,
                                rankList = game.rankedPets.Where(r => r.Pet.imageId == ranking.imageId).OrderByDescending(r => r.Pet.score)
                                    .Select((r, i) => new newRankGetInfo { id = i + 1, score = r.Pet.score, date = r.Date, name = r.Owner.Attr.name, rid = r.Owner.Attr.rid, uniqueIndex = r.Pet.uniqueIndex }).ToList(),
                            };
                    case Rank_GetRankDetailInfo.request detail:
                        lock (game.rankedPets)
                        {
                            var shown = game.rankedPets.FirstOrDefault(r => r.Owner.Attr.rid == detail.showRid && r.Pet.uniqueIndex == detail.showPetUniqueIndex);
                            return shown.Pet == null ? new Rank_GetRankDetailInfo.response() : new Rank_GetRankDetailInfo.response { roleAttr = new RoleAttr { rid = shown.Owner.Attr.rid, name = shown.Owner.Attr.name }, petInfo = shown.Pet };
                        }
                }
                return null;
            }

            // A TradeReCharge row bought with cash points (see the header); false, with the code's own
            // refusal, when there is no such row or the role has too few.
            bool Buy(long id)
            {
                Data.TradeReChargeDefine row = Configs.GetTradeReChargeByID(id);
                long price = row == null ? 0 : (long)Math.Ceiling(row.price);
                if (row == null || player.cashPoint < price)
                {
                    SystemTip(71263);
                    return false;
                }
                if (!Room(row.reward, r => r.itemId, r => r.itemNum)) return false;
                long now = Now();
                player.cashPoint -= price;
                player.rechargeDenar += price;
                role.Recharges.Add((now, price));
                player.vip.exp += price * (Configs.GetVipByID(1)?.setup.rmb ?? 0);
                player.vip.level = Configs.Vip.Where(v => v.need.needExp <= player.vip.exp).Select(v => v.ID).DefaultIfEmpty(0).Max();
                var changed = new RoleAttr { rid = player.rid, cashPoint = player.cashPoint, rechargeDenar = player.rechargeDenar, vip = player.vip };
                if (row.isMonthCard) changed.monthCardTime = player.monthCardTime = Math.Max(now, player.monthCardTime) + 30 * 86400;
                if (row.isJiCard) changed.jiCardTime = player.jiCardTime = Math.Max(now, player.jiCardTime) + 90 * 86400;
                PushAttr(changed);
                foreach (Data.rechargeReward reward in row.reward) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.itemNum);
                SystemTip(23020, price.ToString());
                if (row.isMonthCard)
                {
                    var roll = new Chat_PushMsg.request
                    {
                        channelType = (long)ChannelType.SYSTEM, isRoll = true, timeStamp = now, roleAttr = new RoleAttr { rid = 0, name = "" },
                        newMsg = new Chat_PushMsg.request.newMsgInfo { languageId = 23021, paraList = new List<SpecilPara> { new SpecilPara { type = SpecilParaType.STRING, para = player.name } } },
                    };
                    Connection[] all;
                    lock (game.online) all = game.online.ToArray();
                    foreach (Connection c in all) c.Push<Protocol.Chat_PushMsg>(roll);
                }
                return true;
            }

            // A card's daily reward: while the card lasts, once a day.
            void CardReward(long until, long lastGot, List<Data.cardReward> rewards, Action<RoleAttr, long> got)
            {
                long now = Now();
                if (until <= now) SystemTip(23025);
                else if (lastGot != 0 && DayOf(lastGot) == DayOf(now)) SystemTip(23023);
                else if (Room(rewards, r => r.itemId, r => r.itemNum))
                {
                    foreach (Data.cardReward reward in rewards) Give(reward.currencyType, reward.currencyValue, reward.itemId, reward.itemNum);
                    var changed = new RoleAttr { rid = player.rid };
                    got(changed, now);
                    PushAttr(changed);
                    SystemTip(23024);
                }
            }

            // What the role recharged today (the day's tiers start again each day).
            long Today()
            {
                DateTime today = DayOf(Now());
                if (role.DayTiersDay != today)
                {
                    role.DayTiersDay = today;
                    role.DayTiersGot.Clear();
                }
                return role.Recharges.Where(r => DayOf(r.Time) == today).Sum(r => r.Price);
            }

            // The roles by what they recharged from begin to over, the most first.
            List<RechargeRankProtocl_GetRechargeRankInfo.response.rechargeRankInfo> RechargeRank(long begin, long over)
            {
                RoleState[] all;
                lock (game.roles) all = game.roles.Values.ToArray();
                return all.Select(r => { lock (r) return (r.Attr, Price: r.Recharges.Where(x => x.Time >= begin && x.Time < over).Sum(x => x.Price)); })
                    .Where(r => r.Price > 0).OrderByDescending(r => r.Price)
                    .Select(r => new RechargeRankProtocl_GetRechargeRankInfo.response.rechargeRankInfo { rid = r.Attr.rid, price = r.Price, name = r.Attr.name, imageId = r.Attr.imageId, ridePetImage = r.Attr.ridePetImage })
                    .ToList();
            }

            // A reward: its currency (PilyerCurrenyTpye, the codes of RoleState.Currency) added to the role's and pushed, or its item into the bag.
            void Give(long currencyType, long value, long itemId, long num)
            {
                if (itemId > 0) role.Give(itemId, Math.Max(1, num));
                role.Pay(currencyType, -value);
            }

            // Whether the bag takes the rewards' items as Give gives them; when not, the full-bag tip.
            bool Room<T>(IEnumerable<T> rewards, Func<T, long> itemId, Func<T, long> num) =>
                role.Room(rewards.Where(r => itemId(r) > 0).Select(r => (itemId(r), Math.Max(1, num(r)))).ToArray());

            void PushAttr(RoleAttr changed) => Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });

            // A message of the language table in the role's roll tips (and chat strip).
            void SystemTip(long lanId, params string[] paras)
            {
                var tip = new Other_SystemTip.request { lanID = lanId };
                if (paras.Length > 0) tip.paraList = paras.ToList();
                Push<Protocol.Other_SystemTip>(tip);
            }

            T Tip<T>(T response, long lanId)
            {
                SystemTip(lanId);
                return response;
            }
        }
    }
}
