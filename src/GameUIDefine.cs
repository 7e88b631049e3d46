/*
 * Gives each game window a unique integer id through public constants and tags each constant with
 * a UIDefine attribute carrying two strings and two numbers. A static constructor scans the
 * class's public fields by reflection, copies the Name, ZAxis and Depth of each tagged constant
 * into a private dictionary keyed by the constant's value, and rejects any id that appears twice.
 * GetUIName and GetUIZAxis answer lookups from that dictionary. Callers pass an id constant such
 * as VIP_UI and get back the registered values, or a fallback when the id was never tagged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/**
 *  新添加的UI 请严格按照Depth 和 ZAxis的规定来分配 避免UI错配
 *  Depth 从上到下， ZAxis 从左往右
 *  ZAxis !isInt && ZAxis % 10 != 0 是 预留的位置
 * */

public class GameUIDefine
{
    /// <summary>
    /// 主界面
    /// </summary>
    [UIDefine("Mianface", "主界面", 0, 1)]
    public const int MAIN_FACE = 0;

    /// <summary>
    /// 游戏底部功能ui
    /// </summary>
    [UIDefine("FuncUI", "底部功能面板", 200, 0)]
    public const int FUNC_UI = 1;

    /// <summary>
    /// 显示玩家状态面板
    /// </summary>
    [UIDefine("MianPlayerProperty", "主角面板", 400, 2)]
    //主角面板
    public const int MAIN_PLAYER_PROPERTY = 2;

    /// <summary>
    /// 任务面板
    /// </summary>
    [UIDefine("taskmianface","任务面板",600,2)]
    public const int TASK_MAIN_FACE = 3;

    /// <summary>
    /// 技能面板
    /// </summary>
    [UIDefine("skill", "技能面板", 800, 2)]
    public const int SKILL = 4;

    /// <summary>
    /// 社交面板
    /// </summary>
    [UIDefine("InterActive", "社交面板", 1000, 2)]
    public const int INTER_ACTIVE = 5;

    /// <summary>
    /// 战魂面板
    /// </summary>
    [UIDefine("Soul", "战魂面板", 1200, 2)]
    public const int SOUL = 6;

    /// <summary>
    /// 仓库面板
    /// </summary>
    [UIDefine("StoreHouse", "仓库面板", 1400, 2)]
    public const int STORE_HOUSE = 7;

    /// <summary>
    /// 游戏公告面板
    /// </summary>
    [UIDefine("GameMessge", "公告面板", 1600, 100)]
    public const int GAME_MESSAGE = 8;

    /// <summary>
    /// Ids are stored as whatever value each tagged constant holds, so the registry does not depend
    /// on declaration order or on ids running without gaps. Only a repeated value is rejected.
    /// </summary>
    [UIDefine("Chat", "聊天面板", 1800, 3)]
    public const int CHAT = 9;

    /// <summary>
    /// ELITE_DUNGEON and TEAM_VIEW further down carry the same pair of attribute numbers (2000, 3).
    /// The static constructor checks only constant values for clashes, never these numbers.
    /// </summary>
    [UIDefine("EliteDumplicate", "精英副本面板", 2000, 3)]
    public const int ELITE_DUNGEON = 10;

    [UIDefine("storyDumplicate", "剧情副本面板", 2200, 3)]
    public const int STORY_DUNGEON = 11;

    /// <summary>
    /// 装备强化
    /// </summary>
    [UIDefine("EquipEnchanceMain", " 装备强化面板", 2400, 2)]
    public const int EQUIP_ENCHANGE_MAIN = 12;
    [UIDefine("npcQuest", "Npc对话面板", 2600, 2)] 
    public const int NPC_QUEST = 13;
    /// <summary>
    /// COMMON_MSG_BOX, MODAL_DLG_1 and MODAL_DLG_2 share the fourth attribute number 99, while
    /// their third numbers differ.
    /// </summary>
    [UIDefine("CommonMsgBox", "模态对话框", 2800, 99)]
    public const int COMMON_MSG_BOX = 14;

    [UIDefine("Reward", "副本奖励", 3200, 2)]
    public const int DUNGEON_REWARD = 16;
    [UIDefine("FindPlayerForRelation", "查找好友", 3400, 2)]
    public const int FIND_PLAYER_FOR_RELATION = 17;

