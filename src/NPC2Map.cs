/*
 * Builds static lookup tables from per-map position data, so code can find which map and
 * coordinates hold an NPC, item source, map object, mine, warp point, chat NPC or dungeon monster.
 * Each table is filled by its own Reset or Add calls and read through static getters.
 * MapItemPositionTable depends on MapRolePositionTable: it reads role positions through
 * GetRolePositionIfInSingleMap, so roles must be loaded first. MapWarpPointTable links maps
 * through warp entries and runs a breadth-first search over them, filtering out warps bound to
 * another camp.
 */
using System;
using System.Collections.Generic;

// 查询指定地图是否有指定角色，如果有，则返回坐标
// 这功能可用于寻路、仇人查找、地图跳转、导航等功能
struct MapAndPos
{
    public readonly int MapId;
    public readonly PositionTable.Pos Position;

    public MapAndPos(int mapId, PositionTable.Pos position) { MapId = mapId; Position = position; }

    public override int GetHashCode()
    {
        // XOR of the map id and the position hash; equal values always give equal hashes, which
        // Dictionary and HashSet keys need.
        return MapId ^ Position.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        // The struct is boxed into a new object here, so this check does not match a boxed copy;
        // the field comparison below decides equality.
        if (object.ReferenceEquals(this, obj)) return true;
        if (this.GetType() != obj.GetType()) return false;
        MapAndPos other = (MapAndPos)obj;
        // Relies on PositionTable.Pos defining ==; the map id and the coordinates must both match.
        return MapId == other.MapId && Position == other.Position;
    }
}

static class MapRolePositionTable
{
    /// <summary>
    /// Map id to that map's role position table, kept for per-map lookups.
    /// </summary>
    static readonly Dictionary<int, PositionTable> container_ = new Dictionary<int, PositionTable>();
    /// <summary>
    /// Role id to its one location; after Reset it only holds roles that appear in exactly one map.
    /// </summary>
    static readonly Dictionary<int, MapAndPos> id2pos_ = new Dictionary<int, MapAndPos>();
    /// <summary>
    /// Role id to every map it appears in; roles here are removed from id2pos_ at the end of Reset.
    /// </summary>
    static Id2MultiPos id2MultiPos_ = new Id2MultiPos();


    public static void Reset(Dictionary<int, PositionTable> roleList)
    {
        // All three tables are cleared first, so each Reset fully replaces the previous data.
        id2pos_.Clear();
        id2MultiPos_.Clear();
        container_.Clear();

        HashSet<int> roleInMultiMap = new HashSet<int>();
        foreach (var entry in roleList)
        {
            int mapId = entry.Key;
            // Dictionary keys are unique, so each map's table is stored once.
            if (!container_.ContainsKey(mapId))
            {
                var posList = entry.Value;
                container_.Add(mapId, posList);
                posList.ForEach(delegate(int npcId, PositionTable.Pos pos)
                {
                    MapAndPos mp;
                    // A second sighting moves the role to the multi-map table; both the first
                    // recorded spot and the new one are added. Example: NPC 7 on maps 1, 2 and 3
                    // gives the list [1, 2, 3], since Add skips map 1 when it is repeated.
                    if (id2pos_.TryGetValue(npcId, out mp))
                    {
                        roleInMultiMap.Add(npcId);
                        id2MultiPos_.Add(npcId, mp.MapId, mp.Position);
                        id2MultiPos_.Add(npcId, mapId, pos);
                    }
                    else
                    {
                        id2pos_.Add(npcId, new MapAndPos(mapId, pos));
                    }
                });
            }
        }

        // Removal waits until all maps are scanned, because id2pos_ must still hold each role's
        // first location when its later sightings arrive.
        foreach (int roleId in roleInMultiMap)
        {
            id2pos_.Remove(roleId);
        }
    }

    public static PositionTable GetRolePositionTable(int mapId)
    {
        PositionTable tbl;
        if (container_.TryGetValue(mapId, out tbl))
        {
            return tbl;
        }
        return null;
    }

