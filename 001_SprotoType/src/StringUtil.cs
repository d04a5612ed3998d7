/*
 * Static helpers that turn game values into display text and check user input. Most wrap text,
 * counts, currency and element values in TextMeshPro rich-text tags (color, size, sprite, link),
 * and fetch localized strings through LanguageUtil. Several also read shared game state
 * (Common.m_Configs, DataManager, ItemLogic, PetLogic, Role.Instance), so they depend on that
 * state being loaded. Apart from those helpers, an instance of the class is a small URL query
 * builder: construct it with a base URL, chain AddParam calls, then call Build.
 */
using System.Collections.Generic;

using System;
using SprotoType;
using UnityEngine;
using System.Text;
using Data;
using DG.Tweening;

using System.Security.Cryptography;
using System.Text.RegularExpressions;
using UnityEngine.Networking;
public class StringUtil
{
    /// <summary>
    /// 52 entries: each letter from a to d is paired with each number from 1 to 13.
    /// </summary>
    public static List<string> pais = new List<string>()
    {
        "a-1","a-2","a-3","a-4","a-5","a-6","a-7","a-8","a-9","a-10","a-11","a-12","a-13",
        "b-1","b-2","b-3","b-4","b-5","b-6","b-7","b-8","b-9","b-10","b-11","b-12","b-13",
        "c-1","c-2","c-3","c-4","c-5","c-6","c-7","c-8","c-9","c-10","c-11","c-12","c-13",
        "d-1","d-2","d-3","d-4","d-5","d-6","d-7","d-8","d-9","d-10","d-11","d-12","d-13",
    };
    /// <summary>
    /// Bounds for CheckNameTest, counted in UTF-8 bytes rather than characters.
    /// </summary>
    private const int MaxNameLenght = 21; //汉字最大7个
    private const int MinNameLenght = 6;
    /// <summary>
    /// Instance state for the URL builder: builder accumulates the URL text, and isFirstParamPassed
    /// tells Separator whether a "?" is already present.
    /// </summary>
    private readonly StringBuilder builder;
    private bool isFirstParamPassed;
    public static string FilterContent(string content)
    {
        // Newlines and tabs become spaces so the content stays on one line; carriage returns are
        // left as they are.
        return content.Replace('\n', ' ').Replace('\t', ' ');
    }
    public static bool CheckNameTest(string name)
    {

        // A CJK character takes 3 UTF-8 bytes and an ASCII letter takes 1. So "abcde" (5 bytes)
        // fails, two CJK characters (6 bytes) pass, and eight CJK characters (24 bytes) fail.
        var strNameLenght = System.Text.Encoding.UTF8.GetBytes(name).Length;

        if (strNameLenght >= MinNameLenght && strNameLenght <= MaxNameLenght)
        {
            return true;
        }
        return false;
    }
    public static bool StringLenght(int MinLen,int MaxLen,string str)
    {
        // Counts UTF-16 chars, not bytes, so each CJK character counts as 1 here, unlike
        // CheckNameTest.
        var strNameLenght = str.ToCharArray().Length;
        
        if (strNameLenght >= MinLen && strNameLenght <= MaxLen)
        {
            return true;
        }
        return false;
    }
    public static string SetDay(long time)
    {
        // Seconds to whole days, rounded down, with a floor of 1. For example, 200000 s gives 2
        // (2.31 truncated), and 3600 s gives 0, which is raised to 1.
        int times = (int)time / 60 / 60 / 24;
        if (times < 1)
            times = 1;
        return times.ToString();
    }
    public static string GetRoleLevel(RoleAttr roleAttr)
    {
        // Language entry 31007 is a format string that takes trans then level; GetLevel below does
        // the same from raw values.
        return string.Format(LanguageUtil.GetLanguageMsgByID(31007), roleAttr.trans, roleAttr.level);
    }
    public static string GetLevel(long trans, long level)
    {
        return string.Format(LanguageUtil.GetLanguageMsgByID(31007), trans, level);
    }
    public static long ToNumeric(string number)
    {
        try
        {
            // Any text that does not parse as a 64-bit integer (letters, decimals, out of range)
            // falls into the catch and gives 0, so callers cannot tell "0" from invalid input.
            return Convert.ToInt64(number);
            
        }
        catch
        {
            return 0;
        }
    }

