// Part of the game server stand-in (Game.cs): several roles of an account and the character sheet.
// A new role gets its elements from the account service's role (earth, water, fire, wind) and its
// skills from the settings' skill and healSkill lines; its auto setting starts off, attacking.
// Several roles: Role_SwitchRoleGetInfo answers the account's roles on the asking role's server, each
// with its level, team and battle state, skills and auto setting (pos: its place among them), with as
// many slots as the settings' server line allows, and its fighting pet (status 2: its index, skills and
// auto command); Role_SwitchRoleMange of a logged-in role of the account turns its auto flag over
// (action 1) or sets its auto command (action 2: 1 attack, 2 defend, 9 escape, 3 a skill of its own) or
// its fighting pet's (action 3, a skill of the pet's) and answers its new info, else isOK false; Role_NomalHandle type 12
// (UIFastTeam) makes a team (Players.cs's) of logged-in roles of the account in none.
// The sheet (each change pushed as Role_RoleInfo): Role_RoleAddBasePoint puts free points onto the base
// attributes (and what the settings' point lines say each raises); Role_changeRoleAttribute sets the
// elements and Role_NomalHandle type 49 the look, each for its price ("sheetCost" lines) in the
// currency asked; NewRole_HealBySkill heals with a healSkill line's skill for its mp; and
// WaiGua_AutoRolePointSet keeps the role's auto point plan, mode and all-roles flag.
// The assistant (UIModifier): each field a setting request holds is kept under its name in the
// role's RoleAttr setting (battleSetting: the quick battle's commands and hp, mp and revive rules;
// catchPetSetting; wgNomalSetting: the pets, exp items and healing), WaiGua_FastBattleHandle's flag as
// fastBattleFlg, WaiGua_AutoEatOffLineItem's as autoEatOffLineItem and NewRole_ChangeTalkColor's chat
// colour (1 to the count of Config's chatColors) as talkColor, each pushed as Role_RoleInfo (which
// UIModifier reads) before the answer. Its talk lines (WaiGua_AddAutoTalkToWorldInfo: a line
// added and its flags, then ChangeIndex swaps two, OpenOrClose turns one on or off, DelWorldInfo takes
// one out; positions from 1) are kept and answered by WaiGua_GetAutoTalkToWorldInfo; the pets the auto
// capture threw away (none here: nothing catches by itself) by WaiGua_CatchPetSettingDelInfo.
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
            // Its auto setting as UISwitchRole shows it (isAuto, autoCmd, autoCmdArg, autoCmdArgEx).
            public RoleSwitchInfo Auto;
            // The assistant's talk lines and their settings, as WaiGua_GetAutoTalkToWorldInfo answers them.
            public WaiGua_GetAutoTalkToWorldInfo.response Talk;
        }

        partial class Connection
        {
            Group Roles() => new Group
            {
                Seed = SeedRole,
                Answer = request => request switch
                {
                    Role_SwitchRoleGetInfo.request when player != null => SwitchInfo(),
                    Role_SwitchRoleMange.request manage when player != null => Manage(manage),
                    Role_RoleAddBasePoint.request add when player != null => AddPoints(add),
                    Role_changeRoleAttribute.request elements when player != null => new Role_changeRoleAttribute.response { isOK = ChangeElements(elements) },
                    Role_NomalHandle.request look when look.type == 49 && player != null => ChangeLook(look),
                    Role_NomalHandle.request fast when fast.type == 12 && player != null => FastTeam(fast),
                    NewRole_HealBySkill.request heal when player != null => new NewRole_HealBySkill.response { isOK = Heal(heal) },
                    WaiGua_AutoRolePointSet.request auto when player != null => new WaiGua_AutoRolePointSet.response { isOK = AutoPoints(auto) },
                    WaiGua_FastBattleSettingChange.request or WaiGua_FastBattleSettingHpChange.request or WaiGua_FastBattleSettingMpChange.request
                        or WaiGua_FastBattleSettingMpSkillChange.request or WaiGua_FastBattleSettingReviveSkillChange.request when player != null => Keep(request, "battleSetting"),
                    WaiGua_CatchPetSetting.request when player != null => Keep(request, "catchPetSetting"),
                    WaiGua_NomalSettingHandlePet.request or WaiGua_NomalSettingEatExpItem.request or WaiGua_NomalSettingHandleHeal.request when player != null => Keep(request, "wgNomalSetting"),
                    WaiGua_FastBattleHandle.request fast when player != null =>
                        Kept(new RoleAttr { rid = player.rid, fastBattleFlg = player.fastBattleFlg = fast.flg }, new WaiGua_FastBattleHandle.response { flg = fast.flg }),
                    WaiGua_AutoEatOffLineItem.request eat when player != null =>
                        Kept(new RoleAttr { rid = player.rid, autoEatOffLineItem = player.autoEatOffLineItem = eat.flg }, new WaiGua_AutoEatOffLineItem.response { isOK = true }),
                    NewRole_ChangeTalkColor.request color when player != null && color.index >= 1 && color.index <= Configs.GetConfig().chatColors.Count =>
                        Kept(new RoleAttr { rid = player.rid, talkColor = player.talkColor = color.index }, new NewRole_ChangeTalkColor.response { isOK = true }),
                    WaiGua_GetAutoTalkToWorldInfo.request when player != null => role.Talk,
                    WaiGua_AddAutoTalkToWorldInfo.request or WaiGua_AutoTalkToWorldInfoChangeIndex.request or WaiGua_AutoTalkToWorldInfoOpenOrClose.request
                        or WaiGua_AutoTalkToDelWorldInfo.request when player != null => Talk(request),
                    WaiGua_CatchPetSettingDelInfo.request thrown when player != null =>
                        new WaiGua_CatchPetSettingDelInfo.response { isOK = true, petId = thrown.petId, bigIndex = 0, list = new List<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo>() },
                    _ => null,
                },
            };

            void SeedRole(RoleState state)
            {
                Accounts.Role account = game.accounts.FindRole(state.Attr.rid);
                state.Attr.earth = account.Earth;
                state.Attr.water = account.Water;
                state.Attr.fire = account.Fire;
                state.Attr.wind = account.Wind;
                state.Attr.skills = game.settings["skill"].Concat(game.settings["healSkill"]).Select(RoleState.Fields)
                    .Select(s => new SkillInfo { skillId = long.Parse(s[0]), skillLevel = long.Parse(s[1]) }).ToList();
                state.Auto = new RoleSwitchInfo { isAuto = 0, autoCmd = 1 };
                state.Talk = new WaiGua_GetAutoTalkToWorldInfo.response { isOK = true, list = new List<AutoTalkInfo>(), talkFlg = false, colorTalkFlg = false, delayTime = 0 };
            }

            // The account's roles on this role's server by rid, and its slots there.
            Dictionary<long, RoleSwitchInfo> SwitchInfos(out long slots)
            {
                string node = game.accounts.FindRole(player.rid).GameNode;
                slots = long.Parse(game.settings["server"].Select(RoleState.Fields).First(s => s[2] == node)[3]);
                var infos = new Dictionary<long, RoleSwitchInfo>();
                foreach (Accounts.Role account in game.accounts.FindRoles(uid, node))
                {
                    RoleState state = Other(account.Rid);
                    var info = new RoleSwitchInfo { rid = account.Rid, name = account.Name, headId = account.HeadId, level = 1, pos = infos.Count, roleSkills = new List<SkillInfo>(), isAuto = 0, autoCmd = 1 };
                    if (state != null)
                    {
                        info.level = state.Attr.level;
                        info.trans = state.Attr.trans;
                        info.teamStatus = state.Attr.teamStatus;
                        info.status = state.Attr.status;
                        info.roleSkills = state.Attr.skills;
                        info.isAuto = state.Auto.isAuto;
                        info.autoCmd = state.Auto.autoCmd;
                        if (state.Auto.HasAutoCmdArg) info.autoCmdArg = state.Auto.autoCmdArg;
                        if (state.Auto.HasAutoCmdArgEx) info.autoCmdArgEx = state.Auto.autoCmdArgEx;
                        PetInfo fighting = state.FightingPet();
                        if (fighting != null)
                        {
                            info.petIndex = fighting.petIndex;
                            info.petSkills = fighting.skills;
                            info.petAutoCmdType = state.Auto.petAutoCmdType;
                            info.petAutoCmdArg = state.Auto.petAutoCmdArg ?? "0";
                            info.petAutoCmdArgEx = state.Auto.petAutoCmdArgEx ?? "0";
                        }
                    }
                    infos[account.Rid] = info;
                }
                return infos;
            }

            Role_SwitchRoleGetInfo.response SwitchInfo() =>
                new Role_SwitchRoleGetInfo.response { isOK = true, cmdInfo = SwitchInfos(out long slots), canCreateNum = slots, maxCreateNum = slots };

            // Role_NomalHandle type 12 (UIFastTeam): "leader rid-member rid-..." of logged-in roles of the
            // account in no team make a team (Players.cs's), the leader first; its members' info answered.
            Role_NomalHandle.response FastTeam(Role_NomalHandle.request fast)
            {
                var answer = new Role_NomalHandle.response { type = fast.type, cmdInfo = new List<RoleSwitchInfo>() };
                long[] rids = (fast.str ?? "").Split('-').Select(r => long.TryParse(r, out long rid) ? rid : 0).ToArray();
                lock (game.roles)
                {
                    RoleState[] members = rids.Select(r => game.accounts.FindRole(uid, r) != null ? game.roles.GetValueOrDefault(r) : null).ToArray();
                    if (members.Length > Team.Most || rids.Distinct().Count() != rids.Length || members.Any(m => m?.Online == null || m.Team != null)) return answer;
                    var team = new Team();
                    foreach (RoleState member in members) game.Join(team, member);
                }
                Dictionary<long, RoleSwitchInfo> infos = SwitchInfos(out _);
                answer.cmdInfo = rids.Select(r => infos[r]).ToList();
                return answer;
            }

            Role_SwitchRoleMange.response Manage(Role_SwitchRoleMange.request manage)
            {
                RoleState target = null;
                if (game.accounts.FindRole(uid, manage.changeRid) != null)
                    target = Other(manage.changeRid);
                var skills = manage.action == 3 ? target?.FightingPet()?.skills : target?.Attr.skills;
                bool ok = target?.Online != null && (manage.action == 1 || manage.action is 2 or 3 && skills != null && (manage.changeCmdType != 3
                    || skills.Any(s => s.skillId == manage.changeSkillId && s.skillLevel == manage.changeSkillLevel)));
                if (!ok) return new Role_SwitchRoleMange.response { isOK = false };
                string arg = manage.changeCmdType == 3 ? manage.changeSkillId.ToString() : "0", argEx = manage.changeCmdType == 3 ? manage.changeSkillLevel.ToString() : "0";
                lock (target)
                {
                    if (manage.action == 1) target.Auto.isAuto = 1 - target.Auto.isAuto;
                    else if (manage.action == 2) (target.Auto.autoCmd, target.Auto.autoCmdArg, target.Auto.autoCmdArgEx) = (manage.changeCmdType, arg, argEx);
                    else (target.Auto.petAutoCmdType, target.Auto.petAutoCmdArg, target.Auto.petAutoCmdArgEx) = (manage.changeCmdType, arg, argEx);
                }
                RoleSwitchInfo info = SwitchInfos(out _)[manage.changeRid];
                return new Role_SwitchRoleMange.response { isOK = true, action = manage.action, changeRid = manage.changeRid, cmdInfo = new Dictionary<long, RoleSwitchInfo> { [info.rid] = info } };
            }

            // Role_RoleAddBasePoint (it has no response): the points, if the role has that many free,
            // go onto its four base attributes, and each "point = base attribute | attribute | per
            // point" line of the settings raises that attribute too; pushed as Role_RoleInfo.
            SprotoTypeBase AddPoints(Role_RoleAddBasePoint.request add)
            {
                var added = new Dictionary<string, long> { ["vitality"] = add.addVit, ["stamina"] = add.addStam, ["strength"] = add.addStr, ["speed"] = add.addSpeed };
                var changed = new RoleAttr { rid = player.rid };
                lock (role)
                {
                    if (added.Values.Any(n => n < 0) || added.Values.Sum() == 0 || added.Values.Sum() > player.potentialPoint) return null;
                    player.potentialPoint -= added.Values.Sum();
                    changed.potentialPoint = player.potentialPoint;
                    var raised = added.Select(a => (field: a.Key, by: a.Value)).Concat(game.settings["point"].Select(RoleState.Fields)
                        .Where(p => added.ContainsKey(p[0])).Select(p => (field: p[1], by: added[p[0]] * long.Parse(p[2]))));
                    foreach (var (field, by) in raised)
                    {
                        var property = typeof(RoleAttr).GetProperty(field);
                        property.SetValue(player, (long)property.GetValue(player) + by);
                        property.SetValue(changed, property.GetValue(player));
                    }
                }
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return null;
            }

            // The currencies by the client's type (1 denar, 2 gold, 8 lockDenar) and what the settings'
            // "sheetCost = change | currency | amount" lines price a change at; null: not payable so.
            static readonly Dictionary<long, string> currencies = new Dictionary<long, string> { [1] = "denar", [2] = "gold", [8] = "lockDenar" };

            long? Cost(string change, long currency) => game.settings["sheetCost"].Select(RoleState.Fields)
                .Where(c => c[0] == change && long.Parse(c[1]) == currency).Select(c => (long?)long.Parse(c[2])).FirstOrDefault();

            // Takes the cost off the role's currency (in changed too); false, taking nothing, if it has less.
            bool Pay(string change, long currency, RoleAttr changed)
            {
                long? cost = Cost(change, currency);
                if (cost == null || !currencies.TryGetValue(currency, out string field)) return false;
                var property = typeof(RoleAttr).GetProperty(field);
                if ((long)property.GetValue(player) < cost) return false;
                property.SetValue(player, (long)property.GetValue(player) - cost);
                property.SetValue(changed, property.GetValue(player));
                return true;
            }

            // Role_changeRoleAttribute: new elements in tens summing to 100, with neither earth and fire
            // nor water and wind together, paid with the currency asked.
            bool ChangeElements(Role_changeRoleAttribute.request e)
            {
                long[] values = { e.earth, e.water, e.fire, e.wind };
                if (values.Any(v => v < 0 || v % 10 != 0) || values.Sum() != 100 || e.earth > 0 && e.fire > 0 || e.water > 0 && e.wind > 0) return false;
                var changed = new RoleAttr { rid = player.rid, earth = e.earth, water = e.water, fire = e.fire, wind = e.wind };
                lock (role)
                {
                    if (!Pay("element", e.currency, changed)) return false;
                    (player.earth, player.water, player.fire, player.wind) = (e.earth, e.water, e.fire, e.wind);
                }
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return true;
            }

            // Role_NomalHandle type 49: the look extra (an image id), paid with the currency str names.
            Role_NomalHandle.response ChangeLook(Role_NomalHandle.request look)
            {
                var changed = new RoleAttr { rid = player.rid, imageId = look.extra };
                bool ok;
                lock (role)
                {
                    ok = long.TryParse(look.str, out long currency) && look.extra > 0 && Pay("look", currency, changed);
                    if (ok) player.imageId = look.extra;
                }
                if (ok) Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return new Role_NomalHandle.response { type = look.type };
            }

            // NewRole_HealBySkill: a skill of the role that a "healSkill = id | level | mp cost | hp
            // healed" line of the settings names, on the role itself or a role of its team; its mp cost paid.
            bool Heal(NewRole_HealBySkill.request heal)
            {
                string[] skill = game.settings["healSkill"].Select(RoleState.Fields)
                    .FirstOrDefault(s => long.Parse(s[0]) == heal.skillId && long.Parse(s[1]) == heal.skillLevel);
                RoleState target = role;
                if (heal.targetRid != player.rid) target = Other(heal.targetRid);
                if (skill == null || heal.targetRidPetIndex != 0 || target == null || target != role && (player.teamIndex == 0 || target.Attr.teamIndex != player.teamIndex)
                    || !player.skills.Any(s => s.skillId == heal.skillId && s.skillLevel == heal.skillLevel)) return false;
                lock (role)
                {
                    if (player.mp < long.Parse(skill[2])) return false;
                    player.mp -= long.Parse(skill[2]);
                }
                lock (target) target.Attr.hp = System.Math.Min(target.Attr.hpMax, target.Attr.hp + long.Parse(skill[3]));
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, mp = player.mp, hp = player.hp } });
                if (target != role) target.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = target.Attr.rid, hp = target.Attr.hp } });
                game.TeamHp(role);
                if (target != role) game.TeamHp(target);
                return true;
            }

            // WaiGua_AutoRolePointSet: what it holds of the role's auto point setting (its own plan: the
            // four base attributes, DiyPointType 0 to 3, each once, ordered 1 to 4; the mode 0 off, 1 its
            // plan, 2 the recommended one; whether it is for all the account's roles), kept and pushed.
            bool AutoPoints(WaiGua_AutoRolePointSet.request auto)
            {
                var plan = auto.autoPointDiyList;
                if (auto.HasAutoPointDiyList && (plan.Count != 4 || plan.Any(p => p.Key != p.Value.type || p.Value.value < 0)
                    || !plan.Keys.OrderBy(k => k).SequenceEqual(new long[] { 0, 1, 2, 3 }) || !plan.Values.Select(p => p.sort).OrderBy(k => k).SequenceEqual(new long[] { 1, 2, 3, 4 }))
                    || auto.HasAutoSetPointType && (auto.autoSetPointType < 0 || auto.autoSetPointType > 2)) return false;
                var changed = new RoleAttr { rid = player.rid };
                lock (role)
                {
                    if (auto.HasAutoPointDiyList) changed.autoPointDiyList = player.autoPointDiyList = plan;
                    if (auto.HasAutoSetPointType) changed.autoSetPointType = player.autoSetPointType = auto.autoSetPointType;
                    if (auto.HasAllRoleSetFlg) changed.allRoleSetFlg = player.allRoleSetFlg = auto.allRoleSetFlg;
                }
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return true;
            }

            // An assistant's setting request: the fields it holds set on the role's RoleAttr setting of
            // that name (made when it has none), which is pushed; answered isOK where the answer has it.
            SprotoTypeBase Keep(SprotoTypeBase request, string setting)
            {
                var field = typeof(RoleAttr).GetProperty(setting);
                var changed = new RoleAttr { rid = player.rid };
                lock (role)
                {
                    object kept = field.GetValue(player) ?? System.Activator.CreateInstance(field.PropertyType);
                    foreach (var held in request.GetType().GetProperties().Where(p => request.GetType().GetProperty("Has" + char.ToUpper(p.Name[0]) + p.Name.Substring(1))?.GetValue(request) is true))
                    {
                        object value = held.GetValue(request);
                        // The pets the assistant changes to: the same fields in RoleAttr's own type.
                        if (value is Dictionary<long, WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo> pets)
                            value = pets.ToDictionary(p => p.Key, p => new RoleAttr.autoChangeFightPetSetInfo { petIndex = p.Value.petIndex, level = p.Value.level });
                        kept.GetType().GetProperty(held.Name).SetValue(kept, value);
                    }
                    field.SetValue(player, kept);
                    field.SetValue(changed, kept);
                }
                var answer = (SprotoTypeBase)System.Activator.CreateInstance(request.GetType().DeclaringType.GetNestedType("response"));
                answer.GetType().GetProperty("isOK")?.SetValue(answer, true);
                return Kept(changed, answer);
            }

            // The role's changed setting pushed (Role_RoleInfo), then the answer.
            SprotoTypeBase Kept(RoleAttr changed, SprotoTypeBase answer)
            {
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                return answer;
            }

            // The assistant's talk lines: one added (and the flags and interval sent), two swapped, one
            // turned on or off, one taken out (positions from 1; one that is not there changes nothing).
            SprotoTypeBase Talk(SprotoTypeBase request)
            {
                WaiGua_GetAutoTalkToWorldInfo.response talk = role.Talk;
                List<AutoTalkInfo> lines = talk.list;
                bool At(long index) => index >= 1 && index <= lines.Count;
                lock (role)
                    switch (request)
                    {
                        case WaiGua_AddAutoTalkToWorldInfo.request add:
                            if (add.HasAutoTalkInfo) lines.Add(add.autoTalkInfo);
                            if (add.HasTalkFlg) talk.talkFlg = add.talkFlg;
                            if (add.HasColorTalkFlg) talk.colorTalkFlg = add.colorTalkFlg;
                            if (add.HasDelayTime) talk.delayTime = add.delayTime;
                            return new WaiGua_AddAutoTalkToWorldInfo.response();
                        case WaiGua_AutoTalkToWorldInfoChangeIndex.request swap:
                            if (At(swap.beginIndex) && At(swap.toIndex))
                                (lines[(int)swap.beginIndex - 1], lines[(int)swap.toIndex - 1]) = (lines[(int)swap.toIndex - 1], lines[(int)swap.beginIndex - 1]);
                            return new WaiGua_AutoTalkToWorldInfoChangeIndex.response();
                        case WaiGua_AutoTalkToWorldInfoOpenOrClose.request turn:
                            if (At(turn.index)) lines[(int)turn.index - 1].flg = !lines[(int)turn.index - 1].flg;
                            return new WaiGua_AutoTalkToWorldInfoOpenOrClose.response();
                        case WaiGua_AutoTalkToDelWorldInfo.request del:
                            if (At(del.index)) lines.RemoveAt((int)del.index - 1);
                            return new WaiGua_AutoTalkToDelWorldInfo.response();
                    }
                return null;
            }
        }
    }
}