    public static PositionTable.Pos GetPosition(int mapId, int typeId)
    {
        // An unknown map gives Pos.Invalid rather than null, so callers check IsValid.
        var tbl = GetRolePositionTable(mapId);
        if (tbl != null)
        {
            return tbl.GetPos(typeId);
        }
        return PositionTable.Pos.Invalid;
    }

    /// <summary>
    /// //得到只会出现在单张地图中的NPC信息
    /// </summary>
    public static bool GetRolePositionIfInSingleMap(int roleId, out MapAndPos mp)
    {
        return id2pos_.TryGetValue(roleId, out mp);
    }

    /// <summary>
    /// Returns true only when the role is in a single map and mapr_mgr knows that map id; otherwise
    /// map is null and pos is Invalid.
    /// </summary>
    public static bool GetRolePositionIfInSingleMap(int roleId, out MapReference map, out PositionTable.Pos pos)
    {
        MapAndPos mp;
        if (GetRolePositionIfInSingleMap(roleId, out mp))
        {
            map = Global.mapr_mgr.GetReference(mp.MapId);
            pos = mp.Position;
        }
        else
        {
            map = null;
            pos = PositionTable.Pos.Invalid;
        }
        return map != null;
    }

    /// <summary>
    /// //得到会出现在多张地图中的NPC信息
    /// </summary>
    public static IEnumerable<MapAndPos> GetRolePositionIfInMultiMap(int roleId)
    {
        List<MapAndPos> list;
        // Returns null, not an empty sequence, for roles that are not in several maps.
        if (id2MultiPos_.TryGetValue(roleId, out list) && list.Count > 0)
            return list;
        return null;
    }

    private class Id2MultiPos
    {
        /// <summary>
        /// The dictionary is static, so every Id2MultiPos instance shares it.
        /// </summary>
        static readonly Dictionary<int, List<MapAndPos>> dict_ = new Dictionary<int, List<MapAndPos>>();

        public void Add(int roleId, int mapId, PositionTable.Pos pos)
        {
            List<MapAndPos> list;
            if (dict_.TryGetValue(roleId, out list))
            {
                // 检查是否已经有mapId，如果有就不添加了
                foreach (var mp in list)
                {
                    // One entry per map: a repeated map id is ignored and its first position is
                    // kept.
                    if (mp.MapId == mapId) return;
                }
            }
            else
            {
                // Starts with capacity 3, enough for a role seen on a few maps.
                list = new List<MapAndPos>(3);
                dict_.Add(roleId, list);
            }
            list.Add(new MapAndPos(mapId, pos));
        }

        public void Clear()
        {
            dict_.Clear();
        }

        public bool TryGetValue(int roleId, out List<MapAndPos> list)
        {
            return dict_.TryGetValue(roleId, out list);
        }

        public bool ContainsKey(int roleId)
        {
            return dict_.ContainsKey(roleId);
        }
    }
}

static class MapItemPositionTable
{
    static Dictionary<int, MapAndPos> container_ = new Dictionary<int, MapAndPos>();

    public static void Reset(Dictionary<int, PositionTable> itemList)
    {
        // Map object type id to the first map in which it has a valid position; later maps do not
        // replace it.
        Dictionary<int, MapAndPos> mapObjectPosList = new Dictionary<int, MapAndPos>();
        foreach (var kv in itemList)
        {
            int mapId = kv.Key;
            PositionTable tbl = kv.Value;
            foreach (int typeId in tbl)
            {
                if (!mapObjectPosList.ContainsKey(typeId))
                {
                    PositionTable.Pos pos = tbl.GetPos(typeId);
                    if (pos.IsValid) { mapObjectPosList.Add(typeId, new MapAndPos(mapId, pos)); }
                }
            }
        }

        // Cleared only after the scan above, since the scan reads nothing from container_.
        container_.Clear();

        // Map objects run before role drops and existing keys are never overwritten, so an item
        // dropped by both resolves to the map object's location.
        ProcessMapObjects(mapObjectPosList);
        ProcessRoleDrops();
    }