    [UIDefine("ItemTip", "物品Tips", 3600, 4)]
    public const int ITEM_TIP = 18;
    //装备tips界面
    [UIDefine("EquipTip", "装备Tips", 3800, 4)]
    public const int EQUIP_TIP = 19;
    //装备比较tips界面
    [UIDefine("CompareEquipTip", "装备对比Tips", 4000, 4)]
    public const int COMPARE_EQUIP_TIP = 20;
    [UIDefine("SkillTips", "技能Tips", 4200, 4)]
    public const int SKILL_TIP = 21;
    [UIDefine("ModalDlg1", "模态框1", 4400, 99)]
    public const int MODAL_DLG_1 = 22;
    [UIDefine("ModalDlg2", "模态框2", 4600, 99)]
    public const int MODAL_DLG_2 = 23;
    //阵营选择界面
    [UIDefine("camp", "阵营选择界面", 4800, 2)]
    public const int CAMP = 24;

    //副本退出面板
    [UIDefine("EliteDungeonResult", "精英副本奖励", 5000, 2)]
    public const int ELIT_DUNGEON_RESULT = 25;

    [UIDefine("RidingAlone", "千里走单骑", 5200, 2)] 
    public const int RIDING_ALONE = 26;

    /// <summary>
    /// LOOK_PLAYER_PROPERTY, HPBOTTLE and WORLDMAP all carry 5400 and 2. Any lookup through
    /// GetUIZAxis therefore returns identical values for these three ids.
    /// </summary>
    [UIDefine("LookPlayerProperty", "查看其他玩家属性", 5400, 2)]
    public const int LOOK_PLAYER_PROPERTY = 27;
    //血瓶
    [UIDefine("bloodBottle", "血瓶", 5400, 2)]
    public const int HPBOTTLE = 28;

    [UIDefine("WorldMap", "世界地图", 5400, 2)]
    public const int WORLDMAP = 29;

    //复活对话框
    [UIDefine("ReliveDialog", "复活对话框", 5600, 2)]
    public const int RELIVE_DIALOG_TYPE = 30;

    //活动报名
    [UIDefine("ActivityFace", "活动面板", 5800, 2)]
    public const int ACTIVITIFACE = 31;

    /// <summary>
    /// The number pair (5800, 2) repeats across ACTIVITIFACE, ACTIVITYSIGN, CHARTS, SHOP and
    /// SETTING. Repeats like this raise no error, because uniqueness is enforced on the constant
    /// value alone.
    /// </summary>
    [UIDefine("ActivitySign", "登陆活动", 5800, 2)]
    public const int ACTIVITYSIGN = 32; 

    [UIDefine("chartsUI", "排行榜", 5800, 2)]
    public const int CHARTS = 33;
    //组队界面
    [UIDefine("TeamView", "组队界面", 2000, 3)]
    public const int TEAM_VIEW = 34;

    [UIDefine("Shop", "商城", 5800, 2)]
    public const int SHOP = 35;

    /// <summary>
    /// 游戏设置面板
    /// </summary>

    [UIDefine("SettingUI", "游戏设置", 5800, 2)]
    public const int SETTING = 36;

    [UIDefine("Battlefield", "沙场点兵面板", 6000, 3)] 
    public const int BATTLEFIELD = 37;
    [UIDefine("BattleFieldResult", "沙场点兵奖励", 6200, 2)]
    public const int BATTLEFIELD_RESULT = 38;

    [UIDefine("KingDefenceShop", "汉帝守卫商店面板", 6400, 3)]
    public const int KING_DEFENCE_SHOP = 39;

    /// <summary>
    /// 离线竞技场界面
    /// </summary>
    [UIDefine("OfflineArena", "离线竞技场界面", 6600, 3)]
    public const int OFFLINE_ARENA_VIEW = 40;

    /// <summary>
    /// The attribute's second string is identical to OFFLINE_ARENA_VIEW's. Identical strings are
    /// accepted, since only the constant value must differ.
    /// </summary>
    [UIDefine("OfflineArenaRank", "离线竞技场界面", 6800, 2)]
    public const int OFFLINE_ARENA_RANK_VIEW = 41;

    [UIDefine("MAZEUI", "迷宫寻宝", 7000, 2)]
    public const int MAZEUI = 42;

    [UIDefine("WorldBossChartsUI", "世界boss战绩排行榜面板", 7200, 2)]
    public const int WORLD_BOSS_CHARTS_UI = 43;

    [UIDefine("NoviceGuide", "新手引导", 7400, 2)]
    public const int NOVICEGUIDE_UI = 44;

