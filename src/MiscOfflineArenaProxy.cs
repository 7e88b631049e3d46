/// <summary>
/// 与服务器同步 - 离线竞技场配置 (Misc row offline_arena).
/// </summary>
public class MiscOfflineArenaProxy : MiscProxyT<OfflineArenaConfig>
{
    public static OfflineArenaConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (OfflineArenaConfig)obj;
    }
}
