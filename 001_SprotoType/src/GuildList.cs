/*
 * Holds the guild list one page at a time: the current entries plus the current and maximum page
 * numbers, both starting at 1.
 */
using System.Collections.Generic;
using SprotoType;

/// <summary>
/// 存储公会列表的简单信息
/// </summary>
public class GuildList : MultiSingleton
{
    public List<GuildSimpleInfo> m_GuildListInfo;                                       // 所有公会信息
    public int m_CurGuildPage = 1;                                                      // 当前申请公会列表的页数
    public int m_MaxGuildPage = 1;                                                      // 公会的最大页数
}
