/// <summary>
/// 与服务器同步 - 守卫君王配置 (Misc row king_defence).
/// </summary>
public class MiscKingDefenceProxy : MiscProxyT<KingDefenceConfig>
{
    public static KingDefenceConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (KingDefenceConfig)obj;
    }
}
