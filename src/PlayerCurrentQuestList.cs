/*
 * Keeps the player's accepted quests in 28 fixed slots whose indices are meaningful: Read fills
 * slot i from entry i of a native quest record, Set and FindWithIndex address slots directly, and
 * SendCheckRequestGoto passes each slot index on. count_ tracks occupied slots and countOfSys_
 * tracks those whose reference is AutoAccept. Read, Set and RemoveWithQuestId update both
 * counters. Most other methods locate a quest by id with a linear scan and forward server
 * notifications or queries to that PlayerCurrentQuest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static Proto;

class PlayerCurrentQuestList : IEnumerable<PlayerCurrentQuest>
{
    int countOfSys_;
    int count_;
    /// <summary>
    /// Slot array. Empty slots are null and are skipped by every scan.
    /// </summary>
    readonly PlayerCurrentQuest[] container_ = new PlayerCurrentQuest[28];

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// Yields occupied slots in index order, skipping nulls, so gaps left by removals do not
    /// appear.
    /// </summary>
    public IEnumerator<PlayerCurrentQuest> GetEnumerator()
    {
        foreach (var e in container_)
        {
            if (e != null)
                yield return e;
        }
    }

    public int Count { get { return count_; } }
    public int CountOfSys { get { return countOfSys_; } }

    /// <summary>
    /// Clears everything first, so the result reflects only the record in obj. Any exception is
    /// logged with its stack trace and rethrown.
    /// </summary>
    public void Read(MainPlayer mainPlayer, IntPtr obj)
    {
        try
        {
            this.Clear();

            int count = QuestData.quest_size(obj);

            // A negative count is logged and the loop below runs zero times. A count of more than 28
            // is cut to 28.
            if (count < 0 || count > container_.Length)
            {
                LOG.Output("ERROR: PlayerCurrentQuestList.Read() count = {0}", count);

                // 大于限制时，截取
                if (count > container_.Length)
                    count = container_.Length;
            }

            // Entries that fail to convert are logged and leave their slot empty. They are not
            // counted.
            for (int i = 0; i < count; ++i)
            {
                IntPtr qptr = QuestData.get_quest(obj, i);
                PlayerCurrentQuest pcq = PlayerCurrentQuest.Create(mainPlayer, qptr);
                if (pcq != null)
                {
                    PlayerCurrentQuest e = container_[i];
                    if (e == null)
                    {
                        container_[i] = pcq;
                        count_ += 1;
                        if (pcq.Ref.AutoAccept)
                            countOfSys_ += 1;
                    }
                    else
                    {
                        LOG.Output("ERROR: PlayerCurrentQuestList.Read(), index of {0} already exists", i);
                    }
                }
                else
                {
                    LOG.Output("Create PlayerCurrentQuest From AR Failed, index = {0}", i);
                }
            }
        }
        catch (Exception e)
        {
            LOG.Output(e.Message);
            LOG.Output(e.StackTrace);
            throw;
        }
    }

    /// <summary>
    /// Only a change of occupancy is applied: filling an empty slot adds to the counters, and
    /// emptying a full one subtracts. Replacing one quest with another, writing null over null, or
    /// an index outside 0–27 is logged and leaves the slot unchanged.
    /// </summary>
    public void Set(int index, PlayerCurrentQuest pcq)
    {
        if (index >= 0 && index < container_.Length)
        {
            PlayerCurrentQuest e = container_[index];
            bool isNull0 = e == null;
            bool isNull1 = pcq == null;
            if (isNull0 != isNull1)
            {
                container_[index] = pcq;

                if (isNull0)
                {
                    count_ += 1;
                    if (pcq.Ref.AutoAccept)
                        countOfSys_ += 1;
                }
                else
                {
                    count_ -= 1;
                    if (e.Ref.AutoAccept)
                        countOfSys_ -= 1;
                }

                return;
            }
        }

        LOG.Output("ERROR: PlayerCurrentQuestList.Set({0}, {1})",
            index, pcq == null ? "null" : pcq.QuestId.ToString());
    }

    /// <summary>
    /// Replaces the quest with the same QuestId in place, keeping its slot; the counters are not
    /// touched. Returns false and logs when no slot holds that id.
    /// </summary>
    public bool Change(PlayerCurrentQuest pcq)
    {
        for (int i = 0; i < container_.Length; ++i)
        {
            PlayerCurrentQuest e = container_[i];
            if (e != null && e.QuestId == pcq.QuestId)
            {
                container_[i] = pcq;
                return true;
            }
        }

        LOG.Output("ERROR: PlayerCurrentQuestList.Change({0})",
            pcq.QuestId);

        return false;
    }

    /// <summary>
    /// Empties the first slot holding questId, decrements the counters, and returns the removed
    /// quest, or null if no slot holds it.
    /// </summary>
    public PlayerCurrentQuest RemoveWithQuestId(int questId)
    {
        for (int i = 0; i < container_.Length; ++i)
        {
            PlayerCurrentQuest pcq = container_[i];
            if (pcq != null && pcq.questId_ == questId)
            {
                container_[i] = null;
                count_ -= 1;

                if (pcq.Ref.AutoAccept)
                    countOfSys_ -= 1;

                return pcq;
            }
        }

        return null;
    }

    /// <summary>
    /// Counts occupied slots whose reference TaskVisible.IsTaskUIVisible accepts; unlike Count it
    /// is recomputed on every call.
    /// </summary>
    public int CountExceptInvisibleTask()
    {
        int n = 0;
        for (int i = 0; i < container_.Length; ++i)
        {
            PlayerCurrentQuest pcq = container_[i];
            if (pcq == null)
                continue;

            if (TaskVisible.IsTaskUIVisible(pcq.Ref))
                ++n;
        }

        return n;
    }

    public void Clear()
    {
        Array.Clear(container_, 0, container_.Length);
        count_ = 0;
        countOfSys_ = 0;
    }

    /// <summary>
    /// Returns the slot index, not a position among occupied slots, of the first quest matching
    /// pred, or -1.
    /// </summary>
    public int IndexOf(Predicate<PlayerCurrentQuest> pred)
    {
        for (int i = 0; i < container_.Length; ++i)
        {
            PlayerCurrentQuest pcq = container_[i];
            if (pcq != null)
            {
                if (pred(pcq))
                    return i;
            }
        }
        return -1;
    }

    public PlayerCurrentQuest FindWithQuestId(int questId)
    {
        foreach (PlayerCurrentQuest pcq in container_)
        {
            if (pcq != null && pcq.questId_ == questId)
                return pcq;
        }

        return null;
    }

    /// <summary>
    /// Looks up each quest's reference through Global.quest_mgr by id rather than using pcq.Ref.
    /// </summary>
    public PlayerCurrentQuest FindByHolidayType(short nHolidayType)
    {
        foreach (PlayerCurrentQuest pcq in container_)
        {
            if (pcq != null)
            {
                QuestReference qr = Global.quest_mgr.GetReference(pcq.questId_);
                if (qr != null && qr.HolidayType == nHolidayType)
                    return pcq;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns null both for an empty slot and for an out-of-range index; only the latter is
    /// logged.
    /// </summary>
    public PlayerCurrentQuest FindWithIndex(int index)
    {
        if (index >= 0 && index < container_.Length)
        {
            return container_[index];
        }

        LOG.Output("Error of PlayerCurrentQuestList.FindWithIndex({0})", index);
        return null;
    }

    public bool Contains(int questId)
    {
        foreach (PlayerCurrentQuest quest in container_)
        {
            if (quest != null && quest.QuestId == questId)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Completion is evaluated through CheckStatus against MainPlayer.Instance, while IsQuestFailed
    /// reads the stored Status.
    /// </summary>
    public bool IsQuestCompleted(int questId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
            return pcq.CheckStatus(MainPlayer.Instance) == Quest.Status.Completed;

        return false;
    }

    public bool IsQuestFailed(int questId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
            return pcq.Status == Quest.Status.Failed;

        return false;
    }

    public void QuestFail(int questId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
            pcq.QuestFail();
    }

    public void SendCheckRequestGoto()
    {
        for (int i = 0; i < container_.Length; ++i)
        {
            PlayerCurrentQuest pcq = container_[i];
            if (pcq != null)
            {
                pcq.SendCheckRequestGoto(i);
            }
        }
    }

    public void CheckTimeout()
    {
        foreach (PlayerCurrentQuest pcq in container_)
        {
            if (pcq != null)
            {
                pcq.CheckTimeout(MainPlayer.Instance);
            }
        }
    }

    /// <summary>
    /// Notifies every quest, not stopping at the first, and returns true if any reported a change.
    /// </summary>
    public bool OnPlayerPropertyChanged(Quest.PlayerProperty pp, bool onLogin)
    {
        bool playerChanged = false;
        foreach (PlayerCurrentQuest pcq in container_)
        {
            if (pcq != null)
            {
                if (pcq.OnPlayerPropertyChanged(pp, onLogin))
                    playerChanged = true;
            }
        }

        return playerChanged;
    }

    public void OnServerNotifyQuestGotoCompleted(int questId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestGotoCompleted();
        }
    }

    public void OnServerNotifyQuestMonsterKilled(int questId, int monsterTypeId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestMonsterKilled(monsterTypeId);
        }
    }


    public void OnServerNotifyQuestMonsterKilledLevelRange(int questId, int monsterLevel)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestMonsterKilledLevelRange(monsterLevel);
        }
    }

    public void OnServerNotifyQuestItemUsed(int questId, int itemId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestItemUsed(itemId);
        }
    }

    public void OnServerNotifyQuestMapobjTriggered(int questId, int mapObjRefId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestMapobjTriggered(mapObjRefId);
        }
    }

    public void OnServerNotifyQuestFailed(int questId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.QuestFail();
        }
    }

    /// <summary>
    /// Returns false when the player does not hold questId; otherwise passes on the quest's own
    /// result.
    /// </summary>
    public bool OnServerNotifyQuestAI(int questId, int count)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            return pcq.OnServerNotifyQuestAI(questId, count);
        }

        return false;
    }

    public bool OnServerNotifyQuestAction(int questId, int actionId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            return pcq.OnServerNotifyQuestAction(questId, actionId);
        }

        return false;
    }

    public bool OnServerNotifyQuestAction(int questId, C2SQuest.Action action, int param1, int param2)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            return pcq.OnServerNotifyQuestAction(questId, action, param1, param2);
        }

        return false;
    }

    public void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyQuestDungeonFinished(questId, dungeonId);
        }
    }

    public void OnServerNotifyJoinActivity(int questId, int act_type)
    {
        PlayerCurrentQuest pcq = FindWithQuestId(questId);
        if (pcq != null)
        {
            pcq.OnServerNotifyJoinActivity(questId, act_type);
        }
    }
}
