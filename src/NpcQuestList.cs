/*
 * Indexes quest references three ways so NPC prompts and quest panels can be answered quickly: one
 * global list sorted by level, a sorted list per start NPC, and a set of quest ids per end NPC.
 * NpcQuestList.Add feeds each quest into all three, and Clear empties all three together.
 * Start-NPC queries filter the sorted quests against MainPlayer.Instance.Level and
 * IsPromptTaskCanAccept. End-NPC queries walk the player's current quest list and keep the quests
 * whose id is registered for that NPC. CheckPromptIcon merges both sides into one icon per NPC.
 */
using System.Collections.Generic;

/// <summary>
/// Holds quests in two separately sorted lists. idList_ holds the ids in ascending order and is
/// used only to reject duplicates. list_ holds the references in QuestComparer order. The two lists
/// are not index-aligned.
/// </summary>
public class SortedQuestList
{
    /// <summary>
    /// Initial capacity of both lists, and the capacity that Clear restores.
    /// </summary>
    const int CAPACITY = 1024;

    readonly List<short> idList_ = new List<short>(CAPACITY);
    readonly List<QuestReference> list_ = new List<QuestReference>(CAPACITY);

    public int Count { get { return list_.Count; } }

    public QuestReference this[int index]
    {
        get { return list_[index]; }
    }

    static int CompareQuestMinPlayerLevel(QuestReference qr, int level)
    {
        return qr.MinPlayerLevel - level;
    }

    /// <summary>
    /// Visits quests in comparer order (ascending MinPlayerLevel) and skips those whose
    /// MaxPlayerLevel is below playerLevel. MinPlayerLevel is not checked here, so callers that
    /// need it test it themselves. Visiting stops early if the predicate returns false.
    /// </summary>
    public void ForEach_WithPlayerLevel(int playerLevel, System.Predicate<QuestReference> predicate)
    {
        for (int i = 0; i < list_.Count; ++i)
        {
            QuestReference qr = list_[i];
            if (playerLevel <= qr.MaxPlayerLevel)
            {
                if (!predicate(qr))
                    break;
            }
        }
    }

    /// <summary>
    /// Exposes the live sorted list, including quests for every level, without copying it.
    /// </summary>
    public IEnumerable<QuestReference> QuestList
    {
        get { return list_; }
    }

    /// <summary>
    /// Returns false for null or for an id already present. Otherwise the quest is inserted into
    /// both lists at its sorted position.
    /// </summary>
    public bool Add(QuestReference quest)
    {
        if (quest == null)
            return false;

        // BinarySearch returns the complement of the insertion point when the id is absent. For
        // ids [3, 7] and new id 5 it returns -2, and ~(-2) = 1 places 5 between them.
        int index = idList_.BinarySearch(quest.ID);
        // 已经存在，不必加入
        if (index >= 0)
            return false;

        idList_.Insert(~index, quest.ID);

        // A quest whose comparer key equals an existing one is inserted at the returned match
        // index, beside its equals.
        index = list_.BinarySearch(quest, QuestComparer.Instance);
        list_.Insert(index < 0 ? ~index : index, quest);

        return true;
    }

    public void Clear()
    {
        if (list_.Count > 0)
        {
            list_.Clear();
            // Setting Capacity after Clear shrinks a list that grew past CAPACITY back to the
            // starting size.
            list_.Capacity = CAPACITY;
        }

        if (idList_.Count > 0)
        {
            idList_.Clear();
            idList_.Capacity = CAPACITY;
        }
    }

    /// <summary>
    /// Sorts by ascending MinPlayerLevel, then descending MaxPlayerLevel, then ascending
    /// QuestGroup, then ascending PlayerLevel. For example, with equal minimums, max 30 against max
    /// 20 gives 20 - 30 = -10, so the max-30 quest sorts first.
    /// </summary>
    public class QuestComparer : IComparer<QuestReference>
    {
        private QuestComparer() { }

        public static readonly IComparer<QuestReference> Instance = new QuestComparer();

        public int Compare(QuestReference a, QuestReference b)
        {
            int m = a.MinPlayerLevel - b.MinPlayerLevel;
            if (m == 0)
            {
                m = b.MaxPlayerLevel - a.MaxPlayerLevel;
                if (m == 0)
                {
                    m = a.QuestGroup - b.QuestGroup;
                    if (m == 0)
                    {
                        m = a.PlayerLevel - b.PlayerLevel;
                    }
                }
            }

            return m;
        }
    }
}

public static class NpcQuestList
{
    /// <summary>
    /// Every added quest regardless of NPC, used to list the quests the player has not yet
    /// accepted.
    /// </summary>
    static readonly SortedQuestList questListSortedByLevel_ = new SortedQuestList();

