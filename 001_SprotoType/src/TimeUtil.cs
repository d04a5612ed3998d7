using System;

/// <summary>
/// Server clock and time formatting. The heartbeat sets the server time; between heartbeats the
/// clock runs on the device clock. The formatting is Timer's (Unix seconds shown at UTC+8).
/// </summary>
public class TimeUtil : SingletonTemplate<TimeUtil>
{
    //服务器时间与本机时间之差(秒)
    private long serverOffset;

    /// <summary>
    /// Server time in Unix seconds, as of the last FlowTime.
    /// </summary>
    public long UnifiedStandardTimeSeconds { get; private set; }

    public DateTime ServerDateTime
    {
        get { return UnixTimeToDateTime(UnifiedStandardTimeSeconds); }
    }

    public override void Init()
    {
        FlowTime();
    }

    public void UpdateServerTime(long serverTime)
    {
        serverOffset = serverTime - GetUnixTime();
        FlowTime();
    }

    //每帧走时
    public void FlowTime()
    {
        UnifiedStandardTimeSeconds = GetUnixTime() + serverOffset;
    }

    public static long GetUnixTime()
    {
        return Timer.GetUnixTime();
    }

    public static DateTime UnixTimeToDateTime(long timeStamp)
    {
        return Timer.ConvertUnixTimeToDateTime(timeStamp);
    }

    /// <summary>
    /// Inverse of UnixTimeToDateTime.
    /// </summary>
    public static long DateTimeToUnixTime(DateTime dateTime)
    {
        return (dateTime.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks) / TimeSpan.TicksPerSecond;
    }

    /// <summary>
    /// noHour gives the date only; noMin and noSec leave out the seconds.
    /// </summary>
    public static string ConvertUnixTimeToString(long timeStamp, bool noHour = false, bool noMin = false, bool noSec = false)
    {
        return Timer.ConvertUnixTimeToString(timeStamp, noHour, noMin || noSec);
    }

    /// <summary>
    /// Seconds left as days, hours, minutes and seconds; without showSecond the seconds are left
    /// out from one hour up.
    /// </summary>
    public static string getLeftTime(long time, bool showSecond = false)
    {
        return Timer.parseTimeSeconds((int)time, showSecond ? 0 : 1);
    }
}
