/*
 * Masks or detects banned strings in text, using the static list s_filters. For each filter,
 * characters are matched in order and case-insensitively, with at most filter_deep other
 * characters allowed between consecutive ones. Each matched span is replaced by one replace_str
 * per character, and the search repeats until that filter no longer matches. The return value says
 * whether anything matched; check_only returns true at the first match and leaves the text
 * unchanged.
 */
using System;

public class WordFilter : SingletonTemplate<WordFilter>
{
    public static string[] s_filters = null;

    /// <summary>
    /// 这个函数会根据过滤字串进行匹配 匹配时只需要字符两两间距不超过限定长度即可
    /// 比如如果某个过滤字串是abc 如果过滤深度为1 那么只有当content中包含a但是b与a的间距大于1或者c与b的间距大于1时匹配才会失败
    /// bTrim是指是否自动清除content字符串两端空格
    /// replace_str指定的是这个库中的替换用字符 这样就可以在字串中使用任意字符来对应需要替换的字符
    /// </summary>
    public static Boolean filter(string content, out string result_str, int filter_deep = 1, Boolean check_only = false, Boolean bTrim = false, string replace_str = "*")
    {
        string str = content;
        if (bTrim)
            str = str.Trim();
        result_str = str;

        // With no filter list loaded, the text passes through unchanged (trimmed if requested) and
        // false is returned.
        if (s_filters == null)
            return false;

        Boolean bRet = false;
        foreach (var filter in s_filters)
        {
            // Occurrences of replace_str are stripped from the filter, so a filter made only of
            // them is skipped.
            string tmp_filter = filter.Replace(replace_str, "");
            if (tmp_filter.Length == 0)
                continue;

            Boolean bMatch = true;
            while (bMatch)
            {
                int first_match_index = -1;
                int last_match_index = -1;
                for (int i = 0; i < tmp_filter.Length; ++i)
                {
                    string sub_char = tmp_filter.Substring(i, 1);
                    if (sub_char == replace_str)
                        continue;
                    if ((last_match_index + 1) >= str.Length)
                    {
                        bMatch = false;
                        break;
                    }
                    // Matching is case-insensitive and takes the first occurrence after the
                    // previous match. Example: filter "ab" at depth 1 on "axxab": the a at 0 is
                    // too far from the b at 4, so the match starts again at the a at 3.
                    int res = str.IndexOf(sub_char, last_match_index + 1, StringComparison.OrdinalIgnoreCase);
                    if (res == -1)
                    {
                        bMatch = false;
                        break;
                    }
                    if (i > 0)
                    {
                        // At depth 1 the gap res - last_match_index may be at most 2, one
                        // character between: "a_b" matches filter "ab", "a__b" does not.
                        if (res - last_match_index > (filter_deep + 1))
                        {
                            // Too far: start again from the next copy of the first character.
                            i = -1;
                            last_match_index = first_match_index;
                            first_match_index = -1;
                            continue;
                        }
                    }
                    last_match_index = res;
                    if (first_match_index == -1)
                        first_match_index = res;
                }

                if (bMatch)
                {
                    if (check_only)
                        return true;

                    bRet = true;
                    // The whole span, gap characters included, is masked: "xa_bx" with filter "ab"
                    // becomes "x***x".
                    string s_1 = str.Substring(0, first_match_index);
                    string replace_s_str = "";
                    for (int i = first_match_index; i <= last_match_index; ++i)
                    {
                        replace_s_str = replace_s_str + replace_str;
                    }
                    string s_2 = str.Substring(last_match_index + 1);
                    str = s_1 + replace_s_str + s_2;
                }
            }
        }
        result_str = str;
        return bRet;
    }
}