    public static bool IsNumeric(string value)
    {
        // Every part of the pattern is optional, so "", "+", "." and "-3." all match, as do "12.5"
        // and ".5".
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
    }

    public static bool IsInt(string value)
    {
        // Optional sign then digits; "" and "-" also match because \d* allows zero digits.
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d*$");
    }
    public static bool IsUnsign(string value)
    {
        // Same as IsNumeric but with no sign allowed, so "-1" fails while "" and "." match.
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^\d*[.]?\d*$");
    }
    //是否是电话
    public static bool isTel(string strInput)
    {
        // The pattern is not anchored, so it matches if a 3-8 or 4-7 digit group appears anywhere
        // in the string, e.g. "tel 010-12345678 ext".
        return System.Text.RegularExpressions.Regex.IsMatch(strInput, @"\d{3}-\d{8}|\d{4}-\d{7}");
    }

    public static string RandomName()
    {
        StringBuilder name = new StringBuilder();
        ConfigDefine config = Common.m_Configs.GetConfig();
        System.Random ran = new System.Random();
        // Traditional-Chinese language setting picks the Tw name tables; every other setting uses
        // the default tables.
        if (LocalStore.GetStringValue(LocalName.Language) == "tcn")
        {
            // A name is one entry from a first-part table followed by one from a last-part table.
            // System.Random.Next excludes its upper bound, so the index is drawn from 0 to Count -
            // 2.
            name.Append(config.nameFirstTw[ran.Next(0, config.nameFirstTw.Count - 1)]);
            name.Append(config.nameLastTw[ran.Next(0, config.nameLastTw.Count - 1)]);
        }
        else
        {
            name.Append(config.nameFirst[ran.Next(0, config.nameFirst.Count - 1)]);
            name.Append(config.nameLast[ran.Next(0, config.nameLast.Count - 1)]);
        }        
        return name.ToString();
    }
    public static string ConvetCurrency(long value)
    {
        // The "#" placeholders would render 0 as an empty string, so only positive values are
        // formatted; 1234567 becomes "1,234,567", and zero or negative values give "0".
        if (value > 0)
            return string.Format("{0:###,###,###,###}", value);
        {
            return "0";
        }
    }
    public static string NumberIndentation(long value)
    {
        // Values of 100000000 or more are shown in units of 10^8 via entry 71023, e.g. 150000000
        // passes 1.5. Values from 10000 up are shown in units of 10^4 via entry 71024, e.g. 25000
        // passes 2.5. Anything smaller is printed as plain digits.
        if (value >= 100000000)
        {
            float inHundredMillions = (float)value / 100000000;
            return LanguageUtil.GetLanguageMsgByID(71023,inHundredMillions);
        }
        else if (value >= 10000)
        {
            float inTenThousands = (float)value / 10000;
            return LanguageUtil.GetLanguageMsgByID(71024,inTenThousands);
        }
        return value.ToString();
    }
    public static string GetItemCountAndNum(long itemId, int num,long rid = 0,List<long> isPcIndex = null)
    {
        var count = ItemLogic.Instance.GetItemCount(itemId,rid,isPcIndex);
        // Red when the player holds fewer than required, green otherwise; e.g. 3 owned of 5 gives
        // a red "3/5". This overload colors the whole fraction, while the next ones color only the
        // owned count.
        if (count < num)
            return string.Format("<color=#ff0000>{0}/{1}</color>", count, num);
        return string.Format("<color=#36ff00>{0}/{1}</color>", count, num);
    }
    public static string GetItemCountAndNum(long itemId, int num,int level)
    {
        var count = ItemLogic.Instance.GetItemCount(itemId,level);
        if (count < num)
            return string.Format("<color=#ff0000>{0}</color>/{1}", count, num);
        return string.Format("<color=#36ff00>{0}</color>/{1}", count, num);
    }
    public static string GetPetCountAndNum(long petId, int num)
    {
        var count = PetLogic.Instance.GetPetCount(petId);
        if (count < num)
            return string.Format("<color=#ff0000>{0}</color>/{1}", count, num);
        return string.Format("<color=#36ff00>{0}</color>/{1}", count, num);
    }
    public static string GetPetCountAndNumByImageId(long imageId, int num)
    {
        var count = 0;
        // Counts owned pets whose imageId matches, so several pets sharing one image each add 1.
        foreach (var item in Role.Instance.petInfos)
        {
            if (item.Value.imageId == imageId)
                count += 1;
        }
        if (count < num)
            return string.Format("<color=#ff0000>{0}</color>/{1}", count, num);
        return string.Format("<color=#36ff00>{0}</color>/{1}", count, num);
    }

