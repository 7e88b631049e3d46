using System.Collections.Generic;

/// <summary>
/// Quest table manager. Keeps the quests of each mutex group, and answers for the group (guild)
/// quests, TaskType 4.
/// </summary>
class QuestReferenceManager : TableReferenceManager<QuestReference>
{
    const int GROUP_TASK_TYPE = 4;

    readonly Dictionary<short, List<short>> mutex_ = new Dictionary<short, List<short>>();

    protected override void OnAfterReload()
    {
        mutex_.Clear();
        ForEach(qr =>
        {
            List<short> list;
            if (!mutex_.TryGetValue(qr.Mutex, out list))
                mutex_.Add(qr.Mutex, list = new List<short>());
            list.Add(qr.ID);
        }, qr => qr.Mutex > 0);
    }

    /// <summary>
    /// Ids of the quests of a mutex group; null when the group has none.
    /// </summary>
    public IEnumerable<short> GetByMutex(short mutex)
    {
        List<short> list;
        return mutex_.TryGetValue(mutex, out list) ? list : null;
    }

    /// <summary>
    /// The group quest the main player holds now, else the first one he may accept; null if none.
    /// </summary>
    public QuestReference GetGroupQuestCanAccept()
    {
        QuestReference current = Find(qr => qr.TaskType == GROUP_TASK_TYPE && MainPlayer.Instance.GetCurrentQuest(qr.ID) != null);
        if (current != null)
            return current;
        return Find(qr => qr.TaskType == GROUP_TASK_TYPE
            && MainPlayer.Instance.Level >= qr.MinPlayerLevel && (qr.MaxPlayerLevel <= 0 || MainPlayer.Instance.Level <= qr.MaxPlayerLevel)
            && qr.IsPromptTaskCanAccept() == AcceptQuestResult.Ok);
    }

    public int GetGroupQuestCount()
    {
        int count = 0;
        ForEach(qr => ++count, qr => qr.TaskType == GROUP_TASK_TYPE);
        return count;
    }

    /// <summary>
    /// Group quests the main player has done or holds now.
    /// </summary>
    public int GetGroupQuestCountAccpeted()
    {
        int count = 0;
        ForEach(qr => ++count, qr => qr.TaskType == GROUP_TASK_TYPE
            && (MainPlayer.Instance.GetQuestCompleteCount(qr) > 0 || MainPlayer.Instance.GetCurrentQuest(qr.ID) != null));
        return count;
    }
}
