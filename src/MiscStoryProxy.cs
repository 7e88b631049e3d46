/// <summary>
/// 与服务器同步 - 剧情副本配置 (Misc row story_dungeon). The story dungeons form one sequence,
/// chapter after chapter; the player's FinishedStoryIndex is a position in it.
/// </summary>
public class MiscStoryProxy : MiscProxyT<StoryDungeonConfig>
{
    public static StoryDungeonConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (StoryDungeonConfig)obj;
    }

    static int Total
    {
        get
        {
            int n = 0;
            if (config != null && config.story != null)
                foreach (DungeonSection s in config.story)
                    n += (s != null && s.dungeons != null) ? s.dungeons.Length : 0;
            return n;
        }
    }

    /// <summary>
    /// The dungeon at a sequence position: its map, chapter and place in the chapter; -1 when out
    /// of range.
    /// </summary>
    static int At(int position, out int section, out int index)
    {
        section = -1;
        index = -1;
        if (config == null || config.story == null || position < 0)
            return -1;
        for (int i = 0; i < config.story.Length; ++i)
        {
            int count = (config.story[i] != null && config.story[i].dungeons != null) ? config.story[i].dungeons.Length : 0;
            if (position < count)
            {
                section = i;
                index = position;
                return config.story[i].dungeons[position];
            }
            position -= count;
        }
        return -1;
    }

    static int PositionOf(int mapId)
    {
        int position = 0;
        if (config != null && config.story != null)
        {
            foreach (DungeonSection s in config.story)
            {
                if (s == null || s.dungeons == null)
                    continue;
                int i = System.Array.IndexOf(s.dungeons, mapId);
                if (i >= 0)
                    return position + i;
                position += s.dungeons.Length;
            }
        }
        return -1;
    }

    /// <summary>
    /// The map of dungeon index of chapter section; -1 when there is none.
    /// </summary>
    public static int GetDungeon(int section, int index)
    {
        if (config == null || config.story == null || section < 0 || section >= config.story.Length)
            return -1;
        int[] dungeons = config.story[section] != null ? config.story[section].dungeons : null;
        return (dungeons != null && index >= 0 && index < dungeons.Length) ? dungeons[index] : -1;
    }

    /// <summary>
    /// The chapter of a map and its place there; -1 when the map is no story dungeon.
    /// </summary>
    public static int GetDungeonSection(int mapId, out int index)
    {
        int section;
        At(PositionOf(mapId), out section, out index);
        return section;
    }

    /// <summary>
    /// The dungeon after the finished position (the last one when all are done), with its chapter
    /// and place.
    /// </summary>
    public static int GetNextDungeonByIndex(int finishedIndex, out int section, out int index)
    {
        int position = System.Math.Min(finishedIndex + 1, Total - 1);
        return At(position, out section, out index);
    }

    /// <summary>
    /// The dungeon before a map (the map itself when it is the first), with its chapter and place.
    /// </summary>
    public static int GetPrevDungeon(int mapId, out int section, out int index)
    {
        return At(System.Math.Max(PositionOf(mapId) - 1, 0), out section, out index);
    }

    public static bool IsFirstDungeon()
    {
        return World.currentMap != null && World.currentMap.ID == GetDungeon(0, 0);
    }

    public static bool IsLastDungeon(int mapId)
    {
        return Total > 0 && PositionOf(mapId) == Total - 1;
    }

    /// <summary>
    /// Military orders one sweep of a story dungeon costs.
    /// </summary>
    public static int GetWipeCost(int mapId)
    {
        return config != null ? config.wipe_cost : 0;
    }
}