    public static string CurrecyToString(ECurrecyType type, long num,int size = 24)
    {
        // Converts the number to text and delegates to the string overload; the size argument is
        // passed through.
        return CurrecyToString(type,num.ToString(),size);
    }

    public static string CurrecyToString(ECurrecyType type, string num,int size = 24)
    {
        // Each currency type is prefixed with its sprite tag; types without a case return null, so
        // callers must handle a null result.
        switch (type)
        {
            case ECurrecyType.Stone:
                return string.Format("<sprite name=stone>{0}", num);
            case ECurrecyType.Diamond:
                return string.Format("<sprite name=denar>{0}", num);
            case ECurrecyType.Medal:
                return string.Format("<sprite name=lockDenar>{0}", num);
            case ECurrecyType.OnLine:
                return string.Format("<sprite name=gold>{0}", num);
            case ECurrecyType.Active:
                return string.Format("<sprite name=active>{0}", num);
            case ECurrecyType.Score:
                return string.Format("<sprite name=score>{0}", num);
            default:
                return null;
        }
    }
    public static string CurrecyToName(ECurrecyType type)
    {
        switch (type)
        {
            case ECurrecyType.Stone:
                return LanguageUtil.GetLanguageMsgByID(40000000028);//"魔力";
            case ECurrecyType.Diamond:
                return LanguageUtil.GetLanguageMsgByID(40000000029);//"钻石";
            case ECurrecyType.Medal:
                return LanguageUtil.GetLanguageMsgByID(40000000030);//"彩金";
            case ECurrecyType.OnLine:
                return LanguageUtil.GetLanguageMsgByID(40000000031);//"游戏币";
            case ECurrecyType.Active:
                // Active has no display name and returns an empty string; Score reuses Stone's
                // language entry.
                return "";//活力
            case ECurrecyType.Score:
                return LanguageUtil.GetLanguageMsgByID(40000000028);//"魔力";
            default:
                return null;
        }
    }

    /// <summary>
    /// Integer currency codes mapped to the same sprite tags as the ECurrecyType overloads;
    /// PareSystemTip uses this for CURRENY parameters. Unknown codes return null.
    /// </summary>
    public static string GetCurrecySymbol(int type)
    {
        switch (type)
        {
            case 3:
                return string.Format("<sprite name=stone>");
            case 1:
                return string.Format("<sprite name=denar>");
            case 8:
                return string.Format("<sprite name=lockDenar>");
            case 2:
                return string.Format("<sprite name=gold>");
            case 10:
                return string.Format("<sprite name=active>");
            case 11:
                return string.Format("<sprite name=score>");
            default:
                return null;
        }
    }
    /// <summary>
    /// Same integer-code mapping as GetCurrecySymbol, with the number appended after the sprite.
    /// </summary>
    public static string CurrecyToString(int type, string num, int size = 24)
    {
        switch (type)
        {
            case 3:
                return string.Format("<sprite name=stone>{0}", num);
            case 1:
                return string.Format("<sprite name=denar>{0}", num);
            case 8:
                return string.Format("<sprite name=lockDenar>{0}", num);
            case 2:
                return string.Format("<sprite name=gold>{0}", num);
            case 10:
                return string.Format("<sprite name=active>{0}", num);
            case 11:
                return string.Format("<sprite name=score>{0}", num);
            default:
                return null;
        }
    }
    public static string CurrecyToString(ECurrecyType type, int num, int size = 24)
    {
        return CurrecyToString(type, num.ToString(),size);
    }
    public static string TextStyleToString(string content, ETextColor textColor, ETextSize textSize, ETextOutLine outLine)
    {
        // The enum's integer value is written in lowercase hex without a "#" prefix of its own, so
        // 0xFF0000 becomes "ff0000" inside "<color=#...>".
        return string.Format("<color=#{0}><size={1}>{2}</size></color>", Convert.ToString((int)textColor, 16), (int)textSize, content);
    }
    public static string TextStyleToString(string content, string textColor, int textSize, string outLine)
    {
        return string.Format("<color=#{0}><size={1}>{2}</size></color>", textColor, textSize, content);
    }

