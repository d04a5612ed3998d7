// Part of the game server stand-in (Game.cs): friends, mail and role messages, guilds, manor wars, melee.
// Mail: a new role gets a mail for each settings line "mail = title | text | sender | item id | count"
// (the item part optional), expiring 30 days on. Email_NewEmailInfo answers a page of the role's mails
// (MailsAPage a page, allPage at least 1, allNum its unread mails); with extra it first gives the
// attachments of that mail (-1: of every mail) into the bag (RoleState.Give) and marks them taken (those
// the bag can't take stay), with isDelete it first deletes that mail (-9999: every mail).
// Email_ReadEmail marks the mail read. At login Email_EmailInfo pushes the role's mails.
// Role messages: a request one role leaves for another (RoleState.LeaveMessage: guild, PvP, team, friend,
// trade) is pushed to it as Other_SendRoleMessageToClient; Other_GetRoleMessageTip answers which kinds
// each logged-in role of the account holds, Other_GetRoleMessage those of one kind (for targetRid, else the role itself), and
// Other_HandleRoleMessage takes the message away and does what agreeing or refusing it does.
// A new role's RoleAttr gets its account's uid (the friends' and mail's identity).
// Guilds (NewGuild_*): created (a free name), listed by pages, joined by asking (the leader and elders
// told how many ask, NewGuild_SendGuildApplyRoleNum) and the leader's or an elder's approval (or at once
// when the guild takes all), its members and their posts, tenet, badge, leaving (the leader's disbands);
// a member's guildId, guildName and manorPost are pushed (Role_RoleInfo) as they change.
// Manors: the settings' "manor =" lines. NewGuild_NewGuildManorInfo answers their holders,
// NewGuild_NewGuildWarInfo each one's next war for the role's guild (both the war a sign-up set, else the
// next of the manor's times in Config manorFight), NewGuild_NewGuildWarp signs the guild
// up and takes the role to the war map (NewManor_SendManorFightStatus there); the war starts its seconds
// after the first sign-up: the roles of its guilds on its map fight (Battle.cs) two by two, the guild with
// the most won fights holds the manor and the war's newspaper (Other_GetManorFightNewspaper*) is told to
// every online role (Other_SendManorFightNewspaper). Other_getFamilyBattleInfo lists the war's guilds.
// UIFamilyVideo: Other_GetManorFightGuildInfoList and Other_GetManorFightBattleList answer the war going on
// (its guilds, its fights), Other_GetManorFightVideos a manor's wars' fights by date (their replays).
// Melee (RandomPkRec_*): the settings' "melee =" line; joining while it is open takes the role to its
// map, where each round pairs the joined roles standing there for a fight; its newspaper counts each
// one's won fights and damage, its reruns are those fights' replays.
using System;
using System.Collections.Generic;
using System.Linq;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        // An account's friends, strangers and blacklist (by uid: the friends' and the new mail's identity), and
        // the letters between accounts (to a friend, or to a stranger).
        class MailBox
        {
            public readonly HashSet<long> Friends = new HashSet<long>(), Strangers = new HashSet<long>(), Black = new HashSet<long>();
            // The name and head the account shows its friends (UIChatSet), its role's until changed.
            public string Name;
            public long HeadId;
        }

        class Letter
        {
            public long From, To;
            public bool Stranger;
            public NewEmailfMsgInfo Msg;
            // The items and pets sent with it, by their uniqueIndex, until the other takes them.
            public readonly Dictionary<long, ItemInfo> Items = new Dictionary<long, ItemInfo>();
            public readonly Dictionary<long, PetInfo> Pets = new Dictionary<long, PetInfo>();
        }

        readonly Dictionary<long, MailBox> mailBoxes = new Dictionary<long, MailBox>();
        readonly List<Letter> letters = new List<Letter>();
        long lastLetter;

        MailBox BoxOf(long uid) => mailBoxes.TryGetValue(uid, out MailBox box) ? box : mailBoxes[uid] = new MailBox();

        // The account's role that speaks for it: the one online, else the last one that was.
        RoleState Persona(long uid)
        {
            lock (roles) return roles.Values.Where(r => r.Attr.uid == uid).OrderByDescending(r => r.Online != null).FirstOrDefault();
        }

        // A guild: its members (rids, the leader first; each member's post is its RoleAttr.manorPost: 1
        // leader, 2 elder, 3 member) and the roles asking to join.
        class GuildState
        {
            public long Id, Sprite, Created;
            public string Name, Declar, Icon;
            public bool AutoRecive;
            public readonly List<long> Members = new List<long>(), Applicants = new List<long>();
        }

        readonly List<GuildState> guilds = new List<GuildState>();
        long lastGuild;

        // A manor of the settings ("manor = manor id | fighters a side | seconds from a guild's sign-up to
        // its war | war map | x | y"): the guild holding it, the guilds signed up for its next war (when it
        // starts, War, 0 for none) and the newspapers of its wars.
        class ManorState
        {
            public long Id, Mode, Delay, Map, X, Y, Holder, HoldTime, War, WarEnd;
            public System.Threading.Timer Timer;
            public readonly List<long> Signed = new List<long>();
            public readonly List<Other_GetManorFightNewspaper.response> Papers = new List<Other_GetManorFightNewspaper.response>();
            // The fights of its war going on, and the replays of its wars' fights (Battle.cs keeps them).
            public readonly List<(RoleState one, RoleState two)> Fighting = new List<(RoleState, RoleState)>();
            public readonly List<Other_GetManorFightVideos.response.videosInfo> Videos = new List<Other_GetManorFightVideos.response.videosInfo>();
        }

        List<ManorState> manors;

        // The melee of the settings ("melee = seconds from the server's start to its begin | its length |
        // seconds a round | map | x | y"): the roles in it, and each one that joined its won fights and damage.
        class MeleeState
        {
            public long Begin, Over, Turn, Map, X, Y, NextRound;
            public System.Threading.Timer Rounds;
            public readonly List<long> Joined = new List<long>();
            public readonly List<RandomPkRec_RandomPkPaper.response.roleFightInfo> Records = new List<RandomPkRec_RandomPkPaper.response.roleFightInfo>();
            public readonly List<RandomPkRec_GetRandomPkVideos.response.videosInfo> Videos = new List<RandomPkRec_GetRandomPkVideos.response.videosInfo>();
        }

        MeleeState melee;
        MeleeState Melee => melee ??= settings["melee"].Select(RoleState.Fields).Select(f => f.Select(long.Parse).ToArray())
            .Select(f => new MeleeState { Begin = started + f[0], Over = started + f[0] + f[1], Turn = f[2], Map = f[3], X = f[4], Y = f[5] }).FirstOrDefault();
        readonly long started = Now();

        // A round of the melee: the joined roles standing on its map and not fighting fight two by two.
        void MeleeRound()
        {
            MeleeState m = Melee;
            List<RoleState> idle;
            lock (m)
            {
                m.NextRound = Now() + m.Turn;
                lock (roles) idle = m.Joined.Select(rid => roles.GetValueOrDefault(rid)).Where(r => r?.Online != null && r.Attr.map == m.Map).ToList();
            }
            foreach (RoleState r in idle) r.Online?.Push<Protocol.RandomPkRec_SendRandomPkLeftTurnTime>(new RandomPkRec_SendRandomPkLeftTurnTime.request { leftTime = m.Turn });
            idle = idle.Where(r => r.Fight == null).ToList();
            for (int i = 0; i + 1 < idle.Count; i += 2)
            {
                RoleState one = idle[i], two = idle[i + 1];
                if (two.Online == null) continue;
                one.Online?.Duel(two, (winner, damageOne, damageTwo) =>
                {
                    Other_GetVideos.response.videosInfo video;
                    lock (videos) video = videos[^1].info;
                    lock (m)
                    {
                        m.Videos.Add(new RandomPkRec_GetRandomPkVideos.response.videosInfo
                        {
                            fname = video.fname, time = video.time, turn = video.turn, isLeftWin = video.isLeftWin, leftRoleName = one.Attr.name, leftRoleImage = one.Attr.imageId,
                            leftRoleNum = 1, leftRoleGuildName = one.Attr.guildName ?? "", rightRoleName = two.Attr.name, rightRoleImage = two.Attr.imageId, rightRoleNum = 1,
                            rightRoleGuildName = two.Attr.guildName ?? "",
                        });
                        foreach (var (who, damage) in new[] { (one, damageOne), (two, damageTwo) })
                        {
                            RandomPkRec_RandomPkPaper.response.roleFightInfo info = m.Records.FirstOrDefault(j => j.rid == who.Attr.rid);
                            if (info == null) continue;
                            info.roleGuildName = who.Attr.guildName ?? "";
                            info.damage += damage;
                            if (who == winner) info.roleWinNum++;
                        }
                    }
                });
            }
        }

        // A war's start: the online roles of its guilds on its map fight those of the other guilds, two by
        // two; once the fights are over the guild with the most won fights (the most roles there on a tie)
        // holds the manor, and the war's newspaper is told to every online role.
        void StartWar(ManorState manor)
        {
            List<RoleState> fighters;
            lock (guilds)
            {
                List<long> sides = manor.Signed.Prepend(manor.Holder).Where(id => id != 0).ToList();
                lock (roles) fighters = roles.Values.Where(r => r.Online != null && r.Attr.map == manor.Map && sides.Contains(r.Attr.guildId)).ToList();
                manor.WarEnd = Now() + 600;
            }
            var paper = new Other_GetManorFightNewspaper.response
            {
                isOK = true, manorId = manor.Id, beginDate = manor.War,
                roleFightInfoList = fighters.Select(f => new Other_GetManorFightNewspaper.response.roleFightInfo { rid = f.Attr.rid, roleName = f.Attr.name, roleGuildName = f.Attr.guildName }).ToList(),
            };
            foreach (RoleState f in fighters) f.Online?.Push<Protocol.NewManor_SendManorFightStatus>(new NewManor_SendManorFightStatus.request { status = 2, leftTime = 600 });
            var pairs = new List<(RoleState, RoleState)>();
            var waiting = fighters.Where(f => f.Fight == null).ToList();
            while (waiting.FirstOrDefault() is RoleState one && waiting.FirstOrDefault(w => w.Attr.guildId != one.Attr.guildId) is RoleState two)
            {
                pairs.Add((one, two));
                waiting.Remove(one);
                waiting.Remove(two);
            }
            int left = pairs.Count;
            // One fight over (or not fought: a role gone meanwhile): the war ends with the last.
            void Over()
            {
                if (System.Threading.Interlocked.Decrement(ref left) == 0) EndWar(manor, paper, fighters);
            }
            if (left == 0) EndWar(manor, paper, fighters);
            foreach (var (one, two) in pairs)
            {
                Connection on = one.Online;
                if (on == null) { Over(); continue; }
                lock (guilds) manor.Fighting.Add((one, two));
                on.Duel(two, (winner, damageOne, damageTwo) =>
                {
                    Other_GetVideos.response.videosInfo video;
                    lock (videos) video = videos[^1].info;
                    lock (guilds)
                    {
                        manor.Fighting.Remove((one, two));
                        manor.Videos.Add(new Other_GetManorFightVideos.response.videosInfo
                        {
                            fname = video.fname, time = video.time, turn = video.turn, isLeftWin = video.isLeftWin, leftRoleName = one.Attr.name, leftRoleImage = one.Attr.imageId,
                            leftRoleNum = 1, leftRoleGuildName = one.Attr.guildName ?? "", rightRoleName = two.Attr.name, rightRoleImage = two.Attr.imageId, rightRoleNum = 1,
                            rightRoleGuildName = two.Attr.guildName ?? "",
                        });
                    }
                    lock (paper)
                        foreach (var (who, damage) in new[] { (one, damageOne), (two, damageTwo) })
                        {
                            Other_GetManorFightNewspaper.response.roleFightInfo info = paper.roleFightInfoList.First(i => i.rid == who.Attr.rid);
                            info.damage += damage;
                            if (who == winner) info.roleWinNum++;
                        }
                    Over();
                });
            }
        }

        // A timer's work on its own thread, its failure told as the connections' are (not ending the server).
        static System.Threading.Timer StartTimer(Action work, long first, long period) => new System.Threading.Timer(_ =>
        {
            try { work(); }
            catch (Exception e) { Console.Error.WriteLine("game timer: " + e); }
        }, null, first, period);

        void EndWar(ManorState manor, Other_GetManorFightNewspaper.response paper, List<RoleState> fighters)
        {
            List<Connection> all;
            lock (guilds)
            {
                var byGuild = fighters.GroupBy(f => f.Attr.guildId).Select(g => (id: g.Key, wins: paper.roleFightInfoList.Where(i => g.Any(f => f.Attr.rid == i.rid)).Sum(i => i.roleWinNum), roles: g.Count()))
                    .OrderByDescending(g => g.wins).ThenByDescending(g => g.roles).ToList();
                GuildState winner = byGuild.Count == 0 ? null : guilds.FirstOrDefault(g => g.Id == byGuild[0].id);
                if (winner != null && winner.Id != manor.Holder)
                {
                    manor.Holder = winner.Id;
                    manor.HoldTime = Now();
                }
                paper.roleFightInfoList = paper.roleFightInfoList.OrderByDescending(i => i.roleWinNum).ThenByDescending(i => i.damage).ToList();
                paper.GuildInfo = byGuild.Select(g => guilds.FirstOrDefault(x => x.Id == g.id)).Where(g => g != null).ToDictionary(g => g.Id, g => new Other_GetManorFightNewspaper.response.guildInfo
                {
                    guildId = g.Id, guildName = g.Name, guildDiyIcon = g.Icon, guildAllRoleNum = fighters.Count(f => f.Attr.guildId == g.Id),
                });
                if (winner != null)
                {
                    RoleState leader;
                    lock (roles) leader = roles[winner.Members[0]];
                    paper.winGuildInfo = new Other_GetManorFightNewspaper.response.WinGuildInfo
                    {
                        winGuildName = winner.Name, winGuilderName = leader.Attr.name, winGuildDiyIcon = winner.Icon, winGuildWinNum = byGuild[0].wins, winGuildRoleNum = byGuild[0].roles,
                    };
                }
                Other_GetManorFightNewspaper.response.roleFightInfo best = paper.roleFightInfoList.FirstOrDefault();
                RoleState mvp = best == null ? null : fighters.First(f => f.Attr.rid == best.rid);
                if (mvp != null)
                    paper.mvpInfo = new Other_GetManorFightNewspaper.response.MvpInfo
                    {
                        mvpName = mvp.Attr.name, mvpGuildName = mvp.Attr.guildName, mvpWinNum = best.roleWinNum, mvpImageId = mvp.Attr.imageId, mvpRideImageId = mvp.Attr.ridePetImage,
                    };
                manor.Papers.Add(paper);
                manor.Signed.Clear();
                manor.War = 0;
                manor.WarEnd = 0;
            }
            foreach (RoleState f in fighters) f.Online?.Push<Protocol.NewManor_SendManorFightStatus>(new NewManor_SendManorFightStatus.request { status = 1, leftTime = 0 });
            lock (online) all = online.ToList();
            foreach (Connection c in all) c.Push<Protocol.Other_SendManorFightNewspaper>(new Other_SendManorFightNewspaper.request());
        }
        List<ManorState> Manors => manors ??= settings["manor"].Select(RoleState.Fields).Select(f => f.Select(long.Parse).ToArray())
            .Select(f => new ManorState { Id = f[0], Mode = f[1], Delay = f[2], Map = f[3], X = f[4], Y = f[5] }).ToList();

        partial class RoleState
        {
            public readonly List<EmailInfo> Mails = new List<EmailInfo>();
            public long LastMail;

            // The role messages other roles left for this one (UIMessage), and what agreeing or refusing each does.
            public readonly List<(Other_GetRoleMessage.response.roleMessageInfo info, Action<bool> handled)> Messages = new List<(Other_GetRoleMessage.response.roleMessageInfo, Action<bool>)>();
            static long lastMessage;

            // Leaves the sender's request of this type (1 guild, 2 PvP, 3 team, 4 friend, 5 trade) for this role,
            // open for a day, and tells the role's client (Other_SendRoleMessageToClient); agreeing or refusing it
            // in UIMessage (Other_HandleRoleMessage) calls handled with the choice. guildType and teamType pick the
            // message's text on the guild and team tabs.
            public void LeaveMessage(long type, RoleAttr sender, Action<bool> handled, long guildType = 0, long teamType = 0)
            {
                long now = Now();
                var info = new Other_GetRoleMessage.response.roleMessageInfo
                {
                    rid = Attr.rid, type = type, date = now, overDate = now + 86400, sendRid = sender.rid, senderName = sender.name, senderLevel = sender.level,
                    senderTrans = sender.trans, senderHeadId = sender.headId, senderImageId = sender.imageId, uniqueIndex = System.Threading.Interlocked.Increment(ref lastMessage),
                    guildType = guildType, teamType = teamType,
                };
                lock (Messages) Messages.Add((info, handled));
                Online?.Push<Protocol.Other_SendRoleMessageToClient>(new Other_SendRoleMessageToClient.request { targetRid = Attr.rid, type = type });
            }
        }

        partial class Connection
        {
            const int MailsAPage = 10;

            Group Social() => new Group
            {
                Seed = role =>
                {
                    role.Attr.uid = uid;
                    foreach (string[] mail in game.settings["mail"].Select(RoleState.Fields))
                    {
                        var info = new EmailInfo
                        {
                            emailIndex = ++role.LastMail, emailHeadMsg = mail[0], emailMsg = mail[1], emailSender = mail[2], emailReadFlag = false,
                            emailTime = Now(), emailExpire = Now() + 30 * 86400, emailAttach = new List<EmailAttach>(),
                        };
                        if (mail.Length > 4) info.emailAttach.Add(new EmailAttach { itemId = long.Parse(mail[3]), itemNum = long.Parse(mail[4]), attachFlag = false });
                        role.Mails.Add(info);
                    }
                },
                Entered = () =>
                {
                    lock (role.Mails)
                        if (role.Mails.Count > 0)
                            Push<Protocol.Email_EmailInfo>(new Email_EmailInfo.request { emailInfo = role.Mails.ToDictionary(m => m.emailIndex) });
                },
                Answer = request => player == null ? null : request switch
                {
                    Email_NewEmailInfo.request r => MailPage(r),
                    Email_ReadEmail.request r => ReadMail(r),
                    Other_GetRoleMessageTip.request => MessageTip(),
                    Other_GetRoleMessage.request r => RoleMessages(r),
                    Other_HandleRoleMessage.request r => HandleMessage(r),
                    NewEmail_SendNewFrendRequest.request r => new NewEmail_SendNewFrendRequest.response { isOK = AskFriend(r.targetRid), targetRid = r.targetRid },
                    Friend_ApplyFriend.request r => new Friend_ApplyFriend.response { result = AskFriend(r.applyRid), applyRid = r.applyRid },
                    NewEmail_GetNewEmailFriendList.request => FriendList(),
                    Friend_GetFriendList.request => OldFriendList(),
                    NewEmail_GetNewEmailFriendInfo.request r => new NewEmail_GetNewEmailFriendInfo.response
                    {
                        isOK = true, FriendInfo = new NewEmail_GetNewEmailFriendInfo.response.friendInfo { uid = r.fRid, msgList = Letters(r.fRid, false) },
                    },
                    NewEmail_SendNewEmailMsg.request r => SendLetter(r.toRid, r.msg, false, r.itemIndexList, r.petIndexList),
                    NewEmail_GetNewFrendThingsInfo.request r => ThingsOf(r),
                    NewEmail_GetNewFrendThingsListByRid.request r => LettersWithThings(r.fRid),
                    NewEmail_GetNewFrendThings.request r => TakeThing(r),
                    StrangerEmail_SendStrangerEmailMsg.request r => SendLetter(r.toRid, r.msg, true),
                    NewEmail_DelFriendByProtocal.request r => new NewEmail_DelFriendByProtocal.response { isOK = Unfriend(r.fuid), fuid = r.fuid },
                    NewEmail_GetNewBlackList.request => BlackList(),
                    NewEmail_NewBlackListManage.request r => Blacklist(r),
                    NewEmail_GetRoleInfoListByUid.request r => RolesOf(r.tuid),
                    StrangerEmail_CreateStangerChat.request r => StrangerChat(r.toRid),
                    StrangerEmail_GetStangerList.request => StrangerList(),
                    StrangerEmail_GetStangerMessageInfo.request r => new StrangerEmail_GetStangerMessageInfo.response { isOK = true, suid = r.suid, msgList = Letters(r.suid, true) },
                    StrangerEmail_DelStanger.request r => new StrangerEmail_DelStanger.response { isOK = DropStranger(r.suid), suid = r.suid },
                    NewEmail_ChangeNewFriendRoleInfo.request r => ChangeMailName(r),
                    NewEmail_GetNewSystemThingsList.request => new NewEmail_GetNewSystemThingsList.response { isOK = true, page = 1, maxPage = 1, msgInfoList = new List<NewEmail_GetNewSystemThingsList.response.SystemThingInfo>() },
                    NewGuild_NewGuildList.request r => GuildList(r),
                    NewGuild_NewCreateGuild.request r => CreateGuild(r),
                    NewGuild_NewGuildJoinGuild.request r => JoinGuild(r),
                    NewGuild_NewGuildInfo.request => GuildInfo(),
                    NewGuild_NewGuildMemberList.request r => GuildMembers(r),
                    NewGuild_NewGuildGetOnlineCount.request => new NewGuild_NewGuildGetOnlineCount.response { num = OnGuild(g => g.Members.Count(m => RoleOf(m).Online != null)) },
                    NewGuild_NewGuildApplyList.request => GuildApplicants(),
                    NewGuild_NewGuildApplyInGuild.request r => new NewGuild_NewGuildApplyInGuild.response { isOK = Approve(r) },
                    NewGuild_NewGuildSetAutoRecive.request r => new NewGuild_NewGuildSetAutoRecive.response { isOK = OnGuild(g => Leads(g) && (g.AutoRecive = r.flg) == r.flg), flg = r.flg },
                    NewGuild_NewGuildChangeDeclar.request r => new NewGuild_NewGuildChangeDeclar.response { isOK = OnGuild(g => Leads(g) && (g.Declar = r.newDecla) != null) },
                    NewGuild_NewGuildChangeDiyIcon.request r => new NewGuild_NewGuildChangeDiyIcon.response { isOK = OnGuild(g => Leads(g) && (g.Icon = r.newDiyIcon) != null) },
                    NewGuild_NewGuildChangePost.request r => new NewGuild_NewGuildChangePost.response { isOK = ChangePost(r) },
                    NewGuild_NewGuildExitGuild.request => new NewGuild_NewGuildExitGuild.response { isOK = LeaveGuild() },
                    NewGuild_NewGuildManorInfo.request => ManorInfo(),
                    NewGuild_NewGuildManorGift.request r => new NewGuild_NewGuildManorGift.response { isOK = ManorGift(r) },
                    NewGuild_NewGuildWarInfo.request => WarInfo(),
                    NewGuild_NewGuildWarp.request r => SignUp(r),
                    NewManor_GetManorFightStatus.request => WarStatus(),
                    Other_GendManorFightIsOpen.request => WarOpen(),
                    Other_getFamilyBattleInfo.request => WarGuilds(),
                    Other_GetManorFightNewspaperManorList.request => PaperManors(),
                    Other_GetManorFightNewspaperDateList.request r => PaperDates(r),
                    Other_GetManorFightNewspaper.request r => Paper(r),
                    Other_GetManorFightGuildInfoList.request => FightGuilds(),
                    Other_GetManorFightBattleList.request => Fights(),
                    Other_GetManorFightVideos.request r => FightVideos(r),
                    RandomPkRec_GetRandomPkInfo.request => MeleeInfo(),
                    RandomPkRec_JoinorLeaveRandomPk.request r => JoinMelee(r),
                    RandomPkRec_GetRandomPkRoleStatus.request => MeleeStatus(),
                    RandomPkRec_GetRandomPkNewspaperDateList.request => MeleeDates(),
                    RandomPkRec_RandomPkPaper.request r => MeleePaper(r),
                    RandomPkRec_GetRandomPkVideos.request r => MeleeVideos(r),
                    _ => null,
                },
            };

            // The role asked for (targetRid), this connection's role when 0 or not known.
            RoleState RoleOf(long rid)
            {
                lock (game.roles) return game.roles.TryGetValue(rid, out RoleState state) ? state : role;
            }

            // Each logged-in role of the account (the client's heads index the answer by their rids).
            Other_GetRoleMessageTip.response MessageTip()
            {
                RoleState[] roles;
                lock (game.roles) roles = game.roles.Values.Where(r => r.Online != null && game.accounts.FindRole(uid, r.Attr.rid) != null).ToArray();
                var tips = new Dictionary<long, Other_GetRoleMessageTip.response.roleMessageTipInfo>();
                foreach (RoleState state in roles)
                    lock (state.Messages)
                        tips[state.Attr.rid] = new Other_GetRoleMessageTip.response.roleMessageTipInfo
                        {
                            rid = state.Attr.rid,
                            haveGuild = state.Messages.Any(m => m.info.type == 1),
                            havePVP = state.Messages.Any(m => m.info.type == 2),
                            haveTeam = state.Messages.Any(m => m.info.type == 3),
                            haveFriend = state.Messages.Any(m => m.info.type == 4),
                            haveTrade = state.Messages.Any(m => m.info.type == 5),
                        };
                return new Other_GetRoleMessageTip.response { isOK = true, tipInfo = tips };
            }

            Other_GetRoleMessage.response RoleMessages(Other_GetRoleMessage.request r)
            {
                RoleState of = RoleOf(r.targetRid);
                Dictionary<long, Other_GetRoleMessage.response.roleMessageInfo> list;
                lock (of.Messages) list = of.Messages.Where(m => m.info.type == r.type).Select((m, i) => (m.info, i)).ToDictionary(m => (long)m.i, m => m.info);
                var answer = new Other_GetRoleMessage.response { isOK = true, targetRid = of.Attr.rid };
                switch (r.type)
                {
                    case 1: answer.guildMessageList = list; break;
                    case 2: answer.pvpMessageList = list; break;
                    case 3: answer.teamMessageList = list; break;
                    case 4: answer.friendMessageList = list; break;
                    case 5: answer.tradeMessageList = list; break;
                }
                return answer;
            }

            Other_HandleRoleMessage.response HandleMessage(Other_HandleRoleMessage.request r)
            {
                RoleState of = RoleOf(r.targetRid);
                (Other_GetRoleMessage.response.roleMessageInfo info, Action<bool> handled) message;
                lock (of.Messages)
                {
                    message = of.Messages.FirstOrDefault(m => m.info.uniqueIndex == r.uniqueIndex);
                    of.Messages.Remove(message);
                }
                message.handled?.Invoke(r.result);
                return new Other_HandleRoleMessage.response { isOK = message.info != null };
            }

            // Friends (under the mail boxes' lock). A friend request (a role's card, a stranger's row or a guild
            // member's menu) is left for the other role (a friend message); agreeing makes the two accounts
            // friends, each told of the other's role (Friend_FriendInfo).
            bool AskFriend(long rid)
            {
                RoleState other = RoleOf(rid);
                if (other == role || other.Attr.uid == player.uid) return false;
                lock (game.mailBoxes)
                    if (game.BoxOf(player.uid).Friends.Contains(other.Attr.uid) || game.BoxOf(other.Attr.uid).Black.Contains(player.uid)) return false;
                RoleState me = role;
                other.LeaveMessage(4, player, agreed =>
                {
                    if (!agreed) return;
                    lock (game.mailBoxes)
                    {
                        game.BoxOf(me.Attr.uid).Friends.Add(other.Attr.uid);
                        game.BoxOf(other.Attr.uid).Friends.Add(me.Attr.uid);
                        game.BoxOf(me.Attr.uid).Strangers.Remove(other.Attr.uid);
                        game.BoxOf(other.Attr.uid).Strangers.Remove(me.Attr.uid);
                    }
                    me.Online?.Push<Protocol.Friend_FriendInfo>(new Friend_FriendInfo.request { friendInfos = new Dictionary<long, RoleAttr> { [other.Attr.rid] = other.Attr } });
                    other.Online?.Push<Protocol.Friend_FriendInfo>(new Friend_FriendInfo.request { friendInfos = new Dictionary<long, RoleAttr> { [me.Attr.rid] = me.Attr } });
                });
                return true;
            }

            long Unread(long from, bool stranger) => game.letters.Count(l => l.From == from && l.To == player.uid && l.Stranger == stranger && !l.Msg.readFlg);

            NewEmail_GetNewEmailFriendList.response FriendList()
            {
                var list = new Dictionary<long, NewEmail_GetNewEmailFriendList.response.friendInfo> { [0] = new NewEmail_GetNewEmailFriendList.response.friendInfo { uid = 0, isSystem = true, unReadMsgNum = 0 } };
                lock (game.mailBoxes)
                    foreach (long uid in game.BoxOf(player.uid).Friends)
                        if (game.Persona(uid) is RoleState f)
                        {
                            var (name, headId) = MailName(uid, f);
                            list[uid] = new NewEmail_GetNewEmailFriendList.response.friendInfo { uid = uid, name = name, headId = headId, isOnline = f.Online != null, unReadMsgNum = Unread(uid, false) };
                        }
                return new NewEmail_GetNewEmailFriendList.response { isOK = true, friendList = list };
            }

            Friend_GetFriendList.response OldFriendList()
            {
                var list = new Dictionary<long, Friend_GetFriendList.response.friendInfo>();
                lock (game.mailBoxes)
                    foreach (long uid in game.BoxOf(player.uid).Friends)
                        if (game.Persona(uid) is RoleState f)
                            list[f.Attr.rid] = new Friend_GetFriendList.response.friendInfo { rid = f.Attr.rid, name = f.Attr.name, level = f.Attr.level, headId = f.Attr.headId, isOnLine = f.Online != null };
                return new Friend_GetFriendList.response { friendInfoList = list };
            }

            // The letters between the role's account and another (a friend's or a stranger's), those to the role now read.
            Dictionary<long, NewEmailfMsgInfo> Letters(long uid, bool stranger)
            {
                lock (game.mailBoxes)
                {
                    var between = game.letters.Where(l => l.Stranger == stranger && (l.From == uid && l.To == player.uid || l.From == player.uid && l.To == uid)).ToList();
                    foreach (Letter l in between.Where(l => l.To == player.uid)) l.Msg.readFlg = true;
                    return between.ToDictionary(l => l.Msg.msgUniqueIndex, l => l.Msg);
                }
            }

            // A letter to a friend (or a stranger, who becomes one of the other's strangers), with the items (from
            // the bag stacks sent, with their own values) and pets it carries to a friend taken from the sender: the sender gets it back (NewEmail_SendNewEmailMsgIsOk,
            // or the stranger answer), the other's roles online get it pushed.
            SprotoTypeBase SendLetter(long to, string msg, bool stranger, Dictionary<long, thingIndexInfo> items = null, List<long> pets = null)
            {
                Letter letter = null;
                lock (game.mailBoxes)
                {
                    MailBox mine = game.BoxOf(player.uid), theirs = game.BoxOf(to);
                    bool things = !stranger && (items?.Count > 0 || pets?.Count > 0);
                    if ((things || !string.IsNullOrEmpty(msg)) && (stranger || mine.Friends.Contains(to)) && !theirs.Black.Contains(player.uid))
                    {
                        letter = new Letter
                        {
                            From = player.uid, To = to, Stranger = stranger,
                            Msg = new NewEmailfMsgInfo { msg = msg ?? "", date = Now(), senderRid = player.uid, msgUniqueIndex = ++game.lastLetter, readFlg = false },
                        };
                        foreach (thingIndexInfo thing in items?.Values ?? Enumerable.Empty<thingIndexInfo>())
                        {
                            ItemInfo held = role.InBag(thing.index);
                            if (held != null && thing.num > 0 && role.TakeFrom(held, thing.num))
                            {
                                ItemInfo sent = letter.Items[++game.lastLetter] = RoleState.Copy(held);
                                sent.itemIndex = sent.uniqueIndex = game.lastLetter;
                                sent.overlay = thing.num;
                            }
                        }
                        foreach (long index in pets ?? new List<long>())
                        {
                            PetInfo pet = role.TakePet(index);
                            if (pet != null) letter.Pets[pet.uniqueIndex = ++game.lastLetter] = pet;
                        }
                        if (letter.Items.Count + letter.Pets.Count > 0)
                        {
                            letter.Msg.hasThing = true;
                            letter.Msg.thingDate = Now() + 7 * 86400;
                            letter.Msg.thingIsEmpty = false;
                        }
                        game.letters.Add(letter);
                        if (stranger)
                        {
                            mine.Strangers.Add(to);
                            if (!theirs.Friends.Contains(player.uid)) theirs.Strangers.Add(player.uid);
                        }
                    }
                }
                if (letter != null)
                {
                    List<RoleState> readers;
                    lock (game.roles) readers = game.roles.Values.Where(r => r.Attr.uid == to && r.Online != null).ToList();
                    foreach (RoleState r in readers)
                        if (stranger)
                            r.Online.Push<Protocol.StrangerEmail_SendStrangerEmailMsgToRole>(new StrangerEmail_SendStrangerEmailMsgToRole.request
                            {
                                senderRid = player.uid, reciveRid = to, msg = letter.Msg.msg, date = letter.Msg.date, msgUniqueIndex = letter.Msg.msgUniqueIndex, senderHeadId = player.headId, senderName = player.name,
                            });
                        else
                            r.Online.Push<Protocol.NewEmail_SendNewEmailMsgToClient>(new NewEmail_SendNewEmailMsgToClient.request
                            {
                                senderRid = player.uid, reciveRid = to, msg = letter.Msg.msg, date = letter.Msg.date, msgUniqueIndex = letter.Msg.msgUniqueIndex, senderHeadId = player.headId, senderName = player.name,
                                hasThing = letter.Msg.hasThing, thingDate = letter.Msg.thingDate,
                            });
                }
                if (stranger) return new StrangerEmail_SendStrangerEmailMsg.response { isOK = letter != null, NewEmailfMsgInfo = letter?.Msg, leftCount = 99 };
                Push<Protocol.NewEmail_SendNewEmailMsgIsOk>(new NewEmail_SendNewEmailMsgIsOk.request { isOK = letter != null, NewEmailfMsgInfo = letter?.Msg });
                return new NewEmail_SendNewEmailMsg.response();
            }

            // The letter between the role's account and a friend's, by its index.
            Letter LetterOf(long uid, long index) =>
                game.letters.FirstOrDefault(l => !l.Stranger && l.Msg.msgUniqueIndex == index && (l.From == uid && l.To == player.uid || l.From == player.uid && l.To == uid));

            NewEmail_GetNewFrendThingsInfo.response ThingsOf(NewEmail_GetNewFrendThingsInfo.request r)
            {
                lock (game.mailBoxes)
                {
                    Letter letter = LetterOf(r.fRid, r.msgUniqueIndex);
                    if (letter == null) return new NewEmail_GetNewFrendThingsInfo.response { isOK = false, fRid = r.fRid };
                    return new NewEmail_GetNewFrendThingsInfo.response
                    {
                        isOK = true, fRid = r.fRid, thingDate = letter.Msg.thingDate, itemInfoList = new Dictionary<long, ItemInfo>(letter.Items), petInfoList = new Dictionary<long, PetInfo>(letter.Pets),
                    };
                }
            }

            NewEmail_GetNewFrendThingsListByRid.response LettersWithThings(long uid)
            {
                lock (game.mailBoxes)
                    return new NewEmail_GetNewFrendThingsListByRid.response
                    {
                        isOK = true, fRid = uid,
                        msgInfoList = game.letters.Where(l => !l.Stranger && l.From == uid && l.To == player.uid && l.Msg.hasThing).ToDictionary(l => l.Msg.msgUniqueIndex, l => l.Msg),
                    };
            }

            // The receiver takes one of a letter's items (into its bag) or pets (into its pets).
            NewEmail_GetNewFrendThings.response TakeThing(NewEmail_GetNewFrendThings.request r)
            {
                ItemInfo item = null;
                PetInfo pet = null;
                Letter letter;
                lock (game.mailBoxes)
                {
                    letter = LetterOf(r.fRid, r.msgUniqueIndex);
                    if (letter != null && letter.To == player.uid && (!letter.Items.TryGetValue(r.itemUniqueIndex, out item) || role.Room((item.itemId, item.overlay))) && (!letter.Pets.ContainsKey(r.petUniqueIndex) || role.PetRoom()))
                    {
                        letter.Items.Remove(r.itemUniqueIndex, out item);
                        letter.Pets.Remove(r.petUniqueIndex, out pet);
                        letter.Msg.thingIsEmpty = letter.Items.Count + letter.Pets.Count == 0;
                    }
                }
                if (item != null) role.Give(item.itemId, item.overlay, item);
                if (pet != null) GivePet(role, pet);
                return new NewEmail_GetNewFrendThings.response
                {
                    isOK = item != null || pet != null, fRid = r.fRid, msgUniqueIndex = r.msgUniqueIndex, hasThing = letter != null && !letter.Msg.thingIsEmpty,
                };
            }

            NewEmail_ChangeNewFriendRoleInfo.response ChangeMailName(NewEmail_ChangeNewFriendRoleInfo.request r)
            {
                lock (game.mailBoxes)
                {
                    MailBox box = game.BoxOf(player.uid);
                    box.Name = r.name;
                    box.HeadId = r.headId;
                }
                return new NewEmail_ChangeNewFriendRoleInfo.response { isOK = true, name = r.name, headId = r.headId };
            }

            // The name and head an account shows its friends.
            (string name, long headId) MailName(long uid, RoleState persona)
            {
                MailBox box = game.BoxOf(uid);
                return box.Name != null ? (box.Name, box.HeadId) : (persona.Attr.name, persona.Attr.headId);
            }

            // The name and head a role shows in its own mail screens (UINewMail, UIChatSet), as MailName.
            (string name, long headId) MailName(Accounts.Role role)
            {
                RoleState state;
                lock (game.roles) game.roles.TryGetValue(role.Rid, out state);
                lock (game.mailBoxes) return state == null ? (role.Name, role.HeadId) : MailName(state.Attr.uid, state);
            }

            bool Unfriend(long uid)
            {
                lock (game.mailBoxes) return game.BoxOf(player.uid).Friends.Remove(uid) | game.BoxOf(uid).Friends.Remove(player.uid);
            }

            NewEmail_GetNewBlackList.response BlackList()
            {
                var list = new Dictionary<long, NewEmail_GetNewBlackList.response.friendInfo>();
                lock (game.mailBoxes)
                    foreach (long uid in game.BoxOf(player.uid).Black)
                        if (game.Persona(uid) is RoleState b)
                            list[uid] = new NewEmail_GetNewBlackList.response.friendInfo { uid = uid, name = b.Attr.name, headId = b.Attr.headId, isOnline = b.Online != null };
                return new NewEmail_GetNewBlackList.response { isOK = true, blackList = list };
            }

            // Putting on (acion 1) or taking off (2) the blacklist: a role's card names the role (its account
            // is meant), the blacklist's rows the account. The role's client is told (Role_SendBlackList).
            NewEmail_NewBlackListManage.response Blacklist(NewEmail_NewBlackListManage.request r)
            {
                RoleState named;
                lock (game.roles) named = game.roles.GetValueOrDefault(r.buid);
                long uid = named?.Attr.uid ?? r.buid;
                RoleState persona = named ?? game.Persona(uid);
                bool ok;
                lock (game.mailBoxes) ok = uid != player.uid && (r.acion == 1 ? game.BoxOf(player.uid).Black.Add(uid) : game.BoxOf(player.uid).Black.Remove(uid));
                if (ok && persona != null)
                    Push<Protocol.Role_SendBlackList>(new Role_SendBlackList.request { blackone = new BlackListData { rid = persona.Attr.rid, headId = r.acion == 1 ? persona.Attr.headId : -1 } });
                return new NewEmail_NewBlackListManage.response { isOK = ok, buid = r.buid, acion = r.acion };
            }

            NewEmail_GetRoleInfoListByUid.response RolesOf(long uid)
            {
                List<RoleState> of;
                lock (game.roles) of = game.roles.Values.Where(r => r.Attr.uid == uid).ToList();
                return new NewEmail_GetRoleInfoListByUid.response
                {
                    isOK = true, tuid = uid,
                    roleList = of.ToDictionary(r => r.Attr.rid, r => new NewEmail_GetRoleInfoListByUid.response.friendInfo
                    {
                        rid = r.Attr.rid, name = r.Attr.name, headId = r.Attr.headId, level = r.Attr.level, trans = r.Attr.trans, isOnline = r.Online != null,
                    }),
                };
            }

            // A chat with a stranger (a role named by its rid): its account among the role's strangers.
            StrangerEmail_CreateStangerChat.response StrangerChat(long rid)
            {
                RoleState other = RoleOf(rid);
                if (other == role) return new StrangerEmail_CreateStangerChat.response { isOK = false };
                lock (game.mailBoxes) game.BoxOf(player.uid).Strangers.Add(other.Attr.uid);
                return new StrangerEmail_CreateStangerChat.response { isOK = true, strangerUid = other.Attr.uid, strangerName = other.Attr.name, isOnline = other.Online != null };
            }

            StrangerEmail_GetStangerList.response StrangerList()
            {
                var list = new Dictionary<long, StrangerEmail_GetStangerList.response.friendInfo>();
                lock (game.mailBoxes)
                    foreach (long uid in game.BoxOf(player.uid).Strangers)
                        if (game.Persona(uid) is RoleState s)
                            list[uid] = new StrangerEmail_GetStangerList.response.friendInfo { uid = uid, rid = s.Attr.rid, name = s.Attr.name, isOnline = s.Online != null, unReadMsgNum = Unread(uid, true) };
                return new StrangerEmail_GetStangerList.response { isOK = true, friendList = list };
            }

            bool DropStranger(long uid)
            {
                lock (game.mailBoxes) return game.BoxOf(player.uid).Strangers.Remove(uid);
            }

            // Guilds: the role's own guild (null when it has none), read or changed under the guilds' lock.
            GuildState GuildOf(RoleState of) => of.Attr.guildId == 0 ? null : game.guilds.FirstOrDefault(g => g.Id == of.Attr.guildId);

            T OnGuild<T>(Func<GuildState, T> f)
            {
                lock (game.guilds)
                {
                    GuildState guild = GuildOf(role);
                    return guild == null ? default : f(guild);
                }
            }

            bool Leads(GuildState guild, long upTo = 1) => guild.Members.Contains(player.rid) && player.manorPost >= 1 && player.manorPost <= upTo;

            NewGuildInfo Info(GuildState g) => new NewGuildInfo
            {
                guildId = g.Id, guildName = g.Name, guildDeclar = g.Declar, guildDiyIcon = g.Icon, guildFame = 0, guildMemberCount = g.Members.Count,
                guildMaxMember = GuildMax, guildLeaderName = RoleOf(g.Members[0]).Attr.name,
            };

            const int GuildsAPage = 6, GuildMax = 50;

            NewGuild_NewGuildList.response GuildList(NewGuild_NewGuildList.request r)
            {
                lock (game.guilds)
                {
                    long allPage = Math.Max(1, (game.guilds.Count + GuildsAPage - 1) / GuildsAPage), page = Math.Clamp(r.page, 1, allPage);
                    return new NewGuild_NewGuildList.response { page = page, allPage = allPage, guildList = game.guilds.Skip((int)(page - 1) * GuildsAPage).Take(GuildsAPage).Select(Info).ToList() };
                }
            }

            // The role's guild, its post and name, set and pushed to its client (Role_RoleInfo).
            static void SetGuild(RoleState of, GuildState guild, long post)
            {
                of.Attr.guildId = guild?.Id ?? 0;
                of.Attr.guildName = guild?.Name ?? "";
                of.Attr.manorPost = guild == null ? 0 : post;
                of.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = of.Attr.rid, guildId = of.Attr.guildId, guildName = of.Attr.guildName, manorPost = of.Attr.manorPost } });
            }

            NewGuild_NewCreateGuild.response CreateGuild(NewGuild_NewCreateGuild.request r)
            {
                lock (game.guilds)
                {
                    if (player.guildId != 0 || string.IsNullOrEmpty(r.guildName) || game.guilds.Any(g => g.Name == r.guildName)) return new NewGuild_NewCreateGuild.response { isOK = false };
                    var guild = new GuildState { Id = ++game.lastGuild, Name = r.guildName, Declar = r.guildDeclar, Icon = r.guildDiyIcon, Sprite = r.guildSprite, Created = Now() };
                    guild.Members.Add(player.rid);
                    game.guilds.Add(guild);
                    SetGuild(role, guild, 1);
                    return new NewGuild_NewCreateGuild.response { isOK = true };
                }
            }

            // Asking to join: the guild's applicants get the role (its leader and elders told how many ask),
            // or, when the guild takes all, the role joins at once.
            NewGuild_NewGuildJoinGuild.response JoinGuild(NewGuild_NewGuildJoinGuild.request r)
            {
                lock (game.guilds)
                {
                    GuildState guild = game.guilds.FirstOrDefault(g => g.Id == r.guildId);
                    if (guild == null || player.guildId != 0 || guild.Members.Count >= GuildMax) return new NewGuild_NewGuildJoinGuild.response { isOK = false };
                    if (guild.AutoRecive)
                    {
                        guild.Members.Add(player.rid);
                        SetGuild(role, guild, 3);
                    }
                    else if (!guild.Applicants.Contains(player.rid))
                    {
                        guild.Applicants.Add(player.rid);
                        TellApplicants(guild);
                    }
                    return new NewGuild_NewGuildJoinGuild.response { isOK = true };
                }
            }

            void TellApplicants(GuildState guild)
            {
                foreach (long rid in guild.Members.Where(m => RoleOf(m).Attr.manorPost <= 2))
                    RoleOf(rid).Online?.Push<Protocol.NewGuild_SendGuildApplyRoleNum>(new NewGuild_SendGuildApplyRoleNum.request { num = guild.Applicants.Count });
            }

            NewGuild_NewGuildInfo.response GuildInfo() => OnGuild(g => new NewGuild_NewGuildInfo.response
            {
                guildId = g.Id, guildName = g.Name, guildDeclar = g.Declar, guildDiyIcon = g.Icon, guildCreateTime = g.Created, guildAutoRecive = g.AutoRecive,
                guildMemberCount = g.Members.Count, guildLeaderName = RoleOf(g.Members[0]).Attr.name,
            }) ?? new NewGuild_NewGuildInfo.response();

            NewGuild_NewGuildMemberList.response GuildMembers(NewGuild_NewGuildMemberList.request r) => OnGuild(g => new NewGuild_NewGuildMemberList.response
            {
                allNum = g.Members.Count,
                memberList = g.Members.Skip((int)Math.Max(0, r.beginIndex - 1)).Take((int)Math.Max(0, r.lastIndex - Math.Max(1, r.beginIndex) + 1)).Select(RoleOf).Select(m => new NewGuildMemberInfo
                {
                    rid = m.Attr.rid, name = m.Attr.name, level = m.Attr.level, trans = m.Attr.trans, guildJob = m.Attr.manorPost, isOnLine = m.Online != null, activeDay = 0,
                }).ToList(),
            }) ?? new NewGuild_NewGuildMemberList.response { allNum = 0, memberList = new List<NewGuildMemberInfo>() };

            NewGuild_NewGuildApplyList.response GuildApplicants() => OnGuild(g => Leads(g, 2) ? new NewGuild_NewGuildApplyList.response
            {
                isOK = true,
                applyList = g.Applicants.Select(RoleOf).Select(a => new NewGuildApplyListInfo { rid = a.Attr.rid, name = a.Attr.name, level = a.Attr.level, trans = a.Attr.trans }).ToList(),
            } : null) ?? new NewGuild_NewGuildApplyList.response { isOK = false };

            // tRid's request (type 1 taken, 0 refused) or every request (3 taken, 2 refused), by the leader or an elder.
            bool Approve(NewGuild_NewGuildApplyInGuild.request r) => OnGuild(g =>
            {
                if (!Leads(g, 2)) return false;
                foreach (long rid in g.Applicants.Where(a => r.type >= 2 || a == r.tRid).ToList())
                {
                    g.Applicants.Remove(rid);
                    RoleState applicant = RoleOf(rid);
                    if ((r.type == 1 || r.type == 3) && applicant.Attr.guildId == 0 && g.Members.Count < GuildMax)
                    {
                        g.Members.Add(rid);
                        SetGuild(applicant, g, 3);
                    }
                }
                TellApplicants(g);
                return true;
            });

            // tRid (a member) put out (type 0), made an elder (1) or a member (2) by the leader (an elder may put out
            // members), or made the leader (3), the leader then a member.
            bool ChangePost(NewGuild_NewGuildChangePost.request r) => OnGuild(g =>
            {
                RoleState member = RoleOf(r.tRid);
                if (!g.Members.Contains(r.tRid) || r.tRid == player.rid || !Leads(g, r.type == 0 && member.Attr.manorPost == 3 ? 2 : 1)) return false;
                switch (r.type)
                {
                    case 0:
                        g.Members.Remove(r.tRid);
                        SetGuild(member, null, 0);
                        break;
                    case 3:
                        g.Members.Remove(r.tRid);
                        g.Members.Insert(0, r.tRid);
                        SetGuild(member, g, 1);
                        SetGuild(role, g, 3);
                        break;
                    default:
                        SetGuild(member, g, r.type == 1 ? 2 : 3);
                        break;
                }
                return true;
            });

            // A member leaves its guild; the leader leaving disbands it, every member leaving with it.
            bool LeaveGuild() => OnGuild(g =>
            {
                foreach (long rid in player.manorPost == 1 ? g.Members.ToList() : new List<long> { player.rid })
                {
                    g.Members.Remove(rid);
                    SetGuild(RoleOf(rid), null, 0);
                }
                if (g.Members.Count == 0) game.guilds.Remove(g);
                return true;
            });

            // Manors and their wars (under the guilds' lock).
            NewGuild_NewGuildManorInfo.response ManorInfo()
            {
                lock (game.guilds)
                    return new NewGuild_NewGuildManorInfo.response
                    {
                        manorList = game.Manors.Select((m, i) =>
                        {
                            GuildState holder = game.guilds.FirstOrDefault(g => g.Id == m.Holder);
                            RoleAttr leader = holder == null ? null : RoleOf(holder.Members[0]).Attr;
                            return (key: (long)i, info: new NewGuildManorListInfo
                            {
                                manorId = m.Id, mode = m.Mode, holdTime = m.HoldTime, nextFightTime = NextWar(m), fmName = holder?.Name ?? "", leaderName = leader?.name ?? "",
                                leaderImageId = leader?.imageId ?? 0, leaderRideImageId = leader?.ridePetImage ?? 0,
                            });
                        }).ToDictionary(m => m.key, m => m.info),
                    };
            }

            // A manor's next war: the one a sign-up set, else the next of its Config manorFight times (week day
            // 1 Monday to 7 Sunday, hour, minute; UTC+8, as the client shows them), 0 with none.
            static long NextWar(ManorState m)
            {
                if (m.War > 0) return m.War;
                DateTimeOffset now = DateTimeOffset.FromUnixTimeSeconds(Now()).ToOffset(TimeSpan.FromHours(8));
                return Configs.GetConfig().manorFight.Where(f => f.manorId == m.Id).Select(f =>
                {
                    DateTimeOffset at = new DateTimeOffset(now.Date, now.Offset).AddDays((f.week % 7 - (int)now.DayOfWeek + 7) % 7).AddHours(f.hour).AddMinutes(f.min);
                    return (at <= now ? at.AddDays(7) : at).ToUnixTimeSeconds();
                }).DefaultIfEmpty(0).Min();
            }

            // The holding guild's leader makes one of the manor's gifts (the item into the bag).
            bool ManorGift(NewGuild_NewGuildManorGift.request r)
            {
                lock (game.guilds)
                    if (!OnGuild(g => Leads(g) && game.Manors.Any(m => m.Id == r.manorId && m.Holder == g.Id))) return false;
                return role.Give(r.itemId, 1) != null;
            }

            // Each manor's next war for the role's guild: 2 when the guild holds the manor or is signed up for
            // it, 3 when it may sign up (join), 1 (peace) for a role without a guild.
            NewGuild_NewGuildWarInfo.response WarInfo()
            {
                lock (game.guilds)
                    return new NewGuild_NewGuildWarInfo.response
                    {
                        warList = game.Manors.Select((m, i) => (key: (long)i, info: new NewGuildWarListInfo
                        {
                            manorId = m.Id, fightTime = NextWar(m), mode = m.Mode,
                            status = player.guildId == 0 ? 1 : m.Holder == player.guildId || m.Signed.Contains(player.guildId) ? 2 : 3,
                        })).ToDictionary(m => m.key, m => m.info),
                    };
            }

            // Joining a manor's war: the role's guild is signed up (the war set Delay seconds on when it is the
            // first), and the role goes to the war map.
            SprotoTypeBase SignUp(NewGuild_NewGuildWarp.request r)
            {
                ManorState manor;
                lock (game.guilds)
                {
                    manor = game.Manors.FirstOrDefault(m => m.Id == r.manorId);
                    if (manor == null || player.guildId == 0) return null;
                    if (manor.Holder != player.guildId && !manor.Signed.Contains(player.guildId)) manor.Signed.Add(player.guildId);
                    if (manor.War == 0)
                    {
                        manor.War = Now() + manor.Delay;
                        manor.Timer = StartTimer(() => game.StartWar(manor), manor.Delay * 1000, System.Threading.Timeout.Infinite);
                    }
                }
                MoveTo(manor.Map, manor.X, manor.Y);
                PushWarStatus(manor);
                return null;
            }

            // A fight of this connection's role against another role (a war's or the melee's): when it is over,
            // ended is told who won and the damage each dealt (this role's first).
            public void Duel(RoleState other, Action<RoleState, long, long> ended)
            {
                Fight fight = StartFight(2, role, other);
                Fighter one = fight.Fighters[2], two = fight.Fighters[22];
                long hpOne = one.Attr.hp, hpTwo = two.Attr.hp;
                fight.Ended = side => ended(side == 0 ? role : other, hpTwo - two.Attr.hp, hpOne - one.Attr.hp);
            }

            // The role on another map and cell, as a warp puts it there.
            void MoveTo(long map, long x, long y)
            {
                long from = player.map;
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, map = map, nowPos = Pos(x, y), targetPos = Pos(x, y), isWarp = true } });
                player.map = map;
                player.nowPos = Pos(x, y);
                player.targetPos = Pos(x, y);
                foreach (Group group in groups) group.Warped(from);
            }

            // The war of the manor whose map the role is on: 3 and the seconds to its start, or 2 and those to its end.
            void PushWarStatus(ManorState m)
            {
                long now = Now();
                if (m.War > now) Push<Protocol.NewManor_SendManorFightStatus>(new NewManor_SendManorFightStatus.request { status = 3, leftTime = m.War - now });
                else if (m.WarEnd > now) Push<Protocol.NewManor_SendManorFightStatus>(new NewManor_SendManorFightStatus.request { status = 2, leftTime = m.WarEnd - now });
            }

            SprotoTypeBase WarStatus()
            {
                ManorState manor;
                lock (game.guilds) manor = game.Manors.FirstOrDefault(m => m.Map == player.map && (m.War > 0 || m.WarEnd > Now()));
                if (manor != null) PushWarStatus(manor);
                return new NewManor_GetManorFightStatus.response();
            }

            // At the home screen's start: a war under way (its manor), and a newspaper once there is one.
            SprotoTypeBase WarOpen()
            {
                ManorState on;
                bool papers;
                lock (game.guilds)
                {
                    on = game.Manors.FirstOrDefault(m => m.WarEnd > Now());
                    papers = game.Manors.Any(m => m.Papers.Count > 0);
                }
                if (on != null) Push<Protocol.Other_SendManorFightIsOpen>(new Other_SendManorFightIsOpen.request { manorId = on.Id });
                if (papers) Push<Protocol.Other_SendManorFightNewspaper>(new Other_SendManorFightNewspaper.request());
                return new Other_GendManorFightIsOpen.response();
            }

            // The guilds of the war of the manor whose map the role is on: their members there and all.
            Other_getFamilyBattleInfo.response WarGuilds()
            {
                lock (game.guilds)
                {
                    ManorState manor = game.Manors.FirstOrDefault(m => m.Map == player.map);
                    if (manor == null) return new Other_getFamilyBattleInfo.response { isOK = false };
                    return new Other_getFamilyBattleInfo.response
                    {
                        isOK = true,
                        familyBattleInfo = manor.Signed.Prepend(manor.Holder).Select(id => game.guilds.FirstOrDefault(g => g.Id == id)).Where(g => g != null).Select(g => new FamilyBattleType
                        {
                            manorId = manor.Id, fmName = g.Name, allNum = g.Members.Count, pNum = g.Members.Count(rid => RoleOf(rid).Attr.map == manor.Map && RoleOf(rid).Online != null),
                        }).ToList(),
                    };
                }
            }

            Other_GetManorFightNewspaperManorList.response PaperManors()
            {
                lock (game.guilds)
                {
                    ManorState newest = game.Manors.Where(m => m.Papers.Count > 0).OrderBy(m => m.Papers[^1].beginDate).LastOrDefault() ?? game.Manors.FirstOrDefault();
                    return new Other_GetManorFightNewspaperManorList.response
                    {
                        manorIdList = game.Manors.Select(m => m.Id).ToList(), newManorId = newest?.Id ?? 0, newBeginDate = newest?.Papers.LastOrDefault()?.beginDate ?? 0,
                    };
                }
            }

            Other_GetManorFightNewspaperDateList.response PaperDates(Other_GetManorFightNewspaperDateList.request r)
            {
                lock (game.guilds)
                    return new Other_GetManorFightNewspaperDateList.response
                    {
                        manorId = r.manorId,
                        timeList = (game.Manors.FirstOrDefault(m => m.Id == r.manorId)?.Papers ?? new List<Other_GetManorFightNewspaper.response>()).Select(p =>
                        {
                            DateTime day = DayOf(p.beginDate);
                            return new Other_GetManorFightNewspaperDateList.response.timesInfo { year = day.Year, month = day.Month, day = day.Day, beginDate = p.beginDate };
                        }).ToList(),
                    };
            }

            Other_GetManorFightNewspaper.response Paper(Other_GetManorFightNewspaper.request r)
            {
                lock (game.guilds)
                    return game.Manors.FirstOrDefault(m => m.Id == r.manorId)?.Papers.FirstOrDefault(p => p.beginDate == r.beginDate)
                        ?? new Other_GetManorFightNewspaper.response { isOK = false, manorId = r.manorId, beginDate = r.beginDate };
            }

            // The war going on (UIFamilyVideo's live tab): its manor, start and mode, and its guilds with their
            // members on its map and those of them still fighting.
            Other_GetManorFightGuildInfoList.response FightGuilds()
            {
                lock (game.guilds)
                {
                    ManorState m = game.Manors.FirstOrDefault(x => x.WarEnd > Now());
                    var answer = new Other_GetManorFightGuildInfoList.response { manorId = m?.Id ?? 0, GuildInfo = new Dictionary<long, Other_GetManorFightGuildInfoList.response.guildInfo>() };
                    if (m == null) return answer;
                    (answer.beginDate, answer.vsMode) = (m.War, m.Mode);
                    foreach (GuildState g in m.Signed.Prepend(m.Holder).Select(id => game.guilds.FirstOrDefault(x => x.Id == id)).Where(g => g != null))
                        answer.GuildInfo[g.Id] = new Other_GetManorFightGuildInfoList.response.guildInfo
                        {
                            guildId = g.Id, guildName = g.Name, guildAllRoleNum = g.Members.Count(rid => RoleOf(rid).Online != null && RoleOf(rid).Attr.map == m.Map),
                            guildLeftRoleNum = m.Fighting.Count(f => f.one.Attr.guildId == g.Id) + m.Fighting.Count(f => f.two.Attr.guildId == g.Id),
                        };
                    return answer;
                }
            }

            // The fights of the wars going on (its btn watches the left role's, Battle_BattleWatch).
            Other_GetManorFightBattleList.response Fights()
            {
                lock (game.guilds)
                    return new Other_GetManorFightBattleList.response
                    {
                        videosInfos = game.Manors.SelectMany(m => m.Fighting).Select(f => new Other_GetManorFightBattleList.response.videosInfo
                        {
                            leftRoleName = f.one.Attr.name, leftRoleImage = f.one.Attr.imageId, leftRoleRideImage = f.one.Attr.ridePetImage, leftRoleNum = 1, leftRoleGuildName = f.one.Attr.guildName ?? "",
                            leftRoleRid = f.one.Attr.rid, leftRoleGuildId = f.one.Attr.guildId, rightRoleName = f.two.Attr.name, rightRoleImage = f.two.Attr.imageId,
                            rightRoleRideImage = f.two.Attr.ridePetImage, rightRoleNum = 1, rightRoleGuildName = f.two.Attr.guildName ?? "", rightRoleRid = f.two.Attr.rid, rightRoleGuildId = f.two.Attr.guildId,
                        }).ToList(),
                    };
            }

            // A manor's wars' fights (UIFamilyVideo's rerun tab): the dates they were fought on, or those of one date.
            Other_GetManorFightVideos.response FightVideos(Other_GetManorFightVideos.request r)
            {
                static DateTime Day(Other_GetManorFightVideos.response.videosInfo v) => DayOf(v.time);
                lock (game.guilds)
                {
                    List<Other_GetManorFightVideos.response.videosInfo> all = game.Manors.FirstOrDefault(m => m.Id == r.manorId)?.Videos ?? new List<Other_GetManorFightVideos.response.videosInfo>();
                    return new Other_GetManorFightVideos.response
                    {
                        getTimeList = r.isGetTimeList, manorId = r.manorId, year = r.year, month = r.month, day = r.day,
                        timeList = all.Select(Day).Distinct().Select(d => new Other_GetManorFightVideos.response.timesInfo { year = d.Year, month = d.Month, day = d.Day }).ToList(),
                        videosInfos = r.isGetTimeList ? new List<Other_GetManorFightVideos.response.videosInfo>() : all.Where(v => Day(v) == new DateTime((int)r.year, (int)r.month, (int)r.day)).ToList(),
                    };
                }
            }

            // The melee (under its lock): open between its begin and its end.
            RandomPkRec_GetRandomPkInfo.response MeleeInfo()
            {
                MeleeState m = game.Melee;
                if (m == null) return new RandomPkRec_GetRandomPkInfo.response { isBegin = false, nameList = new List<string>() };
                lock (m)
                    return new RandomPkRec_GetRandomPkInfo.response
                    {
                        isBegin = Now() >= m.Begin && Now() < m.Over, nameList = m.Joined.Select(rid => m.Records.First(j => j.rid == rid).roleName).ToList(), beginDate = m.Begin, overDate = m.Over,
                    };
            }

            // Joining (action 1) while it is open takes the role to the melee's map, where its rounds pair the
            // joined roles; leaving (2, ERandomPkLeaveType.Accept) takes it out (its fights stay in the newspaper);
            // Refuse (3) changes nothing. Either change is pushed (RandomPkSendStatus 1 or 0).
            RandomPkRec_JoinorLeaveRandomPk.response JoinMelee(RandomPkRec_JoinorLeaveRandomPk.request r)
            {
                MeleeState m = game.Melee;
                if (m == null) return new RandomPkRec_JoinorLeaveRandomPk.response { isOK = false, action = r.action };
                bool ok;
                lock (m)
                {
                    bool joined = m.Joined.Contains(player.rid);
                    ok = (r.action == 1 ? !joined && Now() >= m.Begin && Now() < m.Over : r.action == 2 && joined);
                    if (ok && r.action == 1)
                    {
                        m.Joined.Add(player.rid);
                        if (!m.Records.Any(j => j.rid == player.rid))
                            m.Records.Add(new RandomPkRec_RandomPkPaper.response.roleFightInfo { rid = player.rid, roleName = player.name, roleGuildName = player.guildName ?? "" });
                        if (m.Rounds == null)
                        {
                            m.NextRound = Now() + m.Turn;
                            m.Rounds = StartTimer(game.MeleeRound, m.Turn * 1000, m.Turn * 1000);
                        }
                    }
                    else if (ok) m.Joined.Remove(player.rid);
                }
                if (ok && r.action == 1) MoveTo(m.Map, m.X, m.Y);
                if (ok) Push<Protocol.RandomPkRec_RandomPkSendStatus>(new RandomPkRec_RandomPkSendStatus.request { status = r.action == 1 ? 1 : 0 });
                return new RandomPkRec_JoinorLeaveRandomPk.response { isOK = ok, action = r.action };
            }

            RandomPkRec_GetRandomPkRoleStatus.response MeleeStatus()
            {
                MeleeState m = game.Melee;
                if (m == null) return new RandomPkRec_GetRandomPkRoleStatus.response { status = 0, leftTime = 0 };
                lock (m)
                    return new RandomPkRec_GetRandomPkRoleStatus.response { status = m.Joined.Contains(player.rid) ? 1 : 0, leftTime = Math.Max(0, m.NextRound - Now()) };
            }

            // The melee's newspaper: from its begin, once someone joined.
            RandomPkRec_GetRandomPkNewspaperDateList.response MeleeDates()
            {
                MeleeState m = game.Melee;
                var dates = new List<RandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo>();
                if (m != null)
                    lock (m)
                        if (m.Records.Count > 0)
                        {
                            DateTime day = DayOf(m.Begin);
                            dates.Add(new RandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo { year = day.Year, month = day.Month, day = day.Day, beginDate = m.Begin });
                        }
                return new RandomPkRec_GetRandomPkNewspaperDateList.response { timeList = dates };
            }

            // The melee's fights as replays (Battle.cs keeps them): its day, then that day's fights.
            RandomPkRec_GetRandomPkVideos.response MeleeVideos(RandomPkRec_GetRandomPkVideos.request r)
            {
                MeleeState m = game.Melee;
                var answer = new RandomPkRec_GetRandomPkVideos.response
                {
                    isGetTimeList = r.isGetTimeList, year = r.year, month = r.month, day = r.day, timeList = new List<RandomPkRec_GetRandomPkVideos.response.timesInfo>(),
                    videosInfos = new List<RandomPkRec_GetRandomPkVideos.response.videosInfo>(),
                };
                if (m == null) return answer;
                DateTime day = DayOf(m.Begin);
                lock (m)
                {
                    if (m.Videos.Count > 0) answer.timeList.Add(new RandomPkRec_GetRandomPkVideos.response.timesInfo { year = day.Year, month = day.Month, day = day.Day });
                    if (!r.isGetTimeList && r.year == day.Year && r.month == day.Month && r.day == day.Day) answer.videosInfos.AddRange(m.Videos);
                }
                return answer;
            }

            // Its roles by won fights, then damage; the first is its MVP.
            RandomPkRec_RandomPkPaper.response MeleePaper(RandomPkRec_RandomPkPaper.request r)
            {
                MeleeState m = game.Melee;
                var paper = new RandomPkRec_RandomPkPaper.response { roleFightInfoList = new List<RandomPkRec_RandomPkPaper.response.roleFightInfo>(), mvpInfo = new RandomPkRec_RandomPkPaper.response.MvpInfo() };
                if (m == null || r.beginDate != m.Begin) return paper;
                lock (m) paper.roleFightInfoList = m.Records.OrderByDescending(j => j.roleWinNum).ThenByDescending(j => j.damage).ToList();
                paper.myRanNum = paper.roleFightInfoList.FindIndex(j => j.rid == player.rid) + 1;
                if (paper.roleFightInfoList.FirstOrDefault() is RandomPkRec_RandomPkPaper.response.roleFightInfo best)
                {
                    RoleAttr mvp = RoleOf(best.rid).Attr;
                    paper.mvpInfo = new RandomPkRec_RandomPkPaper.response.MvpInfo
                    {
                        mvpName = best.roleName, mvpGuildName = best.roleGuildName, mvpWinNum = best.roleWinNum, mvpDamage = best.damage, mvpImageId = mvp.imageId, mvpRideImageId = mvp.ridePetImage,
                    };
                }
                return paper;
            }

            Email_NewEmailInfo.response MailPage(Email_NewEmailInfo.request r)
            {
                lock (role.Mails)
                {
                    if (r.HasExtra)
                        foreach (EmailInfo mail in role.Mails.Where(m => r.extra == -1 || m.emailIndex == r.extra))
                            foreach (EmailAttach attach in mail.emailAttach.Where(a => !a.attachFlag))
                            {
                                if (attach.HasItemId && role.Give(attach.itemId, attach.itemNum) == null) continue;
                                attach.attachFlag = true;
                                mail.emailReadFlag = true;
                            }
                    if (r.HasIsDelete) role.Mails.RemoveAll(m => r.isDelete == -9999 || m.emailIndex == r.isDelete);
                    long allPage = Math.Max(1, (role.Mails.Count + MailsAPage - 1) / MailsAPage);
                    return new Email_NewEmailInfo.response
                    {
                        isOK = true, page = r.page, allPage = allPage, allNum = role.Mails.Count(m => !m.emailReadFlag),
                        emailInfo = role.Mails.Skip((int)(r.page - 1) * MailsAPage).Take(r.page > 0 ? MailsAPage : 0).ToList(),
                    };
                }
            }

            Email_ReadEmail.response ReadMail(Email_ReadEmail.request r)
            {
                lock (role.Mails)
                    foreach (EmailInfo mail in role.Mails.Where(m => m.emailIndex == r.emailIndex)) mail.emailReadFlag = true;
                return new Email_ReadEmail.response { emailIndex = r.emailIndex };
            }
        }
    }
}
