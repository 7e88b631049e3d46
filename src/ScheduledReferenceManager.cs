using System;

/// <summary>
/// Schedule table manager; CheckCurrentSchedule runs once a minute in game and shows the notice of
/// every row due this minute.
/// </summary>
class ScheduledReferenceManager : TableReferenceManager<ScheduledReference>
{
    public void CheckCurrentSchedule()
    {
        DateTime now = XYTime.Now;
        string day = (now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek).ToString();
        ForEach(sr => GameMessgeUI.ShowPrompt(sr.Content, false, 0, 40, 1.5f), sr =>
        {
            TimeSpan t;
            if (!TimeSpan.TryParse(sr.Time, out t) || t.Hours != now.Hour || t.Minutes != now.Minute)
                return false;
            return string.IsNullOrEmpty(sr.WeekDays) || Array.IndexOf(sr.WeekDays.Replace(" ", string.Empty).Split(','), day) >= 0;
        });
    }
}