    public static string CurrecyUnitToString(EWorldCurrency currency, float num)
    {
        switch (currency)
        {
            case EWorldCurrency.RMB:
                // The (int) cast drops the fraction rather than rounding, so 6.99 displays as
                // "￥6".
                return string.Format("￥{0}", (int)num);
            case EWorldCurrency.TWD:
                return string.Format("NT＄{0}", (int)num);
            case EWorldCurrency.HKD:
                return string.Format("HK＄{0}", (int)num);
            case EWorldCurrency.USD:
                return string.Format("＄{0}", (int)num);
            default:
                return null;
        }
    }

    public static string SetProperty(PetInfo Pet)
    {
        string property = "";
        if (Pet.earth > 0)
        {
            // Each element with a positive value adds its sprite and the value divided by 10,
            // followed by two spaces.
            property = property + "<sprite name=img_baozhu_lvse>" + ((Pet.earth) / 10).ToString() + "  ";
        }
        if (Pet.water > 0)
        {
            property = property + "<sprite name=img_baozhu_lanse>" + ((Pet.water) / 10).ToString() + "  ";
        }
        if (Pet.fire > 0)
        {
            property = property + "<sprite name=img_baozhu_hongse>" + ((Pet.fire) / 10).ToString() + "  ";
        }
        if (Pet.wind > 0)
        {
            property = property + "<sprite name=img_baozhu_feng>" + ((Pet.wind) / 10).ToString() + "  ";
        }
        // When all four elements are zero, the text is replaced by language entry 31791.
        if(Pet.earth==0 && Pet.water == 0 && Pet.fire == 0 && Pet.wind == 0)
        {
            property = LanguageUtil.GetLanguageMsgByID(31791);
        }
        return property;
    }
    public static string SetProperty(long earth,long water,long fire, long wind)
    {
        string property = "";
        if (earth > 0)
        {
            // Integer division by 10: 55 shows as 5. Each element with a positive value takes its
            // own colored line. Negative values add nothing and do not trigger the all-zero text,
            // so the result can be "".
            property = property + string.Format("<color=#00ff12>地：{0}</color>", ((earth) / 10).ToString())+"\n";
        }
        if (water > 0)
        {
            property = property + string.Format("<color=#00eaff>水：{0}</color>", ((water) / 10).ToString()) + "\n";

        }
        if (fire > 0)
        {
            property = property + string.Format("<color=#ff4200>火：{0}</color>" , ((fire) / 10).ToString()) + "\n";

        }
        if (wind > 0)
        {
            property = property + string.Format("<color=#ffd200>風：{0}</color>", ((wind) / 10).ToString()) + "\n";
        }

        if (earth == 0 && water == 0 && fire == 0 && wind == 0)
        {
            property = LanguageUtil.GetLanguageMsgByID(31791);
        }
        return property;
    }

