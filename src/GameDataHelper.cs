using System.Collections.Generic;

/// <summary>
/// Builds the lookups that join several tables, once every reference table has loaded
/// (ResourceManager calls OnReloadFinished after the last one): where each role and map object
/// is placed (MapObjectConfig), the NPCs of each map, the warp points between maps, the quests of
/// each NPC.
/// </summary>
public static class GameDataHelper
{
    /// <summary>
    /// EF1 of a map object that carries the player to the map P1.
    /// </summary>
    const int EF_TRANSMIT = 2;

    public static void OnReloadFinished()
    {
        Dictionary<int, PositionTable> roles = new Dictionary<int, PositionTable>();
        Dictionary<int, PositionTable> mapObjects = new Dictionary<int, PositionTable>();
        NpcPosList.Clear();
        MapWarpPointTable.Clear();
        Global.mapobj_config_mgr.ForEach(mocr =>
        {
            float x, z;
            if (mocr.map <= 0 || !ParsePosition(mocr.position, out x, out z))
                return;
            Dictionary<int, PositionTable> dict = mocr.isRole ? roles : mapObjects;
            PositionTable table;
            if (!dict.TryGetValue(mocr.map, out table))
                dict.Add(mocr.map, table = new PositionTable());
            table.Add(mocr.refid, new PositionTable.Pos((int)x, (int)z));

            if (mocr.isRole)
            {
                RoleReference role = Global.role_mgr.GetReference(mocr.refid);
                if (role != null && role.isNpcAI)
                    NpcPosList.Add(mocr.map, new NpcPosList.Entry(role, new UnityEngine.Vector2(x, z)));
            }
            else if (mocr.available)
            {
                MapObjectReference mor = Global.mapobj_r_mgr.GetReference(mocr.refid);
                if (mor != null && mor.EF1 == EF_TRANSMIT && mor.P1 > 0)
                    MapWarpPointTable.Add(mocr.map, mor.P1, x, z, mocr.ID);
            }
        });

        MapRolePositionTable.Reset(roles);
        MapItemPositionTable.Reset(mapObjects);
        MapObjPositionTable.Reset(mapObjects);
        ChatNpcPosTable.Reset(roles);
        DungeonNpcTable.Reset(Global.mapobj_config_mgr);
        MinePositionTable.Reset();

        NpcQuestList.Clear();
        Global.quest_mgr.ForEach(qr => NpcQuestList.Add(qr));
    }

    /// <summary>
    /// "x,y,z" gives x and z.
    /// </summary>
    static bool ParsePosition(string text, out float x, out float z)
    {
        x = z = 0f;
        string[] parts = (text ?? string.Empty).Split(',');
        return parts.Length == 3
            && float.TryParse(parts[0].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)
            && float.TryParse(parts[2].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out z);
    }
}