    // 查找有哪些MapObject配置了这些物品
    static void ProcessMapObjects(Dictionary<int, MapAndPos> mapObjectPosList)
    {
        foreach (KeyValuePair<int, MapAndPos> kv in mapObjectPosList)
        {
            int mapObjectId = kv.Key;
            MapObjectReference mor = Global.mapobj_r_mgr.GetReference(mapObjectId);
            if (mor != null && mor.Data != null)
            {
                // Each drop entry's item_ref becomes a key, located at the map object's position.
                foreach (DropTableConfig dict in mor.Data)
                {
                    int item_id = dict.item_ref;
                    if (!container_.ContainsKey(item_id))
                        container_.Add(item_id, kv.Value);
                }
            }
        }
    }

    static void ProcessRoleDrops()
    {
        Global.role_mgr.ForEach(delegate(RoleReference role)
        {
            MapAndPos mapitem;
            // Only roles found in exactly one map count; roles in several maps or in none add no
            // drop locations.
            if (MapRolePositionTable.GetRolePositionIfInSingleMap((int)role.ID, out mapitem))
            {
                if (role.drop_item != null)
                {
                    foreach (DropTableConfig dict in role.drop_item)
                    {
                        int item_id = dict.item_ref;
                        if (!container_.ContainsKey(item_id))
                            container_.Add(item_id, mapitem);
                    }
                }
            }
        });
    }

    public static bool GetPosition(int itemId, out int mapId, out PositionTable.Pos pp)
    {
        MapAndPos mapitem;
        if (container_.TryGetValue(itemId, out mapitem))
        {
            mapId = mapitem.MapId;
            pp = mapitem.Position;
            return true;
        }
        // On a miss, mapId is -1 and pp is Pos.Invalid.
        mapId = -1;
        pp = PositionTable.Pos.Invalid;
        return false;
    }

}

static class MapObjPositionTable
{
    static readonly Dictionary<int, MapAndPos> container_ = new Dictionary<int, MapAndPos>();

    public static void Reset(Dictionary<int, PositionTable> dict)
    {
        // Nothing is cleared here, so ids recorded by an earlier call keep their first map and
        // position.
        foreach (var kv in dict)
        {
            int mapId = kv.Key;
            PositionTable tbl = kv.Value;

            tbl.ForEach(delegate(int mapObjId, PositionTable.Pos pos)
            {
                // The first map that lists an object id wins; later maps with the same id are
                // ignored.
                if (!container_.ContainsKey(mapObjId))
                {
                    container_.Add(mapObjId, new MapAndPos(mapId, pos));
                }
            });
        }
    }

    public static bool GetPosition(int mapObjId, out int mapId, out PositionTable.Pos pp)
    {
        MapAndPos mp;
        if (container_.TryGetValue(mapObjId, out mp))
        {
            mapId = mp.MapId;
            pp = mp.Position;
            return true;
        }
        mapId = -1;
        pp = PositionTable.Pos.Invalid;
        return false;
    }
}

