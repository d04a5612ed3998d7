// Part of the game server stand-in (Game.cs): friends, mail and role messages, guilds, manor wars, melee (jobs 21 to 25).
// Role messages: a request one role leaves for another (RoleState.LeaveMessage: guild, PvP, team, friend,
// trade) is pushed to it as Other_SendRoleMessageToClient; Other_GetRoleMessageTip answers which kinds
// the role holds, Other_GetRoleMessage those of one kind (for targetRid, else the role itself), and
// Other_HandleRoleMessage takes the message away and does what agreeing or refusing it does.
// A new role's RoleAttr gets its account's uid (the friends' and mail's identity).
using System;
using System.Collections.Generic;
using System.Linq;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        partial class RoleState
        {
            // The role messages other roles left for this one (UIMessage), and what agreeing or refusing each does.
            public readonly List<(Other_GetRoleMessage.response.roleMessageInfo info, Action<bool> handled)> Messages = new List<(Other_GetRoleMessage.response.roleMessageInfo, Action<bool>)>();
            static long lastMessage;

            // Leaves the sender's request of this type (1 guild, 2 PvP, 3 team, 4 friend, 5 trade) for this role,
            // open for a day, and tells the role's client (Other_SendRoleMessageToClient); agreeing or refusing it
            // in UIMessage (Other_HandleRoleMessage) calls handled with the choice. guildType and teamType pick the
            // message's text on the guild and team tabs.
            public void LeaveMessage(long type, RoleAttr sender, Action<bool> handled, long guildType = 0, long teamType = 0)
            {
                long now = Now();
                var info = new Other_GetRoleMessage.response.roleMessageInfo
                {
                    rid = Attr.rid, type = type, date = now, overDate = now + 86400, sendRid = sender.rid, senderName = sender.name, senderLevel = sender.level,
                    senderTrans = sender.trans, senderHeadId = sender.headId, senderImageId = sender.imageId, uniqueIndex = System.Threading.Interlocked.Increment(ref lastMessage),
                    guildType = guildType, teamType = teamType,
                };
                lock (Messages) Messages.Add((info, handled));
                Online?.Push<Protocol.Other_SendRoleMessageToClient>(new Other_SendRoleMessageToClient.request { targetRid = Attr.rid, type = type });
            }
        }

        partial class Connection
        {
            Group Social() => new Group
            {
                Seed = role =>
                {
                    role.Attr.uid = uid;
                },
                Answer = request => player == null ? null : request switch
                {
                    Other_GetRoleMessageTip.request => MessageTip(),
                    Other_GetRoleMessage.request r => RoleMessages(r),
                    Other_HandleRoleMessage.request r => HandleMessage(r),
                    _ => null,
                },
            };

            // The role asked for (targetRid), this connection's role when 0 or not known.
            RoleState RoleOf(long rid)
            {
                lock (game.roles) return game.roles.TryGetValue(rid, out RoleState state) ? state : role;
            }

            Other_GetRoleMessageTip.response MessageTip()
            {
                var tip = new Other_GetRoleMessageTip.response.roleMessageTipInfo { rid = player.rid };
                lock (role.Messages)
                {
                    tip.haveGuild = role.Messages.Any(m => m.info.type == 1);
                    tip.havePVP = role.Messages.Any(m => m.info.type == 2);
                    tip.haveTeam = role.Messages.Any(m => m.info.type == 3);
                    tip.haveFriend = role.Messages.Any(m => m.info.type == 4);
                    tip.haveTrade = role.Messages.Any(m => m.info.type == 5);
                }
                return new Other_GetRoleMessageTip.response { isOK = true, tipInfo = new Dictionary<long, Other_GetRoleMessageTip.response.roleMessageTipInfo> { [player.rid] = tip } };
            }

            Other_GetRoleMessage.response RoleMessages(Other_GetRoleMessage.request r)
            {
                RoleState of = RoleOf(r.targetRid);
                Dictionary<long, Other_GetRoleMessage.response.roleMessageInfo> list;
                lock (of.Messages) list = of.Messages.Where(m => m.info.type == r.type).Select((m, i) => (m.info, i)).ToDictionary(m => (long)m.i, m => m.info);
                var answer = new Other_GetRoleMessage.response { isOK = true, targetRid = of.Attr.rid };
                switch (r.type)
                {
                    case 1: answer.guildMessageList = list; break;
                    case 2: answer.pvpMessageList = list; break;
                    case 3: answer.teamMessageList = list; break;
                    case 4: answer.friendMessageList = list; break;
                    case 5: answer.tradeMessageList = list; break;
                }
                return answer;
            }

            Other_HandleRoleMessage.response HandleMessage(Other_HandleRoleMessage.request r)
            {
                RoleState of = RoleOf(r.targetRid);
                (Other_GetRoleMessage.response.roleMessageInfo info, Action<bool> handled) message;
                lock (of.Messages)
                {
                    message = of.Messages.FirstOrDefault(m => m.info.uniqueIndex == r.uniqueIndex);
                    of.Messages.Remove(message);
                }
                message.handled?.Invoke(r.result);
                return new Other_HandleRoleMessage.response { isOK = message.info != null };
            }
        }
    }
}
