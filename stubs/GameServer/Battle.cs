// Part of the game server stand-in (Game.cs): encounters, battles (PvE and PvP), watching and replays.
//  - Role_LoopBattle / Role_UnLoopBattle turn the role's encounter loop on and off: Role_LoopBattleFlg
//    and Role_RoleInfo with its autoEncountFlag are pushed. While it is on, a Role_RoleWalk (but the
//    one onto its own cell that comes with the button) starts a battle against the "monster =" lines
//    of settings.txt where the role stands (the walk is not taken, as no walk of a role in a battle
//    or watching one is).
//  - A battle pushes Battle_BattleInit, Battle_BattleRoleInfo (each role at number 2 or 22, its pet set to
//    fight (Pets.cs, status 2) at the role's number + 5, the monsters from 22 on) and Battle_BattleCmdBegin
//    (the role's and its pet's commands while each lives) to each role in it. Battle_BattleRoleCmd (a
//    pet's: roleType PET) is kept (its readyStatus pushed) until every living role and pet has sent one,
//    then the turn is played: each role's command in turn, its pet's, then each monster attacks the first
//    living fighter of the other side. An attack hurts by the attacker's physicalAttack less the
//    target's physicalDefense (at least 1; half on a defending target), a skill ("skill =" lines) costs
//    its mp and hurts by its power in percent of the attack, an item ("heal =" lines) is taken from the
//    bag and heals its target (shown as its SkillBattle row), a capture takes a monster out of the battle
//    into the role's pets (a new pet of its Monster row, Pet_PetInfo; below 5 pets, as the client offers
//    it), an escape ends the battle for that side (the role and its pet). Battle_BattleCmdSeq (with the
//    fighters' new hp and mp as Battle_BattleRoleInfo) goes to the roles and watchers; once every role
//    has sent Battle_BattlePlayOver, the next Battle_BattleCmdBegin follows, or Battle_BattleEnd (1 won, 2 lost,
//    3 escaped) when a side has fallen or fled, after the hp (at least 1) and mp the battle left each role
//    and its pet, which they keep (Role_RoleInfo, Pet_PetInfo). A role's status is 1 while it fights
//    (pushed to it and to the others on its map that are not fighting: its card's btnWatch); one that
//    logs out flees.
//  - PvP: Battle_BattleCreatePvP pushes Battle_BattlePvPRequest to the target; its
//    Battle_BattlePvPResponse starts a battle of the two roles.
//  - Battle_BattleWatch of a role in a battle pushes that battle to the watcher (Battle_BattleInit with
//    isWatch, its fighters, then each turn's Battle_BattleCmdSeq); Battle_BattleWatchEnd stops it.
//  - Each finished battle is kept as a replay: base64 of WatchBattleData's JSON, served over HTTP at
//    /videos/<fname> (Program.cs; the client's Config.videosUrl) and listed by Other_GetVideos.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using LitJson;
using Sproto;
using SprotoType;
using Seq = SprotoType.Battle_BattleCmdSeq.request;

namespace GameServer
{
    public partial class Game
    {
        // The replays of the battles fought while the server runs, newest last.
        readonly List<(Other_GetVideos.response.videosInfo info, byte[] file)> videos = new List<(Other_GetVideos.response.videosInfo, byte[])>();
        long battles;

        // A replay file by its name (null when there is none).
        public byte[] Video(string fname)
        {
            lock (videos) return videos.FirstOrDefault(v => v.info.fname == fname).file;
        }

        partial class RoleState
        {
            public bool Loop;
            // Where the role set out on its last walk (its client may not have left it yet).
            public RoleAttr.RolePos From;
            public Fight Fight, Watching;
            public long PvpFrom;
        }

        class Fighter
        {
            public long Pos, Attack, Defence;
            public RoleAttr Attr;
            public RoleState Role;
            // A role's pet: its master's fighter and the pet.
            public Fighter Master;
            public PetInfo Pet;
            public RoleState Owner => Role ?? Master?.Role;
            public Battle_BattleRoleCmd.request Cmd;
            public bool Defending, Fled;
            public bool Alive => Attr.hp > 0 && !Fled;
            public long Side => Pos < 20 ? 0 : 1;
        }

