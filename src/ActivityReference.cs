using System;

/// <summary>
/// One row of the activity table (res/resource/Activity.txt). An activity runs each day from
/// BeginTime to EndTime ("HH:mm", server clock) on the WeekDays listed ("1,3,5", 7 = Sunday; empty =
/// every day); with no BeginTime it has no time limit. Close switches it off.
/// </summary>
public class ActivityReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("说明,200")] public string Comment;
    [Editor("最低等级,60")] public int MinLevel;
    [Editor("免费次数,60")] public int FreeEnterCount;
    [Editor("付费次数,60")] public int PayEnterCount;
    [Editor("关闭,40")] public bool Close;
    [Editor("开始时间,60")] public string BeginTime;
    [Editor("结束时间,60")] public string EndTime;
    [Editor("星期,80")] public string WeekDays;
    [Editor("时间说明,100")] public string TimeString;
    [Editor("推送图标,80")] public string PushIcon;
    [Editor("奖励,80")] public ItemConfig[] RewardItem;
    [Editor("助手类型,60")] public int AssType;
    [Editor("热门,40")] public bool IsHot;
    [Editor("日常,40")] public bool IsDaily;

    public bool HasTimeLimit
    {
        get { return !string.IsNullOrEmpty(BeginTime) && !string.IsNullOrEmpty(EndTime); }
    }

    /// <summary>
    /// Length of the daily window in seconds; 0 without a time limit.
    /// </summary>
    public int TimeLimit
    {
        get { return HasTimeLimit ? (int)(ParseTime(EndTime) - ParseTime(BeginTime)).TotalSeconds : 0; }
    }

    /// <summary>
    /// Seconds until today's window ends; 0 when it is not open now.
    /// </summary>
    public int TimeLeft
    {
        get
        {
            if (!HasTimeLimit || !IsOpen)
                return 0;
            return (int)(ParseTime(EndTime) - XYTime.Now.TimeOfDay).TotalSeconds;
        }
    }

    public bool IsOpen
    {
        get { return IsOpenAt(XYTime.Now); }
    }

    public bool IsOpenAt(DateTime now)
    {
        if (Close)
            return false;
        if (!string.IsNullOrEmpty(WeekDays))
        {
            string day = (now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek).ToString();
            if (Array.IndexOf(WeekDays.Replace(" ", string.Empty).Split(','), day) < 0)
                return false;
        }
        if (!HasTimeLimit)
            return true;
        TimeSpan t = now.TimeOfDay;
        return t >= ParseTime(BeginTime) && t < ParseTime(EndTime);
    }

    static TimeSpan ParseTime(string hhmm)
    {
        TimeSpan t;
        return TimeSpan.TryParse(hhmm, out t) ? t : TimeSpan.Zero;
    }
}
