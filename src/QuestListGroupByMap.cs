/*
 * Groups quests by the maps where their start NPC stands, for quest panels listing either accepted
 * quests or quests not yet accepted. The constructor picks the source by Kind and AddInfo adds an
 * Info to the list of every map its NPC appears on, so one quest can sit under several maps. Info
 * ordering depends on MainPlayer.Instance.Level at comparison time, so the list getters sort again
 * before returning.
 */
using System;
using System.Collections.Generic;

class QuestListGroupByMap
{
    readonly Dictionary<int, List<Info>> container_ = new Dictionary<int, List<Info>>();

    /// <summary>
    /// Snapshot of one quest: its failed and completed state, read once from MainPlayer.Instance at
    /// construction, and the map ids of its start NPC.
    /// </summary>
    public struct Info : IComparable<Info>
    {
        public readonly bool IsCompleted;
        public readonly bool IsFailed;
        public readonly int NpcId;
        public readonly QuestReference Ref;
        public readonly List<int> MapsId;

        public Info(QuestReference qr)
        {
            Ref = qr;
            NpcId = Ref.StartNpcTypeId;

            // Maps from the multi-map table come first, then the single-map id is appended if
            // absent. An NPC not found in a single map contributes -1, which then becomes a map
            // key.
            MapsId = GetMapsIdFromNpcId(NpcId);
            int mapId = GetMapIdFromNpcId(NpcId);
            if (!MapsId.Contains(mapId))
                MapsId.Add(mapId);

            IsFailed = MainPlayer.Instance.IsQuestFailed(Ref.ID);
            IsCompleted = IsFailed ? false : MainPlayer.Instance.IsQuestCompleted(Ref.ID);
        }

        /// <summary>
        /// Quests whose MinPlayerLevel the player has reached sort before those not yet reachable,
        /// then by QuestGroup and MinPlayerLevel ascending. With the player at 15, this quest at
        /// min 10 (b = 0) and the other at min 20 (a = 1) give d = -1, so this one sorts first.
        /// </summary>
        public int CompareTo(Info other)
        {
            int a = MainPlayer.Instance.Level - other.Ref.MinPlayerLevel >= 0 ? 0 : 1;
            int b = MainPlayer.Instance.Level - Ref.MinPlayerLevel >= 0 ? 0 : 1;

            int d = b - a;
            if (d == 0)
            {
                d = Ref.QuestGroup - other.Ref.QuestGroup;
                if (d == 0)
                    d = Ref.MinPlayerLevel - other.Ref.MinPlayerLevel;
            }
            return d;
        }

        static int GetMapIdFromNpcId(int npcId)
        {
            MapAndPos pos;
            if (MapRolePositionTable.GetRolePositionIfInSingleMap(npcId, out pos))
                return pos.MapId;
            return -1;
        }

        static List<int> GetMapsIdFromNpcId(int npcId)
        {
            List<int> result = new List<int>();
            IEnumerable<MapAndPos> posList = MapRolePositionTable.GetRolePositionIfInMultiMap(npcId);
            if (posList != null)
            {
                foreach (MapAndPos pos in posList)
                {
                    if (pos.Equals(null))
                        continue;

                    if (result.Contains(pos.MapId))
                        continue;

                    result.Add(pos.MapId);
                }
            }

            return result;
        }
    }

    public enum Kind
    {
        Accepted,
        Unaccepted,
    }

    public QuestListGroupByMap(Kind kind, bool excludeHideInPanel)
    {
        if (kind == Kind.Accepted)
        {
            IEnumerable<PlayerCurrentQuest> pcqList = MainPlayer.Instance.CurrentQuestList;
            foreach (PlayerCurrentQuest pcq in pcqList)
            {
                AddInfo(pcq.Ref, excludeHideInPanel);
            }
        }
        else
        {
            // The unaccepted source already skips quests the player has outleveled. Quests without
            // a positive start NPC id are dropped here.
            IEnumerable<QuestReference> qrList = NpcQuestList.GetQuestListWithPlayerUnaccept();
            foreach (QuestReference qr in qrList)
            {
                if (qr.StartNpcTypeId > 0)
                {
                    AddInfo(qr, excludeHideInPanel);
                }
            }
        }
    }

