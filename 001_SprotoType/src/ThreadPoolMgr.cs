/*
 * Keeps one SocketDriver and one background Thread per role id, both stored under the same key. A
 * rid of 0 or less means the current login rid. GetGameMessageThread creates the driver through
 * GetGameSocketDriver, then creates and starts a thread running that driver's ThreadStart the
 * first time a key is asked for. The exit methods set m_ExitThread and call Init(true) on the
 * drivers, then drop them from the maps. ExitAllThread also raises the global stop flag and clears
 * the per-rid data caches.
 */
using System.Collections.Generic;
using System.Threading;
using Sproto;

public class ThreadPoolMgr
{
    public static ThreadPoolMgr Instance { get { return Singleton<ThreadPoolMgr>.Instance; } }
    //线程数
    private Dictionary<long, Thread>       m_GameMessageThreads = new Dictionary<long, Thread>();
    private Dictionary<long, SocketDriver> m_GameSocketDrivers  = new Dictionary<long, SocketDriver>();

    /// <summary>
    /// 退出所有线程
    /// </summary>
    public void ExitAllRoleThread()
    {
        //退出所有处理
        foreach (var item in m_GameSocketDrivers)
        {
            item.Value.m_ExitThread = true;
            item.Value.Init(true);
        }


        m_GameMessageThreads.Clear();
        m_GameSocketDrivers.Clear();
    }

    /// <summary>
    /// 退出所有线程
    /// </summary>
    public void ExitAllThread()
    {
        // The global stop flag is set before the drivers are shut down.
        Common.m_ThreadStopFlag = true;
        ExitAllRoleThread();

        MultiDataMgr<Role>.CleanAll();
        MultiDataMgr<Friend>.CleanAll();
        MultiDataMgr<GuildList>.CleanAll();
        MultiDataMgr<GuildInfo>.CleanAll();
        MultiDataMgr<GuildMemberInfo>.CleanAll();
        MultiDataMgr<BattleScene>.CleanAll();
        MultiDataMgr<ShopBooth>.CleanAll();
    }

    //获取线程
    public Thread GetGameMessageThread(long thisRid = 0)
    {
        long key = thisRid > 0 ? thisRid : Role.curLoginRid;

        if (!m_GameMessageThreads.ContainsKey(key))
        {
            // The driver is looked up with the same rid, so the thread and the driver share one
            // key.
            m_GameMessageThreads.Add(key, new Thread(new ThreadStart(GetGameSocketDriver(thisRid).ThreadStart)));
            if (m_GameMessageThreads[key] != null)
            {
                // A background thread does not keep the process alive on exit.
                m_GameMessageThreads[key].IsBackground = true;
                m_GameMessageThreads[key].Start();
            }
        }
        return m_GameMessageThreads[key];
    }

    //获取驱动
    public SocketDriver GetGameSocketDriver(long thisRid = 0)
    {
        long key = thisRid > 0 ? thisRid : Role.curLoginRid;

        if (!m_GameSocketDrivers.ContainsKey(key))
        {
            var socketDriver = new SocketDriver();
            socketDriver.rid   = key;
            m_GameSocketDrivers.Add(key, socketDriver);
        }
        return m_GameSocketDrivers[key];
    }

    //获取游戏所有驱动
    public Dictionary<long, SocketDriver> GetAllGameSocketDriver()
    {
        // Returns the live dictionary itself, so callers see any later additions and removals.
        return m_GameSocketDrivers;
    }

    //退出线程
    public void ExitThreadAndDelSocket(long key)
    {
        // Removal needs both a thread and a driver under the key; a driver that was created
        // without a thread is left in place.
        if (m_GameMessageThreads.ContainsKey(key) && m_GameSocketDrivers.ContainsKey(key))
        {
            //退出处理
            m_GameSocketDrivers[key].m_ExitThread = true;
            m_GameSocketDrivers[key].Init(true);
            //从列表中移除
            m_GameSocketDrivers.Remove(key);
            m_GameMessageThreads.Remove(key);
        }
    }
    //退出线程
    public void ExitThreadAndDelSocket()
    {
        // Uses whichever role is logged in at the moment of the call.
        var key = Role.curLoginRid;
        if (m_GameMessageThreads.ContainsKey(key) && m_GameSocketDrivers.ContainsKey(key))
        {
            //退出处理
            m_GameSocketDrivers[key].m_ExitThread = true;
            m_GameSocketDrivers[key].Init(true);
            //从列表中移除
            m_GameSocketDrivers.Remove(key);
            m_GameMessageThreads.Remove(key);
        }
    }
}
