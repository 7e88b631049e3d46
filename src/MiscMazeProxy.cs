/// <summary>
/// 与服务器同步 - 迷宫配置 (Misc row maze).
/// </summary>
public class MiscMazeProxy : MiscProxyT<MazeConfig>
{
    public static MazeConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (MazeConfig)obj;
    }
}
