// Part of the game server stand-in (Game.cs): NPC talk, quests and daily tasks, activities and dungeons, sign-in, lottery.
// NPCs: each settings line "npc = npc id | map | x | y [| image id]" puts that NPC (its rid the
// client's Npc row ID, roleType 5) on the map; the NPCs of the role's map are pushed as
// Role_RoleInfoList after the answer to each login and after each warp.
// Quests: the settings' "task = task id | end npc | item id | count | reward item id | count | next
// task id" lines are the tasks the NPCs give. Npc_NpcInteract naming a task the role does not hold
// accepts it (Task_TaskInfo, status 1); naming one it holds, at its end NPC with the item in the bag,
// hands it in: the item is taken, the reward given, the task pushed done (status 2) and the next one
// accepted, or, for the last of its group (task id / 100000), the group added to finishTasks
// (Role_RoleInfo). The role's tasks are pushed at each login. A pet quest (its Task row's type 13)
// is handed in with the pet chosen in UIPutInPet (petIndex): a resting one of the kind the row asks
// (waitPet or a condition's petId), which leaves the role (Pet_PetInfo).
// An NPC's question: Npc_NpcInteract with the answer chosen (answerId, result) gives the reward of the
// settings' line "answer = answer id | right result | reward item id | count" when it is the right one.
// The daily entrust (Role_RandTask): JOIN gives the next of the settings' "entrust = item id | reward
// item id | count | gold" lines (in turn) as the role's randTaskId (randTaskType 1, items), IN takes
// its item from the bag, gives its reward and counts it (randTaskTimes); each answers the role's
// entrust state, first pushed in Role_RoleInfo (with the gold).
// Sign-in (Role_EveryDayReward): day n (the day after the last signed, not twice on one date, UTC+8;
// everyDayReward.day is that date's day of the month, as the client compares it, and 0 from a login on
// another date on) gives that day's reward of the client's Activity row 5 and counts it in
// everyDayReward; day -1 opens the chest of extra days (signed at least that often, once): "signinBox
// = days | item id | count"; day -2 starts the count again; everyDayReward is pushed in Role_RoleInfo.
// The daily question (Role_EveryDayQuestion, the same answer lines): ID -1 starts the day's
// questions on the first line, an answer to the question asked counts it (and a right one, its
// reward) and asks the next line's; questionTimes is pushed in Role_RoleInfo, the response tells the
// right answer; ID -2 (a new day) starts again.
// A task's navigation to another map (Task_RequestNavigate, a map of the client's MapName rows): the role
// is put on the cell asked as the map transfer puts it (isOK; the client then goes on with its walk).
// Dungeons: Npc_NpcInteract of the settings' "dungeon = npc id | script id | monster line" (the
// dungeon NPC's button in UIFuBen) starts a battle (Battle.cs) against that monster ("monster =" line
// fields: id | image | level | hp | mp | attack | defence). Winning it wins the role's next floor of
// the dungeon (its MowangFuben row, whose actionNpc names that NPC and script; after the last floor,
// the first again): each reward kind of that floor's rewardInfo (a MowangFubenSet row, as UIFuBen
// shows them) gives the items of its lines "dungeonReward = kind | item id | count".
// Lottery: Lottery_LotteryBegin takes that many tickets (item 71863, as the client checks) and draws
// that many slots of the client's Lottery rows (ID 1000 on) at random, each giving its row's Item
// (isOK false, nothing taken, with too few tickets); Lottery_LotteryBigOrSmall with action 3 puts the
// prizes drawn in the lottery's knapsack, 1 (small) or 2 (big) rolls a die (4 to 6 big): right, the
// prizes double, wrong, they are lost. Lottery_LotteryDepotInfo answers the knapsack,
// Lottery_LotteryDepotGet takes a prize from it to the bag; Lottery_LotteryInfoGet answers the role's
// bets on the die (type 1) or draws (type 2), newest first.
// Daily tasks (NewRoleWTask_*): the settings' "wtask = index | item id | count | reward item id |
// count | gold" lines are the day's stages; GetTaskInfo answers them (the item needed, done or not, on
// the bounty board or not), and UploadWTask of a stage not done and not on the board takes its items
// and gives its reward (isOK false: too few items). A stage published on the board (Commerce.cs) is
// done once its taker finishes it.
// A reward that the bag can't take (RoleState.Room) refuses its request first, nothing taken or
// counted, with the full-bag tip; a dungeon's, given after its fight, is lost as Give drops it.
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
            // The tasks the role holds, by task id.
            public readonly Dictionary<long, TaskInfo> Tasks = new Dictionary<long, TaskInfo>();
            // The daily task stages handed in, by index.
            public readonly HashSet<long> DailyDone = new HashSet<long>();
            // The floor of each dungeon (MowangFuben ID) the role won last.
            public readonly Dictionary<long, long> DungeonFloors = new Dictionary<long, long>();
            // The date (UTC+8) the role last signed in on.
            public DateTime SignedOn;
            // The lottery's prizes drawn and not yet taken, and its knapsack (by item id).
            public List<LotteryRewardInfo> Drawn = new List<LotteryRewardInfo>();
            public readonly Dictionary<long, LotteryRewardInfo> LotteryDepot = new Dictionary<long, LotteryRewardInfo>();
            // The lottery's log: the draws and the bets on the die, oldest first.
            public readonly List<Lottery_LotteryInfoGet.response.rewardListInfo> Draws = new List<Lottery_LotteryInfoGet.response.rewardListInfo>();
            public readonly List<Lottery_LotteryInfoGet.response.resultListInfo> Bets = new List<Lottery_LotteryInfoGet.response.resultListInfo>();
        }

        partial class Connection
        {
            Group Tasks() => new Group
            {
                Seed = role =>
                {
                    role.Attr.finishTasks = new List<long>();
                    role.Attr.randTaskId = new List<long>();
                    role.Attr.randTaskTimes = 0;
                    role.Attr.randTaskType = 1;
                    role.Attr.everyDayReward = new RoleAttr.everyDayRewardInfo { times = 0, day = 0, extra = new List<long>() };
                    role.Attr.questionTimes = new RoleAttr.questionTimesInfo { no = 0, times = 0, rightTimes = 0, day = 0 };
                    // The day's activity points (the client compares them at every Role_RoleInfo).
                    role.Attr.active = new RoleAttr.ActiveInfo { day = 0, times = 0, extra = new List<long>() };
                },
                OnMap = () => PushNpcs(),
                Entered = () =>
                {
                    lock (role.Tasks) if (role.Tasks.Count > 0) Push<Protocol.Task_TaskInfo>(new Task_TaskInfo.request { taskInfo = new Dictionary<long, TaskInfo>(role.Tasks) });
                    // The client takes a sign-in day equal to today's day of the month for today's.
                    lock (role.Tasks)
                        if (player.everyDayReward.day != 0 && role.SignedOn != DayOf(Now()))
                        {
                            player.everyDayReward.day = 0;
                            Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, everyDayReward = player.everyDayReward } });
                        }
                },
                Warped = fromMap => PushNpcs(),
                Answer = request => request switch
                {
                    Npc_NpcInteract.request npc when npc.npcArg?.taskId > 0 => TaskInteract(npc.npcId, npc.npcArg.taskId, npc.npcArg.petIndex),
                    Npc_NpcInteract.request npc when npc.npcArg?.answerId > 0 => Answered(npc.npcArg.answerId, npc.npcArg.result),
                    Npc_NpcInteract.request npc when DungeonLine(npc) is string[] dungeon => EnterDungeon(dungeon),
                    Role_RandTask.request entrust => Entrust(entrust.type),
                    Role_EveryDayQuestion.request question => Question(question.ID, question.answer),
                    Role_EveryDayReward.request signin => SignIn(signin.day, signin.extra),
                    Lottery_LotteryBegin.request draw => Draw(draw.times),
                    Lottery_LotteryBigOrSmall.request dice => Dice(dice.action),
                    Lottery_LotteryDepotInfo.request => Depot(),
                    Lottery_LotteryDepotGet.request get => DepotGet(get.itemId, get.itemNum),
                    Lottery_LotteryInfoGet.request log => LotteryLog(log.type, log.firstIndex, log.lastIndex),
                    Task_RequestNavigate.request go => Navigate(go.map, go.x, go.y),
                    NewRoleWTask_GetTaskInfo.request => DailyTasks(),
                    NewRoleWTask_UploadWTask.request upload => new NewRoleWTask_UploadWTask.response { isOK = HandDailyIn(upload.uniqueIndex) },
                    _ => null,
                },
            };

            // The NPCs of the settings standing on the role's map, as the client's AOI list.
            void PushNpcs()
            {
                List<RoleAttr> npcs = game.settings["npc"].Select(RoleState.Fields).Where(f => long.Parse(f[1]) == player.map)
                    .Select(f => new RoleAttr
                    {
                        rid = long.Parse(f[0]), roleType = (long)RoleType.NPC, map = long.Parse(f[1]), imageId = f.Length > 4 ? long.Parse(f[4]) : NpcImage,
                        nowPos = new RoleAttr.RolePos { x = long.Parse(f[2]), y = long.Parse(f[3]), z = 0 },
                        targetPos = new RoleAttr.RolePos { x = long.Parse(f[2]), y = long.Parse(f[3]), z = 0 },
                    }).ToList();
                if (npcs.Count > 0) Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = npcs });
            }

            // The figure of an NPC whose line names none.
            const long NpcImage = 100000;

            // The settings' line of a task: its fields as numbers, or null.
            long[] TaskLine(long taskId) => Lines("task").FirstOrDefault(f => f[0] == taskId);

            // The settings' lines of a key, their fields as numbers.
            IEnumerable<long[]> Lines(string key) => game.settings[key].Select(v => RoleState.Fields(v).Select(long.Parse).ToArray());

            // The entrust lines, in turn: JOIN (2) takes the next, IN (0) hands the current one in.
            SprotoTypeBase Entrust(long type)
            {
                long[][] lines = Lines("entrust").ToArray();
                lock (role.Tasks)
                {
                    if (type == 2 && player.randTaskId.Count == 0 && lines.Length > 0)
                        player.randTaskId = new List<long> { lines[player.randTaskTimes % lines.Length][0] };
                    else if (type == 0 && player.randTaskId.Count > 0 && lines.First(l => l[0] == player.randTaskId[0]) is long[] line && role.Room((line[1], line[2])) && role.Take(line[0], 1))
                    {
                        role.Give(line[1], line[2]);
                        player.gold += line[3];
                        player.randTaskTimes++;
                        player.randTaskId = new List<long>();
                    }
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, gold = player.gold, randTaskTimes = player.randTaskTimes, randTaskId = player.randTaskId, randTaskType = player.randTaskType } });
                    return new Role_RandTask.response { type = type, randTaskTimes = player.randTaskTimes, randTaskId = player.randTaskId, randTaskType = player.randTaskType };
                }
            }

            // The role on the navigation's cell of another map.
            SprotoTypeBase Navigate(long map, long x, long y)
            {
                bool ok = Configs.GetMapNameByID((int)map) != null;
                if (ok) MoveTo(map, x, y);
                return new Task_RequestNavigate.response { isOK = ok };
            }

            // The settings' dungeon line of the NPC and script asked, or null.
            string[] DungeonLine(Npc_NpcInteract.request npc) =>
                game.settings["dungeon"].Select(RoleState.Fields).FirstOrDefault(f => f[0] == npc.npcId.ToString() && f[1] == npc.npcArg?.scriptId.ToString());

            // The dungeon's fight, unless the role is in one; won, the next floor's rewards.
            SprotoTypeBase EnterDungeon(string[] dungeon)
            {
                if (role.Fight == null)
                    StartFight(1, role, null, new[] { string.Join(" | ", dungeon.Skip(2)) }).Ended = side => { if (side == 0) DungeonWon(long.Parse(dungeon[0]), long.Parse(dungeon[1])); };
                return new Npc_NpcInteract.response();
            }

            void DungeonWon(long npcId, long scriptId)
            {
                Data.MowangFubenDefine row = Configs.MowangFuben.FirstOrDefault(m => m.actionNpc.npcId == npcId && m.actionNpc.npcScId == scriptId);
                if (row == null || row.rewardInfo.Count == 0) return;
                long floor;
                lock (role.Tasks) role.DungeonFloors[row.ID] = floor = role.DungeonFloors.GetValueOrDefault(row.ID) % row.rewardInfo.Max(r => r.floor) + 1;
                foreach (Data.mowangFubenInfo kind in row.rewardInfo.Where(r => r.floor == floor))
                    foreach (long[] reward in Lines("dungeonReward").Where(l => l[0] == kind.itemType)) role.Give(reward[1], reward[2]);
            }

            // The lottery's ticket (the client draws only with it in the bag).
            const long Ticket = 71863;

            // Draws `times` slots of the board for that many tickets.
            SprotoTypeBase Draw(long times)
            {
                Data.LotteryDefine[] slots = Configs.Lottery.Where(l => l.ID >= 1000 && l.Item.Count > 0).ToArray();
                lock (role.Tasks)
                {
                    if (times < 1 || slots.Length == 0 || !role.Take(Ticket, times)) return new Lottery_LotteryBegin.response { isOK = false };
                    role.Drawn = Enumerable.Range(0, (int)times).Select(_ => slots[Random.Shared.Next(slots.Length)])
                        .Select(l => new LotteryRewardInfo { targetId = l.ID, itemId = l.Item[0].itemId, itemNum = long.TryParse(l.Item[0].itemNumStr, out long n) ? n : 1 }).ToList();
                    player.lotteryAllTimes += times;
                    role.Draws.Add(new Lottery_LotteryInfoGet.response.rewardListInfo { date = Now(), times = times, itemList = role.Drawn });
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, lotteryAllTimes = player.lotteryAllTimes } });
                    return new Lottery_LotteryBegin.response { isOK = true, times = times, lotteryReward = role.Drawn, goodluckyRule = 0 };
                }
            }

            // Takes the prizes drawn to the knapsack (3), or bets them on the die (1 small, 2 big).
            SprotoTypeBase Dice(long action)
            {
                lock (role.Tasks)
                {
                    if (role.Drawn.Count == 0) return new Lottery_LotteryBigOrSmall.response { isOK = false, action = action };
                    if (action == 3)
                    {
                        foreach (LotteryRewardInfo prize in role.Drawn)
                        {
                            if (role.LotteryDepot.TryGetValue(prize.itemId, out LotteryRewardInfo kept)) kept.itemNum += prize.itemNum;
                            else role.LotteryDepot[prize.itemId] = new LotteryRewardInfo { itemId = prize.itemId, itemNum = prize.itemNum, targetId = prize.targetId };
                        }
                        role.Drawn = new List<LotteryRewardInfo>();
                        return new Lottery_LotteryBigOrSmall.response { isOK = true, action = action };
                    }
                    long die = Random.Shared.Next(1, 7);
                    bool right = (die >= 4) == (action == 2);
                    role.Bets.Add(new Lottery_LotteryInfoGet.response.resultListInfo { date = Now(), result = die, isCorrect = right });
                    role.Drawn = right ? role.Drawn.Select(p => new LotteryRewardInfo { targetId = p.targetId, itemId = p.itemId, itemNum = p.itemNum * 2 }).ToList() : new List<LotteryRewardInfo>();
                    return new Lottery_LotteryBigOrSmall.response { isOK = true, action = action, result = die, isCorrect = right, lotteryReward = role.Drawn };
                }
            }

            // The log's entries first to last (from 1), newest first.
            SprotoTypeBase LotteryLog(long type, long first, long last)
            {
                int skip = (int)Math.Max(0, first - 1), take = (int)Math.Max(0, last - first + 1);
                lock (role.Tasks)
                    return type == 1
                        ? new Lottery_LotteryInfoGet.response { isOK = true, type = type, resultInfoList = role.Bets.AsEnumerable().Reverse().Skip(skip).Take(take).ToList() }
                        : new Lottery_LotteryInfoGet.response { isOK = true, type = type, rewardInfoList = role.Draws.AsEnumerable().Reverse().Skip(skip).Take(take).ToList() };
            }

            SprotoTypeBase Depot()
            {
                lock (role.Tasks) return new Lottery_LotteryDepotInfo.response { isOK = true, depotInfo = new Dictionary<long, LotteryRewardInfo>(role.LotteryDepot) };
            }

            // Takes num of a prize from the knapsack to the bag.
            SprotoTypeBase DepotGet(long itemId, long num)
            {
                lock (role.Tasks)
                {
                    if (num < 1 || !role.LotteryDepot.TryGetValue(itemId, out LotteryRewardInfo kept) || kept.itemNum < num || !role.Room((itemId, num))) return new Lottery_LotteryDepotGet.response { isOK = false };
                    kept.itemNum -= num;
                    if (kept.itemNum == 0) role.LotteryDepot.Remove(itemId);
                }
                role.Give(itemId, num);
                return new Lottery_LotteryDepotGet.response { isOK = true, itemId = itemId, itemNum = num };
            }

            // The day's stages of the daily tasks.
            SprotoTypeBase DailyTasks()
            {
                HashSet<long> onBoard = Lines("wtask").Select(l => l[0]).Where(OnBoard).ToHashSet();
                lock (role.Tasks)
                    return new NewRoleWTask_GetTaskInfo.response
                    {
                        isOK = true,
                        wtList = Lines("wtask").ToDictionary(l => l[0], l => new newWtTaskInfo
                        {
                            uniqueIndex = l[0], isDone = role.DailyDone.Contains(l[0]), isMarketing = onBoard.Contains(l[0]),
                            needList = new List<newWtTaskInfothingInfo> { new newWtTaskInfothingInfo { type = 1, id = l[1], num = l[2], trans = 0, level = 0 } },
                        }),
                    };
            }

            // Hands a stage in: its items taken, its reward given.
            bool HandDailyIn(long index)
            {
                long[] line = Lines("wtask").FirstOrDefault(l => l[0] == index);
                if (OnBoard(index)) return false;
                lock (role.Tasks)
                {
                    if (line == null || role.DailyDone.Contains(index) || !role.Room((line[3], line[4])) || !role.Take(line[1], line[2])) return false;
                    role.DailyDone.Add(index);
                }
                role.Give(line[3], line[4]);
                player.gold += line[5];
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, gold = player.gold } });
                return true;
            }

            // Signs today in (day > 0), opens a chest (-1) or starts again (-2).
            SprotoTypeBase SignIn(long day, long extra)
            {
                RoleAttr.everyDayRewardInfo signed = player.everyDayReward;
                DateTime today = DayOf(Now());
                lock (role.Tasks)
                {
                    Data.activityrequireInfo given = Configs.GetActivityByID(5)?.reward.ElementAtOrDefault((int)day - 1);
                    long[] reward = null, box = Lines("signinBox").FirstOrDefault(l => l[0] == extra);
                    if (day > 0 && day == signed.times + 1 && role.SignedOn != today && (!(given?.itemId > 0) || role.Room((given.itemId, given.itemNum))))
                    {
                        signed.times = day;
                        signed.day = today.Day;
                        role.SignedOn = today;
                        if (given?.itemId > 0) reward = new[] { day, given.itemId, given.itemNum };
                    }
                    else if (day == -1 && signed.times >= extra && !signed.extra.Contains(extra) && (box == null || role.Room((box[1], box[2]))))
                    {
                        signed.extra.Add(extra);
                        reward = box;
                    }
                    else if (day == -2)
                    {
                        signed.times = 0;
                        signed.extra.Clear();
                    }
                    if (reward != null) role.Give(reward[1], reward[2]);
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, everyDayReward = signed } });
                }
                return new Role_EveryDayReward.response();
            }

            // Starts the day's questions (-1, -2) or answers the one asked.
            SprotoTypeBase Question(long id, long answer)
            {
                long[][] lines = Lines("answer").ToArray();
                RoleAttr.questionTimesInfo asked = player.questionTimes;
                var response = new Role_EveryDayQuestion.response { no = id, isRight = false, result = 0 };
                lock (role.Tasks)
                {
                    if (lines.Length == 0) return response;
                    if (id < 0)
                    {
                        asked.times = id == -1 ? 1 : 0;
                        asked.rightTimes = 0;
                        asked.no = lines[0][0];
                        asked.day = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(8)).Day;
                    }
                    else if (id == asked.no)
                    {
                        long[] line = lines.First(l => l[0] == id);
                        if (line[1] == answer && !role.Room((line[2], line[3]))) return response;
                        response.result = line[1];
                        response.isRight = line[1] == answer;
                        if (response.isRight)
                        {
                            asked.rightTimes++;
                            role.Give(line[2], line[3]);
                        }
                        asked.times++;
                        asked.no = lines[(Array.IndexOf(lines, line) + 1) % lines.Length][0];
                    }
                    Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, questionTimes = asked } });
                }
                return response;
            }

            // The reward of the right answer.
            SprotoTypeBase Answered(long answerId, long result)
            {
                long[] line = Lines("answer").FirstOrDefault(f => f[0] == answerId);
                if (line != null && line[1] == result) role.Give(line[2], line[3]);
                return new Npc_NpcInteract.response();
            }

            // Accepts the task, or hands it in at its end NPC (a pet quest with the pet of petIndex).
            SprotoTypeBase TaskInteract(long npcId, long taskId, long petIndex)
            {
                long[] line = TaskLine(taskId);
                if (line == null) return new Npc_NpcInteract.response();
                Data.TaskDefine row = Configs.GetTaskByID(taskId);
                PetInfo pet = row?.type == (int)TaskType.PutInPet ? role.Pets.GetValueOrDefault(petIndex) : null;
                bool petGiven = row?.type != (int)TaskType.PutInPet || pet?.status == 1 && (row.waitPet?.petId == pet.petId || row.condition.Any(c => c.petId == pet.petId));
                var changed = new Dictionary<long, TaskInfo>();
                lock (role.Tasks)
                {
                    if (!role.Tasks.ContainsKey(taskId))
                        changed[taskId] = role.Tasks[taskId] = new TaskInfo { taskId = taskId, taskStatus = (long)TaskStatus.ACCEPT, taskSchedule = 0 };
                    else if (line[1] == npcId && petGiven && (line[4] <= 0 || role.Room((line[4], line[5]))) && (line[2] == 0 || role.Take(line[2], line[3])))
                    {
                        if (pet != null) role.TakePet(pet.petIndex);
                        role.Tasks.Remove(taskId);
                        changed[taskId] = new TaskInfo { taskId = taskId, taskStatus = (long)TaskStatus.FINISH, taskSchedule = 0 };
                        if (line[4] > 0) role.Give(line[4], line[5]);
                        if (line[6] > 0) changed[line[6]] = role.Tasks[line[6]] = new TaskInfo { taskId = line[6], taskStatus = (long)TaskStatus.ACCEPT, taskSchedule = 0 };
                        else
                        {
                            player.finishTasks.Add(taskId / 100000);
                            Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, finishTasks = player.finishTasks } });
                        }
                    }
                }
                if (changed.Count > 0) Push<Protocol.Task_TaskInfo>(new Task_TaskInfo.request { taskInfo = changed });
                return new Npc_NpcInteract.response();
            }
        }
    }
}
