/*
 * Applies server email messages to the Role stored in MultiDataMgr under the given rid, and builds
 * the MessageRouteArg that each handler returns. The info handler merges incoming entries into the
 * role's emailInfo dictionary, the delete-all handler removes the listed indexes, and the read
 * handler only passes an index along. GetEmailInfo turns a language-table template plus string
 * arguments into display text. Before formatting, it converts typed placeholders into item names,
 * pet names or currency sprite tags.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

public class EmailLogic
{
    /// <summary>
    /// Returns an arg whose newEmail is true only if at least one incoming entry was added, rather
    /// than updated or deleted.
    /// </summary>
    public MessageRouteArg OnEmailInfoResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Email_EmailInfo.request req = _req as SprotoType.Email_EmailInfo.request;

        bool hasNewEmail = false;

        Role role = MultiDataMgr<Role>.GetEx(rid);

        foreach (var kv in req.emailInfo)
        {
            if (kv.Value.emailDelFlag == true)
            {
                if (role.emailInfo.ContainsKey(kv.Value.emailIndex))
                {
                    role.emailInfo.Remove(kv.Value.emailIndex);
                }
            }
            else if (role.emailInfo.ContainsKey(kv.Value.emailIndex))
            {
                role.emailInfo[kv.Value.emailIndex] = kv.Value;
            }
            else
            {
                // Lookups and removals use the entry's emailIndex, but additions use the incoming
                // dictionary key, so the two must agree for later updates and deletes to find the
                // entry.
                role.emailInfo.Add(kv.Key, kv.Value);
                hasNewEmail = true;
            }
        }

        MessageRouteArg arg = new MessageRouteArg();
        arg.newEmail = hasNewEmail;
        return arg;
    }

    public MessageRouteArg OnEmailDeleteAllResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        MessageRouteArg arg = new MessageRouteArg();
        SprotoType.Email_EmailDeleteAll.response resp = _req as SprotoType.Email_EmailDeleteAll.response;
        arg.emailIndexs = resp.emailIndexs;
        Role role = MultiDataMgr<Role>.GetEx(rid);
        // Indexes that are already absent are skipped, since Dictionary.Remove just returns false
        // for them.
        for (int i = 0; i < resp.emailIndexs.Count; i++)
        {
            role.emailInfo.Remove(resp.emailIndexs[i]);
        }
        return arg;
    }

    public MessageRouteArg OnReadEmailResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        MessageRouteArg arg = new MessageRouteArg();
        SprotoType.Email_ReadEmail.response resp = _req as SprotoType.Email_ReadEmail.response;
        arg.emailIndex = resp.emailIndex;
        return arg;
    }

    /// <summary>
    /// 通过languageid以及后面requst的可变化数据
    /// 通过语言表中的数据，获得根据large模板+取得的动态数据的格式化之后的文本
    /// </summary>
    /// <param name="languageId">语言表id</param>
    /// <param name="args">动态数据</param>
    /// <returns></returns>
    public string GetEmailInfo(long languageId, List<string> args)
    {
        string msg = Common.GetLanguageMsgByIDEx(languageId, 0, null);
        // Without args the raw template is returned unformatted, with its placeholders still in
        // place.
        if (args == null)
        {
            return msg;
        }

        string[] typeW = { "currency", "item", "pet" };

        string key = @"\{.*?\}";//检查是否有这些东西{currency**}{item**}{pet**}
        // index counts every brace group in order, typed or plain, and picks the args slot to
        // convert. string.Format later uses the digit inside the braces, so templates should
        // number placeholders in their order of appearance.
        int index = 0;
        Regex argReg = new Regex("{[0-9]*}");//检查是否有对应的{0},{1}这种值
        bool hasType = false;
        foreach (Match match in Regex.Matches(msg, key))
        {
            if (!argReg.IsMatch(match.Value))
            {
                hasType = true;
                // Converted values overwrite the caller's list in place; an item or pet id with no
                // config entry keeps its numeric string.
                if (match.Value.IndexOf("item") != -1)
                {
                    Data.ItemDefine item = Common.m_Configs.GetItemByID(System.Convert.ToInt32(args[index]), null);
                    if (item != null)
                    {
                        args[index] = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
                    }
                }
                else if (match.Value.IndexOf("currency") != -1)
                {
                    args[index] = string.Format("<sprite n={0}>", Common.GetCurrencyTypeImage((RewardType)System.Convert.ToInt32(args[index])));
                }
                else if (match.Value.IndexOf("pet") != -1)
                {
                    Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(System.Convert.ToInt32(args[index]), null);
                    if (monster != null)
                    {
                        args[index] = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
                    }
                }
            }

            index++;
        }

        // Stripping the type words turns typed groups into plain ones. For example, "Got {item0}
        // x{1}" with ["1001","5"] becomes "Got {0} x{1}", formatted with the item's name and "5".
        if (hasType)
        {
            for (int i = 0; i < typeW.Length; ++i)
            {
                msg = msg.Replace(typeW[i], "");
            }
        }
        return string.Format(msg, args.ToArray<string>());
    }
}
