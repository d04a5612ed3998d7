/*
 * Builds and reads TextMeshPro rich-text links. TMPLinkData turns a TMPLinkSet into a coloured
 * name in 【】 and wraps it in a link tag whose ID is the set's JSON, Base64-encoded. PareLinkID
 * reverses that encoding. GetTitleContent pulls the inner text out of a simple tag.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Serializable with public fields, so JsonUtility can write and read every field.
/// </summary>
[System.Serializable]
public class TMPLinkSet
{
    public long rid;
    public int type;//1为道具，2为宠物,3为角色,4装备，5宠物
    public long id;
    public int index;
    public string name;
    public TMPLinkSet(long _rid, int _type,int _index, long _id,string _name="")
    {
        rid = _rid;
        type = _type;
        index = _index;
        id = _id;
        name = _name;
    }
}

public class TMPUtils
{
    
    public static string GetTitleContent(string str,string title)
    {
        // Matches an opening tag named title with any attributes, then text containing no '<',
        // then the closing tag. For example, title "color" on "<color=#fff>abc</color>" gives
        // "abc". When nothing matches, the group value is an empty string.
        string matchString = string.Format(@"<{0}[^>]*?>(?<Text>[^<]*)</{1}>",title,title);
        var match = Regex.Match(str, matchString,RegexOptions.IgnoreCase);
        return match.Groups["Text"].Value;

    }

    public static string TMPLinkData(TMPLinkSet linkSet,string color="",bool noLink=false) 
    {
        string str = "";
        // Item and pet names come from DataManager by id, while role and the two supply types use
        // linkSet.name. Each type has its own default colour for when color is empty. Any other
        // type leaves str empty.
        if (linkSet.type == (int)TextType.Item)
        {
            str = "【" + SingletonTemplate<DataManager>.Instance.GetItemNameById(linkSet.id) + "】";

            if (string.IsNullOrEmpty(color))
            {
                str = StringUtil.GetItemColor(str,"#69B0FF");
            }
            else
            {
                str = StringUtil.GetItemColor(str, color);
            }


        }
        else if (linkSet.type == (int)TextType.Pet)
        {
            str = "【" + SingletonTemplate<DataManager>.Instance.GetPetNameById(linkSet.id) + "】";
            if (string.IsNullOrEmpty(color))
            {
                str = StringUtil.GetPetColor(str,"#20FCF9");
            }
            else
            {
                str = StringUtil.GetPetColor(str, color);
            }
        }
        else if (linkSet.type == (int)TextType.Role)
        {
            str = "【" + linkSet.name + "】";
            if (string.IsNullOrEmpty(color))
            {
                str = StringUtil.GetRoleColor(str,"#FCFF00");
            }
            else
            {
                str = StringUtil.GetRoleColor(str, color);
            }
        }
        else if (linkSet.type == (int)TextType.Supply)
        {
            str = "【" + linkSet.name + "】";
            if (string.IsNullOrEmpty(color))
            {
                str = StringUtil.GetItemColor(str,"#69B0FF");
            }
            else
            {
                str = StringUtil.GetItemColor(str, color);
            }

        }
        else if (linkSet.type == (int)TextType.RandomPkSupply)
        {
            str = "【" + linkSet.name + "】";
            if (string.IsNullOrEmpty(color))
            {
                str = StringUtil.GetPetColor(str,"#20FCF9");
            }
            else
            {
                str = StringUtil.GetPetColor(str, color);
            }
        }

        string value = str;
        if (!noLink)
        {
            string val = JsonUtility.ToJson(linkSet);
            // Base64 keeps the quotes and braces of the JSON out of the link attribute.
            val = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(val));
            value = string.Format("<link=\"{0}\">{1}</link>", val, str);
        }
        return value;
    }

    public static TMPLinkSet PareLinkID(string linkId) 
    {
        byte[] data;
        // Must mirror TMPLinkData: decode Base64 first, then turn the bytes back into JSON with
        // Encoding.Default.
        data = Convert.FromBase64String(linkId);
        linkId = System.Text.Encoding.Default.GetString(data);
        return JsonUtility.FromJson<TMPLinkSet>(linkId);
    }
}
