/// <summary>
/// One row of the schedule table (res/resource/Scheduled.txt): a notice shown at a time of day
/// ("HH:mm", server clock) on the WeekDays listed ("1,3,5", 7 = Sunday; empty = every day).
/// </summary>
public class ScheduledReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("时间,60")] public string Time;
    [Editor("星期,80")] public string WeekDays;
    [Editor("内容,300")] public string Content;
}
