// Part of the game server stand-in (Game.cs): the mall and NPC shops, the exchange and stalls, trade between players, the bounty board (jobs 26 to 29).
// Prices come from the game's config tables (the configs.assetbundle that stubs/DataExport writes,
// read with the client's own Data.Configs). Money is the role's RoleAttr currency of a currency code
// (1 denar, 2 gold, 3 stone, 8 lockDenar); a change is pushed as Role_RoleInfo, items through
// RoleState.Give/Take.
//  - ShopMall_BuyShopMallItem: itemNum times the ShopMall row's price off the currency of its group,
//    the item into the bag; result false, nothing moved, when the money is short.
//  - Npc_NpcInteract with the shop script (scriptId 300000): itemBuyCount of the NPC's npcArgs row
//    itemShopIndex (from 1) for its price in its currency, the same way.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        // The game's config tables, read once from the bundle the data export writes beside the game.
        static readonly Lazy<Data.Configs> configData = new Lazy<Data.Configs>(() =>
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "001_SprotoType", "StreamingAssets", "AssetBundles", "configs.assetbundle"))) dir = Path.GetDirectoryName(dir);
            byte[] file = File.ReadAllBytes(Path.Combine(dir, "001_SprotoType", "StreamingAssets", "AssetBundles", "configs.assetbundle"));
            byte[] head = System.Text.Encoding.ASCII.GetBytes("TextAsset Configs.txt ");
            int at = file.AsSpan().IndexOf(head) + head.Length, eol = Array.IndexOf(file, (byte)'\n', at);
            int length = int.Parse(System.Text.Encoding.ASCII.GetString(file, at, eol - at));
            var configs = new Data.Configs();
            var reader = new tabtoy.DataReader(new MemoryStream(file, eol + 1, length));
            reader.ReadHeader();
            Data.Configs.Deserialize(configs, reader);
            return configs;
        });

        partial class Connection
        {
            Group Commerce() => new Group
            {
                Answer = request => request switch
                {
                    ShopMall_BuyShopMallItem.request buy when player != null => BuyMall(buy),
                    Npc_NpcInteract.request npc when player != null && npc.npcArg?.scriptId == 300000 => BuyNpcShop(npc),
                    _ => null,
                },
            };

            SprotoTypeBase BuyMall(ShopMall_BuyShopMallItem.request buy)
            {
                Data.ShopMallDefine row = configData.Value.GetShopMallByID(buy.shopMallId);
                bool ok = row != null && buy.itemNum > 0 && role.Pay(row.group, row.priceDefaultInit * buy.itemNum);
                if (ok) role.Give(row.goodsId, buy.itemNum);
                return new ShopMall_BuyShopMallItem.response { result = ok };
            }

            SprotoTypeBase BuyNpcShop(Npc_NpcInteract.request npc)
            {
                var args = configData.Value.GetNpcByID(npc.npcId)?.npcArgs;
                Data.npcArgs row = args != null && npc.npcArg.itemShopIndex >= 1 && npc.npcArg.itemShopIndex <= args.Count ? args[(int)npc.npcArg.itemShopIndex - 1] : null;
                if (row != null && npc.npcArg.itemBuyCount > 0 && role.Pay((long)row.currency, row.price * npc.npcArg.itemBuyCount))
                    role.Give(row.itemId, npc.npcArg.itemBuyCount);
                return new Npc_NpcInteract.response();
            }
        }

        partial class RoleState
        {
            // The RoleAttr field of a currency code.
            static PropertyInfo Currency(long type) => typeof(RoleAttr).GetProperty(type switch { 1 => "denar", 2 => "gold", 3 => "stone", 8 => "lockDenar", _ => "none" });

            // Takes amount of the currency (a negative amount gives) and pushes the new sum; false,
            // taking nothing, when the role holds less.
            public bool Pay(long type, long amount)
            {
                PropertyInfo field = Currency(type);
                if (field == null) return false;
                lock (this)
                {
                    long now = (long)field.GetValue(Attr);
                    if (now < amount) return false;
                    field.SetValue(Attr, now - amount);
                    var changed = new RoleAttr { rid = Attr.rid };
                    field.SetValue(changed, now - amount);
                    Online?.Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
                }
                return true;
            }
        }
    }
}
