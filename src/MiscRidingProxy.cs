/// <summary>
/// 与服务器同步 - 单骑救主配置 (Misc row riding_alone): per mode (0 easy, 1 hard, 2 nightmare)
/// the dungeon of each floor and the free entries.
/// </summary>
public class MiscRidingProxy : MiscProxyT<RidingAloneConfig>
{
    public static RidingAloneConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (RidingAloneConfig)obj;
    }

    static RidingAloneSchema GetSchema(int mode)
    {
        if (config == null || config.schemas == null || mode < 0 || mode >= config.schemas.Length)
            return null;
        return config.schemas[mode];
    }

    /// <summary>
    /// Map id of the first floor of the mode; 0 when unknown.
    /// </summary>
    public static int GetFirstLevelDungeon(int mode)
    {
        RidingAloneSchema schema = GetSchema(mode);
        return (schema != null && schema.levels != null && schema.levels.Length > 0) ? schema.levels[0] : 0;
    }

    public static int GetFreeEnterCount(int mode)
    {
        RidingAloneSchema schema = GetSchema(mode);
        return schema != null ? schema.free_enter_count : 0;
    }
}
