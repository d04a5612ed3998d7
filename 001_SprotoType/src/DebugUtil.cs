/*
 * Controls Unity logging in two ways. EnableLog switches the global Unity logger and the developer
 * console on or off, and EnableLogFile sends output to a text file under the persistent data path.
 * Used as an ILogHandler, an instance either appends messages and exceptions to that file or
 * passes them on to the handler Unity had when the instance was built. DebugConfig sets both
 * switches from whether this is a debug build. AndroidLog writes straight to Android logcat
 * through the Java Log class.
 */
using UnityEngine;
using System.IO;
using System;

public class DebugUtil : SingletonTemplate<DebugUtil>, ILogHandler
{
    /// <summary>
    /// 日志文件
    /// </summary>
    static string path = Application.persistentDataPath + "/ysrlog.txt";
    
    /// <summary>
    /// When true, ClearLogFile acts, OnLogCallBack appends, and the handler methods write to the
    /// file instead of forwarding.
    /// </summary>
    public static bool EnableLogFile { get; set; }

    public static bool EnableLog
    {
        get { return Debug.unityLogger.logEnabled; }
        set { Debug.unityLogger.logEnabled = value; Debug.developerConsoleVisible = value; }
    }

    
    /// <summary>
    /// 清空日志文件
    /// </summary>
    public static void ClearLogFile()
    {
        if (!EnableLogFile)
        {
            return;
        }
        // The file is deleted and recreated empty only if it already exists; with no file nothing
        // is created here, and the next append creates it.
        if (File.Exists(path))
        {
            File.Delete(path);
            File.Create(path).Close();
        }
    }

    public static void OnLogCallBack(string condition, string stackTrace, LogType type)
    {
        // The condition is echoed to the Unity console whether or not file logging is on.
        Debug.Log(condition);
        if (!EnableLogFile)
        {
            return;
        }
        //获取到错误信息后生成文件
        File.AppendAllText(path, condition + stackTrace + "\n");
    }
    
    /// <summary>
    /// Android日志输出
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="tag"></param>
    /// <param name="logEnum"></param>
    public static void AndroidLog(string msg, string tag = "Unity Tag", LogLevel logEnum = LogLevel.i)
    {
        AndroidJavaClass jc = new AndroidJavaClass("android.util.Log");
        // The enum member's name is used as the static Java method name, so LogLevel.i calls
        // android.util.Log.i(tag, msg).
        string level = Enum.GetName(typeof(LogLevel), logEnum);
        jc.CallStatic<int>(level, tag, msg);
    }

    /// <summary>
    /// Captured when the instance is constructed; both handler methods forward here whenever file
    /// logging is off.
    /// </summary>
    private ILogHandler m_DefaultLogHandler = Debug.unityLogger.logHandler;

    /// <summary>
    /// 接管打印日志信息
    /// </summary>
    /// <param name="logType"></param>
    /// <param name="context"></param>
    /// <param name="format"></param>
    /// <param name="args"></param>
    public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
    {
        if(EnableLogFile)
        {
            // Only the formatted text goes to the file; logType and context are dropped.
            File.AppendAllText(path, string.Format(format, args) + "\n");
        }
        else{
            m_DefaultLogHandler.LogFormat(logType, context, format, args);
        }
    }

    /// <summary>
    /// 接管打印报错信息
    /// </summary>
    /// <param name="exception"></param>
    /// <param name="context"></param>
    public void LogException(Exception exception, UnityEngine.Object context)
    {
        if(EnableLogFile)
        {
            File.AppendAllText(path, exception.Message + exception.StackTrace + "\n");
        }
        else
        {
            m_DefaultLogHandler.LogException(exception, context);
        }
    }

    /// <summary>
    /// 日志管理器开关与日志文件存放开关配置
    /// 请在游戏初始化时调用
    /// </summary>
    public static void DebugConfig()
    {
        DebugUtil.EnableLog = Debug.isDebugBuild;
        DebugUtil.EnableLogFile = Debug.isDebugBuild;
    }

}
