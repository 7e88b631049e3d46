/// <summary>
/// Holds offline-time counters in seconds, copied from a native Proto.OfflineData handle by
/// ReadFromProto. It derives the spendable balance as before-today plus today minus used-today.
/// Until ReadFromProto is called, every counter is zero. The static limits come from Global.config,
/// and FormatTime turns a count of seconds into display text.
/// </summary>
internal class OfflineData
{
    public static readonly int SECONDS_OF_1_MINUTS = 60;
    public static readonly int SECONDS_OF_1_HOUR = 3600;
    public static readonly int SECONDS_OF_8_HOUR = 8 * OfflineData.SECONDS_OF_1_HOUR;
    public static readonly int SECONDS_OF_1_DAY = 24 * OfflineData.SECONDS_OF_1_HOUR;
    /// <summary>
    /// Static initializers run in textual order, so MAX_TIME sees both limits already set. All
    /// three are fixed when the type initializes, so later config changes are not picked up.
    /// </summary>
    public static readonly int MAX_DAY = Global.config.offlineExp_config.maxdays;
    public static readonly int MAX_TIME_PER_DAY = (Global.config.offlineExp_config.perdayhourse * OfflineData.SECONDS_OF_1_HOUR);
    public static readonly int MAX_TIME = (MAX_DAY * MAX_TIME_PER_DAY);

    public int BeforeToday
    {
        get { return beforeToday_; }
    }
    public int UsedToday
    {
        get { return usedToday_; }
    }
    public int Today
    {
        get { return today_; }
    }

    public static string FormatTime(int seconds, bool useMinuts)
    {
        int remain;
        // Example: 5430 seconds gives hours 1 and remainder 2430, which yields minutes 40; the
        // leftover 30 seconds are dropped.
        int hours = System.Math.DivRem(seconds, OfflineData.SECONDS_OF_1_HOUR, out remain);
        if (useMinuts)
        {
            int minuts = remain / OfflineData.SECONDS_OF_1_MINUTS;
            return string.Format("{0}小时{1}分", hours, minuts);
        }
        else
        {
            return string.Format("{0}小时", hours);
        }
    } // end FormatTime
    
    public int AvailHours
    {
        // Integer division truncates, so 10800 available seconds gives 3 but 9000 gives 2.
        get { return (beforeToday_ + today_ - usedToday_) / SECONDS_OF_1_HOUR; }
    }

    public int AvailSeconds
    {
        get { return beforeToday_ + today_ - usedToday_; }
    }

    public void ReadFromProto(System.IntPtr obj)
    {
        beginTime_ = Proto.OfflineData.get_begin_time(obj);
        today_ = Proto.OfflineData.get_today(obj);
        usedToday_ = Proto.OfflineData.get_used_today(obj);
        beforeToday_ = Proto.OfflineData.get_before_today(obj);
    }

    private uint beginTime_;
    private int today_;
    private int usedToday_;
    private int beforeToday_;
}
