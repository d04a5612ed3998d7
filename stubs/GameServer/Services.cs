// Part of the game server stand-in (Game.cs): the chat's emotes and the More menu's services.
// Role_SliceChat (UIBigFace) is pushed as Role_SyncSliceChat (the sender's rid and the emote) to the
// sender, the other online roles on its map and those of its battle (battleRidList).
// NewRole_MakeCheck (UICheque) takes checktValue of the currency checktType (1 denar, 2 gold, 3 stone,
// 8 lockDenar, the screen's slots in Config's checkRate order) and its fee, that rate's percent of it
// rounded up, and gives the item of the "cheque = item id" settings line holding that currency and
// amount, through the bag's rules (a full bag or too little money: nothing taken, isOK false).
// Role_NomalHandle type 10 (UICDKEY) gives the items of the "giftCode = code | item id | count [| item
// id | count ...]" settings line of that code, once a role, through the bag's rules; a code of no line,
// or one the role has used, gives nothing.
using System.Collections.Generic;
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class RoleState
        {
            // The gift codes the role has used.
            public readonly HashSet<string> GiftCodes = new HashSet<string>();
        }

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
                        case NewRole_MakeCheck.request check:
                            return new NewRole_MakeCheck.response { isOK = MakeCheck(check) };
                        case Role_NomalHandle.request code when code.type == 10:
                            GiftCode(code.str);
                            return new Role_NomalHandle.response { type = code.type };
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

            bool MakeCheck(NewRole_MakeCheck.request check)
            {
                List<int> rates = Configs.GetConfig().checkRate;
                int slot = check.checktType switch { 1 => 0, 2 => 1, 3 => 2, 8 => 3, _ => -1 };
                long itemId = game.settings["cheque"].Select(long.Parse).FirstOrDefault();
                if (slot < 0 || slot >= rates.Count || rates[slot] <= 0 || check.checktValue <= 0 || itemId == 0 || !role.Room((itemId, 1))
                    || !role.Pay(check.checktType, check.checktValue + (check.checktValue * rates[slot] + 99) / 100))
                    return false;
                lock (role.Items)
                {
                    ItemInfo cheque = role.NewStack(itemId, 1);
                    cheque.checktType = check.checktType;
                    cheque.checktValue = check.checktValue;
                    role.PushItems(cheque);
                }
                return true;
            }

            void GiftCode(string code)
            {
                string[] line = game.settings["giftCode"].Select(RoleState.Fields).FirstOrDefault(f => f[0] == code);
                if (line == null) return;
                var items = Enumerable.Range(0, (line.Length - 1) / 2).Select(i => (long.Parse(line[1 + 2 * i]), long.Parse(line[2 + 2 * i]))).ToArray();
                lock (role.GiftCodes)
                {
                    if (role.GiftCodes.Contains(code) || !role.Room(items)) return;
                    role.GiftCodes.Add(code);
                }
                foreach (var (itemId, num) in items) role.Give(itemId, num);
            }
        }
    }
}