    [UIDefine("VIP", "VIP面板", 7600, 2)]
    public const int VIP_UI = 45;

    [UIDefine("OnLineHook", "在线挂机面板", 7800, 2)]
    public const int ONLINE_HOOK_UI = 46;

    [UIDefine("LittleAssistant", "小助手面板", 8000, 2)]
    public const int LITTLEASSISTANT_UI = 47;

    [UIDefine("Group", "帮会", 8200, 2)]
    public const int GROUP_VIEW = 48;

    [UIDefine("Creategroup", "创建帮会", 8400, 2)]
    public const int CREATEGROUP_VIEW = 49;

    [UIDefine("GroupContribute", "帮会捐献", 8600, 2)]
    public const int GROUP_CONTRIOBUTION = 50;

    [UIDefine("GroupOprateMember", "帮会成员操作", 8800, 4)]
    public const int GROUP_OPERATE_MEMBER = 51;

    [UIDefine("LogWindow", "日志窗口", 9000, 2)]
    public const int LOG_WINDOW = 52;

    [UIDefine("CampOperatorUI", "国家主界面", 9200, 2)]
    public const int CAMP_OPERATOR_UI = 53;

    [UIDefine("CampVoteUI", "国王竞选", 9400, 2)]
    public const int CAMP_VOTE_UI = 54;

    [UIDefine("CampVoterUI", "国家选民面板", 9600, 2)]
    public const int CAMP_VOTER_UI = 55;

    [UIDefine("CampIntroduceUI", "国家官职说明", 9800, 2)]
    public const int CAMP_INTRODUCE_UI = 56;

	[UIDefine("CompoundUI", "装备合成", 10000, 2)]
    public const int PRODUCT_COMPOUND_UI = 57;

    [UIDefine("SealedBook", "天书系统界面", 10200, 2)]
    public const int SEALE_BOOK_UI = 58;

    [UIDefine("QuestionUI", "答题活动", 10400, 2)]
    public const int QUESTION_UI = 59;

    [UIDefine("ActivitysUI", "每日活动", 10600, 2)]
    public const int ACTIVITYS_UI = 60;

    [UIDefine("BossSelect", "Boss选择", 10800, 2)]
	public const int BOSS_SELECT_UI = 61;

	[UIDefine("EmperorTaskUI", "皇榜任务", 11000, 2)]
    public const int EMPEROR_TASK_UI = 62;

    [UIDefine("SlideBottleUI", "皇宫夺宝", 11200, 2)]
    public const int SLIDE_GEM_BOTTLE = 63;

    [UIDefine("HeroFight", "群雄逐鹿", 11400, 2)]
    public const int HERO_FIGHT_UI = 64;

    [UIDefine("WarlordRank", "群雄逐鹿排行榜", 11600, 4)]
    public const int WARLORD_RANK_UI = 65;

    [UIDefine("WarlordAward", "群雄逐鹿奖励", 11800, 4)]
    public const int WARLORD_AWARD_UI = 66;

    [UIDefine("GroupPray", "帮会祈福", 12000, 4)]
    public const int GROUP_PRAY = 67;

    [UIDefine("MoneyTree", "摇钱树", 12200, 4)]
    public const int MONEY_TREE = 68;

    [UIDefine("OffLineExp", "离线经验", 12400, 4)]
    public const int OFF_LINE_EXP = 69;

    [UIDefine("GroupGodFeteUI", "帮会祭神", 12600, 2)]
    public const int GROUP_FETE_UI = 70;

    /// <summary>
    /// 战魂殿
    /// </summary>
    [UIDefine("SoulFactoryUI", "战魂殿", 12800, 2)]
    public const int SOUL_FACTORY_UI = 71;

    [UIDefine("HotActivity", "热门活动", 13000, 2)]
    public const int HOT_ACTIVITY = 72;

    [UIDefine("ServerOpenGiftUI", "开服7日活动", 13200, 2)]
    public const int SERVER_OPEN_GIFT = 73;

    [UIDefine("EscortForageUI", "押运粮草", 13400, 2)]
    public const int ESCORT_FORAGE_UI = 74;

    [UIDefine("EscortInterceptMsgUI", "押运粮草拦截消息显示窗口", 13600, 2)]
    public const int ESCORT_INTERCEP_MSG_UI = 75;

    [UIDefine("GroupTreeUI", "帮会神树", 13800, 2)]
    public const int GROUP_TREE_UI = 76;

