/*
 * Converts between Unix seconds and display strings, formats durations as text, and schedules
 * delayed callbacks through a DOTween tween.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class Timer
{
    public static long GetUnixTime()
    {
        DateTime now = DateTime.Now;
        now = now.ToUniversalTime();
        // 621355968000000000 is the tick count of 1970-01-01 00:00, and 10,000,000 ticks make one
        // second, so this yields whole UTC seconds since the Unix epoch.
        return ((now.Ticks - 621355968000000000) / 10000000);
    }

    public static DateTime ConvertUnixTimeToDateTime(long timeStamp)
    {
        try
        {
            long lTime = Convert.ToInt64(timeStamp) * 10000000;
            // The base adds a fixed eight-hour offset instead of using the machine's time zone:
            // timestamp 0 gives 1970-01-01 08:00:00.
            DateTime baseT = new System.DateTime(1970, 1, 1, 8, 0, 0);
            long ticks = baseT.Ticks + lTime;
            return new System.DateTime(ticks);
        }
        catch (ArgumentOutOfRangeException e)
        {
            Debug.LogError("e : " + e.StackTrace);
            // An out-of-range stamp logs the stack trace and falls back to the current time.
            return ConvertUnixTimeToDateTime(GetUnixTime());
        }
    }

    public static string ConvertUnixTimeToString(long timeStamp , bool noHour = false ,bool noMin = false)
    {
        DateTime dt = ConvertUnixTimeToDateTime(timeStamp);
        if (noHour)
            return dt.ToString("yyyy-MM-dd");
        else if (!noMin)
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        else
            return dt.ToString("yyyy-MM-dd HH:mm");
    }

    public static string ConvertUnixTimeToSpString(long timeStamp , bool noHour = false)
    {
        DateTime dt = ConvertUnixTimeToDateTime(timeStamp);
        if (noHour)
            return dt.ToString("yyyy-MM-dd");
        else
            return dt.ToString("HH:mm:ss");
    }

    public static string ConvertUnixTimeToStringA(long timeStamp)
    {
        DateTime dt = ConvertUnixTimeToDateTime(timeStamp);
        return dt.ToString("yyyy/MM/dd HH:mm:ss");
    }

    public static string GetLeftTimeNowDay()
    {
        // The target is 23:59:59 today, so the result is one second short of midnight, clamped to
        // zero.
        DateTime endTime = System.DateTime.Parse(System.DateTime.Now.ToShortDateString() + " 23:59:59");
        DateTime startTime = System.DateTime.Now;

        TimeSpan timeSpan = new TimeSpan();
        timeSpan = endTime - startTime;
        if (timeSpan < TimeSpan.Zero)
            timeSpan = TimeSpan.Zero;

        // The span's text is parsed back as a time of day only so it can be reformatted as
        // HH:mm:ss.
        DateTime back = System.DateTime.Parse(timeSpan.ToString());

        return back.ToString("HH:mm:ss");
    }

    public static void runAfter(GameObject go, float interval, TweenCallback cb)
    {
        // Tweening the object to its own position leaves it in place and serves only as a delay.
        // Assigning onComplete replaces any callback already set on that tween.
        go.transform.DOMove(go.transform.position, interval).onComplete = cb;
    }

    /// <summary>
    /// type 0 includes seconds in day and hour results; any other type drops them, and under an
    /// hour seconds are always shown. Example: 90061 gives "1day1hour1minute1second", or
    /// "1day1hour1minute" for a non-zero type.
    /// </summary>
    public static string parseTimeSeconds(int t , int type)
    {
        string time = "";

        if (t >= 60 * 60 * 24)
        {
            int day = Convert.ToInt16(t / (60 * 60 * 24));
            int hour = Convert.ToInt16((t % (60 * 60 * 24)) / (60 * 60));
            int min = Convert.ToInt16(((t % (60 * 60 * 24)) % (60 * 60)) / 60);
            int second = Convert.ToInt16(((t % (60 * 60 * 24)) % (60 * 60)) % 60);

            if (type == 0)
            {
                time = day.ToString() + "day" + hour.ToString() + "hour" + min.ToString() + "minute" + second.ToString() + "second";
            }
            else
            {
                time = day.ToString() + "day" + hour.ToString() + "hour" + min.ToString() + "minute";
            }
            
        }
        else if (t >= 60 * 60)
        {
            int hour = Convert.ToInt16(t / (60 * 60));
            int min = Convert.ToInt16((t % (60 * 60)) / (60));
            int second = Convert.ToInt16(((t % (60 * 60))) % 60);

            if (type == 0)
            {
                time = hour.ToString() + "hour" + min.ToString() + "minute" + second.ToString() + "second";
            }
            else
            {
                time = hour.ToString() + "hour" + min.ToString() + "minute";
            }
        }
        else if (t >= 60)
        {
            int min = Convert.ToInt16(t / (60));
            int second = Convert.ToInt16(t % 60);

             time = min.ToString() + "minute" + second.ToString() + "second";
        }
        else
        {
            int second = Convert.ToInt16(t);
            time = second.ToString() + "second";
        }

        return time;
    }

}
