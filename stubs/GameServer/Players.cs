// Part of the game server stand-in (Game.cs): other players on the map. Each role in the
// world is pushed (Role_RoleInfoList) to the other online roles on its map, and they to it: at its
// login's answer and after its warp (to the roles of the map it reached; those of the map it left get it
// deleted, aoiDelete with aoiDelMap), its walk (Role_RoleWalk: the role's targetPos and nowPos become
// the walk's last cell, pushed as its targetPos and dir) and its logout (deleted). Role_GetRoleDetail
// answers the asked role's RoleAttr as its state holds it (no roleAttr for an unknown rid).
// Teams: a role's team is kept (RoleState.Team: its members in order, the leader first, five at
// most). Team_TeamCreate makes one of the role alone; Team_ApplyJoinTeam and NewRole_JoinFarTeam leave
// the team's leader a team message (teamType 2), Team_TeamInvite of a leader leaves the invited role one
// (teamType 1) (Social.cs's role messages): agreeing to it puts the applicant or the invited role in the
// team, refusing tells the other (Team_TeamNotify). Team_TeamLeave takes the role out (the next member
// leads when it led), and so does its logout; Team_TeamKick takes the leader's kicked member out,
// Team_TeamDismiss the leader's whole team; Team_TransferLeader makes a member the leader. Each change
// pushes to every member concerned Team_TeamInfo (the members by teamPos, with their hp and mp; a
// member's hp and mp again when a battle, a drug or a heal changes them) and the Team_TeamNotify the
// client shows, and each member's teamIndex, teamStatus (1 leader, 2 member), teamPos (1 the leader)
// and teamRids (the members in order) as Role_RoleInfo to itself and Role_RoleInfoList to the other
// online roles of its map (its team mark; a member follows the one before it). NewRole_GetFarTeam lists
// the teams whose leader stands on the map of a "farteam = transfer id | map" settings line, a page of them.
using System.Collections.Generic;
using System.Linq;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Players() => new Group
            {
                OnMap = () => Arrived(),
                Warped = fromMap => { Gone(fromMap); Arrived(); },
                Left = () => { Gone(player.map); lock (game.roles) if (role.Team != null) game.Out(role, TeamNotify.MEMBER_LEAVE); },
                Answer = request =>
                {
                    if (request is Role_RoleWalk.request walk && player != null && walk.walkPath?.Count > 0)
                    {
                        Role_RoleWalk.request.WalkPos last = walk.walkPath[^1];
                        player.nowPos = Pos(last.x, last.y);
                        player.targetPos = Pos(last.x, last.y);
                        if (walk.HasDir) player.dir = walk.dir;
                        var moved = new RoleAttr { rid = player.rid, map = player.map, targetPos = Pos(last.x, last.y) };
                        if (walk.HasDir) moved.dir = walk.dir;
                        PushOthers(player.map, moved);
                    }
                    if (request is Role_GetRoleDetail.request detail)
                    {
                        RoleState shown = Other(detail.showRid);
                        return shown == null ? new Role_GetRoleDetail.response() : new Role_GetRoleDetail.response { roleAttr = shown.Attr };
                    }
                    if (player == null) return null;
                    lock (game.roles) return TeamAnswer(request);
                },
            };

            // The other online roles on the map.
            Connection[] OthersOn(long map)
            {
                lock (game.roles)
                    return game.roles.Values.Where(r => r != role && r.Online != null && r.Attr.map == map).Select(r => r.Online).ToArray();
            }

            void PushOthers(long map, RoleAttr attr)
            {
                foreach (Connection other in OthersOn(map))
                    other.Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = new List<RoleAttr> { attr } });
            }

            // The role is on its map now: it gets the others there, they get it.
            void Arrived()
            {
                Connection[] others = OthersOn(player.map);
                if (others.Length > 0)
                    Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = others.Select(o => o.player).ToList() });
                PushOthers(player.map, player);
            }

            void Gone(long map) => PushOthers(map, new RoleAttr { rid = player.rid, aoiDelete = true, aoiDelMap = map });

            // The team requests (under the lock of game.roles, which keeps the teams too).
            SprotoTypeBase TeamAnswer(SprotoTypeBase request)
            {
                Team team = role.Team;
                bool leads = team != null && team.Members[0] == role;
                RoleState other = null;
                switch (request)
                {
                    case Team_TeamCreate.request when team == null:
                        game.Join(new Team(), role);
                        break;
                    case Team_TeamLeave.request when team != null:
                        game.Out(role, TeamNotify.MEMBER_LEAVE);
                        break;
                    case Team_TeamDismiss.request when leads:
                        foreach (RoleState member in team.Members.AsEnumerable().Reverse().ToArray()) game.Out(member, TeamNotify.DISBAND_TEAM);
                        break;
                    case Team_TeamKick.request kick when leads && kick.kickRid != player.rid && (other = team.Members.Find(m => m.Attr.rid == kick.kickRid)) != null:
                        game.Out(other, TeamNotify.MEMBER_KICK);
                        break;
                    case Team_TransferLeader.request to when leads && (other = team.Members.Find(m => m.Attr.rid == to.newLeaderRid)) != null:
                        team.Members.Remove(other);
                        team.Members.Insert(0, other);
                        game.Changed(team);
                        Game.Notify(team.Members, TeamNotify.NEW_LEADER, other.Attr);
                        break;
                    case Team_TeamInvite.request invite when leads && game.roles.TryGetValue(invite.memberRid, out other) && other.Team == null:
                        other.LeaveMessage(3, player, agreed =>
                        {
                            lock (game.roles)
                            {
                                if (agreed && other.Team == null && team.Members.Contains(role)) game.Enter(team, other, other);
                                Game.Notify(new[] { role }, TeamNotify.INVITED_DEAL_RESULT, other.Attr, agreed);
                            }
                        }, teamType: 1);
                        break;
                    case Team_ApplyJoinTeam.request apply:
                        game.roles.TryGetValue(apply.targetRid, out other);
                        Apply(other?.Team);
                        return new Team_ApplyJoinTeam.response { targetName = other?.Attr.name };
                    case NewRole_JoinFarTeam.request far:
                        game.roles.TryGetValue(far.learderRid, out other);
                        return new NewRole_JoinFarTeam.response { isOK = Apply(other?.Team) };
                    case NewRole_GetFarTeam.request get:
                        long map = game.settings["farteam"].Select(RoleState.Fields).Where(f => long.Parse(f[0]) == get.mapId).Select(f => long.Parse(f[1])).FirstOrDefault();
                        List<RoleState> leaders = game.roles.Values.Where(r => r.Team?.Members[0] == r && r.Online != null && r.Attr.map == map).ToList();
                        return new NewRole_GetFarTeam.response
                        {
                            isOK = true, maxIndex = leaders.Count, beginIndex = get.beginIndex, lastIndex = get.lastIndex,
                            teamsInfo = leaders.Skip((int)get.beginIndex - 1).Take((int)(get.lastIndex - get.beginIndex + 1)).Select(l => new NewRole_GetFarTeam.response.teamsInfos
                            {
                                learderRid = l.Attr.rid, headId = l.Attr.headId, level = l.Attr.level, trans = l.Attr.trans,
                                leftNum = Team.Most - l.Team.Members.Count, name = l.Attr.name,
                            }).ToList(),
                        };
                }
                return null;
            }

            // The role asks to join the team: its leader gets the request to agree to; false (told to the
            // role) when the role has a team or there is none to join.
            bool Apply(Team to)
            {
                if (role.Team != null || to == null)
                {
                    Game.Notify(new[] { role }, TeamNotify.APPLY_INVALID, player);
                    return false;
                }
                RoleState leader = to.Members[0];
                leader.LeaveMessage(3, player, agreed =>
                {
                    lock (game.roles)
                    {
                        if (agreed && role.Team == null && to.Members.Contains(leader)) game.Enter(to, role, leader);
                        else if (!agreed) Game.Notify(new[] { role }, TeamNotify.LEADER_DEAL_RESULT, leader.Attr, false);
                    }
                }, teamType: 2);
                return true;
            }
        }

        // A team: its members in order, the leader first.
        class Team
        {
            public const int Most = 5;
            static long last;
            public readonly long Index = System.Threading.Interlocked.Increment(ref last);
            public readonly List<RoleState> Members = new List<RoleState>();
        }

        partial class RoleState
        {
            public Team Team;
        }

        // The role joins the team agreed to by `agreeing`, unless it is full (told to that one).
        void Enter(Team team, RoleState joiner, RoleState agreeing)
        {
            if (team.Members.Count < Team.Most) Join(team, joiner);
            else Notify(new[] { agreeing }, TeamNotify.TEAM_FULL, joiner.Attr);
        }

        void Join(Team team, RoleState joiner)
        {
            team.Members.Add(joiner);
            joiner.Team = team;
            Changed(team);
            Notify(team.Members, TeamNotify.JOIN_TEAM, joiner.Attr);
        }

        // Takes the member out of its team (a team left empty is gone) and tells it and those left why:
        // its leave (the next member's lead, if it led), its kick; the dismissal only to it.
        void Out(RoleState member, TeamNotify why)
        {
            Team team = member.Team;
            bool led = team.Members[0] == member;
            team.Members.Remove(member);
            member.Team = null;
            Changed(team, member);
            RoleState[] told = why == TeamNotify.DISBAND_TEAM ? new[] { member } : team.Members.Append(member).ToArray();
            if (why == TeamNotify.MEMBER_LEAVE && led && team.Members.Count > 0) Notify(told, TeamNotify.LEAVE_NEW_LEADER, team.Members[0].Attr);
            else Notify(told, why, member.Attr);
        }

        // The team's members (and those that left it) get their team fields and Team_TeamInfo.
        void Changed(Team team, params RoleState[] left)
        {
            var infos = new Dictionary<long, TeamInfo>();
            List<long> rids = team.Members.Select(m => m.Attr.rid).ToList();
            for (int i = 0; i < team.Members.Count; i++)
            {
                RoleAttr a = team.Members[i].Attr;
                a.teamIndex = team.Index;
                a.teamStatus = i == 0 ? (long)TeamStatus.LEADER : (long)TeamStatus.MEMBER;
                a.teamPos = i + 1;
                a.teamRids = rids;
                // Its roleType left 0 (UITeamMenu reads it as RobotType: a player, no robot).
                infos[i + 1] = new TeamInfo
                {
                    teamPos = i + 1,
                    roleAttr = new RoleAttr { rid = a.rid, name = a.name, level = a.level, trans = a.trans, headId = a.headId, imageId = a.imageId, teamIndex = a.teamIndex, teamStatus = a.teamStatus, teamPos = a.teamPos,
                        hp = a.hp, hpMax = a.hpMax, mp = a.mp, mpMax = a.mpMax },
                };
            }
            foreach (RoleState m in left)
            {
                m.Attr.teamIndex = 0;
                m.Attr.teamStatus = (long)TeamStatus.NONE;
                m.Attr.teamPos = 0;
                m.Attr.teamRids = new List<long>();
            }
            foreach (RoleState m in team.Members.Concat(left))
            {
                m.Online?.Push<Protocol.Team_TeamInfo>(new Team_TeamInfo.request { syncFlag = false, teamMembers = m.Team == null ? new Dictionary<long, TeamInfo>() : infos });
                var shown = new RoleAttr { rid = m.Attr.rid, map = m.Attr.map, teamIndex = m.Attr.teamIndex, teamStatus = m.Attr.teamStatus, teamPos = m.Attr.teamPos, teamRids = m.Attr.teamRids };
                m.Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = shown });
                foreach (RoleState r in roles.Values.Where(r => r != m && r.Online != null && r.Attr.map == m.Attr.map))
                    r.Online.Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = new List<RoleAttr> { shown } });
            }
        }

        // A member's hp and mp as they now are to its team (Team_TeamInfo with syncFlag: the client takes
        // them into its members, which UIBuJi shows).
        void TeamHp(RoleState member)
        {
            RoleAttr a = member.Attr;
            var info = new TeamInfo { teamPos = a.teamPos, roleAttr = new RoleAttr { rid = a.rid, hp = a.hp, hpMax = a.hpMax, mp = a.mp, mpMax = a.mpMax } };
            lock (roles)
                foreach (RoleState m in member.Team?.Members ?? new List<RoleState>())
                    m.Online?.Push<Protocol.Team_TeamInfo>(new Team_TeamInfo.request { syncFlag = true, teamMembers = new Dictionary<long, TeamInfo> { [a.teamPos] = info } });
        }

        // A team notice (Team_TeamNotify) about the role to each of these roles.
        static void Notify(IEnumerable<RoleState> to, TeamNotify what, RoleAttr about, bool result = true)
        {
            foreach (RoleState r in to)
                r.Online?.Push<Protocol.Team_TeamNotify>(new Team_TeamNotify.request { notifyOperate = (long)what, result = result, teamInfos = new List<RoleAttr> { new RoleAttr { rid = about.rid, name = about.name } } });
        }
    }
}