    public static string SetProperty(ItemDefine define,bool all)
    {
        string property = "";
        // With all set, all four element icons are shown even when zero, and the last has no
        // trailing spaces; otherwise only positive elements appear.
        if (all)
        {
            property = property + "<sprite name=ee_Icon_22_0>" + ((define.earth) / 10).ToString() + "  ";
            property = property + "<sprite name=ee_Icon_22_3>" + ((define.water) / 10).ToString() + "  ";
            property = property + "<sprite name=ee_Icon_22_1>" + ((define.fire) / 10).ToString() + "  ";
            property = property + "<sprite name=ee_Icon_22_2>" + ((define.wind) / 10).ToString();
        }
        else
        {
            if (define.earth > 0)
            {
                property = property + "<sprite name=ee_Icon_22_0>" + ((define.earth) / 10).ToString() + "  ";
            }
            if (define.water > 0)
            {
                property = property + "<sprite name=ee_Icon_22_3>" + ((define.water) / 10).ToString() + "  ";
            }
            if (define.fire > 0)
            {
                property = property + "<sprite name=ee_Icon_22_1>" + ((define.fire) / 10).ToString() + "  ";
            }
            if (define.wind > 0)
            {
                property = property + "<sprite name=ee_Icon_22_2>" + ((define.wind) / 10).ToString() + "  ";
            }
        }
        // All-zero items give an empty string in both modes, which overrides the zero icons built
        // when all is true.
        if (define.earth == 0 && define.water == 0 && define.fire == 0 && define.wind == 0)
        {
            property = "";
        }
        return property;
    }
    public static string ListIndexToString(List<int> indexs)
    {
        // Null and empty lists both return null rather than "".
        if (indexs == null || indexs.Count == 0)
        {
            return null;
        }
        string indexString = "";
        foreach (var item in indexs)
        {
            indexString = indexString + item.ToString() + ",";
        }
        // Removes the comma left after the last item, e.g. [3,7,9] becomes "3,7,9".
        indexString = indexString.TrimEnd(',');
        return indexString;
    }

    public static string GetPetNameById(long petId)
    {
        var monsterDef = Common.m_Configs.GetMonsterByID(petId);
        // An id with no monster config returns an empty string without querying DataManager.
        if (monsterDef == null)
        {
            return string.Empty;
        }

        return DataManager.Instance.GetPetNameById(monsterDef.ID);
    }

    public static string SetWeek(int week)
    {
        switch (week)
        {
            case 1:
                return LanguageUtil.GetLanguageMsgByID(70547);//"星期一";
            case 2:
                return LanguageUtil.GetLanguageMsgByID(70557);//"星期二";
            case 3:
                return LanguageUtil.GetLanguageMsgByID(70558);//"星期三";
            case 4:
                return LanguageUtil.GetLanguageMsgByID(70559);//"星期四";
            case 5:
                return LanguageUtil.GetLanguageMsgByID(70560);//"星期五";
            case 6:
                return LanguageUtil.GetLanguageMsgByID(70548);//"星期六";
            case 7:
                return LanguageUtil.GetLanguageMsgByID(70561);//"星期日";
            default:
                // Any value outside 1 to 7 gives an empty string.
                return "";
        }
    }


