// Part of the game server stand-in (Game.cs): other players on the map (job 19). Each role in the
// world is pushed (Role_RoleInfoList) to the other online roles on its map, and they to it: at its
// login and after its warp (to the roles of the map it reached; those of the map it left get it
// deleted, aoiDelete with aoiDelMap), its walk (Role_RoleWalk: the role's targetPos and nowPos become
// the walk's last cell, pushed as its targetPos and dir) and its logout (deleted). Role_GetRoleDetail
// answers the asked role's RoleAttr as its state holds it (no roleAttr for an unknown rid).
using System.Collections.Generic;
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Players() => new Group
            {
                Entered = () => Arrived(),
                Warped = fromMap => { Gone(fromMap); Arrived(); },
                Left = () => Gone(player.map),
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
                        RoleState shown;
                        lock (game.roles) game.roles.TryGetValue(detail.showRid, out shown);
                        return shown == null ? new Role_GetRoleDetail.response() : new Role_GetRoleDetail.response { roleAttr = shown.Attr };
                    }
                    return null;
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
        }
    }
}