    static class StartNpcQuestList
    {
        /// <summary>
        /// Keyed by StartNpcTypeId; each value is that NPC's quests in comparer order.
        /// </summary>
        static readonly Dictionary<int, SortedQuestList> startQuestList_ =
            new Dictionary<int, SortedQuestList>();

        public static int NpcCount { get { return startQuestList_.Count; } }

        /// <summary>
        /// Copies the keys into a new array, so the caller gets a snapshot that later Add or Clear
        /// calls do not change.
        /// </summary>
        public static ICollection<int> GetAllNpc()
        {
            int[] npcList = new int[startQuestList_.Count];
            int i = 0;
            foreach (int npc in startQuestList_.Keys)
            {
                npcList[i] = npc;
                ++i;
            }

            return npcList;
        }

        public static int GetCount(int npcTypeId)
        {
            SortedQuestList pcqList;
            if (startQuestList_.TryGetValue(npcTypeId, out pcqList))
                return pcqList.Count;

            return 0;
        }

        public static void Clear()
        {
            startQuestList_.Clear();
        }

        public static void Add(QuestReference quest)
        {
            SortedQuestList list = null;
            if (!startQuestList_.TryGetValue(quest.StartNpcTypeId, out list))
            {
                list = new SortedQuestList();
                startQuestList_.Add(quest.StartNpcTypeId, list);
            }

            list.Add(quest);
        }

        /// <summary>
        /// Returns None for an unknown NPC. Otherwise it returns the highest icon by enum order
        /// among acceptable quests whose MaxPlayerLevel the player has not passed. A quest whose
        /// MinPlayerLevel is still above the player shows UnAccept. For example, a level 12 player
        /// and a quest with levels 15–40 pass the max check (12 &lt;= 40) and yield UnAccept.
        /// </summary>
        public static QuestPromptIcon CheckPromptIcon(int npcTypeId, bool excludeHideInPanel)
        {
            SortedQuestList list = null;
            if (!startQuestList_.TryGetValue(npcTypeId, out list))
                return QuestPromptIcon.None;

            QuestPromptIcon result = QuestPromptIcon.None;
            list.ForEach_WithPlayerLevel(
                MainPlayer.Instance.Level,
                qr =>
                {
                    if (excludeHideInPanel && qr.HideInPanel)
                        return true;

                    if (qr.IsPromptTaskCanAccept() == AcceptQuestResult.Ok)
                    {
                        QuestPromptIcon pi = QuestPromptIcon.CanAccept;
                        if (qr.MinPlayerLevel > MainPlayer.Instance.Level)
                            pi = QuestPromptIcon.UnAccept;

                        if (pi > result)
                            result = pi;
                    }

                    return true;
                });

            return result;
        }

        /// <summary>
        /// Returns null for an unknown NPC and an empty list when none qualify. Results keep
        /// comparer order, so index 0 has the lowest MinPlayerLevel among them.
        /// </summary>
        public static List<QuestReference> GetCanAcceptQuestList(int npcTypeId)
        {
            SortedQuestList list;
            if (!startQuestList_.TryGetValue(npcTypeId, out list))
                return null;

            List<QuestReference> result = new List<QuestReference>(16);
            list.ForEach_WithPlayerLevel(
                MainPlayer.Instance.Level,
                qr =>
                {
                    if (MainPlayer.Instance.Level >= qr.MinPlayerLevel &&
                        qr.IsPromptTaskCanAccept() == AcceptQuestResult.Ok)
                    {
                        result.Add(qr);
                    }

                    return true;
                });

            return result;
        }