    public static string PareSystemTip(long lanId, List<SpecilPara> list)
    {
        var ret = "";
        try
        {
            var paras = new List<string>();
            // Each parameter is turned into display text by its type and added in list order, so
            // parameter n fills placeholder n of the language entry. Types without a case add
            // nothing, which shifts every later parameter one placeholder to the left.
            foreach (var para in list)
            {
                switch (para.type)
                {
                    case SpecilParaType.STRING:
                        paras.Add(para.para);
                        break;
                    case SpecilParaType.ITEM:
                        long itemId = Convert.ToInt64(para.para);
                        var name = TMPUtils.TMPLinkData(new TMPLinkSet(0, (int)TextType.Item, -1, itemId), "", true);
                        paras.Add(name);
                        break;
                    case SpecilParaType.PET:
                        long petId = Convert.ToInt64(para.para);
                        name = TMPUtils.TMPLinkData(new TMPLinkSet(0, (int)TextType.Pet, -1, petId), "");
                        paras.Add(name);
                        break;
                    case SpecilParaType.NPC:
                        name = DataManager.Instance.GetNpcNameById(Convert.ToInt64(para.para));
                        paras.Add(name);
                        break;
                    case SpecilParaType.MANOR:
                        var manorData = Common.m_Configs.GetFamilyManorByID(Convert.ToInt64(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(manorData.name));
                        break;
                    case SpecilParaType.CURRENY:
                        var currency = GetCurrecySymbol(Convert.ToInt32(para.para));
                        paras.Add(currency);
                        break;
                    case SpecilParaType.TASK:
                        name = DataManager.Instance.GetTaskName(Convert.ToInt64(para.para));
                        paras.Add(name);
                        break;
                    case SpecilParaType.MAP:
                        var mapDate = Common.m_Configs.GetMapNameByID(Convert.ToInt32(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(mapDate.mapName));
                        break;
                    case SpecilParaType.GAMEPLAY:
                        var aruaDate = Common.m_Configs.GetAruaByID(Convert.ToInt32(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(aruaDate.name));
                        break;
                    case SpecilParaType.AVATAR:
                        var avartaDate = Common.m_Configs.GetTileByID(Convert.ToInt32(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(avartaDate.name));
                        break;
                    case SpecilParaType.TITLE:
                        var titleDate = Common.m_Configs.GetTrailByID(Convert.ToInt32(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(titleDate.name));
                        break;
                    case SpecilParaType.MAGIC:
                        var magicDate = Common.m_Configs.GetSkinByID(Convert.ToInt32(para.para));
                        paras.Add(LanguageUtil.GetLanguageMsgByID(magicDate.name));
                        break;
                    case SpecilParaType.SKILL:
                        // SKILL parameters are "school_skill", e.g. "3_105" gives school 3 and
                        // skill 105. Text with no '_' makes strs[1] throw.
                        var strs = para.para.Split('_');
                        var schoolId = Convert.ToInt64(strs[0]);
                        var skillId = Convert.ToInt64(strs[1]);
                        paras.Add(DataManager.Instance.GetSkillName(schoolId,skillId));
                        break;
                    case SpecilParaType.PET_2:
                        var mId = Convert.ToInt32(para.para);
                        var mName = PetLogic.Instance.GetPetName(mId);
                        paras.Add(mName);
                        break;
                    case SpecilParaType.CITY_NPC:
                        var id = Convert.ToInt32(para.para);
                        paras.Add(DataManager.Instance.GetAttackCityNpcNameById(id));
                        break;
                    case SpecilParaType.DAY_TASK:
                        var groupId = Convert.ToInt64(para.para);
                        paras.Add(DataManager.Instance.GetTaskGroupName(groupId));
                        break;
                    case SpecilParaType.TIME:
                        var time = Convert.ToInt64(para.para);
                        paras.Add(Timer.ConvertUnixTimeToString(time));
                        break;
                    default:
                        break;
                }
            }
            // Reached only if every parameter converted; any exception (a non-numeric id, a config
            // lookup that returns null, a null list) leads to the catch below.
            ret = LanguageUtil.GetLanguageMsgByID(lanId, paras.ToArray());
        }
        catch (Exception)
        {
            // On failure the caller gets a marker string containing the language id instead of an
            // exception, and the id is logged.
            ret = "error lanid:" + lanId;
            Debug.LogError("lanId:" + lanId);
        }
        return ret;
    }

    /// <summary>
    /// Wraps the name in a rich-text color tag; the color must include its own "#" because the
    /// format adds none.
    /// </summary>
    public static string GetItemColor(string name,string color = "#69B0FF")
    {
        return string.Format("<color={0}>{1}</color>",color, name);
    }

    public static string GetPetColor(string name, string color = "#20FCF9")
    {
        return string.Format("<color={0}>{1}</color>", color, name);
    }

    public static string GetPartnerColor(string name, string color = "#FCFF00")
    {
        return string.Format("<color={0}>{1}</color>", color, name);
    }
    public static string GetRoleColor(string name, string color = "#FCFF00")
    {
        return string.Format("<color={0}>{1}</color>", color, name);
    }

    public static string GetEquip(int itemId)
    {

        // Maps the item's equipment type to its localized slot name; NONE and any type without a
        // case leave the empty string.
        DataManager.EItemEquipType line = DataManager.Instance.GetEquip(itemId);
        string equip = "";
        switch (line)
        {
            case DataManager.EItemEquipType.NONE:
                equip = "";
                break;
            case DataManager.EItemEquipType.FIST:
                equip = LanguageUtil.GetLanguageMsgByID(10000306);
                break;
            case DataManager.EItemEquipType.AXE:
                equip = LanguageUtil.GetLanguageMsgByID(10000307);
                break;
            case DataManager.EItemEquipType.CLUB:
                equip = LanguageUtil.GetLanguageMsgByID(10000308);
                break;
            case DataManager.EItemEquipType.SPEAR:
                equip = LanguageUtil.GetLanguageMsgByID(10000309);
                break;
            case DataManager.EItemEquipType.BOW:
                equip = LanguageUtil.GetLanguageMsgByID(10000310);
                break;
            case DataManager.EItemEquipType.HELM:
                equip = LanguageUtil.GetLanguageMsgByID(10000311);
                break;
            case DataManager.EItemEquipType.ARMOUR:
                equip = LanguageUtil.GetLanguageMsgByID(10000312);
                break;
            case DataManager.EItemEquipType.BRACELET:
                equip = LanguageUtil.GetLanguageMsgByID(10000313);
                break;
            case DataManager.EItemEquipType.INSTRU:
                equip = LanguageUtil.GetLanguageMsgByID(10000314);
                break;
            case DataManager.EItemEquipType.NECKLACE:
                equip = LanguageUtil.GetLanguageMsgByID(10000315);
                break;
            case DataManager.EItemEquipType.RING:
                equip = LanguageUtil.GetLanguageMsgByID(10000316);
                break;
            case DataManager.EItemEquipType.EARRING:
                equip = LanguageUtil.GetLanguageMsgByID(10000317);
                break;
            case DataManager.EItemEquipType.AMULET:
                equip = LanguageUtil.GetLanguageMsgByID(10000318);
                break;

            case DataManager.EItemEquipType.BELT:
                equip = LanguageUtil.GetLanguageMsgByID(10000327);
                break;
            case DataManager.EItemEquipType.SHIELD:
                equip = LanguageUtil.GetLanguageMsgByID(10000328);
                break;
            case DataManager.EItemEquipType.SHOES:
                equip = LanguageUtil.GetLanguageMsgByID(10000329);
                break;
            case DataManager.EItemEquipType.GLOVE:
                equip = LanguageUtil.GetLanguageMsgByID(10000330);
                break;

        }
        return equip;
    }

    public static string NumberToChinese(int number)
    {
        // Position i in unitArray is the unit for 10^i, so indices 4 and 8 switch to 万 and 亿 and
        // the cycle 十/百/千 repeats after each.
        string[] unitArray = { "", "十", "百", "千", "万", "十", "百", "千", "亿", "十", "百", "千" };
        string[] numArray = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        if (number == 0)
            return numArray[0];

        string result = "";

        // Writes one digit plus its unit per position, from the highest down; (number / 10^i) % 10
        // isolates the digit. 10010 first becomes "一万零千零百一十零".
        for (int i = number.ToString().Length - 1; i >= 0; i--)
        {
            int value = (int)(number / Math.Pow(10, i));
            result += numArray[value % 10] + unitArray[i];
        }

        // Collapses zeros: a zero's unit is dropped, a zero right before 万 or 亿 is removed, and
        // runs of zeros merge. Continuing the example gives "一万零一十零".
        result = result.Replace("零十", "零").Replace("零百", "零").Replace("零千", "零").Replace("亿万", "亿");
        result = Regex.Replace(result, "零([万, 亿])", "$1");
        result = Regex.Replace(result, "零+", "零");

        // Numbers from 10 to 19 drop the leading 一, so 15 reads "十五" rather than "一十五".
        if (result.StartsWith("一十"))
            result = result.Substring(1, result.Length - 1);

        // Trailing zeros carry no meaning, so "一万零一十零" ends as "一万零一十".
        while (result.EndsWith("零"))
        {
            result = result.Substring(0, result.Length - 1);
        }

        return result;
    }

    /// <summary>
    /// Base64加密
    /// </summary>
    /// <param name="encode">编码</param>
    /// <param name="source">明文</param>
    /// <returns></returns>
    public static string EncodeBase64(Encoding encode, string source)
    {
        string result = "";
        byte[] bytes = encode.GetBytes(source);
        // Only the Base64 conversion is guarded; if it throws, the original text is returned
        // unchanged. For example, "hi" in UTF-8 becomes "aGk=".
        try
        {
            result = Convert.ToBase64String(bytes);
        }
        catch
        {
            result = source;
        }
        return result;
    }

    /// <summary>
    /// Base64加密
    /// </summary>
    /// <param name="source">明文</param>
    /// <returns></returns>
    public static string EncodeBase64(string source)
    {
        return EncodeBase64(Encoding.UTF8, source);
    }
    /// <summary>
    /// Base64解密
    /// </summary>
    /// <param name="encode">编码，如UTF-8、GBK</param>
    /// <param name="result">密文</param>
    /// <returns></returns>                
    public static string DecodeBase64(Encoding encode, string result)
    {
        string decode = "";
        byte[] bytes = Convert.FromBase64String(result);
        // Only the byte-to-text decoding is guarded; if it throws, the Base64 input itself is
        // returned.
        try
        {
            decode = encode.GetString(bytes);
        }
        catch
        {
            decode = result;
        }
        return decode;
    }

    /// <summary>
    /// Base64解密
    /// </summary>
    /// <param name="result">密文</param>
    /// <returns></returns>
    public static string DecodeBase64(string result)
    {
        Debug.Log(result.Contains('"'));
        return DecodeBase64(Encoding.UTF8, result);
    }

    public static string GetShopBoothLink(long shoperRid, int type, long uniqueIndex, string goodsName, string color)
    {
        // Shop pet goods become RandomPkSupply links and item goods become Supply links; any other
        // shop type gives no link.
        if (type == (int)ENewShopType.Pet)
        {
            type = (int)TextType.RandomPkSupply;
        }
        else if (type == (int)ENewShopType.Item)
        {
            type = (int)TextType.Supply;
        }
        else
        {
            return "";
        }
        return TMPUtils.TMPLinkData(new TMPLinkSet(shoperRid, type, -1, uniqueIndex, goodsName), color);
    }

    public static string SetTime(long time)
    {
        string timeStr = "";
        // time is treated as minutes: the whole hours plus the remainder as a fraction of an hour.
        // For example, 90 gives 1 + 0.5, which is "1.5h", and 120 gives "2h".
        int int_hour = (int)time / 60;
        float float_hour = (time - int_hour * 60) / 60f;
        if (float_hour > 0f)
        {
            timeStr = (int_hour + float_hour) + "h";

        }
        else
        {
            timeStr = int_hour + "h";
        }
        return timeStr;
    }

    private string Separator
    {
        get
        {
            // The first read returns "?" and flips the flag, and every later read returns "&"; it
            // is read only when a parameter is actually appended.
            if (isFirstParamPassed)
            {
                return "&";
            }
            isFirstParamPassed = true;
            return "?";
        }
    }

    public StringUtil(string url)
    {
        builder = new StringBuilder(url);
        // A base URL that already has a query makes even the first added parameter use "&".
        isFirstParamPassed = url.Contains("?");
    }

    public StringUtil AddParam(string name, string value)
    {
        // Null, empty or whitespace values add nothing and do not use up the "?".
        if (string.IsNullOrWhiteSpace(value))
        {
            return this;
        }
        // new StringUtil("x").AddParam("a","1").AddParam("b","2").Build() gives "x?a=1&b=2"; name
        // and value are appended as given.
        builder.Append(Separator + name + "=" + value);
        return this;
    }

    public string Build()
    {
        return builder.ToString();
    }
}
