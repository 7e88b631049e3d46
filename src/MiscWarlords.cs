/// <summary>
/// 与服务器同步 - 群雄逐鹿配置 (Misc row warlords). The level brackets of LvMap also index the
/// rank and final reward lists.
/// </summary>
public class MiscWarlords : MiscProxyT<WarlordsConfig>
{
    public static WarlordsConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (WarlordsConfig)obj;
    }

    /// <summary>
    /// The highest bracket whose Level the player's level is above; 0 when none is.
    /// </summary>
    public static int GetIndexByLevel(int level)
    {
        int index = 0;
        if (config != null && config.LvMap != null)
        {
            for (int i = 0; i < config.LvMap.Length; ++i)
            {
                if (level > config.LvMap[i].Level)
                    index = i;
            }
        }
        return index;
    }

    /// <summary>
    /// The bracket whose maps hold mapId; -1 when none does.
    /// </summary>
    public static int GetIndexByMapId(int mapId)
    {
        if (config != null && config.LvMap != null)
        {
            for (int i = 0; i < config.LvMap.Length; ++i)
            {
                if (config.LvMap[i].MapID != null && System.Array.IndexOf(config.LvMap[i].MapID, mapId) >= 0)
                    return i;
            }
        }
        return -1;
    }

    static void Read(WarlordsAwardConfig[] award, out int money, out int exp, out int honour)
    {
        money = exp = honour = 0;
        if (award == null || award.Length == 0 || award[0] == null)
            return;
        money = award[0].Money;
        exp = award[0].Exp;
        honour = award[0].Honour;
    }

    /// <summary>
    /// Reward of a battle result (1 win, 2 loss, 3 draw) on the map's bracket; zeros when none.
    /// </summary>
    public static void GetAward(int mapId, int result, out int money, out int exp, out int honour)
    {
        money = exp = honour = 0;
        int index = GetIndexByMapId(mapId);
        if (index < 0 || config.Final == null || index >= config.Final.Length || config.Final[index] == null || config.Final[index].Awards == null)
            return;
        foreach (WarlordsFinalResultConfig r in config.Final[index].Awards)
        {
            if (r != null && r.Result == result)
            {
                Read(r.Award, out money, out exp, out honour);
                return;
            }
        }
    }

    /// <summary>
    /// Reward of a rank on the map's bracket (ranges are [MinRank, MaxRank)); zeros when none.
    /// </summary>
    public static void GetRankAward(int mapId, int rank, out int money, out int exp, out int honour)
    {
        money = exp = honour = 0;
        int index = GetIndexByMapId(mapId);
        if (index < 0 || config.RankLists == null || index >= config.RankLists.Length || config.RankLists[index] == null || config.RankLists[index].RankList == null)
            return;
        foreach (WarlordsRankConfig r in config.RankLists[index].RankList)
        {
            if (r != null && rank >= r.MinRank && rank < r.MaxRank)
            {
                Read(r.Award, out money, out exp, out honour);
                return;
            }
        }
    }

    /// <summary>
    /// A combo is announced when its count modulo Mod equals Weight for one of the notices.
    /// </summary>
    public static bool IsComboNeedPrompt(int comboCount)
    {
        if (config == null || config.ComboNotice == null)
            return false;
        foreach (WarlordsComboNoticeConfig n in config.ComboNotice)
        {
            if (n != null && n.Mod > 0 && comboCount % n.Mod == n.Weight)
                return true;
        }
        return false;
    }
}
