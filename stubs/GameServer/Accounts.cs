// Stands in for the game's account HTTP service (AccountNetManager's LoginAcccountByGet,
// RegAccountByGet, ChangePasswordByGet, CreateRole and DeleteRole). Replies are the text the
// client splits on '|': "lac@@<game host>|<json>", "RegAccountByGet|<json>",
// "ChangePasswordByGet|<json>", "CreateRoleByGet|<result>|<rid>|<json area list>",
// "NewDeleteRole|<result>|<json area list>|<rid>".
// Result codes (the client's screens turn them into messages): login 1 ok, 2 no such account,
// 3 wrong password; register 1 ok, 2 account taken; change password 1 ok, 3 wrong password;
// create role 1 ok, 4 name taken, 5 no room left on that server; delete role 0 ok, 1 refused.
// Accounts and roles are kept in a tab-separated file, one "account" or "role" line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameServer
{
    public class Accounts
    {
        class Account { public string Name, Password, Phone; }
        public class Role { public string Account, GameNode, Name; public long Rid, HeadId, Earth, Water, Fire, Wind, LastLoginTime, ImageId; }

        readonly string file;
        readonly List<string[]> servers;
        readonly List<Account> accounts = new List<Account>();
        readonly List<Role> roles = new List<Role>();

        public Accounts(string file, List<string[]> servers)
        {
            this.file = file;
            this.servers = servers;
            if (!File.Exists(file)) return;
            foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')))
            {
                if (f[0] == "account") accounts.Add(new Account { Name = f[1], Password = f[2], Phone = f[3] });
                else if (f[0] == "role")
                    roles.Add(new Role { Account = f[1], GameNode = f[2], Rid = long.Parse(f[3]), Name = f[4], HeadId = long.Parse(f[5]),
                        Earth = long.Parse(f[6]), Water = long.Parse(f[7]), Fire = long.Parse(f[8]), Wind = long.Parse(f[9]), LastLoginTime = long.Parse(f[10]), ImageId = f.Length > 11 ? long.Parse(f[11]) : 0 });
            }
        }

        void Save()
        {
            File.WriteAllLines(file, accounts.Select(a => string.Join("\t", "account", a.Name, a.Password, a.Phone))
                .Concat(roles.Select(r => string.Join("\t", "role", r.Account, r.GameNode, r.Rid, r.Name, r.HeadId, r.Earth, r.Water, r.Fire, r.Wind, r.LastLoginTime, r.ImageId))));
        }

        // The reply to one request, or null for a path this service does not have.
        public string Handle(string name, Dictionary<string, string> q, string gameHost)
        {
            string Get(string key) => q.TryGetValue(key, out var v) ? v : "";
            switch (name)
            {
                case "LoginAcccountByGet":
                {
                    Account a = Find(Get("cdKey"));
                    int result = a == null ? 2 : a.Password != Get("passWord") ? 3 : 1;
                    object reply = result != 1 ? new { result } : new { result, areaList = AreaList(a.Name), subid = 0, uid = accounts.IndexOf(a) + 1 };
                    return "lac@@" + gameHost + "|" + JsonSerializer.Serialize(reply);
                }
                case "RegAccountByGet":
                {
                    int result = 2;
                    if (Find(Get("cdKey")) == null)
                    {
                        accounts.Add(new Account { Name = Get("cdKey"), Password = Get("passWord"), Phone = Get("phone") });
                        Save();
                        result = 1;
                    }
                    return "RegAccountByGet|" + JsonSerializer.Serialize(new { result });
                }
                case "ChangePasswordByGet":
                {
                    Account a = Find(Get("cdKey"));
                    int result = 3;
                    if (a != null && a.Password == Get("oldPassWord"))
                    {
                        a.Password = Get("newPassWord");
                        Save();
                        result = 1;
                    }
                    return "ChangePasswordByGet|" + JsonSerializer.Serialize(new { result });
                }
                case "CreateRole":
                {
                    Account a = Find(Get("cdkey"));
                    string node = Get("gameNode");
                    string[] server = servers.FirstOrDefault(s => s[2] == node);
                    if (a == null || a.Password != Get("password") || server == null) return "CreateRoleByGet|0||";
                    if (roles.Any(r => r.Name == Get("name"))) return "CreateRoleByGet|4||";
                    if (roles.Count(r => r.Account == a.Name && r.GameNode == node) >= int.Parse(server[3])) return "CreateRoleByGet|5||";
                    var role = new Role { Account = a.Name, GameNode = node, Name = Get("name"), Rid = roles.Select(r => r.Rid).DefaultIfEmpty(0).Max() + 1,
                        HeadId = long.Parse(Get("headId")), ImageId = long.Parse(Get("imageId")), Earth = long.Parse(Get("earth")), Water = long.Parse(Get("water")),
                        Fire = long.Parse(Get("fire")), Wind = long.Parse(Get("wind")), LastLoginTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                    roles.Add(role);
                    Save();
                    return "CreateRoleByGet|1|" + role.Rid + "|" + JsonSerializer.Serialize(AreaList(a.Name));
                }
                case "DeleteRole":
                {
                    Account a = Find(Get("account"));
                    Role role = roles.FirstOrDefault(r => a != null && r.Account == a.Name && r.Rid.ToString() == Get("rid"));
                    if (role == null || a.Password != Get("passWord")) return "NewDeleteRole|1||" + Get("rid");
                    roles.Remove(role);
                    Save();
                    return "NewDeleteRole|0|" + JsonSerializer.Serialize(AreaList(a.Name)) + "|" + role.Rid;
                }
            }
            return null;
        }

        Account Find(string name) => accounts.FirstOrDefault(a => a.Name == name);

        // For the game server: the uid the login reply gives (0: no such account or wrong password)
        // and a role of that uid's account; a role of any account; the account's roles on a server.
        public int Uid(string name, string password)
        {
            Account a = Find(name);
            return a != null && a.Password == password ? accounts.IndexOf(a) + 1 : 0;
        }

        public Role FindRole(long rid) => roles.FirstOrDefault(r => r.Rid == rid);

        public Role FindRole(int uid, long rid) =>
            uid < 1 || uid > accounts.Count ? null : roles.FirstOrDefault(r => r.Account == accounts[uid - 1].Name && r.Rid == rid);

        // The roles of that uid's account on a game node, in the order they were made.
        public List<Role> FindRoles(int uid, string gameNode) =>
            uid < 1 || uid > accounts.Count ? new List<Role>() : roles.Where(r => r.Account == accounts[uid - 1].Name && r.GameNode == gameNode).ToList();

        // The client's List<NewAreaList>: the settings' servers grouped by area, with this account's roles.
        object AreaList(string account) => servers.GroupBy(s => s[0]).Select(area => new
        {
            areaName = area.Key,
            serverList = area.Select(s => new
            {
                gameName = s[1], online = 0, isMaintain = false, gameNode = s[2], openTime = 0, maxRole = int.Parse(s[3]),
                roleList = roles.Where(r => r.Account == account && r.GameNode == s[2]).Select(r => new
                {
                    rid = r.Rid, name = r.Name, headId = r.HeadId, level = 1, trans = 0, lastLoginTime = r.LastLoginTime,
                    earth = r.Earth, water = r.Water, fire = r.Fire, wind = r.Wind,
                }).ToList(),
            }).ToList(),
        }).ToList();
    }
}
