/// <summary>
/// Hides the task UI for quests whose holiday type is 1 or 2.
/// </summary>
internal static class TaskVisible
{
    public static bool IsTaskUIVisible(QuestReference qr)
    {
        return qr.HolidayType != 1 && qr.HolidayType != 2;
    }
}
