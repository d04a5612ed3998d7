// Part of the game server stand-in (Game.cs): friends, mail and role messages, guilds, manor wars, melee (jobs 21 to 25).
// Mail: a new role gets a mail for each settings line "mail = title | text | sender | item id | count"
// (the item part optional), expiring 30 days on. Email_NewEmailInfo answers a page of the role's mails
// (MailsAPage a page, allPage at least 1, allNum its unread mails); with extra it first gives the
// attachments of that mail (-1: of every mail) into the bag (RoleState.Give) and marks them taken, with
// isDelete it first deletes that mail (-9999: every mail). Email_ReadEmail marks the mail read. At
// login Email_EmailInfo pushes the role's mails.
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
            public readonly List<EmailInfo> Mails = new List<EmailInfo>();
            public long LastMail;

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
            const int MailsAPage = 10;

            Group Social() => new Group
            {
                Seed = role =>
                {
                    role.Attr.uid = uid;
                    foreach (string[] mail in game.settings["mail"].Select(RoleState.Fields))
                    {
                        var info = new EmailInfo
                        {
                            emailIndex = ++role.LastMail, emailHeadMsg = mail[0], emailMsg = mail[1], emailSender = mail[2], emailReadFlag = false,
                            emailTime = Now(), emailExpire = Now() + 30 * 86400, emailAttach = new List<EmailAttach>(),
                        };
                        if (mail.Length > 4) info.emailAttach.Add(new EmailAttach { itemId = long.Parse(mail[3]), itemNum = long.Parse(mail[4]), attachFlag = false });
                        role.Mails.Add(info);
                    }
                },
                Entered = () =>
                {
                    lock (role.Mails)
                        if (role.Mails.Count > 0)
                            Push<Protocol.Email_EmailInfo>(new Email_EmailInfo.request { emailInfo = role.Mails.ToDictionary(m => m.emailIndex) });
                },
                Answer = request => player == null ? null : request switch
                {
                    Email_NewEmailInfo.request r => MailPage(r),
                    Email_ReadEmail.request r => ReadMail(r),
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

            Email_NewEmailInfo.response MailPage(Email_NewEmailInfo.request r)
            {
                lock (role.Mails)
                {
                    if (r.HasExtra)
                        foreach (EmailInfo mail in role.Mails.Where(m => r.extra == -1 || m.emailIndex == r.extra))
                            foreach (EmailAttach attach in mail.emailAttach.Where(a => !a.attachFlag))
                            {
                                if (attach.HasItemId) role.Give(attach.itemId, attach.itemNum);
                                attach.attachFlag = true;
                                mail.emailReadFlag = true;
                            }
                    if (r.HasIsDelete) role.Mails.RemoveAll(m => r.isDelete == -9999 || m.emailIndex == r.isDelete);
                    long allPage = Math.Max(1, (role.Mails.Count + MailsAPage - 1) / MailsAPage);
                    return new Email_NewEmailInfo.response
                    {
                        isOK = true, page = r.page, allPage = allPage, allNum = role.Mails.Count(m => !m.emailReadFlag),
                        emailInfo = role.Mails.Skip((int)(r.page - 1) * MailsAPage).Take(r.page > 0 ? MailsAPage : 0).ToList(),
                    };
                }
            }

            Email_ReadEmail.response ReadMail(Email_ReadEmail.request r)
            {
                lock (role.Mails)
                    foreach (EmailInfo mail in role.Mails.Where(m => m.emailIndex == r.emailIndex)) mail.emailReadFlag = true;
                return new Email_ReadEmail.response { emailIndex = r.emailIndex };
            }
        }
    }
}