    /// <summary>
    /// Skips quests the UI hides and, when asked, those flagged HideInPanel.
    /// </summary>
    private void AddInfo(QuestReference qr, bool excludeHideInPanel)
    {
        if (!TaskVisible.IsTaskUIVisible(qr))
            return;

        if (excludeHideInPanel && qr.HideInPanel)
            return;

        Info info = new Info(qr);
        List<Info> infoList_;
        for (int i = 0; i < info.MapsId.Count; i++)
        {
            if (!container_.TryGetValue(info.MapsId[i], out infoList_))
            {
                infoList_ = new List<Info>();
                container_.Add(info.MapsId[i], infoList_);
            }
            int index = infoList_.BinarySearch(info);
            infoList_.Insert(index < 0 ? ~index : index, info);
        }
    }

    public IEnumerable<int> GetMaps()
    {
        int n;
        return GetMaps(out n);
    }

    /// <summary>
    /// Returns null instead of an empty list when no quest was grouped; count is 0 in that case.
    /// </summary>
    public IEnumerable<int> GetMaps(out int count)
    {
        List<int> mapList = new List<int>(container_.Keys);

        count = mapList.Count;
        if (count == 0)
            return null;

        return mapList;
    }

    /// <summary>
    /// Returns null with count 0 for an unknown map. Otherwise it sorts the stored list in place
    /// and returns it.
    /// </summary>
    public IEnumerable<Info> GetInfoList(int mapId, out int count)
    {
        List<Info> infoList;
        if (container_.TryGetValue(mapId, out infoList))
        {
            count = infoList.Count;
            if (count == 0)
                return null;

            infoList.Sort();

            return infoList;
        }

        count = 0;
        return null;
    }

    /// <summary>
    /// A quest listed under several maps appears once per map in the result.
    /// </summary>
    public List<Info> GetInfoList()
    {
        List<Info> allInfoList = new List<Info>();
        foreach (KeyValuePair<int, List<Info>> kv in container_)
        {
            for (int i = 0; i < kv.Value.Count; i++)
            {
                allInfoList.Add(kv.Value[i]);
            }
        }
        allInfoList.Sort();
        return allInfoList;
    }

    /// <summary>
    /// Builds a fresh unaccepted grouping that includes HideInPanel quests. It returns the first
    /// quest in sorted order that is not in ContainsList and whose minimum level the player has
    /// reached, or null.
    /// </summary>
    public static QuestReference GetFirstUnacceptedQuest(List<QuestReference> ContainsList)
    {
        if (ContainsList == null)
            return null;

        QuestListGroupByMap listUnaccepted = new QuestListGroupByMap(Kind.Unaccepted, false);

        IEnumerable<Info> infoList = listUnaccepted.GetInfoList();
        if (infoList != null)
        {
            foreach (Info info in infoList)
            {
                if (ContainsList.Contains(info.Ref) || info.Ref.MinPlayerLevel > MainPlayer.Instance.Level)
                    continue;

                return info.Ref;
            }
        }
        return null;
    }

    public bool HasQuest(int questId)
    {
        int none;
        return GetMapIdFromQuestId(questId, out none);
    }

    /// <summary>
    /// Returns the first map key found holding questId; dictionary iteration order decides which
    /// one if several do. mapId is 0 when the quest is absent.
    /// </summary>
    public bool GetMapIdFromQuestId(int questId, out int mapId)
    {
        foreach (KeyValuePair<int, List<Info>> kv in container_)
        {
            foreach (Info info in kv.Value)
            {
                if (info.Ref.ID == questId)
                {
                    mapId = kv.Key;
                    return true;
                }
            }
        }
        mapId = 0;
        return false;
    }
}
