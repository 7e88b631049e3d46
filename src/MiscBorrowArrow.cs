/// <summary>
/// 与服务器同步 - 草船借箭配置 (Misc row boat_arrow).
/// </summary>
public class MiscBorrowArrow : MiscProxyT<BoatArrowConfig>
{
    public static BoatArrowConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (BoatArrowConfig)obj;
    }
}
