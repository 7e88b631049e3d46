using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NPCs placed on each map (MapObjectConfig rows of NPC roles, built by
/// GameDataHelper.OnReloadFinished); Pos holds the x and z of the placement.
/// </summary>
public class NpcPosList
{
    public struct Entry
    {
        public readonly RoleReference Role;
        public readonly Vector2 Pos;

        public Entry(RoleReference role, Vector2 pos)
        {
            Role = role;
            Pos = pos;
        }
    }

    static readonly Dictionary<int, List<Entry>> dict_ = new Dictionary<int, List<Entry>>();

    public static void Clear()
    {
        dict_.Clear();
    }

    public static void Add(int mapId, Entry entry)
    {
        List<Entry> list;
        if (!dict_.TryGetValue(mapId, out list))
            dict_.Add(mapId, list = new List<Entry>());
        list.Add(entry);
    }

    /// <summary>
    /// The NPCs of a map; null when it has none.
    /// </summary>
    public static IEnumerable<Entry> Get(int mapId)
    {
        List<Entry> list;
        return dict_.TryGetValue(mapId, out list) ? list : null;
    }
}