// 查询指定地图的矿点坐标
static class MinePositionTable
{
    public struct Entry
    {
        public readonly MapObjectReference MOR;
        public readonly float X;
        public readonly float Y;
        public readonly float Z;
        public Entry(MapObjectReference mor, float x, float y, float z)
        {
            MOR = mor;
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// Map id to that map's mine entries; Reset clears it.
    /// </summary>
    static readonly Dictionary<int, List<Entry>> dict_ = new Dictionary<int, List<Entry>>();

    public static void Reset()
    {
        dict_.Clear();
    }

    public static IEnumerable<Entry> GetAllMineInMap(int mapId, bool includeMine, bool includeHerb, out int count)
    {
        if (includeMine || includeHerb)
        {
            List<Entry> list;
            if (dict_.TryGetValue(mapId, out list) && list.Count > 0)
            {
                // With both flags set, the stored list itself is returned and count is its length;
                // with neither flag set the result is null and count is 0.
                if(includeMine && includeHerb)
                {
                    count = list.Count;
                    return list;
                }
                else
                {
                    List<Entry> collectList = new List<Entry>(list.Count);
                    count = collectList.Count;
                    return collectList;
                }

            }
        }
        count = 0;
        return null;
    }
}

// 查询地图间的传送信息
static class MapWarpPointTable
{
    public struct Info
    {
        public readonly int SourMapId;
        public readonly int DestMapId;
        public readonly float X;
        public readonly float Z;
        /// <summary>
        /// -1 means the warp is not tied to a camp; other values go through MapCamp2PlayerCamp
        /// before being compared with the player's camp.
        /// </summary>
        public readonly int camp;
        public readonly int MapObjectConfigID;
        public Info(int sourMapId, int destMapId, float x, float z, int camp = -1,int ID=-1)
        {
            this.SourMapId = sourMapId;
            this.DestMapId = destMapId;
            this.X = x;
            this.Z = z;
            this.camp = camp;
            this.MapObjectConfigID = ID;
        }

        /// <summary>
        /// The default struct has zero map ids, so IsValid is false; its camp is 0, not -1.
        /// </summary>
        public static readonly Info Invalid = new Info();
        public bool IsValid { get { return SourMapId > 0 && DestMapId > 0; } }
    }

    /// <summary>
    /// Breadth-first search record: the map reached and the index in closeList of the node it was
    /// reached from, -1 for the start.
    /// </summary>
    private struct Node
    {
        public readonly int IndexOfPrevNode;
        public readonly int MapId;
        public Node(int indexOfPrevNode, int mapId)
        {
            IndexOfPrevNode = indexOfPrevNode;
            MapId = mapId;
        }
    }

    static readonly Dictionary<int, List<Info>> dict_ = new Dictionary<int, List<Info>>();

    public static void Clear()
    {
        dict_.Clear();
    }

	/// <summary>
	/// 追加地图传送点
	/// </summary>
	/// <param name="sourMapId">来源地图</param>
	/// <param name="destMapId">目标地图</param>
	/// <param name="x">地图X</param>
	/// <param name="z">地图Z</param>
    public static void Add(int sourMapId, int destMapId, float x, float z, int ID)
    {
        // Destinations 2, 3 and 4 are stored with camps 0, 1 and 2; all other destinations get
        // camp -1 and can be used by any camp.
        if (destMapId == 2)
        {
            AddBindCamp(sourMapId, destMapId, x, z, 0,ID);
        }
        else if (destMapId == 3)
        {
            AddBindCamp(sourMapId, destMapId, x, z, 1,ID);
        }
        else if (destMapId == 4)
        {
            AddBindCamp(sourMapId, destMapId, x, z, 2,ID);
        }
        else
        {
            List<Info> list;
            if (!dict_.TryGetValue(sourMapId, out list))
            {
                list = new List<Info>();
                dict_.Add(sourMapId, list);
            }
            list.Add(new Info(sourMapId, destMapId, x, z,-1, ID));
        }
    }

    public static void AddBindCamp(int sourMapId, int destMapId, float x, float z, int camp,int ID)
    {
        List<Info> list;
        if (!dict_.TryGetValue(sourMapId, out list))
        {
            list = new List<Info>();
            dict_.Add(sourMapId, list);
        }
        list.Add(new Info(sourMapId, destMapId, x, z, camp,ID));
    }

    public static IEnumerable<Info> GetAllWarpPoints(int mapId)
    {
        List<Info> list;
        if (dict_.TryGetValue(mapId, out list))
        {
            return list;
        }
        return null;
    }

    public static int GetAllWarpPointsCount(int mapId)
    {
        List<Info> list;
        if (dict_.TryGetValue(mapId, out list))
        {
            // Unknown map ids give 0 here, while GetAllWarpPoints gives null for them.
            return list == null ? 0 : list.Count;
        }
        return 0;
    }

