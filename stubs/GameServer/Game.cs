// Stands in for the game server that AccountNetManager.SendRoleLoginGame connects to (SocketDriver,
// GameScoket), on 127.0.0.1:<gamePort of settings.txt>; one thread per connection.
// Frames from the client are [u16 BE length][payload], from the second on followed by the client's
// int32 LE send counter (counted in the length). Frames to the client are [u16 BE length][payload]
// [int32 LE counter], as SocketDriver.CheckPacketComplte reads them in the game state.
//  1. "MQ==|b64(account)|b64(password)|b64(game node)|b64(pcId)" -> the line b64("uid|subId|deskey")
//     (an empty line for a wrong account or password); deskey is 8 random letters and digits.
//  2. "Mg==|b64(uid)@b64(node)#b64(subId):index:b64(hmac64(hashkey(text before it), deskey))"
//     -> the line b64("200 OK"), or b64("401 Unauthorized").
//  3. Then DES-encrypted (Crypt.desencode with deskey) sproto packages: a GateMessage request whose
//     content entries each hold one message. Role_RoleLogin of one of the account's roles pushes
//     Role_RoleInfo (the role, standing on the start map of settings.txt), its items (Item_ItemInfo)
//     and Role_LoginComplete,
//     then answers ipMaxFlg false; Role_RoleWarp from a warp cell of settings.txt pushes
//     Role_RoleInfo with the role on the warp's target map and cell (isWarp), then answers isOK
//     (false for any other cell); Transfer_TransferTo (the map transfer, UIMapTransfer) puts the role on
//     the point of its Transfer row in the client's config tables the same way; NewEmail_GetNewFriendRoleInfo answers the name and head of the
//     role asked for (of any account; the mail name and head UIChatSet saved); System_Heart answers the server time (Unix seconds); Chat_SendMsg of a
//     logged-in role is pushed as Chat_PushMsg (that role, the channel, text and target it sent) to
//     the target and the sender for a private message (channel 7), else to every logged-in role of
//     this server, the sender too; any other request with a response type gets an empty response.
//     The answers to one GateMessage come back in its GateMessage response, the pushes in a
//     GateMessage request of their own.
// Each role's state (RoleState.cs) is kept from its first login while the server runs. The groups of
// jobs answer in files of their own (Group below; each file's header says what it answers): each
// seeds its part of a role when the role's state is made, pushes that part after Role_RoleInfo at
// every login (the roles on its map once the login is answered), is told of the role's warp and
// logout, and a request that the code here does not answer goes to each group in turn until one
// answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        // Each request as it arrives, with the uid that sent it (what the host's tests watch).
        public static event Action<int, SprotoTypeBase> Received;

        readonly Accounts accounts;
        readonly long[] startMap;
        readonly List<long[]> warps;
        // Every "key = value" line of settings.txt by key, in order (what a group seeds a role from).
        readonly ILookup<string, string> settings;
        readonly TcpListener listener;
        readonly List<Connection> online = new List<Connection>();
        readonly Dictionary<long, RoleState> roles = new Dictionary<long, RoleState>();
        int subIds;

        public Game(Accounts accounts, int port, string startMap, List<long[]> warps, ILookup<string, string> settings)
        {
            this.accounts = accounts;
            this.startMap = startMap.Split('|').Select(s => long.Parse(s.Trim())).ToArray();
            this.warps = warps;
            this.settings = settings;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); } catch (SocketException) { break; } catch (ObjectDisposedException) { break; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Stop();

        // The server's clock in unix seconds, Later seconds on (only a test sets it, to play a later date).
        public static long Later;
        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds() + Later;

        // Bytes per write of a handshake line, a moment apart, as a slow network delivers it (0: the
        // whole line at once; only a test sets it, to send a line in pieces).
        public static int LinePiece;

        void Serve(TcpClient client)
        {
            using (client)
            {
                var connection = new Connection(this, client.GetStream());
                try { connection.Run(); }
                catch (IOException) { }
                catch (Exception e) { Console.Error.WriteLine("game connection: " + e); }
                lock (online) online.Remove(connection);
                // On this connection's own thread: what a group does when its role leaves must not end the server.
                try { connection.Closed(); }
                catch (Exception e) { Console.Error.WriteLine("game connection closed: " + e); }
            }
        }

        // A group of jobs: what it seeds in a role's new state, pushes after Role_RoleInfo (at a login
        // and after a warp), and answers.
        class Group
        {
            public Action<RoleState> Seed = role => { };
            public Action Entered = () => { };
            // After the answer to Role_RoleLogin, on which the client enters the world: the role is on its
            // map, and the roles there are pushed to it (the client shows them from then on).
            public Action OnMap = () => { };
            public Func<SprotoTypeBase, SprotoTypeBase> Answer = request => null;
            // After Role_RoleWarp put the role on another map (the map it left).
            public Action<long> Warped = fromMap => { };
            // When the role's connection closed (its logout).
            public Action Left = () => { };
        }

        partial class Connection
        {
            readonly Game game;
            readonly Stream stream;
            readonly SprotoRpc rpc = new SprotoRpc(Protocol.Instance);
            readonly SprotoRpc.RpcRequest push;
            readonly Group[] groups;
            int received, sent, uid, subId;
            byte[] key;
            RoleAttr player;
            RoleState role;
            // What is pushed once the answers to the request in hand have gone out.
            Action answered;

            public Connection(Game game, Stream stream)
            {
                this.game = game;
                this.stream = stream;
                push = rpc.Attach(Protocol.Instance);
                groups = new[] { Battle(), Items(), Pets(), Players(), Roles(), Social(), Commerce(), Tasks(), Recharge(), Services() };
            }

            public void Run()
            {
                string[] token = Text(ReadFrame()).Split('|');
                uid = token.Length == 5 ? game.accounts.Uid(Text(B64(token[1])), Text(B64(token[2]))) : 0;
                if (uid == 0)
                {
                    WriteLine("");
                    return;
                }
                subId = Interlocked.Increment(ref game.subIds);
                key = Encoding.ASCII.GetBytes(RandomNumberGenerator.GetString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789", 8));
                WriteLine(uid + "|" + subId + "|" + Encoding.ASCII.GetString(key));

                string check = Text(ReadFrame());
                int mac = check.LastIndexOf(':');
                string content = check.Substring(check.IndexOf('|') + 1, mac - check.IndexOf('|') - 1);
                bool ok = check.StartsWith("Mg==|") && content.StartsWith(B64Of(uid.ToString()) + "@") && content.Contains("#" + B64Of(subId.ToString()) + ":")
                    && check.Substring(mac + 1) == Convert.ToBase64String(Crypt.hmac64(Crypt.hashkey(content), key));
                WriteLine(ok ? "200 OK" : "401 Unauthorized");
                Console.WriteLine("game " + uid + " token " + (ok ? "accepted" : "refused"));
                if (!ok) return;

                while (true)
                {
                    SprotoRpc.RpcInfo gate = rpc.Dispatch(Crypt.desdecode(key, ReadFrame()));
                    var answers = new List<MessageContent>();
                    foreach (MessageContent entry in ((GateMessage.request)gate.requestObj).content)
                    {
                        SprotoRpc.RpcInfo info = rpc.Dispatch(entry.networkMessage);
                        Console.WriteLine("game " + uid + " " + info.requestObj?.GetType().DeclaringType?.Name);
                        Received?.Invoke(uid, info.requestObj);
                        SprotoTypeBase answer = Answer(info.requestObj);
                        if (info.Response != null) answers.Add(new MessageContent { networkMessage = info.Response(answer) });
                    }
                    if (gate.Response != null && answers.Count > 0) Send(gate.Response(new GateMessage.response { content = answers }));
                    answered?.Invoke();
                    answered = null;
                }
            }

            // Its role is no longer online through it.
            public void Closed()
            {
                if (role?.Online != this) return;
                role.Online = null;
                foreach (Group group in groups) group.Left();
            }

            // The response to one request (pushing what it pushes first).
            SprotoTypeBase Answer(SprotoTypeBase request)
            {
                if (request is Role_RoleLogin.request login)
                {
                    Accounts.Role account = game.accounts.FindRole(uid, login.loginRid);
                    if (account != null)
                    {
                        bool first;
                        lock (game.roles)
                        {
                            first = !game.roles.TryGetValue(account.Rid, out role);
                            if (first) game.roles[account.Rid] = role = new RoleState();
                        }
                        if (first)
                        {
                            long[] start = game.startMap;
                            role.Attr = new RoleAttr
                            {
                                rid = account.Rid, roleType = (long)RoleType.ROLE, name = account.Name, level = 1, headId = account.HeadId, imageId = account.ImageId,
                                map = start[0], nowPos = Pos(start[1], start[2]), targetPos = Pos(start[1], start[2]),
                                // Its stamina (none yet): the client snapshots it before each later RoleAttr change.
                                active = new RoleAttr.ActiveInfo { day = 0, times = 0 },
                            };
                            role.Seed(game.settings);
                            foreach (Group group in groups) group.Seed(role);
                        }
                        role.Online = this;
                        player = role.Attr;
                        lock (game.online) game.online.Add(this);
                        Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = player });
                        lock (role.Items) if (role.Items.Count > 0) role.PushItems(role.Items.Values.ToArray());
                        foreach (Group group in groups) group.Entered();
                        Push<Protocol.Role_LoginComplete>(new Role_LoginComplete.request());
                        answered = () => { foreach (Group group in groups) group.OnMap(); };
                    }
                    return new Role_RoleLogin.response { ipMaxFlg = false };
                }
                if (request is Role_RoleWarp.request warp)
                {
                    long[] to = game.warps.FirstOrDefault(w => player != null && w[0] == warp.map && w[1] == warp.x && w[2] == warp.y);
                    if (to != null)
                    {
                        Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, map = to[3], nowPos = Pos(to[4], to[5]), targetPos = Pos(to[4], to[5]), isWarp = true } });
                        player.map = to[3];
                        player.nowPos = Pos(to[4], to[5]);
                        player.targetPos = Pos(to[4], to[5]);
                        foreach (Group group in groups) group.Warped(warp.map);
                    }
                    return new Role_RoleWarp.response { isOK = to != null };
                }
                if (request is Transfer_TransferTo.request transfer && player != null)
                {
                    Data.transferPoint to = Configs.GetTransferByID((int)transfer.point)?.point;
                    if (to?.map > 0) MoveTo(to.map, to.x, to.y);
                    return new Transfer_TransferTo.response();
                }
                if (request is NewEmail_GetNewFriendRoleInfo.request friend)
                {
                    Accounts.Role role = game.accounts.FindRole(friend.tarGetRid);
                    if (role == null) return new NewEmail_GetNewFriendRoleInfo.response { isOK = false };
                    var (name, headId) = MailName(role);
                    return new NewEmail_GetNewFriendRoleInfo.response { isOK = true, tarGetRid = role.Rid, name = name, headId = headId };
                }
                if (request is System_Heart.request heart)
                    return new System_Heart.response { clientTime = heart.clientTime, serverTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                if (request is Chat_SendMsg.request chat && player != null)
                {
                    var pushed = new Chat_PushMsg.request { roleAttr = player, channelType = chat.type, msg = chat.msg, timeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                    if (chat.HasToRid) pushed.toRid = chat.toRid;
                    Connection[] to;
                    lock (game.online) to = game.online.Where(c => chat.type != (long)ChannelType.PRIVATE || c == this || c.player.rid == chat.toRid).ToArray();
                    foreach (Connection c in to) c.Push<Protocol.Chat_PushMsg>(pushed);
                }
                foreach (Group group in groups)
                    if (group.Answer(request) is SprotoTypeBase answer) return answer;
                Type response = request?.GetType().DeclaringType?.GetNestedType("response");
                return response == null ? null : (SprotoTypeBase)Activator.CreateInstance(response);
            }

            static RoleAttr.RolePos Pos(long x, long y) => new RoleAttr.RolePos { x = x, y = y, z = 0 };

            // Also called from other connections' threads (a chat relayed), hence the locks; a push to
            // a connection that has closed meanwhile (several roles logging out at once) is dropped.
            public void Push<T>(SprotoTypeBase message)
            {
                lock (stream)
                {
                    var gate = new GateMessage.request { content = new List<MessageContent> { new MessageContent { networkMessage = push.Invoke<T>(message) } } };
                    try { Send(push.Invoke<Protocol.GateMessage>(gate)); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
                }
            }

            void Send(byte[] package)
            {
                byte[] data = Crypt.desencode(key, package);
                var frame = new byte[data.Length + 6];
                frame[0] = (byte)((data.Length + 4) >> 8);
                frame[1] = (byte)(data.Length + 4);
                data.CopyTo(frame, 2);
                lock (stream)
                {
                    BitConverter.GetBytes(++sent).CopyTo(frame, data.Length + 2);
                    stream.Write(frame, 0, frame.Length);
                }
            }

            // One frame's payload, without the client's send counter behind it.
            byte[] ReadFrame()
            {
                byte[] head = Read(2);
                byte[] body = Read(head[0] << 8 | head[1]);
                return ++received > 1 ? body[..^4] : body;
            }

            byte[] Read(int n)
            {
                var buffer = new byte[n];
                for (int at = 0; at < n;)
                {
                    int got = stream.Read(buffer, at, n - at);
                    if (got <= 0) throw new IOException("closed");
                    at += got;
                }
                return buffer;
            }

            void WriteLine(string text)
            {
                byte[] line = Encoding.ASCII.GetBytes((text.Length > 0 ? B64Of(text) : "") + "\n");
                int piece = LinePiece > 0 ? LinePiece : line.Length;
                for (int at = 0; at < line.Length; at += piece)
                {
                    if (at > 0) Thread.Sleep(50);
                    stream.Write(line, at, Math.Min(piece, line.Length - at));
                }
            }

            static string Text(byte[] b) => Encoding.UTF8.GetString(b);
            static byte[] B64(string s) => Convert.FromBase64String(s);
            static string B64Of(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }
    }
}
