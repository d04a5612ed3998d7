// Part of the game server stand-in (Game.cs): the chat's emotes (issue 37).
// Role_SliceChat (UIBigFace) is pushed as Role_SyncSliceChat (the sender's rid and the emote) to the
// sender, the other online roles on its map and those of its battle (battleRidList).
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Services() => new Group
            {
                Answer = request =>
                {
                    if (player == null) return null;
                    switch (request)
                    {
                        case Role_SliceChat.request slice:
                            SliceChat(slice);
                            return null;
                    }
                    return null;
                },
            };

            void SliceChat(Role_SliceChat.request slice)
            {
                var sync = new Role_SyncSliceChat.request { rid = player.rid, sliceChatId = slice.sliceChatId };
                Connection[] to;
                lock (game.roles)
                    to = game.roles.Values.Where(r => r.Online != null && (r == role || r.Attr.map == player.map || slice.battleRidList?.Contains(r.Attr.rid) == true))
                        .Select(r => r.Online).ToArray();
                foreach (Connection c in to) c.Push<Protocol.Role_SyncSliceChat>(sync);
            }
        }
    }
}