    /// <summary>
    /// camp属性值和地图的相同，防止冲突
    /// </summary>
    public static int MapCamp2PlayerCamp(int camp)
    {
        // Camps 0 to 2 pass through unchanged and any other value becomes 100.
        if (camp == 0 || camp == 1 || camp == 2)
        {
            return camp;
        }

        return 100;
    }

    public static bool FindWarpPoint(int sourMapId, int destMapId, out Info warpInfo)
    {
        // Without a MainPlayer instance, the search uses the MapCamp_A camp.
        int currentCamp =  MainPlayer.Instance!=null? MainPlayer.Instance.Camp:(int)GameConstants.MapCamp.MapCamp_A;

        List<Info> list;
        if (dict_.TryGetValue(sourMapId, out list))
        {
            if (list != null)
            {
                foreach (var info in list)
                {
                    if (info.DestMapId == destMapId)
                    {
                        // A camp-bound warp is skipped unless its converted camp equals the
                        // player's; the first matching warp in insertion order is returned.
                        if (info.camp != -1 && MapCamp2PlayerCamp(info.camp) != currentCamp)
                            continue;

                        warpInfo = info;
                        return true;
                    }
                }
            }
        }
        warpInfo = Info.Invalid;
        return false;
    }

    // 使用广度优先搜索法
    // 寻找传送点路径
    // 存在多种多种路线可以从source到dest的情况，没有验证那条路线更优
    public static Stack<int> FindPath(int sourMapId, int destMapId)
    {
        // Same source and destination gives a stack holding only that map.
        if (sourMapId == destMapId)
        {
            Stack<int> trackList = new Stack<int>(1);
            trackList.Push(destMapId);
            return trackList;
        }

        int currentCamp = MainPlayer.Instance != null ? MainPlayer.Instance.Camp : (int)GameConstants.MapCamp.MapCamp_A;

        // 需要尽量减少内存分配的次数。
        List<Node> closeList = new List<Node>(30);
        // closeList is both the queue and the visited set: processCount walks it in order while
        // new maps are appended at the end.
        closeList.Add(new Node(-1, sourMapId));
        bool Found = false;

        // The loop ends when the destination is found or when no new maps remain; in the second
        // case Found stays false and null is returned.
        for (int processCount = 0; !Found && processCount < closeList.Count; processCount++)
        {
            List<Info> list;
            if (dict_.TryGetValue(closeList[processCount].MapId, out list))
            {
                foreach (var item in list)
                {
                    int mapId = item.DestMapId;
                    // Warps bound to another camp are not followed, so a route can fail for one
                    // camp and succeed for another.
                    if (item.camp != -1 && MapCamp2PlayerCamp(item.camp) != currentCamp)
                        continue;

                    if (mapId == destMapId)
                    {
                        closeList.Add(new Node(processCount, destMapId));
                        Found = true;
                        // 只要找到第一条路径就行了，不追求满足变成最优路线的解
                        break;
                    }
                    else
                    {
                        // 从起点到相应地图的传送点传送，如果地图相同不用重复，但日后可能会有DestMapId不同，但其ID相同的情况，所以这里需要加判断
                        bool existed = false;
                        // Linear scan of the visited maps; a map already queued is not added
                        // again, which stops cycles.
                        foreach (var visited in closeList)
                        {
                            if (visited.MapId == mapId)
                            {
                                existed = true;
                                break;
                            }
                        }

                        if (!existed)
                            closeList.Add(new Node(processCount, mapId));
                    }
                }
            }
        }
        if (Found)
        {
            // Walks back from the destination node through IndexOfPrevNode, pushing each map up to
            // the source. Example: warps 1→5 and 5→7, searching 1→7, give nodes (−1,1), (0,5),
            // (1,7); 7 and then 5 are pushed, so pops yield 5 and then 7. The source itself is not
            // included.
            Stack<int> trackList = new Stack<int>(closeList.Count);
            int i = closeList.Count - 1;
            while (i >= 0)
            {
                Node node = closeList[i];
                if (node.MapId == sourMapId)
                    break;
                trackList.Push(node.MapId);
                i = node.IndexOfPrevNode;
            }
            return trackList.Count > 0 ? trackList : null;
        }
        return null;
    }

