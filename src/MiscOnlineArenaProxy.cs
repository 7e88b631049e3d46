/// <summary>
/// 与服务器同步 - 战场配置 (Misc row online_arena).
/// </summary>
public class MiscOnlineArenaProxy : MiscProxyT<OnlineArenaConfig>
{
    public static OnlineArenaConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (OnlineArenaConfig)obj;
    }

    /// <summary>
    /// Seconds between two matchings; at least 1 so callers may take the remainder by it.
    /// </summary>
    public static int GetMatchInterval()
    {
        return (config != null && config.MatchInterval > 0) ? config.MatchInterval : 1;
    }

    public static bool IsMatchMap(int mapId)
    {
        return config != null && config.MatchMapID > 0 && config.MatchMapID == mapId;
    }
}
