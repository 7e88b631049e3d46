/// <summary>
/// One row of the map table (res/resource/Map.txt). FileName is the level loaded for the map; Type
/// is a MapFileTypes value; Width and Height are the map size in world units used by the radar and
/// the world map. MapPos lists named points of the map (type 2: the entry point).
/// </summary>
public class MapReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("地图名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("场景文件,100")] public string FileName;
    [Editor("地图类型,60", "MapFileTypes")] public int Type;
    [Editor("阵营,40")] public int Camp;
    [Editor("宽,40")] public int Width;
    [Editor("高,40")] public int Height;
    [Editor("雷达图,100")] public string RadarFilename;
    [Editor("地图图片,100")] public string SceneMapFilename;
    [Editor("复活消耗,60")] public int ReliveCost;
    [Editor("复活倒计时,60")] public int ReliveCountDown;
    [Editor("进入等级,60")] public int NeedLevelMin;
    [Editor("推荐等级,60")] public int RecommendLevel;
    [Editor("人数上限,60")] public int MaxPlayer;
    [Editor("军令消耗,60")] public int MilitaryOrderPay;
    [Editor("免费次数,60")] public int FreeEnterCount;
    [Editor("付费次数,60")] public int PayEnterCount;
    [Editor("掉落展示,80")] public DropTableConfig[] DropItem;
    [Editor("通关奖励,80")] public DropTableConfig[] DropAward;
    [Editor("翻牌奖励,80")] public DropTableConfig[] CardAward;
    [Editor("完成条件,150")] public string CompleteCondition1;
    [Editor("地图坐标点,80")] public MapPosConfig[] MapPos;

    /// <summary>
    /// The first point of the given type; a zero point when the map has none.
    /// </summary>
    public MapPosConfig GetMapPos(int type)
    {
        if (MapPos != null)
        {
            for (int i = 0; i < MapPos.Length; ++i)
            {
                if (MapPos[i].type == type)
                    return MapPos[i];
            }
        }
        return new MapPosConfig();
    }
}