    public static void Reset()
    {
    }
}

static class CampMapTable
{
    class CampMapIdImage : IEquatable<CampMapIdImage>
    {

        /// <summary>
        /// Index 0, 1 and 2 hold the A, B and C camp versions of one map; 0 marks an empty slot.
        /// </summary>
        public int[] MapId;
        public CampMapIdImage(int CampA_MapId, int CampB_MapId, int CampC_MapId)
        {
            MapId = new int[3];
            MapId[0] = CampA_MapId;
            MapId[1] = CampB_MapId;
            MapId[2] = CampC_MapId;
        }

        /// <summary>
        /// This is not strict equality: two images match when they share any non-zero map id. With
        /// the probe (5,0,0), any image holding 5 in any slot matches.
        /// </summary>
        public bool Equals(CampMapIdImage image)
        {
            for (var i = 0; i < image.MapId.Length; i++)
            {
                if (image.MapId[i] == 0)
                    continue;
                for(var j = 0; j < MapId.Length; j++)
                {
                    if (MapId[j] == 0)
                        continue;
                    if (image.MapId[i] == MapId[j])
                        return true;
                }
            }
            return false;
        }
    }

    static List<CampMapIdImage> Images_ = new List<CampMapIdImage>();

    public static void Add(int CampA_MapId, int CampB_MapId, int CampC_MapId)
    {
        Images_.Add(new CampMapIdImage(CampA_MapId, CampB_MapId, CampC_MapId));
    }

    public static int SelectCampMapIfItIs(int MapId, int camp)
    {
        // The probe holds only MapId; if MapId is 0 the probe has no non-zero id, nothing matches
        // and 0 is returned.
        CampMapIdImage image = new CampMapIdImage(MapId, 0, 0);
        bool isFind = false;
        int i = 0;
        for (; i < Images_.Count; i++)
        {
            if (Images_[i].Equals(image))
            {
                isFind = true;
                break;
            }
        }
        if (isFind)
        {
            // The camp's enum value is used as the array index; a camp outside the three cases
            // falls through and returns MapId unchanged.
            switch (camp)
            {
                case (int)GameConstants.MapCamp.MapCamp_A:
                    return Images_[i].MapId[(int)GameConstants.MapCamp.MapCamp_A];
                case (int)GameConstants.MapCamp.MapCamp_B:
                    return Images_[i].MapId[(int)GameConstants.MapCamp.MapCamp_B];
                case (int)GameConstants.MapCamp.MapCamp_C:
                    return Images_[i].MapId[(int)GameConstants.MapCamp.MapCamp_C];
            }


        }
        return MapId;
    }

    public static void Clear()
    {
        Images_.Clear();
    }
}


// 查询指定chat_proc_id对应的npc id和位置，聊天功能使用
static class ChatNpcPosTable
{
    struct NpcAndMapAndPos
    {
        public readonly int npcId;
        /// <summary>
        /// A List is a reference, so a copy of this struct taken from the dictionary still adds to
        /// the same stored list.
        /// </summary>
        public readonly List<MapAndPos> pos;

        public NpcAndMapAndPos(int npcId, MapAndPos pos)
        {
            this.npcId = npcId;
            this.pos = new List<MapAndPos>();
            this.pos.Add(pos);
        }

        /// <summary>
        /// Default value: npcId 0 makes IsValid false and pos is null.
        /// </summary>
        public static readonly NpcAndMapAndPos Invalid = new NpcAndMapAndPos();
        public void Add(MapAndPos pos)
        {
            this.pos.Add(pos);
        }
        public bool IsValid { get { return npcId > 0; } }
    }

    static Dictionary<int, NpcAndMapAndPos> chat2Npc_ = new Dictionary<int, NpcAndMapAndPos>();