    /// <summary>
    /// The fourth number here, 10, differs from the 2 to 4 used by neighbouring panels. The
    /// registry copies it unchanged.
    /// </summary>
    [UIDefine("CursorUI", "图标拖拽", 14000, 10)]
    public const int UICURSOR = 77;

    [UIDefine("FuncOpenSystemUI", "新功能开放", 14200, 100)]
    public const int FUNCOPENSYSTEM = 78;

    [UIDefine("MainfaceChat", "主界面聊天窗口", 14400, 50)]
    public const int MAIN_FACE_CHAT = 79;

    [UIDefine("GameCompensation", "游戏补偿", 14600, 50)]
    public const int GAME_COMPENSATION = 80;

    [UIDefine("GroupTerritoryRank", "帮会领地战排行榜", 14800, 4)]
    public const int GROUP_TERRITORY_RANK_UI = 81;

    [UIDefine("TerritoryResult", "帮会领地战奖励", 15000, 4)]
    public const int GROUP_TERRITORY_RESULT = 82;

    [UIDefine("HotTLGiftUI", "热门活动-限时礼包", 15200, 2)]
    public const int HOT_TLGIFT_UI = 83;

    [UIDefine("HotTLMutiplyUI", "热门活动-限时多倍", 15400, 2)]
    public const int HOT_TLMUTIPLY_UI = 84;

    [UIDefine("HotTLUpLevel40UI", "热门活动-限时冲级40", 15600, 2)]
    public const int HOT_TLUPLEVEL40_UI = 85;

    [UIDefine("HotTLUpLevel60UI", "热门活动-限时冲级60", 15800, 2)]
    public const int HOT_TLUPLEVEL60_UI = 86;

    //限时战斗力
    [UIDefine("HotTLFightValueUI", "热门活动-限时战斗力", 16000, 2)]
    public const int HOT_TLFIGHTVALUE_UI = 87;

    //限时商城折扣
    [UIDefine("HotTLIbDiscountUI", "热门活动-限时商场折扣", 16200, 2)]
    public const int HOT_TLIBDISCOUNT_UI = 88;

    //限时商场限量
    [UIDefine("HotTLIbLimitedUI", "热门活动-限时商场限量", 16400, 2)]
    public const int HOT_TLIBLIMITED_UI = 89;

    //限时冲级达人
    [UIDefine("HotTLLevelRankUI", "热门活动-限时冲级达人", 16600, 2)]
    public const int HOT_TLLEVELRANK_UI = 90;

    //关注三国战神
    [UIDefine("HotTLFollowUsUI", "热门活动-关注三国战神", 16800, 2)]
    public const int HOT_TLFOLLOWUS_UI = 91;

    //BUG建议
    [UIDefine("HotTLFeedbackUI", "热门活动-BUG/建议狙击地", 17000, 2)]
    public const int HOT_TLFEEDBACK_UI = 92;

    //每日元宝
    [UIDefine("HotDailyAmountUI", "热门活动-每日元宝", 17200, 2)]
    public const int HOT_DAILYAMOUNT_UI = 93;

    //5星评论
    [UIDefine("HotTLDiscussUI", "热门活动-5星评论送好礼", 17400, 2)]
    public const int HOT_TLDISCUSS_UI = 94;

    //最强帮会
    [UIDefine("HotTLNBGroupUI", "热门活动-血拼最强帮会", 17600, 2)]
    public const int HOT_TLNBGROUP_UI = 95;

    /// <summary>
    /// 充值面板
    /// </summary>
    [UIDefine("Recharge", "充值面板", 17800, 3)]
    public const int RECHARGE_UI = 96;

    /// <summary>
    /// 占星面板
    /// </summary>
    [UIDefine("Astrology", "占星界面", 18000, 2)]
    public const int ASTROLOGY_UI = 97;

    /// <summary>
    /// 天书界面
    /// </summary>
    [UIDefine("SkyBook", "天书界面", 18200,2)]
    public const int SKY_BOOK_UI = 98;

    [UIDefine("ActivityDegreeUI", "活跃度界面", 18400, 2)]
    public const int ACTIVITY_DEGREE_UI = 99;

    [UIDefine("ActivitySignIn", "签到界面", 18600, 2)]
    public const int ACTIVITY_SIGN_IN = 100;

    [UIDefine("ActivityLevelGift", "等级礼包界面", 18800, 2)]
    public const int ACTIVITY_LEVEL_GIFT = 101;

