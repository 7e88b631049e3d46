/// <summary>
/// 与服务器同步 - 军团副本配置 (Misc row group_dungeon).
/// </summary>
public class MiscGroupDungeonPorxy : MiscProxyT<GroupDungeonConfig>
{
    /// <summary>
    /// Null until MiscHelper.Init passes a GroupDungeonConfig to SetConfig; it is static, so every
    /// instance shares it.
    /// </summary>
    public static GroupDungeonConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (GroupDungeonConfig)obj;
    }

    public static int GetGatherItemCount()
    {
        // Zero before the config arrives or when it has no GatItems.
        return (config != null && config.GatItems != null) ? config.GatItems.Length : 0;
    }
}
