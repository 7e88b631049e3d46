/// <summary>
/// 与服务器同步 - 军团领地战配置 (Misc row group_territory).
/// </summary>
public class MiscGroupTerritoryPorxy : MiscProxyT<GroupTerritoryConfig>
{
    public static GroupTerritoryConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (GroupTerritoryConfig)obj;
    }

    /// <summary>
    /// The reward of a rank (0: taking part) for the player's level: the entry of that rank with the
    /// highest Level not above it. Zeros and no items when there is none.
    /// </summary>
    public static void GetAwardByRank(int rank, int level, out int money, out int exp, out int goldmoney, out ItemsConfig[] items)
    {
        money = exp = goldmoney = 0;
        items = null;
        if (config == null || config.RankAward == null)
            return;
        GroupTerritoryRankAwardConfig best = null;
        foreach (GroupTerritoryRankAwardConfig a in config.RankAward)
        {
            if (a != null && a.Rank == rank && a.Level <= level && (best == null || a.Level > best.Level))
                best = a;
        }
        if (best == null)
            return;
        money = best.Money;
        exp = best.Exp;
        goldmoney = best.GoldMoney;
        items = best.Items;
    }
}