    public static void Reset(Dictionary<int, PositionTable> roleList)
    {
        // The dictionary is not cleared here, so repeated calls add more positions to chat ids
        // that already exist.
        foreach (var kv in roleList)
        {
            int mapId = kv.Key;
            PositionTable posList = kv.Value;
            posList.ForEach(delegate(int npcId, PositionTable.Pos pos)
            {
                RoleReference role = Global.role_mgr.GetReference(npcId);
                // Only NPC-AI roles with chat settings are indexed.
                if (role != null && role.isNpcAI && role.npc_chat != null)
                {
                    NPCChatConfig[] list = role.npc_chat;
                    for (int i = 0; i < list.Length; i++)
                    {
                        int chat_proc_id = list[i].chat_proc_id;
                        NpcAndMapAndPos npc;
                        if (!chat2Npc_.TryGetValue(chat_proc_id, out npc))
                        {
                            // The first NPC found for a chat id owns it; later NPCs with the same
                            // chat id only add positions, and npcId keeps the first one.
                            npc = new NpcAndMapAndPos(npcId, new MapAndPos(mapId, pos));
                            chat2Npc_.Add(chat_proc_id, npc);
                        }
                        else
                        {
                            // This changes the shared list in place, so the struct does not have
                            // to be written back to the dictionary.
                            npc.pos.Add(new MapAndPos(mapId, pos));
                        }
                    }
                }
            });
        }
    }

    public static bool Get(int chat_proc_id, out int npcId, out MapAndPos pos)
    {
        NpcAndMapAndPos map;
        if (chat2Npc_.TryGetValue(chat_proc_id, out map))
        {
            npcId = map.npcId;

            // Prefers a position on the current map; otherwise the last position added is used.
            for(int i = 0; i < map.pos.Count; i++)
            {
                MapAndPos temppos = map.pos[i];
                if(temppos.MapId == World.currentMapRefid)
                {
                    pos = temppos;
                    return true;
                }
            }
            pos = map.pos[map.pos.Count - 1];
            return true;
        }

        npcId = 0;
        // On a miss, npcId is 0 and pos is the default value.
        pos = new MapAndPos();
        return false;
    }
}

// 副本NPC
static class DungeonNpcTable
{
    static readonly Dictionary<int, List<NpcPosList.Entry>> dict_ = new Dictionary<int, List<NpcPosList.Entry>>();

    public static void Reset(ReferenceManager<MapObjectConfigReference> rm)
    {
        // Rebuilt from scratch, so only Instance-type maps and monster-AI roles from this call
        // remain.
        dict_.Clear();
        rm.ForEach(delegate(MapObjectConfigReference mocr)
        {
            MapReference mapr = Global.mapr_mgr.GetReference(mocr.map);
            if (mapr == null || mapr.Type != GameConstants.MapType.Instance)
                return;

            RoleReference role = Global.role_mgr.GetReference(mocr.refid);
            if (role == null)
                return;

            if (role.isMonsterAI)
            {
                // The position must be exactly three comma-separated parts, "x,y,z"; the first and
                // third numbers become the Vector2's x and y, and the middle value is dropped.
                string[] str = mocr.position.Split(',');
                if (str.Length != 3)
                    return;
                UnityEngine.Vector2 pos;
                if (!float.TryParse(str[0].Trim(), out pos.x))
                    return;

                if (!float.TryParse(str[2].Trim(), out pos.y))
                    return;

                int mapId = mocr.map;
                // The map must also have a positive id; entries that fail any check are skipped
                // without error.
                if (mapId <= 0)
                    return;

                List<NpcPosList.Entry> list;
                if (!dict_.TryGetValue(mapId, out list))
                {
                    list = new List<NpcPosList.Entry>();
                    dict_.Add(mapId, list);
                }
                list.Add(new NpcPosList.Entry(role, pos));
            }
        });
    }

    public static IEnumerable<NpcPosList.Entry> Get(int mapId)
    {
        List<NpcPosList.Entry> enties;
        if (dict_.TryGetValue(mapId, out enties))
        {
            // Unknown maps give null, not an empty sequence.
            return enties;
        }
        return null;
    }
}
