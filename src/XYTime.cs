using System;

/// <summary>
/// Server-synchronised wall clock. The server's UTC seconds arrive with the role list
/// (OnServerNotifyTime); ServerTime and Now are local times shifted by the difference.
/// </summary>
public static class XYTime
{
    /// <summary>
    /// Server seconds minus client seconds at the last notify.
    /// </summary>
    private static long offset_;

    public static long ClientUtcSeconds
    {
        get { return GlobalFun.GetSecondTimestamp(); }
    }

    public static void OnServerNotifyTime(uint serverUtcSeconds)
    {
        offset_ = serverUtcSeconds - ClientUtcSeconds;
    }

    public static DateTime ServerTime
    {
        get { return DateTime.Now.AddSeconds(offset_); }
    }

    public static DateTime Now
    {
        get { return ServerTime; }
    }

    public static DateTime SecondsToDateTime(uint utcSeconds)
    {
        return GlobalFun.GetDateTime(utcSeconds);
    }

    public static string StandardFullString(DateTime t)
    {
        return t.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Seconds as "mm:ss", minutes not wrapped (3725 gives "62:05").
    /// </summary>
    public static string GetCountDownMinuteStr(uint seconds)
    {
        return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }
}