        class Fight
        {
            public long Index, Turn = 1, Type;
            public readonly SortedDictionary<long, Fighter> Fighters = new SortedDictionary<long, Fighter>();
            public readonly List<RoleState> Watchers = new List<RoleState>();
            public readonly HashSet<long> Playing = new HashSet<long>();
            public readonly WatchBattleData Video = new WatchBattleData { battleVideoTurnRoleInfo = new List<List<BattleRoleInfo>>() };
            public long? Winner;
            // Told the side that won (0 the side of number 2, 1 the other) once the battle is over.
            public Action<long> Ended;
            public IEnumerable<Fighter> Roles => Fighters.Values.Where(f => f.Role != null);
            public Fighter PetOf(Fighter f) => Fighters.Values.FirstOrDefault(p => p.Master == f);
        }

        partial class Connection
        {
            Group Battle() => new Group { Answer = BattleAnswer, Left = BattleLeft };

            // A role that logs out in a battle flees it; one watching stops.
            void BattleLeft()
            {
                Fight fight = role?.Fight, watched = role?.Watching;
                if (watched != null) lock (watched) watched.Watchers.Remove(role);
                if (fight == null) return;
                lock (fight)
                {
                    Fighter me = fight.Roles.First(f => f.Role == role);
                    me.Fled = true;
                    if (fight.PetOf(me) != null) fight.PetOf(me).Fled = true;
                    End(fight, role, 3);
                    fight.Playing.Remove(me.Attr.rid);
                    if (fight.Winner == null) fight.Winner = 1 - me.Side;
                    if (fight.Playing.Count == 0) Next(fight);
                }
            }

