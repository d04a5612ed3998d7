// Part of the game server stand-in (Game.cs): a role's state while the server runs, made at the role's
// first login and kept over its logouts. Attr is the RoleAttr pushed at each login (a change is made
// here, then pushed as a RoleAttr holding the rid and the changed fields); Online is the connection the
// role is logged in on, null while it is not. Items are the role's items by itemIndex, in the bag
// (itemStorge 0) at positions 1 to bagNum. A new role is seeded from the settings' lines
// "attr = field | value" (a number field of its RoleAttr: money, level, bagNum...) and
// "item = item id | count". Each group of jobs adds what it keeps in its own file.
using System.Collections.Generic;
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class RoleState
        {
            public RoleAttr Attr;
            public Connection Online;
            public readonly Dictionary<long, ItemInfo> Items = new Dictionary<long, ItemInfo>();
            long lastIndex;

            public void Seed(ILookup<string, string> settings)
            {
                foreach (string[] attr in settings["attr"].Select(Fields))
                    typeof(RoleAttr).GetProperty(attr[0]).SetValue(Attr, long.Parse(attr[1]));
                foreach (string[] item in settings["item"].Select(Fields))
                    Give(long.Parse(item[0]), long.Parse(item[1]));
            }

            // The '|'-separated fields of a settings value.
            public static string[] Fields(string value) => value.Split('|').Select(f => f.Trim()).ToArray();

            // Puts num of the item into the bag, onto its stack there or at the first free position,
            // and pushes it (Item_ItemInfo).
            public ItemInfo Give(long itemId, long num)
            {
                lock (Items)
                {
                    ItemInfo item = Items.Values.FirstOrDefault(i => i.itemId == itemId && i.itemStorge == 0);
                    if (item != null) item.overlay += num;
                    else
                    {
                        long pos = 1;
                        while (Items.Values.Any(i => i.itemStorge == 0 && i.itemPos == pos)) pos++;
                        item = new ItemInfo { itemIndex = ++lastIndex, itemId = itemId, overlay = num, itemStorge = 0, itemPos = pos, skillSave = new List<ItemSkillInfo>() };
                        Items[item.itemIndex] = item;
                    }
                    PushItems(item);
                    return item;
                }
            }

            // Takes num of the item from its stacks in the bag and pushes what changed; false, taking
            // nothing, when the bag holds fewer.
            public bool Take(long itemId, long num)
            {
                lock (Items)
                {
                    List<ItemInfo> stacks = Items.Values.Where(i => i.itemId == itemId && i.itemStorge == 0).ToList();
                    if (stacks.Sum(i => i.overlay) < num) return false;
                    var changed = new List<ItemInfo>();
                    foreach (ItemInfo item in stacks)
                    {
                        if (num == 0) break;
                        long taken = System.Math.Min(num, item.overlay);
                        item.overlay -= taken;
                        num -= taken;
                        if (item.overlay == 0) Items.Remove(item.itemIndex);
                        changed.Add(item);
                    }
                    PushItems(changed.ToArray());
                    return true;
                }
            }

            // Item_ItemInfo with these items as they are now (overlay 0: gone) to the role's client.
            public void PushItems(params ItemInfo[] items) =>
                Online?.Push<Protocol.Item_ItemInfo>(new Item_ItemInfo.request { itemInfo = items.ToDictionary(i => i.itemIndex) });
        }
    }
}
