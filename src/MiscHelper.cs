/// <summary>
/// Hands a config object read from the Misc table to the proxy whose MiscProxyT&lt;T&gt; has T equal
/// to the object's type; a config with no proxy is only kept in Global.config.
/// </summary>
public static class MiscHelper
{
    public static void Init(object cfg)
    {
        if (cfg is StoryDungeonConfig) new MiscStoryProxy().SetConfig(cfg);
        else if (cfg is QuestionConfig) new MiscQuestionConfProxy().SetConfig(cfg);
        else if (cfg is PayConfig) new MiscPayConfig().SetConfig(cfg);
        else if (cfg is KingDefenceConfig) new MiscKingDefenceProxy().SetConfig(cfg);
        else if (cfg is VipConfig) new MiscVipConfProxy().SetConfig(cfg);
        else if (cfg is TLVipLvUpArrayConfig) new MiscVipTLAwardConfig().SetConfig(cfg);
        else if (cfg is RidingAloneConfig) new MiscRidingProxy().SetConfig(cfg);
        else if (cfg is MazeConfig) new MiscMazeProxy().SetConfig(cfg);
        else if (cfg is WarlordsConfig) new MiscWarlords().SetConfig(cfg);
        else if (cfg is BoatArrowConfig) new MiscBorrowArrow().SetConfig(cfg);
        else if (cfg is DungeonTypeConfig) new MiscDungeon().SetConfig(cfg);
        else if (cfg is GroupTerritoryConfig) new MiscGroupTerritoryPorxy().SetConfig(cfg);
        else if (cfg is OfflineArenaConfig) new MiscOfflineArenaProxy().SetConfig(cfg);
        else if (cfg is GroupTreeConfig) new MiscGroupTreePorxy().SetConfig(cfg);
        else if (cfg is GroupDungeonConfig) new MiscGroupDungeonPorxy().SetConfig(cfg);
        else if (cfg is OnlineArenaConfig) new MiscOnlineArenaProxy().SetConfig(cfg);
    }
}
