/// <summary>
/// The JSON configs of the Misc table. Each property is named after the Misc row (Name column)
/// whose object_json fills it when the Misc table loads (MiscReferenceManager.OnAfterReload); a
/// config whose row is absent stays null.
/// </summary>
public class GameConfig
{
    public ActiveOptionConfig active { get; set; }
    public ClientConstString client_strings { get; set; }
    public TLCostAmountArrayConfig cost_amount { get; set; }
    public CountryConfig country { get; set; }
    public EmperorConfig emperor_config { get; set; }
    public EquipQualityLevelUpCostConfig equip_quality { get; set; }
    public EquipRandomPropertyCostConfig equip_random_cost { get; set; }
    public EquipRecastGetConfig equip_recast_get { get; set; }
    public EquipQualityAffect equip_quality_affect { get; set; }
    public FightValueParamConfig fight_value_config { get; set; }
    public MilitaryOrderConfig military_order_config { get; set; }
    public MoneyTreeConfig money_tree { get; set; }
    public PalaceTreasureConfig palace_treasure_config { get; set; }
    public QuickBuyGrids quick_buygrids_config { get; set; }
    public SkyBookConfigProperty sky_book_config { get; set; }
    /// <summary>
    /// Formula.SoulLevelup reads soul_factor from here, using the soul's Quality as the index and
    /// entry 0 when Quality is out of range. If this config is null or its array is empty, the
    /// factor is 0 and every level returns the soul row's own stats. For example, factor 500 at
    /// level 3 gives rate 10000 + 2*500 = 11000, so max_hp 200 becomes 220.
    /// </summary>
    public SoulLevelUpFactorConfig soullevelup_config { get; set; }
    public StarSoulCostConfig star_soul_cost { get; set; }
    public StoryDungeonConfig story_dungeon { get; set; }
    public SignManager sign_manager { get; set; }
    public OpenServerGiftConfig open_server_gift { get; set; }
    public GroupQuestConfig group_quest_config { get; set; }
    /// <summary>
    /// GlobalFun.getHiddenChangedPrompt reads attrs from here. A null config, null attrs or an
    /// index outside attrs gives an empty prompt. QualityLevel is clamped to pick the color text,
    /// so 1 or less shows green and 5 or more all orange. Percent is divided by 100 as an integer,
    /// so 1550 shows as 15.
    /// </summary>
    public HiddenAttrConfig hidden_attr_config { get; set; }
    public HpBottleConfig hp_bottle { get; set; }
    public KingDefenceConfig king_defence { get; set; }
    public OfflineExpConfig offlineExp_config { get; set; }
    public ProvenderConfig provender { get; set; }
    public SoulTempleConfig soul_temple { get; set; }
    public VipCardsConfig vip_cards_config { get; set; }
    public WorldBossConfig world_boss { get; set; }
    // Configs read only through their Misc*Proxy (MiscHelper hands each one on by type).
    public PayConfig pay_config { get; set; }
    public VipConfig vip_config { get; set; }
    public QuestionConfig question_config { get; set; }
    public GroupTreeConfig group_tree { get; set; }
    public TLVipLvUpArrayConfig vip_tl_award { get; set; }
    public WarlordsConfig warlords { get; set; }
    public BoatArrowConfig boat_arrow { get; set; }
    public RidingAloneConfig riding_alone { get; set; }
    public OnlineArenaConfig online_arena { get; set; }
    public OfflineArenaConfig offline_arena { get; set; }
    public GroupDungeonConfig group_dungeon { get; set; }
    public GroupTerritoryConfig group_territory { get; set; }
    public MazeConfig maze { get; set; }
    public DungeonTypeConfig dungeon_type { get; set; }
}