            SprotoTypeBase BattleAnswer(SprotoTypeBase request)
            {
                if (player == null) return null;
                switch (request)
                {
                    case Role_LoopBattle.request _:
                    case Role_UnLoopBattle.request _:
                        role.Loop = request is Role_LoopBattle.request;
                        player.autoEncountFlag = role.Loop;
                        Push<Protocol.Role_LoopBattleFlg>(new Role_LoopBattleFlg.request { isLoop = role.Loop });
                        Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, autoEncountFlag = role.Loop } });
                        break;
                    case Role_RoleWalk.request walk when role.Fight != null || role.Watching != null:
                        // A role in a battle (or watching one) stays where it is: its walk is not taken
                        // (not passed on to the others, whose clients hide the world's roles then).
                        return walk;
                    case Role_RoleWalk.request walk when walk.walkPath?.Count > 0:
                        // The walk onto the cell the role stands on, which the client sends with the loop button,
                        // meets nothing: the cell its last walk ends on, or the one it set out from, as a walk is
                        // taken here at once and the client's role may not have left that cell yet.
                        RoleAttr.RolePos at = Pos(walk.walkPath[0].x, walk.walkPath[0].y);
                        bool sync = walk.walkPath.Count == 1 && new[] { player.nowPos, role.From }.Any(p => p?.x == at.x && p.y == at.y);
                        role.From = sync ? at : player.nowPos;
                        if (sync || !role.Loop || !game.settings["monster"].Any()) break;
                        // The role meets the monsters where it stands: the walk is not taken.
                        StartFight(1, role, null);
                        return walk;
                    case Battle_BattleCreatePvP.request pvp:
                        RoleState target = Other(pvp.targetRid);
                        if (target?.Online != null && target != role && target.Fight == null && role.Fight == null)
                        {
                            target.PvpFrom = player.rid;
                            target.Online.Push<Protocol.Battle_BattlePvPRequest>(new Battle_BattlePvPRequest.request { requestRid = player.rid, name = player.name });
                        }
                        break;
                    case Battle_BattlePvPResponse.request answer:
                        RoleState from = Other(answer.targetRid);
                        bool ok = from != null && role.PvpFrom == from.Attr.rid && from.Online != null && from.Fight == null && role.Fight == null;
                        role.PvpFrom = 0;
                        if (ok) StartFight(2, from, role);
                        return new Battle_BattlePvPResponse.response();
                    case Battle_BattleRoleCmd.request cmd when role.Fight != null:
                        Command(role.Fight, cmd);
                        break;
                    case Battle_BattlePlayOver.request _ when role.Fight != null:
                        PlayOver(role.Fight, role);
                        break;
                    case Battle_BattleWatch.request watch:
                        Fight watched = Other(watch.targetRid)?.Fight;
                        if (watched != null && role.Fight == null) Watch(watched, role);
                        break;
                    case Battle_BattleWatchEnd.request _ when role.Watching != null:
                        lock (role.Watching) role.Watching.Watchers.Remove(role);
                        role.Watching = null;
                        break;
                    case Guild_GetFamilyBattleList.request _:
                        // No family battles are fought here.
                        return new Guild_GetFamilyBattleList.response { familyBattleLists = new List<Guild_GetFamilyBattleList.response.FamilyBattleList>() };
                    case Other_GetVideos.request list:
                        lock (game.videos)
                        {
                            const int perPage = 5;
                            long pages = Math.Max(1, (game.videos.Count + perPage - 1) / perPage), page = Math.Clamp(list.page, 1, pages);
                            var shown = game.videos.AsEnumerable().Reverse().Skip((int)(page - 1) * perPage).Take(perPage).Select(v => v.info).ToList();
                            return new Other_GetVideos.response { videosInfos = shown, page = page, maxPage = pages };
                        }
                }
                return null;
            }

            // The state the server keeps of that role (null: none), for any group's requests.
            RoleState Other(long rid)
            {
                lock (game.roles) return game.roles.GetValueOrDefault(rid);
            }

            // A battle of the role (at number 2) against another role (at 22) or monsters: "monster ="
            // values (the settings' ones unless given; another group's fight names its own).
            Fight StartFight(long type, RoleState one, RoleState two, IEnumerable<string> monsters = null)
            {
                var fight = new Fight { Index = Interlocked.Increment(ref game.battles), Type = type };
                PetFighter(fight, fight.Fighters[2] = RoleFighter(2, one));
                if (two != null) PetFighter(fight, fight.Fighters[22] = RoleFighter(22, two));
                else
                {
                    long pos = 22;
                    foreach (string[] m in (monsters ?? game.settings["monster"]).Select(RoleState.Fields))
                    {
                        long id = long.Parse(m[0]), hp = long.Parse(m[3]), mp = long.Parse(m[4]);
                        fight.Fighters[pos] = new Fighter
                        {
                            Pos = pos, Attack = long.Parse(m[5]), Defence = long.Parse(m[6]),
                            Attr = new RoleAttr { rid = id * 100 + pos, roleType = (long)RoleType.MONSTER, sroleId = id, imageId = long.Parse(m[1]), level = long.Parse(m[2]), hp = hp, hpMax = hp, mp = mp, mpMax = mp },
                        };
                        pos = pos == 22 ? 21 : pos == 21 ? 23 : pos == 23 ? 20 : 24;
                    }
                }
                fight.Video.battleVideoRoleInfo = RoleInfo(fight, true);
                lock (fight)
                    foreach (Fighter f in fight.Roles)
                    {
                        f.Role.Fight = fight;
                        Status(f.Role, (long)RoleStatus.OUT_BATTLE);
                        Begin(fight, f.Role.Online, false);
                        f.Role.Online?.Push<Protocol.Battle_BattleCmdBegin>(CmdBegin(fight, f));
                    }
                return fight;
            }

            // The role's pet set to fight (status 2, Pets.cs) beside it, at its number + 5 where the client
            // looks for a role's pet (its rid, roleType PET, its Monster row as sroleId; its name, or the row's).
            static void PetFighter(Fight fight, Fighter master)
            {
                PetInfo p = master.Role.FightingPet();
                if (p != null)
                    fight.Fighters[master.Pos + 5] = new Fighter
                    {
                        Pos = master.Pos + 5, Master = master, Pet = p, Attack = p.physicalAttack, Defence = p.physicalDefense,
                        Attr = new RoleAttr { rid = master.Attr.rid, roleType = (long)RoleType.PET, sroleId = p.petId, name = string.IsNullOrEmpty(p.name) ? Configs.GetMonsterByID(p.petId)?.nameCn ?? "" : p.name, imageId = p.imageId, level = p.level, hp = p.hp, hpMax = p.hpMax, mp = p.mp, mpMax = p.mpMax, skills = p.skills },
                    };
            }

            Fighter RoleFighter(long pos, RoleState r)
            {
                RoleAttr a = r.Attr;
                var skills = game.settings["skill"].Select(RoleState.Fields).Select(s => new SkillInfo { skillId = long.Parse(s[0]), skillLevel = long.Parse(s[1]), skillType = 1 }).ToList();
                return new Fighter
                {
                    Pos = pos, Role = r, Attack = a.physicalAttack, Defence = a.physicalDefense,
                    Attr = new RoleAttr { rid = a.rid, roleType = (long)RoleType.ROLE, name = a.name, imageId = a.imageId, level = a.level, hp = a.hp, hpMax = a.hpMax, mp = a.mp, mpMax = a.mpMax, skills = skills },
                };
            }

            // Battle_BattleInit and the fighters to a role in the battle or a watcher.
            static void Begin(Fight fight, Connection to, bool watch)
            {
                var scene = new BattleSceneInfo { battleIndex = fight.Index, turn = fight.Turn, mode = (long)BattleMode.CMD, battleType = fight.Type, isWatch = watch, cmdTimeOut = Now() + 30, playTimeOut = 30 };
                to?.Push<Protocol.Battle_BattleInit>(new Battle_BattleInit.request { battleScene = scene });
                to?.Push<Protocol.Battle_BattleRoleInfo>(new Battle_BattleRoleInfo.request { battleRoleInfo = RoleInfo(fight, true).battleRoleInfo });
            }

            // A turn's command panel for the role's fighter: its own command while it lives, its pet's while that lives.
            static Battle_BattleCmdBegin.request CmdBegin(Fight fight, Fighter f) =>
                new Battle_BattleCmdBegin.request { canRoleSend = f.Alive, canPetSend = fight.PetOf(f)?.Alive == true, cmdTimeOut = Now() + 30, turn = fight.Turn };

            // The fighters (but those that fled) as the client reads them: all of each at the start, its hp and
            // mp after a turn.
            static Battle_BattleRoleInfo.request RoleInfo(Fight fight, bool all)
            {
                var infos = new Dictionary<long, BattleRoleInfo>();
                foreach (Fighter f in fight.Fighters.Values.Where(f => all || !f.Fled))
                {
                    RoleAttr a = all ? f.Attr : new RoleAttr { hp = f.Attr.hp, hpMax = f.Attr.hpMax, mp = f.Attr.mp, mpMax = f.Attr.mpMax };
                    infos[f.Pos] = new BattleRoleInfo { rolePos = f.Pos, roleAttr = a, readyStatus = 0, canSendCmd = f.Owner != null };
                    if (all && f.Attr.skills != null) infos[f.Pos].roleSkills = f.Attr.skills;
                }
                return new Battle_BattleRoleInfo.request { battleRoleInfo = infos };
            }

            static void ToAll(Fight fight, Action<Connection> push)
            {
                foreach (RoleState r in fight.Roles.Select(f => f.Role).Concat(fight.Watchers).ToArray())
                    if (r.Online != null) push(r.Online);
            }

            void Command(Fight fight, Battle_BattleRoleCmd.request cmd)
            {
                lock (fight)
                {
                    // The role's command or its pet's (a command of roleType PET, sent after the role's).
                    Fighter me = fight.Fighters.Values.FirstOrDefault(f => f.Owner == role && f.Attr.roleType == cmd.roleType);
                    if (me == null || !me.Alive || fight.Playing.Count > 0) return;
                    me.Cmd = cmd;
                    ToAll(fight, c => c.Push<Protocol.Battle_BattleRoleInfo>(new Battle_BattleRoleInfo.request
                    {
                        battleRoleInfo = new Dictionary<long, BattleRoleInfo> { [me.Pos] = new BattleRoleInfo { rolePos = me.Pos, readyStatus = (long)BattleRoleAction.BATTLEREADYOK } },
                    }));
                    if (fight.Fighters.Values.All(f => f.Owner == null || !f.Alive || f.Cmd != null)) Play(fight);
                }
            }

            // One turn: the roles' commands, then the monsters' attacks, while both sides stand.
            void Play(Fight fight)
            {
                var seqs = new List<Seq.BattleSequence>();
                foreach (Fighter f in fight.Fighters.Values) f.Defending = f.Cmd?.cmdType == (long)BattleCmd.DEFENSE;
                foreach (Fighter f in fight.Fighters.Values.OrderBy(f => f.Role == null).ToArray())
                {
                    if (!f.Alive || fight.Winner != null) continue;
                    Battle_BattleRoleCmd.request cmd = f.Cmd ?? new Battle_BattleRoleCmd.request { cmdType = (long)BattleCmd.ATTACK, cmdTarget = fight.Fighters.Values.FirstOrDefault(t => t.Side != f.Side && t.Alive)?.Pos ?? 0 };
                    Seq.BattleSequence seq = Act(fight, f, cmd);
                    if (seq != null) seqs.Add(seq);
                    long[] standing = fight.Fighters.Values.Where(t => t.Alive).Select(t => t.Side).Distinct().ToArray();
                    if (standing.Length < 2) fight.Winner = standing.FirstOrDefault(-1);
                    if (f.Fled) fight.Winner = 1 - f.Side;
                }
                foreach (Fighter f in fight.Fighters.Values) f.Cmd = null;
                fight.Turn++;
                var played = new Seq { battleSeq = seqs, battleScene = new BattleSceneInfo { turn = fight.Turn, battleIndex = fight.Index, cmdTimeOut = Now() + 30 }, playTimeOut = 30 };
                Battle_BattleRoleInfo.request after = RoleInfo(fight, false);
                fight.Video.seqList.Add(played);
                fight.Video.battleVideoTurnRoleInfo.Add(after.battleRoleInfo.Values.ToList());
                foreach (Fighter f in fight.Roles.Where(f => f.Role.Online != null && !f.Fled)) fight.Playing.Add(f.Attr.rid);
                ToAll(fight, c =>
                {
                    c.Push<Protocol.Battle_BattleCmdSeq>(played);
                    c.Push<Protocol.Battle_BattleRoleInfo>(after);
                });
                foreach (Fighter f in fight.Roles.Where(f => f.Fled)) End(fight, f.Role, 3);
                if (fight.Playing.Count == 0) Next(fight);
            }

            // The sequence of one fighter's command (null when it does nothing to show).
            Seq.BattleSequence Act(Fight fight, Fighter f, Battle_BattleRoleCmd.request cmd)
            {
                var info = new Seq.BattleSeqSkillInfo { skillType = (long)BattleCmd.ATTACK, skillId = 8000, skillLevel = 1 };
                var seq = new Seq.BattleSequence { attackNos = new List<long> { f.Pos }, skillInfo = info, damageInfos = new List<Seq.BattleSeqDamage>() };
                Fighter target = fight.Fighters.GetValueOrDefault(cmd.cmdTarget);
                switch ((BattleCmd)cmd.cmdType)
                {
                    case BattleCmd.ATTACK when target != null && target.Alive && target.Side != f.Side:
                        seq.damageInfos.Add(Hurt(target, f.Attack - target.Defence));
                        return seq;
                    case BattleCmd.MAGIC when target != null && target.Alive:
                        string[] skill = game.settings["skill"].Select(RoleState.Fields).FirstOrDefault(s => s[0] == cmd.cmdArg && s[1] == cmd.cmdArgEx);
                        if (skill == null || f.Attr.mp < long.Parse(skill[2])) return null;
                        f.Attr.mp -= long.Parse(skill[2]);
                        info.skillType = (long)BattleCmd.MAGIC;
                        info.skillId = long.Parse(skill[0]);
                        info.skillLevel = long.Parse(skill[1]);
                        info.skillCost = new Seq.BattleSkillCost { costMp = long.Parse(skill[2]) };
                        seq.damageInfos.Add(Hurt(target, f.Attack * long.Parse(skill[3]) / 100 - target.Defence));
                        return seq;
                    case BattleCmd.ITEM when target != null && target.Alive && f.Role != null:
                        ItemInfo item;
                        lock (f.Role.Items) item = f.Role.Items.GetValueOrDefault(long.Parse(cmd.cmdArg ?? "0"));
                        string[] heal = game.settings["heal"].Select(RoleState.Fields).FirstOrDefault(h => item != null && h[0] == item.itemId.ToString());
                        if (heal == null || !f.Role.Take(item.itemId, 1)) return null;
                        long healed = Math.Min(long.Parse(heal[1]), target.Attr.hpMax - target.Attr.hp);
                        target.Attr.hp += healed;
                        info.skillType = (long)BattleCmd.MAGIC;
                        info.skillId = long.Parse(heal[2]) / 1000;
                        info.skillLevel = long.Parse(heal[2]) % 1000;
                        info.healItemId = item.itemId;
                        seq.damageInfos.Add(new Seq.BattleSeqDamage { defenseDamages = new List<Seq.BattleDamageInfo> { new Seq.BattleDamageInfo { battleNo = target.Pos, heal = healed } } });
                        return seq;
                    // A monster caught leaves the battle and joins the role's pets (at most 5, as the client asks).
                    case BattleCmd.CAPTURE when target != null && target.Alive && target.Owner == null && f.Role != null && f.Role.Pets.Count < 5:
                        target.Fled = true;
                        info.skillType = (long)BattleCmd.CAPTURE;
                        seq.damageInfos.Add(new Seq.BattleSeqDamage { defenseDamages = new List<Seq.BattleDamageInfo> { new Seq.BattleDamageInfo { battleNo = target.Pos } } });
                        f.Role.PushPets(NewPet(f.Role, target.Attr.sroleId, target.Attr.level, target.Attr.hpMax, target.Attack, target.Defence, 0));
                        return seq;
                    case BattleCmd.ESCAPE:
                        f.Fled = true;
                        if (fight.PetOf(f) != null) fight.PetOf(f).Fled = true;
                        info.skillType = (long)BattleCmd.ESCAPE;
                        info.escapeFlag = true;
                        return seq;
                }
                return null;
            }

            static Seq.BattleSeqDamage Hurt(Fighter target, long damage)
            {
                damage = Math.Max(1, target.Defending ? damage / 2 : damage);
                target.Attr.hp = Math.Max(0, target.Attr.hp - damage);
                long flag = (long)((target.Attr.hp == 0 ? BattleFlag.DIE : 0) | (target.Defending ? BattleFlag.DEFENSE : 0));
                return new Seq.BattleSeqDamage { defenseDamages = new List<Seq.BattleDamageInfo> { new Seq.BattleDamageInfo { battleNo = target.Pos, damage = damage, flag = flag } } };
            }

            void PlayOver(Fight fight, RoleState r)
            {
                lock (fight)
                    if (fight.Playing.Remove(r.Attr.rid) && fight.Playing.Count == 0) Next(fight);
            }

            // After a turn is played: the next turn, or the end.
            void Next(Fight fight)
            {
                if (fight.Winner == null)
                {
                    foreach (Fighter f in fight.Roles) f.Role.Online?.Push<Protocol.Battle_BattleCmdBegin>(CmdBegin(fight, f));
                    return;
                }
                foreach (Fighter f in fight.Roles.Where(f => !f.Fled)) End(fight, f.Role, f.Side == fight.Winner ? 1 : 2);
                foreach (RoleState w in fight.Watchers.ToArray()) { w.Online?.Push<Protocol.Battle_BattleEnd>(new Battle_BattleEnd.request { win = 1 }); w.Watching = null; }
                fight.Watchers.Clear();
                Keep(fight);
                fight.Ended?.Invoke(fight.Winner.Value);
            }

            void End(Fight fight, RoleState r, long win)
            {
                if (r.Fight != fight) return;
                r.Fight = null;
                // The hp (at least 1) and mp that the battle left are the role's and its pet's.
                Fighter me = fight.Roles.First(f => f.Role == r), pet = fight.PetOf(me);
                (r.Attr.hp, r.Attr.mp) = (Math.Max(1, me.Attr.hp), me.Attr.mp);
                r.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = r.Attr.rid, hp = r.Attr.hp, mp = r.Attr.mp } });
                game.TeamHp(r);
                if (pet != null)
                {
                    (pet.Pet.hp, pet.Pet.mp) = (Math.Max(1, pet.Attr.hp), pet.Attr.mp);
                    r.PushPets(pet.Pet);
                }
                r.Online?.Push<Protocol.Battle_BattleEnd>(new Battle_BattleEnd.request { win = win });
                Status(r, (long)RoleStatus.ROLE_STATUS_IDLE);
            }

            // The role's status (1 in a battle, which the others on its map see on its card), pushed to it and
            // to the others there that are in the world (not in a battle themselves); its end of fight (0) to
            // all of them, so that one still fighting shows it done when it is back.
            void Status(RoleState r, long status)
            {
                r.Attr.status = status;
                r.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = r.Attr.rid, status = status } });
                Connection[] others;
                lock (game.roles) others = game.roles.Values.Where(o => o != r && o.Online != null && (o.Fight == null || status == (long)RoleStatus.ROLE_STATUS_IDLE) && o.Attr.map == r.Attr.map).Select(o => o.Online).ToArray();
                foreach (Connection other in others)
                    other.Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = new List<RoleAttr> { new RoleAttr { rid = r.Attr.rid, status = status } } });
            }

            // The finished battle as a replay file (base64 of WatchBattleData's JSON) and its line in the list.
            void Keep(Fight fight)
            {
                Fighter left = fight.Fighters[2], right = fight.Fighters.Values.First(f => f.Side == 1);
                string Name(Fighter f) => f.Role != null ? f.Attr.name : Configs.GetMonsterByID(f.Attr.sroleId)?.nameCn ?? "";
                var info = new Other_GetVideos.response.videosInfo
                {
                    fname = "video" + fight.Index + "_" + Now() + ".txt", time = Now(), turn = fight.Turn - 1, isPve = fight.Type == 1,
                    leftRoleName = Name(left), leftRoleImage = left.Attr.imageId, leftRoleNum = fight.Fighters.Values.Count(f => f.Side == 0),
                    rightRoleName = Name(right), rightRoleImage = right.Attr.imageId, rightRoleNum = fight.Fighters.Values.Count(f => f.Side == 1),
                    isLeftWin = fight.Winner == 0,
                };
                var json = new JsonWriter();
                WriteJson(json, fight.Video);
                byte[] file = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(json.ToString())));
                lock (game.videos) game.videos.Add((info, file));
            }

            // A message as JSON of the fields it holds (the properties with their Has flag set), a list as an
            // array, a map as an object by key, as LitJson reads them back into the message classes.
            static void WriteJson(JsonWriter json, object value)
            {
                switch (value)
                {
                    case null: json.Write(null); break;
                    case string text: json.Write(text); break;
                    case bool flag: json.Write(flag); break;
                    case long number: json.Write(number); break;
                    case System.Collections.IDictionary map:
                        json.WriteObjectStart();
                        foreach (System.Collections.DictionaryEntry e in map) { json.WritePropertyName(e.Key.ToString()); WriteJson(json, e.Value); }
                        json.WriteObjectEnd();
                        break;
                    case System.Collections.IList list:
                        json.WriteArrayStart();
                        foreach (object item in list) WriteJson(json, item);
                        json.WriteArrayEnd();
                        break;
                    default:
                        json.WriteObjectStart();
                        foreach (var field in value.GetType().GetProperties().Where(p => p.CanWrite && p.CanRead))
                        {
                            var has = value.GetType().GetProperty("Has" + char.ToUpper(field.Name[0]) + field.Name.Substring(1));
                            if (has != null && !(bool)has.GetValue(value)) continue;
                            json.WritePropertyName(field.Name);
                            WriteJson(json, field.GetValue(value));
                        }
                        foreach (var field in value.GetType().GetFields().Where(f => value is not SprotoTypeBase))
                        {
                            json.WritePropertyName(field.Name);
                            WriteJson(json, field.GetValue(value));
                        }
                        json.WriteObjectEnd();
                        break;
                }
            }

            void Watch(Fight fight, RoleState watcher)
            {
                lock (fight)
                {
                    fight.Watchers.Add(watcher);
                    watcher.Watching = fight;
                    Begin(fight, watcher.Online, true);
                }
            }
        }
    }
}
