// Part of the game server stand-in (Game.cs): several roles of an account and the character sheet (jobs 6, 18).
// A new role gets its elements from the account service's role (earth, water, fire, wind) and its
// skills from the settings' lines "skill = skill id | level"; its auto setting starts off, attacking.
// Role_SwitchRoleGetInfo answers the account's roles on the asking role's server, each with its level,
// team and battle state, skills and auto setting (pos: its place among them), with as many slots as
// the settings' server line allows; Role_SwitchRoleMange of a logged-in role of the account turns its
// auto flag over (action 1) or sets its auto command (action 2: 1 attack, 2 defend, 9 escape, 3 a
// skill of its own) and answers its new info, else isOK false.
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
                state.Attr.skills = game.settings["skill"].Select(RoleState.Fields)
                    .Select(s => new SkillInfo { skillId = long.Parse(s[0]), skillLevel = long.Parse(s[1]) }).ToList();
                state.Auto = new RoleSwitchInfo { isAuto = 0, autoCmd = 1 };
            }

            // The account's roles on this role's server by rid, and its slots there.
            Dictionary<long, RoleSwitchInfo> SwitchInfos(out long slots)
            {
                string node = game.accounts.FindRole(player.rid).GameNode;
                slots = long.Parse(game.settings["server"].Select(RoleState.Fields).First(s => s[2] == node)[3]);
                var infos = new Dictionary<long, RoleSwitchInfo>();
                foreach (Accounts.Role account in game.accounts.FindRoles(uid, node))
                {
                    RoleState state;
                    lock (game.roles) game.roles.TryGetValue(account.Rid, out state);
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
                    }
                    infos[account.Rid] = info;
                }
                return infos;
            }

            Role_SwitchRoleGetInfo.response SwitchInfo() =>
                new Role_SwitchRoleGetInfo.response { isOK = true, cmdInfo = SwitchInfos(out long slots), canCreateNum = slots, maxCreateNum = slots };

            Role_SwitchRoleMange.response Manage(Role_SwitchRoleMange.request manage)
            {
                RoleState target = null;
                if (game.accounts.FindRole(uid, manage.changeRid) != null)
                    lock (game.roles) game.roles.TryGetValue(manage.changeRid, out target);
                bool ok = target?.Online != null && (manage.action == 1 || manage.action == 2 && (manage.changeCmdType != 3
                    || target.Attr.skills.Any(s => s.skillId == manage.changeSkillId && s.skillLevel == manage.changeSkillLevel)));
                if (!ok) return new Role_SwitchRoleMange.response { isOK = false };
                lock (target)
                {
                    if (manage.action == 1) target.Auto.isAuto = 1 - target.Auto.isAuto;
                    else
                    {
                        target.Auto.autoCmd = manage.changeCmdType;
                        target.Auto.autoCmdArg = manage.changeCmdType == 3 ? manage.changeSkillId.ToString() : "0";
                        target.Auto.autoCmdArgEx = manage.changeCmdType == 3 ? manage.changeSkillLevel.ToString() : "0";
                    }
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
        }
    }
}
