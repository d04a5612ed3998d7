// Part of the game server stand-in (Game.cs): a role's state while the server runs, made at the role's
// first login and kept over its logouts. Attr is the RoleAttr pushed at each login (a change is made
// here, then pushed as a RoleAttr holding the rid and the changed fields); Online is the connection the
// role is logged in on, null while it is not. Items are the role's items by itemIndex, in the bag
// (itemStorge 0) at positions 1 to bagNum (a cell holds as many of an item as its Item row's overlay)
// or worn (41-50). A new role is seeded from the settings' lines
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

            // Puts num of the item into the bag, onto its stacks there up to the stack size of its Item row
            // (one an item without a row), the rest in new stacks at the first free positions, and pushes
            // them (Item_ItemInfo); returns the last stack it filled. When the bag's open cells can't take
            // them all, none: the client's tip for a full bag (Other_SystemTip 70892), null. The new stacks
            // hold like's own values when it is given (an item moved: a cheque's currency and amount).
            public ItemInfo Give(long itemId, long num, ItemInfo like = null)
            {
                lock (Items)
                {
                    if (!Room((itemId, num))) return null;
                    long max = StackSize(itemId);
                    var changed = new List<ItemInfo>();
                    foreach (ItemInfo item in Items.Values.Where(i => i.itemId == itemId && i.itemStorge == (long)ItemStorge.BAG && i.overlay < max).ToList())
                    {
                        if (num == 0) break;
                        long put = System.Math.Min(num, max - item.overlay);
                        item.overlay += put;
                        num -= put;
                        changed.Add(item);
                    }
                    for (long put; num > 0; num -= put)
                        changed.Add(NewStack(itemId, put = System.Math.Min(num, max), like));
                    PushItems(changed.ToArray());
                    return changed.LastOrDefault();
                }
            }

            // Whether the bag's stacks of the item and its free cells take num more of it.
            public bool Fits(long itemId, long num) => Fits((itemId, num));

            // Whether the bag's stacks and its free cells take all the items (item id, count) together.
            public bool Fits(params (long itemId, long num)[] items)
            {
                lock (Items)
                {
                    long cells = 0;
                    foreach (IGrouping<long, long> item in items.GroupBy(i => i.itemId, i => i.num))
                    {
                        long max = StackSize(item.Key), num = item.Sum();
                        foreach (ItemInfo stack in Items.Values.Where(i => i.itemId == item.Key && i.itemStorge == (long)ItemStorge.BAG))
                            num -= System.Math.Min(num, max - stack.overlay);
                        if (num > 0) cells += (num - 1) / max + 1;
                    }
                    return cells == 0 || cells <= FreeCells();
                }
            }

            // Fits, else the client's tip for a full bag (Other_SystemTip 70892): for a request that
            // gives items to refuse before it takes anything.
            public bool Room(params (long itemId, long num)[] items)
            {
                if (Fits(items)) return true;
                Online?.Push<Protocol.Other_SystemTip>(new Other_SystemTip.request { lanID = 70892 });
                return false;
            }

            // How many of the bag's open cells (1 to bagNum) hold nothing, as the client counts them.
            public long FreeCells()
            {
                lock (Items) return Attr.bagNum - Items.Values.Count(i => i.itemStorge == (long)ItemStorge.BAG);
            }

            // How many of the item one bag cell holds: its Item row's overlay, else no limit.
            public static long StackSize(long itemId)
            {
                Data.ItemDefine row = Configs.GetItemByID(itemId);
                return row == null || row.overlay <= 0 ? long.MaxValue : row.overlay;
            }

            // A new stack of the item in the bag's first free position (one the caller found free; not pushed).
            public ItemInfo NewStack(long itemId, long num, ItemInfo like = null)
            {
                long pos = 1;
                while (Items.Values.Any(i => i.itemStorge == (long)ItemStorge.BAG && i.itemPos == pos)) pos++;
                ItemInfo item = NewItem(itemId, num, like);
                item.itemStorge = (long)ItemStorge.BAG;
                item.itemPos = pos;
                return Items[item.itemIndex] = item;
            }

            // A new itemIndex of the role's.
            public long NextIndex() => ++lastIndex;

            // A new item of the role's (a new itemIndex), in no place yet; with like's own values when it is given.
            public ItemInfo NewItem(long itemId, long num, ItemInfo like = null)
            {
                var item = like != null ? Copy(like) : new ItemInfo { itemLock = false, inslayNum = 0, inslaySave = new List<ItemInfo>(), skillSave = new List<ItemSkillInfo>(),
                    itemUpLevel = 0, itemUpPvPAttr = new List<long>(), itemUpPvEAttr = new List<long>() };
                item.itemIndex = item.uniqueIndex = NextIndex();
                item.itemId = itemId;
                item.overlay = num;
                return item;
            }

            // A copy of the item with all its values (a cheque's currency and amount...).
            public static ItemInfo Copy(ItemInfo item)
            {
                var bytes = new Sproto.SprotoStream();
                item.encode(bytes);
                return new ItemInfo(bytes.ToArray());
            }

            // The role's item of that index in the bag, null if it has none.
            public ItemInfo InBag(long itemIndex)
            {
                lock (Items) return Items.TryGetValue(itemIndex, out ItemInfo item) && item.itemStorge == (long)ItemStorge.BAG ? item : null;
            }

            // How many of the item the bag holds.
            public long Held(long itemId)
            {
                lock (Items) return Items.Values.Where(i => i.itemId == itemId && i.itemStorge == (long)ItemStorge.BAG).Sum(i => i.overlay);
            }

            // Takes num from that stack (gone at 0) and pushes it; false, taking nothing, when it holds fewer.
            public bool TakeFrom(ItemInfo item, long num)
            {
                lock (Items)
                {
                    if (num <= 0 || item.overlay < num) return false;
                    item.overlay -= num;
                    if (item.overlay == 0) Items.Remove(item.itemIndex);
                    PushItems(item);
                    return true;
                }
            }

            // Takes num of the item from its stacks in the bag and pushes what changed; false, taking
            // nothing, when the bag holds fewer.
            public bool Take(long itemId, long num)
            {
                lock (Items)
                {
                    List<ItemInfo> stacks = Items.Values.Where(i => i.itemId == itemId && i.itemStorge == (long)ItemStorge.BAG).ToList();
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
