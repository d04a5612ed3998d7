// Part of the game server stand-in (Game.cs): NPC talk, quests and daily tasks, activities and dungeons, sign-in, lottery (jobs 8, 30 to 33).
// NPCs: each settings line "npc = npc id | map | x | y [| image id]" puts that NPC (its rid the
// client's Npc row ID, roleType 5) on the map; the NPCs of the role's map are pushed as
// Role_RoleInfoList at each login and after each warp.
using System.Collections.Generic;
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Tasks() => new Group { Entered = PushNpcs, Warped = fromMap => PushNpcs() };

            // The NPCs of the settings standing on the role's map, as the client's AOI list.
            void PushNpcs()
            {
                List<RoleAttr> npcs = game.settings["npc"].Select(RoleState.Fields).Where(f => long.Parse(f[1]) == player.map)
                    .Select(f => new RoleAttr
                    {
                        rid = long.Parse(f[0]), roleType = 5, map = long.Parse(f[1]), imageId = f.Length > 4 ? long.Parse(f[4]) : NpcImage,
                        nowPos = new RoleAttr.RolePos { x = long.Parse(f[2]), y = long.Parse(f[3]), z = 0 },
                        targetPos = new RoleAttr.RolePos { x = long.Parse(f[2]), y = long.Parse(f[3]), z = 0 },
                    }).ToList();
                if (npcs.Count > 0) Push<Protocol.Role_RoleInfoList>(new Role_RoleInfoList.request { roleAttr = npcs });
            }

            // The figure of an NPC whose line names none.
            const long NpcImage = 100000;
        }
    }
}
