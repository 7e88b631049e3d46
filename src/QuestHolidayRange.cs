/*
 * Decides whether a moment falls inside a holiday quest window. A window is a daily time span
 * combined with a day rule that repeats either weekly or yearly. Create first parses the period
 * into a TimeRange. It then picks the weekly subclass when begin is a single character and the
 * yearly subclass otherwise, and any parse failure yields null. IsTimeInRange passes only when the
 * hour-and-minute check and the subclass's IsDayInRange both pass. Helper holds the shared string
 * parsing and month-day ordering, and TimeRange also formats spans for display.
 */
using System;

/// <summary>节日任务的有效时间段
/// </summary>
public abstract class QuestHolidayRange
{
    public readonly TimeRange timeRange;

    public abstract bool IsDayInRange(DateTime dt);
    public abstract string DateToString();

    protected QuestHolidayRange(TimeRange tr)
    {
        timeRange = tr;
    }

    public bool IsTimeInRange(DateTime dt)
    {
        // Precision is one minute, because the sbyte casts drop seconds, so any second within the
        // end minute still counts as inside.
        return timeRange.IsTimeInRange((sbyte)dt.Hour, (sbyte)dt.Minute) && IsDayInRange(dt);
    }

    public static QuestHolidayRange Create(string begin, string end, string period)
    {
        TimeRange tr = TimeRange.Create(period);
        // An invalid period rejects the whole window: "09:00-12:00" passes, while "12:00-09:00"
        // makes Create return null.
        if (!tr.IsValid)
            return null;
        // A single character such as "3" selects a weekday rule. Anything else, such as "12-24",
        // is parsed as month-day.
        if (begin.Length != 1)
            return QuestHolidayRange_RepeatByYear.Create(begin, end, tr);
        return QuestHolidayRange_RepeatByWeek.Create(begin, end, tr);
    }

    protected static class Helper
    {
        /// <summary>
        /// Holds the day count of each month, with February at 29, so 2-29 is accepted for every
        /// year.
        /// </summary>
        static readonly sbyte[] MONTH_VALID_DAY = new sbyte[] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        static bool GetValueFromString(string s, char separate, out sbyte v1, out sbyte v2)
        {
            string[] parts = s.Split(separate);
            // Exactly two parts are required, and each is trimmed and parsed as an sbyte, so
            // "1-2-3" or "a:b" fails.
            if (parts.Length == 2 && sbyte.TryParse(parts[0].Trim(), out v1) && sbyte.TryParse(parts[1].Trim(), out v2))
                return true;
            // Both outputs are reset here because short-circuit evaluation may skip the second
            // TryParse, which would leave v2 unassigned.
            v1 = 0;
            v2 = 0;
            return false;
        }

        public static bool GetMonthAndDayFromString(string s, out sbyte month, out sbyte day)
        {
            // Short-circuit evaluation makes sure the month is between 1 and 12 before month - 1
            // is used as an index into the table.
            return GetValueFromString(s, '-', out month, out day)
                && month > 0 && month < 13
                && day > 0 && day <= MONTH_VALID_DAY[month - 1];
        }

        public static bool GetHourAndMinuteFromString(string s, out sbyte hour, out sbyte minute)
        {
            return GetValueFromString(s, ':', out hour, out minute)
                && hour >= 0 && hour < 24
                && minute >= 0 && minute < 60;
        }

        /// <summary>
        /// Orders by month first and then by day, returning only -1, 0 or 1. For example, month 3
        /// day 5 against month 3 day 9 gives -1.
        /// </summary>
        public static int CompareMonthDay(sbyte m1, sbyte d1, sbyte m2, sbyte d2)
        {
            if (m1 < m2)
                return -1;
            if (m1 > m2)
                return 1;
            if (d1 < d2)
                return -1;
            if (d1 > d2)
                return 1;
            return 0;
        }
    }

    /// <summary>一天内的时间段
    /// </summary>
    public struct TimeRange
    {
        public readonly sbyte BeginHour;
        public readonly sbyte BeginMinute;
        public readonly sbyte EndHour;
        public readonly sbyte EndMinute;

        TimeRange(sbyte beginHour, sbyte beginMinute, sbyte endHour, sbyte endMinute)
        {
            BeginHour = beginHour;
            BeginMinute = beginMinute;
            EndHour = endHour;
            EndMinute = endMinute;
        }

        /// <summary>
        /// Marks a failed parse. IsValid tests only BeginHour, which every range built by Create
        /// has at 0 or more.
        /// </summary>
        public static readonly TimeRange Invalid = new TimeRange(-1, -1, -1, -1);

        public bool IsValid { get { return BeginHour >= 0; } }

