/*
 * Looks up display text for a numeric id in the loaded config tables, choosing the column by a
 * language code read from local storage. The public table is checked first and the second table
 * only when the id is absent there. A literal backslash-n pair in a single string becomes a real
 * newline. Multi-entry lists are joined line by line. Ids found in neither table yield "not
 * found:<id>". The params overload passes the looked-up text to string.Format as its format
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class LanguageUtil
{
    public static string GetLanguageMsgByIDType(long _languageId,int lantyp)
    {
        // Returns a diagnostic string instead of throwing when the config tables have not been
        // loaded yet.
        if(Common.m_Configs==null)return string.Format("Common.m_Configs is not init");
        var language = LocalStore.GetStringValue(LocalName.Language);
        // Only lantyp values 1, 2 and 3 override the stored language; any other value keeps what
        // LocalStore returned.
        switch(lantyp)
        {
            case 1:
                language = "scn";
                break;
            case 2:
                language = "tcn";
                break;
             // "krn" matches neither column test below. The public table then yields an empty
             // string, and the list table falls through to the not-found message.
             case 3:
                language = "krn";
                break;
        }
        var cfgNewLanguagePublic = Common.m_Configs.GetNewLanguagePublicByID(_languageId);
        if (cfgNewLanguagePublic != null)
        {
            var msg = "";
            // An empty or missing stored language falls back to "scn".
            if (string.IsNullOrEmpty(language)) language = "scn";
            if (language == "scn")
            {
                msg = cfgNewLanguagePublic.StrCn;
            }
            else if (language == "tcn")
            {
                msg = cfgNewLanguagePublic.StrTn;
            }

            // Converts the two-character escape text into a real line break, as config strings
            // store it unescaped.
            if (msg.Contains("\\n"))
            {
                msg = msg.Replace("\\n", "\n");
            }

            return msg;
        }

        var cfgNewLanguage = Common.m_Configs.GetNewLanguageByID(_languageId);
        if (cfgNewLanguage != null)
        {
            if (string.IsNullOrEmpty(language)) language = "scn";
            List<string> strList = null;
            if (language == "scn")
            {
                strList = cfgNewLanguage.scn;
            }
            else if (language == "tcn")
            {
                strList = cfgNewLanguage.tcn;
            }

            if (strList != null && strList.Count > 0)
            {
                 StringBuilder builder = new StringBuilder();
                 var resMsg = "";
                 // With several entries, each one is followed by a newline, trailing one included,
                 // e.g. ["a","b"] gives "a\nb\n"; escape sequences inside these entries are left
                 // as they are.
                 if (strList.Count > 1)
                 {
                    foreach (var str in strList)
                    {
                        builder.Append(str+"\n");
                    }
                    resMsg = builder.ToString();
                 }
                 else if (strList[0].Contains("\\n"))
                 {
                    resMsg = strList[0].Replace("\\n", "\n");
                 }
                 else
                 {
                    resMsg = strList[0];
                 }

                 return resMsg;
            }

            // Reached when the id exists but the selected list is null or empty, or the language
            // matched no column.
            return string.Format("not found:{0}", _languageId);
        }

        return string.Format("not found:{0}", _languageId);
    }

     /// <summary>
     /// Extension method with the same lookup as GetLanguageMsgByIDType but no language override;
     /// calls without extra arguments bind here rather than to the params overload.
     /// </summary>
     public static string GetLanguageMsgByID(this long _languageId)
    {
        if(Common.m_Configs==null)return string.Format("Common.m_Configs is not init");
        var language = LocalStore.GetStringValue(LocalName.Language);
        var cfgNewLanguagePublic = Common.m_Configs.GetNewLanguagePublicByID(_languageId);
        if (cfgNewLanguagePublic != null)
        {
            var msg = "";
            if (string.IsNullOrEmpty(language)) language = "scn";
            if (language == "scn")
            {
                msg = cfgNewLanguagePublic.StrCn;
            }
            else if (language == "tcn")
            {
                msg = cfgNewLanguagePublic.StrTn;
            }

            if (msg.Contains("\\n"))
            {
                msg = msg.Replace("\\n", "\n");
            }

            return msg;
        }

        var cfgNewLanguage = Common.m_Configs.GetNewLanguageByID(_languageId);
        if (cfgNewLanguage != null)
        {
            if (string.IsNullOrEmpty(language)) language = "scn";
            List<string> strList = null;
            if (language == "scn")
            {
                strList = cfgNewLanguage.scn;
            }
            else if (language == "tcn")
            {
                strList = cfgNewLanguage.tcn;
            }

            if (strList != null && strList.Count > 0)
            {
                 StringBuilder builder = new StringBuilder();
                 var resMsg = "";
                 if (strList.Count > 1)
                 {
                    foreach (var str in strList)
                    {
                        builder.Append(str+"\n");
                    }
                    resMsg = builder.ToString();
                 }
                 else if (strList[0].Contains("\\n"))
                 {
                    resMsg = strList[0].Replace("\\n", "\n");
                 }
                 else
                 {
                    resMsg = strList[0];
                 }

                 return resMsg;
            }

            return string.Format("not found:{0}", _languageId);
        }

        return string.Format("not found:{0}", _languageId);
    }

    /// <summary>
    /// The looked-up text is the format string, so "{0} won" with objs ["x"] gives "x won"; a
    /// not-found message has no placeholders and comes back unchanged.
    /// </summary>
    public static string GetLanguageMsgByID(this long _languageId, params object[] objs)
    {
        return string.Format(GetLanguageMsgByID(_languageId), objs);
    }
}