    [UIDefine("ActivityGiftKey", "礼包卡界面", 19000, 2)]
    public const int ACTIVITY_GIFT_KEY = 102;

    [UIDefine("FirstPayUI", "首充界面", 19200, 2)]
    public const int FIRST_PAY_UI = 103;

    
    /// <summary>
    /// 消费界面
    /// </summary>
    [UIDefine("ConsumeAward", "消费面板", 19400, 3)]
    public const int CONSUME_UI = 104;

    /// <summary>
    /// 在线送礼界面
    /// </summary>
    [UIDefine("OnlineGiftUI", "在线送礼界面", 19600, 3)]
    public const int ONLINE_GIFT_UI = 105;

    [UIDefine("HotSoulLevelUpUI", "热门活动-战魂冲级", 19800, 3)]
    public const int HOT_SOUL_LEVELUP_UI = 106;

    [UIDefine("GroupTerritoryRule", "帮会领地战规则", 20000, 3)]
    public const int GROUP_TERRITORY_RULE_UI = 107;
    
    /// <summary>
    /// 国家界面
    /// </summary>
    [UIDefine("CountryUI", "国家界面", 20200, 3)]
    public const int COUNTRY_UI = 108;

    [UIDefine("ConsumeIngotAward", "充值返利界面", 20400, 3)]
    public const int CONSUME_INGOT_AWARD = 109;

    [UIDefine("VIPTLAward", "vip返利界面", 20600, 2)]
    public const int VIP_UP_TL_AWARD_UI = 110;

    /// <summary>
    /// Holds the per-id values that the lookups return. Because it is a struct, TryGetValue hands
    /// each caller its own copy, so a caller cannot alter the stored entry through it.
    /// </summary>
    struct UIValue
    {
        public string Name;
        public int ZAxis;
        public int Depth;
    }

    /// <summary>
    /// Filled once by the static constructor and only read afterwards. Keys are the constant
    /// values, for example 45 for VIP_UI.
    /// </summary>
    private static readonly Dictionary<int, UIValue> ui2value = new Dictionary<int, UIValue>();

    /// <summary>
    /// Constants are inlined by the compiler, so reading VIP_UI alone does not run this
    /// constructor; the first call to GetUIName or GetUIZAxis does. An exception thrown here
    /// surfaces to that caller as TypeInitializationException, and the type stays unusable for the
    /// rest of the process.
    /// </summary>
    static GameUIDefine()
    {
        Type t = typeof(GameUIDefine);
        // GetFields without binding flags returns public static and instance fields. Public
        // constants come back as static literal fields, while the private dictionary is not
        // included.
        FieldInfo[] fs = t.GetFields();
        foreach (FieldInfo f in fs)
        {
            // Fields without a UIDefine attribute are skipped, so only tagged constants become
            // registered ids.
            UIDefineAttribute attr = Attribute.GetCustomAttribute(f, typeof(UIDefineAttribute)) as UIDefineAttribute;
            if (attr == null)
            {
                continue;
            }
            // Constants are static, hence the null target. The cast unboxes the value and would
            // throw if a tagged field were not an int.
            int ui = (int)f.GetValue(null);
            // Two tagged constants with the same value, such as two fields both set to 45, stop
            // the class from initialising rather than one entry silently overwriting the other.
            // The message names the repeated id.
            if (ui2value.ContainsKey(ui))
            {
                throw new Exception("Double UI id " + ui);
            }
            UIValue value = new UIValue();
            value.Name = attr.Name;
            value.ZAxis = attr.ZAxis;
            value.Depth = attr.Depth;
            ui2value.Add(ui, value);
        }
    }

    /// <summary>
    /// Returns the stored Name for the id, or an empty string when no tagged constant has that
    /// value, for example GetUIName(999).
    /// </summary>
    public static string GetUIName(int ui)
    {
        UIValue value;
        if (ui2value.TryGetValue(ui, out value))
        {
            return value.Name;
        }
        return "";
    }

    /// <summary>
    /// Returns the registered ZAxis and passes Depth out. For an unregistered id it returns -1 and
    /// sets depth to 0. Since a registered entry can also hold 0, only the -1 marks a miss.
    /// </summary>
    public static int GetUIZAxis(int ui, out int depth)
    {
        // An out parameter must be assigned on every path, so depth gets its fallback before the
        // lookup.
        depth = 0;
        UIValue value;
        if (ui2value.TryGetValue(ui, out value))
        {
            depth = value.Depth;
            return value.ZAxis;
        }
        return -1;
    }
}