        public static TimeRange Create(string s)
        {
            // Splits on '-', so "08:30-10:00" gives two parts. Any parts after the second are
            // ignored.
            string[] parts = s.Split('-');
            if (parts.Length < 2)
                return Invalid;
            sbyte beginHour, beginMinute;
            if (!Helper.GetHourAndMinuteFromString(parts[0], out beginHour, out beginMinute))
                return Invalid;
            sbyte endHour, endMinute;
            if (!Helper.GetHourAndMinuteFromString(parts[1], out endHour, out endMinute))
                return Invalid;
            // Begin must come strictly before end, which rejects zero-length spans and spans that
            // cross midnight.
            if (beginHour > endHour || (beginHour == endHour && beginMinute >= endMinute))
                return Invalid;
            return new TimeRange(beginHour, beginMinute, endHour, endMinute);
        }

        public bool IsTimeInRange(sbyte hour, sbyte minute)
        {
            return Compare(hour, minute, this) == 0;
        }

        public bool IsTimeInRange(DateTime dt)
        {
            return IsTimeInRange((sbyte)dt.Hour, (sbyte)dt.Minute);
        }

        /// <summary>
        /// Returns -1 before the span, 1 after it and 0 inside, with both ends inclusive. For
        /// 08:30-10:00, 08:29 gives -1, 10:00 gives 0 and 10:01 gives 1.
        /// </summary>
        public static int Compare(sbyte hour, sbyte minute, TimeRange tr)
        {
            if (hour < tr.BeginHour)
                return -1;
            if (hour > tr.EndHour)
                return 1;
            if (hour == tr.BeginHour && minute < tr.BeginMinute)
                return -1;
            if (hour == tr.EndHour && minute > tr.EndMinute)
                return 1;
            return 0;
        }

        public static int Compare(DateTime now, TimeRange tr)
        {
            return Compare((sbyte)now.Hour, (sbyte)now.Minute, tr);
        }

        public static int CompareWithEnd(TimeRange tr1, TimeRange tr2)
        {
            if (tr1.EndHour < tr2.EndHour)
                return -1;
            if (tr1.EndHour > tr2.EndHour)
                return 1;
            // When the end hours match, the result is the raw minute difference, so callers must
            // check its sign rather than compare it with -1 or 1.
            return tr1.EndMinute - tr2.EndMinute;
        }

        public static int CompareWithBegin(TimeRange tr1, TimeRange tr2)
        {
            if (tr1.BeginHour < tr2.BeginHour)
                return -1;
            if (tr1.BeginHour > tr2.BeginHour)
                return 1;
            // Same rule as CompareWithEnd, applied to the begin times.
            return tr1.BeginMinute - tr2.BeginMinute;
        }

        public override string ToString()
        {
            // Pads every number to two digits, so 8:05 to 21:30 prints as "08:05 ~ 21:30".
            return string.Format("{0:D2}:{1:D2} ~ {2:D2}:{3:D2}", BeginHour, BeginMinute, EndHour, EndMinute);
        }

        public string ToString(DateTime time, out bool inRange)
        {
            // Inside the span, the begin time is replaced by a fixed label and only the end time
            // is printed. Outside it, the full span is printed.
            inRange = IsTimeInRange((sbyte)time.Hour, (sbyte)time.Minute);
            if (inRange)
                return string.Format("现在 ~ {0:D2}:{1:D2}", EndHour, EndMinute);
            return ToString();
        }
    }
}

/// <summary>按周重复
/// </summary>
internal class QuestHolidayRange_RepeatByWeek : QuestHolidayRange
{
    readonly sbyte beginOfWeek_;
    readonly sbyte endOfWeek_;
    /// <summary>
    /// Indexed by the DayOfWeek value, from Sunday at 0 to Saturday at 6.
    /// </summary>
    readonly bool[] validDayOfWeek = new bool[7];

    QuestHolidayRange_RepeatByWeek(sbyte beginOfWeek, sbyte endOfWeek, TimeRange timeRange)
        : base(timeRange)
    {
        beginOfWeek_ = beginOfWeek;
        endOfWeek_ = endOfWeek;
        // Walks forward from the begin day to the end day, wrapping after 6. Begin 5 with end 1
        // marks 5, 6, 0 and 1, and equal days mark a single day.
        int day = beginOfWeek;
        while (true)
        {
            validDayOfWeek[day] = true;
            if (day == endOfWeek)
                break;
            day = (day + 1) % 7;
        }
    }

    /// <summary>
    /// Indexed by day number, with Sunday at 0, the same numbering StrToDayOfWeek accepts.
    /// </summary>
    static readonly string WeekName = "日一二三四五六";

