/*
 * Keeps one lazily created T per role id, with a separate static dictionary for each T. Get and
 * GetEx create the entry on first access, IsContains only checks for it, and CleanAll drops every
 * role's data.
 */
using System.Collections.Generic;
public class MultiDataMgr<T> where T : new()
{
    private static Dictionary<long, T> m_MultiDatas = new Dictionary<long, T>();

    /// <summary>
    /// 获取当前RID的数值
    /// </summary>
    public static T Get()
    {
        long thisRid = Role.curLoginRid;
        if (!m_MultiDatas.ContainsKey(thisRid))
        {
            m_MultiDatas[thisRid] = new T();
        }
        return m_MultiDatas[thisRid];
    }

    /// <summary>
    /// 获取指定RID的数值
    /// </summary>
    /// <param name="thisRid"></param>
    /// <returns></returns>
    public static T GetEx(long thisRid = 0)
    {
        // A rid of 0 means the current login, so GetEx(0) and Get() return the same object.
        long tempRid = thisRid == 0 ? Role.curLoginRid : thisRid;
        if (!m_MultiDatas.ContainsKey(tempRid))
        {
            m_MultiDatas[tempRid] = new T();
        }
        return m_MultiDatas[tempRid];
    }

    public static bool IsContains(long rid)
    {
        return m_MultiDatas.ContainsKey(rid);
    }

    public static void CleanAll()
    {
        m_MultiDatas.Clear();
    }
}