        /// <summary>
        /// Applies the same level and acceptance tests as GetCanAcceptQuestList but returns on the
        /// first match without building a list.
        /// </summary>
        public static bool HaveCanAcceptQuestList(int npcTypeId)
        {
            SortedQuestList list;
            if (!startQuestList_.TryGetValue(npcTypeId, out list))
                return false;

            foreach (QuestReference qr in list.QuestList)
            {
                if (MainPlayer.Instance.Level >= qr.MinPlayerLevel && MainPlayer.Instance.Level <= qr.MaxPlayerLevel &&
                    qr.IsPromptTaskCanAccept() == AcceptQuestResult.Ok)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Searches only quests the player can accept now, in ascending minimum level, and returns
        /// the first one that IsFollowQuest reports as following questId.
        /// </summary>
        public static QuestReference FindFollowQuest(int npcTypeId, int questId)
        {
            IList<QuestReference> list = GetCanAcceptQuestList(npcTypeId);
            if (list != null)
            {
                foreach (QuestReference qr in list)
                {
                    if (qr.IsFollowQuest(questId))
                        return qr;
                }
            }

            return null;
        }
    }

    static class EndNpcQuestList
    {
        /// <summary>
        /// Per end NPC, a dictionary used as a set of quest ids. Values are stored as null, so the
        /// reference is always fetched from Global.quest_mgr when needed.
        /// </summary>
        static readonly Dictionary<int, Dictionary<int, QuestReference>> container_ =
            new Dictionary<int, Dictionary<int, QuestReference>>();

        /// <summary>
        /// Returned by GetQuestList for unknown NPCs so callers can read Count without a null
        /// check. Anything added to it would be seen for every unknown NPC.
        /// </summary>
        public static readonly Dictionary<int, QuestReference> EMPTY_QUEST_LIST = new Dictionary<int, QuestReference>();

        public static void Clear()
        {
            container_.Clear();
        }

        public static void Add(QuestReference quest)
        {
            Add(quest.EndNpcTypeId, (int)quest.ID);
        }

        /// <summary>
        /// Ignores a quest id already registered for the NPC, since Dictionary.Add would throw on a
        /// duplicate key.
        /// </summary>
        public static void Add(int npcTypeId, int questId)
        {
            Dictionary<int, QuestReference> list;
            if (container_.TryGetValue(npcTypeId, out list))
            {
                if (list.ContainsKey(questId))
                    return;
            }
            else
            {
                list = new Dictionary<int, QuestReference>();
                container_.Add(npcTypeId, list);
            }

            list.Add(questId, null);
        }

        public static bool Exists(int npcTypeId, int questId)
        {
            Dictionary<int, QuestReference> list;
            if (container_.TryGetValue(npcTypeId, out list))
                return list.ContainsKey(questId);

            return false;
        }

        private static Dictionary<int, QuestReference> GetQuestList(int npcTypeId)
        {
            Dictionary<int, QuestReference> list;
            if (container_.TryGetValue(npcTypeId, out list))
                return list;

            return EMPTY_QUEST_LIST;
        }

        /// <summary>
        /// Each of the player's current quests registered for this NPC contributes AlreadyAccept,
        /// or Completed if WasCompleted. The highest by enum order is kept, and None is returned
        /// when nothing matches.
        /// </summary>
        public static QuestPromptIcon CheckPromptIcon(int npcTypeId)
        {
            QuestPromptIcon newIcon = QuestPromptIcon.None;

            Dictionary<int, QuestReference> qrList = GetQuestList(npcTypeId);
            if (qrList.Count > 0)
            {
                foreach (PlayerCurrentQuest pcq in MainPlayer.Instance.CurrentQuestList)
                {
                    if (!qrList.ContainsKey(pcq.questId_))
                        continue;

                    QuestPromptIcon curIcon = QuestPromptIcon.AlreadyAccept;
                    if (pcq.WasCompleted)
                        curIcon = QuestPromptIcon.Completed;

                    // 修改提示
                    if (newIcon < curIcon)
                        newIcon = curIcon;
                }
            }

            return newIcon;
        }

        public static bool HaveCanSubmitQuest(int npcTypeId)
        {
            Dictionary<int, QuestReference> qrList = GetQuestList(npcTypeId);
            if (qrList == null || qrList.Count == 0)
                return false;

            foreach (PlayerCurrentQuest pcq in MainPlayer.Instance.CurrentQuestList)
            {
                if (qrList.ContainsKey(pcq.questId_))
                {
                    if (pcq.WasCompleted)
                        return true;
                }
            }

            return false;
        }

        public static List<QuestReference> GetCanSubmitQuestList(int npcTypeId)
        {
            Dictionary<int, QuestReference> qrList = GetQuestList(npcTypeId);
            if (qrList == null || qrList.Count == 0)
                return null;

            // HowManyCurrentQuest(true) is only used as the initial capacity; the list grows if
            // more quests match.
            List<QuestReference> result = new List<QuestReference>(MainPlayer.Instance.HowManyCurrentQuest(true));
            // Results follow the slot order of the player's current quest list.
            foreach (PlayerCurrentQuest pcq in MainPlayer.Instance.CurrentQuestList)
            {
                if (qrList.ContainsKey(pcq.questId_))
                {
                    if (pcq.WasCompleted)
                    {
                        QuestReference qr = Global.quest_mgr[pcq.questId_];
                        if (qr != null)
                            result.Add(qr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Mirror of GetCanSubmitQuestList that keeps accepted quests not yet completed.
        /// </summary>
        public static List<QuestReference> GetUnFinishQuestList(int npcTypeId)
        {
            Dictionary<int, QuestReference> qrList = GetQuestList(npcTypeId);
            if (qrList == null || qrList.Count == 0)
                return null;

            List<QuestReference> result = new List<QuestReference>(MainPlayer.Instance.HowManyCurrentQuest(true));
            foreach (PlayerCurrentQuest pcq in MainPlayer.Instance.CurrentQuestList)
            {
                if (qrList.ContainsKey(pcq.questId_))
                {
                    if (!pcq.WasCompleted)
                    {
                        QuestReference qr = Global.quest_mgr[pcq.questId_];
                        if (qr != null)
                            result.Add(qr);
                    }
                }
            }

            return result;
        }

        public static bool HaveUnFinishQuestList(int npcTypeId)
        {
            Dictionary<int, QuestReference> qrList = GetQuestList(npcTypeId);
            if (qrList == null || qrList.Count == 0)
                return false;

            foreach (PlayerCurrentQuest pcq in MainPlayer.Instance.CurrentQuestList)
            {
                if (qrList.ContainsKey(pcq.questId_))
                {
                    if (!pcq.WasCompleted)
                        return true;
                }
            }

            return false;
        }
    }

    //查找任务
    public static QuestReference FindQuest(int questId)
    {
        return Global.quest_mgr.GetReference(questId);
    }

    //得到玩家未接任务
    public static List<QuestReference> GetQuestListWithPlayerUnaccept()
    {
        List<QuestReference> result = new List<QuestReference>();

        questListSortedByLevel_.ForEach_WithPlayerLevel(
            MainPlayer.Instance.Level,
            qr =>
            {
                if (qr.IsPromptTaskCanAccept() == AcceptQuestResult.Ok)
                    result.Add(qr);

                return true;
            });

        return result;
    }

    //查找后续任务
    public static QuestReference FindFollowQuest(int npcTypeId, int questId)
    {
        return StartNpcQuestList.FindFollowQuest(npcTypeId, questId);
    }

    //查找当前NPC是否有可接任务，有返回最低等级的该NPC可接任务
    public static QuestReference FindCanAccept(int npcId)
    {
        IList<QuestReference> qrList = StartNpcQuestList.GetCanAcceptQuestList(npcId);
        if (qrList != null && qrList.Count > 0)
            return qrList[0];

        return null;
    }

    //查找当前NPC是否有可提交最低等级的任务，有返回该任务
    public static QuestReference FindCanSubmit(int npcId)
    {
        List<QuestReference> qrList = EndNpcQuestList.GetCanSubmitQuestList(npcId);
        if (qrList != null && qrList.Count > 0)
            return qrList[0];

        return null;
    }

    //加入一个新的任务
    public static void Add(QuestReference qr)
    {
        questListSortedByLevel_.Add(qr);
        StartNpcQuestList.Add(qr);
        EndNpcQuestList.Add(qr);
    }

    //获得某个NPC身上的可接任务：以任务等级从小到大排序
    public static List<QuestReference> GetCanAcceptQuestList(int npcTypeId)
    {
        return StartNpcQuestList.GetCanAcceptQuestList(npcTypeId);
    }

    //当前NPC上是否有当前玩家可接任务（间接优化幻化，不用去构建生成List<QuestReference>表）
    public static bool HaveCanAcceptQuestList(int npcTypeId)
    {
        return StartNpcQuestList.HaveCanAcceptQuestList(npcTypeId);
    }

    //获得某个NPC身上的可交任务
    public static List<QuestReference> GetCanSubmitQuestList(int npcTypeId)
    {
        return EndNpcQuestList.GetCanSubmitQuestList(npcTypeId);
    }

    //判断某个NPC身上是否有可交任务
    public static bool HaveCanSubmitQuest(int npcTypeId)
    {
        return EndNpcQuestList.HaveCanSubmitQuest(npcTypeId);
    }

    //获得未完成任务（已接任务）
    public static List<QuestReference> GetUnFinishQuestList(int npcTypeId)
    {
        return EndNpcQuestList.GetUnFinishQuestList(npcTypeId);
    }

    //判断是否有已接的的任务
    public static bool HaveUnFinishQuestList(int npcTypeId)
    {
        return EndNpcQuestList.HaveUnFinishQuestList(npcTypeId);
    }

    //检查当前NPC身上显示的任务提示
    public static QuestPromptIcon CheckPromptIcon(int npcTypeId, bool excludeHideInPanel)
    {
        // End-NPC state is checked first. Any icon above AlreadyAccept, such as Completed, is
        // returned at once without scanning start quests. Otherwise the higher of the two icons by
        // enum order wins.
        QuestPromptIcon icon = EndNpcQuestList.CheckPromptIcon(npcTypeId);
        if (icon > QuestPromptIcon.AlreadyAccept)
            return icon;

        QuestPromptIcon promptIcon = StartNpcQuestList.CheckPromptIcon(npcTypeId, excludeHideInPanel);
        return promptIcon > icon ? promptIcon : icon;
    }

    public static void Clear()
    {
        questListSortedByLevel_.Clear();
        StartNpcQuestList.Clear();
        EndNpcQuestList.Clear();
    }

    public static ICollection<int> GetAllStartQuestNpc()
    {
        return StartNpcQuestList.GetAllNpc();
    }
}