    static bool StrToDayOfWeek(string s, out sbyte dayOfWeek)
    {
        // Accepts only 0 to 6, so each value is a valid index into validDayOfWeek and WeekName.
        return sbyte.TryParse(s, out dayOfWeek) && dayOfWeek >= 0 && dayOfWeek <= 6;
    }

    public static QuestHolidayRange Create(string begin, string end, TimeRange timeRange)
    {
        sbyte beginOfWeek, endOfWeek;
        if (StrToDayOfWeek(begin, out beginOfWeek) && StrToDayOfWeek(end, out endOfWeek))
            return new QuestHolidayRange_RepeatByWeek(beginOfWeek, endOfWeek, timeRange);
        return null;
    }

    public override bool IsDayInRange(DateTime dt)
    {
        return validDayOfWeek[(int)dt.DayOfWeek];
    }

    public override string DateToString()
    {
        if (beginOfWeek_ == endOfWeek_)
            return string.Format("每周{0}", WeekName[beginOfWeek_]);
        // A range from Sunday to Saturday prints as every day. Other ranges that start on Sunday
        // list the names of days 1 through the end day and then append WeekName[0]'s character
        // last, so 0 to 3 prints days 1, 2, 3 and then Sunday.
        if (beginOfWeek_ == 0)
        {
            if (endOfWeek_ == 6)
                return "每天";
            string text = "每周";
            for (int i = 1; i <= endOfWeek_; i++)
                text += WeekName[i];
            return text + '日';
        }
        // All other ranges, including those that wrap past Saturday, print as the begin name, a
        // tilde and the end name.
        return string.Format("每周{0}~{1}", WeekName[beginOfWeek_], WeekName[endOfWeek_]);
    }
}

/// <summary>按年重复
/// </summary>
internal class QuestHolidayRange_RepeatByYear : QuestHolidayRange
{
    readonly sbyte BeginDay;
    readonly sbyte BeginMonth;
    readonly sbyte EndDay;
    readonly sbyte EndMonth;

    QuestHolidayRange_RepeatByYear(sbyte beginMonth, sbyte beginDay, sbyte endMonth, sbyte endDay, TimeRange timeRange)
        : base(timeRange)
    {
        BeginMonth = beginMonth;
        BeginDay = beginDay;
        EndMonth = endMonth;
        EndDay = endDay;
    }

    public static QuestHolidayRange Create(string begin, string end, TimeRange timeRange)
    {
        sbyte beginMonth, beginDay;
        if (!Helper.GetMonthAndDayFromString(begin, out beginMonth, out beginDay))
            return null;
        sbyte endMonth, endDay;
        if (!Helper.GetMonthAndDayFromString(end, out endMonth, out endDay))
            return null;
        // A span that crosses the new year is accepted only when the begin month exceeds the end
        // month by 9 or more. So 12 to 2 passes, while 10 to 2 returns null.
        if (beginMonth > endMonth)
        {
            if (beginMonth - endMonth < 9)
                return null;
        }
        else if (beginMonth == endMonth && beginDay > endDay)
        {
            // Within a single month, the begin day must not come after the end day.
            return null;
        }
        return new QuestHolidayRange_RepeatByYear(beginMonth, beginDay, endMonth, endDay, timeRange);
    }

    public override bool IsDayInRange(DateTime dt)
    {
        sbyte month = (sbyte)dt.Month;
        sbyte day = (sbyte)dt.Day;
        // A span that does not wrap matches dates on or after the begin date and on or before the
        // end date. The result == 0 check only returns early for the begin date itself.
        if (BeginMonth <= EndMonth)
        {
            int result = Helper.CompareMonthDay(month, day, BeginMonth, BeginDay);
            if (result < 0)
                return false;
            if (result == 0)
                return true;
            return Helper.CompareMonthDay(month, day, EndMonth, EndDay) <= 0;
        }
        // 跨年
        if (Helper.CompareMonthDay(month, day, EndMonth, EndDay) <= 0)
            return true;
        // For a wrapping span such as 12-20 to 01-10, 01-05 has already matched the end check
        // above, 12-25 matches here, and 06-01 matches neither.
        return Helper.CompareMonthDay(month, day, BeginMonth, BeginDay) >= 0;
    }

    public override string DateToString()
    {
        if (BeginMonth == EndMonth)
        {
            if (BeginDay == EndDay)
                return string.Format("{0}月{1}日", BeginMonth, BeginDay);
            // A span within one month names the month once, and a single-day span names one day.
            return string.Format("{0}月{1}日~{2}日", BeginMonth, BeginDay, EndDay);
        }
        // A span across several months uses a zero-padded numeric form, such as "12-20 ~ 01-10".
        return string.Format("{0:D2}-{1:D2} ~ {2:D2}-{3:D2}", BeginMonth, BeginDay, EndMonth, EndDay);
    }
}
