/*
 * Holds guild members keyed by a long id, plus a page count. Instance reads
 * Singleton<GuildMemberInfo>.
 */
using SprotoType;
using System;
using System.Collections.Generic;

[Serializable]
public class GuildMemberInfo : MultiSingleton
{
    public static GuildMemberInfo Instance { get { return Singleton<GuildMemberInfo>.Instance; } }
    public long m_GuildMemberMaxPage;                                   // 每页的最大页码
    /// <summary>
    /// The value type is written as SprotoType.GuildMemberInfo because the bare name inside this
    /// class means the class itself.
    /// </summary>
    public Dictionary<long, SprotoType.GuildMemberInfo> m_GuildMemberInfos = new Dictionary<long, SprotoType.GuildMemberInfo>();     //工会列表信息
}
