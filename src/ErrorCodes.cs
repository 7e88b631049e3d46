/*
 * Maps each message or label in the game's user-facing text to an integer code, and turns a code
 * back into its text. Every public field marked with EditorEnum starts with a literal, but the
 * static constructor replaces it with a sequential code from 1 upward. The constructor also
 * records each field's attribute text in a private dictionary under that new code. GetText and
 * GetTextFormat read that dictionary, and GetTextFormat fills the {n} placeholders from its
 * arguments. IsOK and IsError compare a code with NONE as it stands after the constructor has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 错误代码
/// </summary>
internal static class ErrorCodes
{
    /// <summary>
    /// First attributed field. Its code comes from its position in the list that GetFields returns,
    /// not from the 13000 literal. If that list follows declaration order, this field gets 1,
    /// ACTIVE_NONR gets 2, and so on. Inserting or removing any attributed field above another one
    /// changes that field's code, so a number stored outside the running process can later point at
    /// a different message.
    /// </summary>
    [EditorEnum("活跃度奖励领取成功")]
    public static int ACTIVE_DEGREE_REWARD = 13000;
    [EditorEnum("当前没有活动")]
    public static int ACTIVE_NONR = 13001;
    [EditorEnum("战斗力")]
    public static int ACTIVE_FIGHT_VALUE = 13002;
    [EditorEnum("活动已结束")]
    public static int ACTIVE_FINISHED = 13003;
    /// <summary>
    /// One argument, the accumulated hours. The placeholder sits inside bracketed hex tags closed
    /// by [-]. string.Format treats only braces as format syntax, so the brackets pass through
    /// unchanged around the formatted number.
    /// </summary>
    [EditorEnum("离线时间最多累积8小时,当前离线累积时间为[00ff00]{0}[-]小时")]
    public static int ACTIVE_OFFLINE_WARRNING = 13100;
    [EditorEnum("成功领取{0}离线经验")]
    public static int ACTIVE_OFFLINE_GET_SUCCESS = 13101;
    [EditorEnum("领取")]
    public static int ACTIVE_OFFLINE_GET = 13102;
    [EditorEnum("已领取")]
    public static int ACTIVE_OFFLINE_GOT = 13103;
    /// <summary>
    /// One argument, the multiplier printed before the text. GetTextFormat with 2 yields "2倍经验".
    /// </summary>
    [EditorEnum("{0}倍经验")]
    public static int ACTIVE_OFFLINE_DOUBLES_EXP = 13104;
    /// <summary>
    /// One argument, the ingot cost. It has the same shape as ACTIVE_OFFLINE_DOUBLE_EXP below, and
    /// each gets its own code because codes follow field position, not text.
    /// </summary>
    [EditorEnum("花费{0}元宝领取多倍经验")]
    public static int ACTIVE_OFFLINE_MORE_EXP = 13105;
    [EditorEnum("花费{0}元宝领取超值经验")]
    public static int ACTIVE_OFFLINE_DOUBLE_EXP = 13106;

    /// <summary>
    /// This text is the same as WORLD_BOSS_NOTIN_CHARTS further down. The two fields still get
    /// different codes, and the dictionary holds the same string under both.
    /// </summary>
    [EditorEnum("未上榜")]
    public static int CHARTS_NO_PASTE_TO_BOARD = 13200;

    /// <summary>
    /// One argument, the remaining draw count. GetText on its own returns the string with the
    /// literal {0} still in it.
    /// </summary>
    [EditorEnum("抽奖次数：{0}")]
    public static int MAZE_HAVE_FREE_COUNT = 13400;
    [EditorEnum("今日抽奖次数已使用完毕")]
    public static int MAZE_NOT_COUNT = 13401;
    /// <summary>
    /// One argument, the remaining cooldown. string.Format renders it through the argument's own
    /// ToString, so any time formatting has to happen before the value is passed in.
    /// </summary>
    [EditorEnum("冷却时间 {0}")]
    public static int MAZE_CD_TIME = 13402;
    [EditorEnum("抽奖失败")]
    public static int MAZE_TAKE_POINT_FAILED = 13403;
    [EditorEnum("抽奖时间正在冷却中")]
    public static int MAZE_CD_COOL_ING = 13404;

    [EditorEnum("你没有进入蛮族入侵战绩榜前100名，请继续努力！")]
    public static int NOT_IN_RANK100 = 13501;
    /// <summary>
    /// One argument, the rank number. Passing 3 gives "你在蛮族入侵战绩榜中排名为：第3名，可喜可贺！".
    /// </summary>
    [EditorEnum("你在蛮族入侵战绩榜中排名为：第{0}名，可喜可贺！")]
    public static int IN_RANK_N = 13502;
    [EditorEnum("你击败了蛮族大统领，势不可挡。")]
    public static int KICK_HEADER = 13503;
    [EditorEnum("蛮族军")]
    public static int SOUTH_ENEMY = 13504;
    /// <summary>
    /// Two arguments in order: the player name ({0}), then the activity name ({1}).
    /// </summary>
    [EditorEnum("{0}在{1}中骁勇善战，势不可挡，勇夺战绩榜第一名")]
    public static int GOT_NUMBER_ONE = 13505;
    [EditorEnum("未上榜")]
    public static int WORLD_BOSS_NOTIN_CHARTS = 13506;
    [EditorEnum("剩余时间：{0}分钟")]
    public static int WORLD_BOSS_REMAIN_TIME = 13507;

    /// <summary>
    /// Three arguments: battles, wins and win percentage. GetTextFormat(BATTLEFIELD_PROGRESS, 10,
    /// 7, 70) yields "10战 7胜(70%)". The % after {2} is plain text, not a format specifier.
    /// </summary>
    [EditorEnum("{0}战 {1}胜({2}%)")]
    public static int BATTLEFIELD_PROGRESS = 13700;
    /// <summary>
    /// Contains no placeholders. The question marks are literal, and any arguments given to
    /// GetTextFormat are ignored, so the text comes back unchanged.
    /// </summary>
    [EditorEnum("?战   ?胜")]
    public static int BATTLEFIELD_V_F_TEXT = 13701;
    [EditorEnum("匹配时间：")]
    public static int BATTLEFIELD_MATCH_TIME = 13702;

    [EditorEnum("温馨提示")]
    public static int QUESTION_TITLE_TEXT = 13750;
    [EditorEnum("上次答题成绩")]
    public static int QUESTION_LAST_GRADE = 13751;
    [EditorEnum("剩余答题次数")]
    public static int QUESTION_TIMES = 13752;
    [EditorEnum("今日答题次数已经用完，请明天继续。")]
    public static int QUESTION_TIMES_OVER = 13753;
    [EditorEnum("第{0}题")]
    public static int QUESTION_HOW_MUCH = 13754;
    [EditorEnum("答对：{0}")]
    public static int QUESTION_ANSWER_CORRECT = 13755;
    [EditorEnum("答错：{0}")]
    public static int QUESTION_ANSWER_INCOREECT = 13756;
    [EditorEnum("剩余题数：{0}")]
    public static int QUESTION_REAMIN_COUNT = 13757;
    [EditorEnum("你连续答对{0}题，")]
    public static int QUESTION_CONTIUE_COUNT = 13760;
    [EditorEnum("答题如麻！")]
    public static int QUESTION_PROMPT1 = 13761;
    [EditorEnum("题不可挡！")]
    public static int QUESTION_PROMPT2 = 13762;
    [EditorEnum("题神再世！")]
    public static int QUESTION_PROMPT3 = 13763;
    [EditorEnum("名动九州")]
    public static int QUESTION_PROMPT4 = 13764;
    [EditorEnum("你在本次答题中总共答对{0}题，")]
    public static int QUESTION_RESULT = 13765;
    [EditorEnum("请再接再厉！")]
    public static int QUESTION_RESULT_PROMPT1 = 13766;
    [EditorEnum("可喜可贺！")]
    public static int QUESTION_RESULT_PROMPT2 = 13767;
    [EditorEnum("真是名动九州啊")]
    public static int QUESTION_RESULT_PROMPT3 = 13768;
    /// <summary>
    /// Two arguments: the player name inside the first tag pair, then the streak count. The
    /// trailing comma suggests the text is followed by another message.
    /// </summary>
    [EditorEnum("[E1A021]{0}[-][FFE4C7]连续答对{1}题，")]
    public static int QUESTION_CONTINUE_PROMPT = 13769;
    /// <summary>
    /// One argument, the player name. The 15 is part of the literal text, not a placeholder, so it
    /// does not change with the arguments.
    /// </summary>
    [EditorEnum("[E1A021]{0}[-][FFE4C7]在每日答题中连续答对15题，如同题神再世")]
    public static int QUESTION_ANSWER_ALL = 13770;
    /// <summary>
    /// Shares the literal 13757 with QUESTION_REAMIN_COUNT and the next two fields. This causes no
    /// key clash, because the constructor replaces all of these literals with distinct sequential
    /// codes before anything is added to the dictionary.
    /// </summary>
    [EditorEnum("累计奖励经验：{0}")]
    public static int QUESTION_CUM_EXP = 13757;
    [EditorEnum("累计奖励铜钱：{0}")]
    public static int QUESTION_CUM_MONEY = 13757;
    [EditorEnum("答题活动已重置，请重新开始答题")]
    public static int QUESTION_DAY_CHANGED = 13757;

    /// <summary>
    /// Two arguments: used count ({0}) and limit ({1}). Passing 1 and 3 gives "免费次数：1/3".
    /// </summary>
    [EditorEnum("免费次数：{0}/{1}")]
    public static int BORROW_ARROW_FREECOUNT = 13800;
    [EditorEnum("收费次数：{0}/{1}")]
    public static int BORROW_ARROW_PAYCOUNT = 13801;
    /// <summary>
    /// Differs from BORROW_ARROW_PAY_START only by the embedded space. Both are separate entries
    /// with separate codes.
    /// </summary>
    [EditorEnum("开 始")]
    public static int BORROW_ARROW_FREE_START = 13802;
    [EditorEnum("开始")]
    public static int BORROW_ARROW_PAY_START = 13803;
    [EditorEnum("返 回")]
    public static int BORROW_ARROW_BACK = 13804;
    [EditorEnum("兑 换")]
    public static int BORROW_ARROW_FREE_EXCHANGE = 13805;
    [EditorEnum("双倍")]
    public static int BORROW_ARROW_PAY_EXCHANGE = 13806;
    [EditorEnum("一箭双雕，箭矢翻倍啦！")]
    public static int BORROW_ARROW_DOEBLE_INTEGRAL_PROMPT = 13807;
    [EditorEnum("万箭齐发，大家抓紧收箭啊！")]
    public static int BORROW_ARROW_DOEBLE_COUNT_PROMPT = 13808;
    /// <summary>
    /// One argument, the activity name. It sits in the arrow block, but its position only affects
    /// which sequential code it receives.
    /// </summary>
    [EditorEnum("{0}即将开启")]
    public static int ACTIVE_BEGIN = 13809;

    [EditorEnum("初级战场")]
    public static int WARLORD_FIELD_LOW = 13900;
    [EditorEnum("中级战场")]
    public static int WARLORD_FIELD_MIDDLE = 13901;
    [EditorEnum("高级战场")]
    public static int WARLORD_FIELD_HIGH = 13902;
    [EditorEnum("董卓军")]
    public static int WARLORD_DONGZHUO = 13903;
    [EditorEnum("诸侯军")]
    public static int WARLORD_ZHUHOU = 13904;
    /// <summary>
    /// One argument, the rank, placed between two bracketed hex tags. The second tag, not [-], ends
    /// the highlighted number.
    /// </summary>
    [EditorEnum("排名奖励（第[ffa000]{0}[ffffff]名）")]
    public static int WARLORD_AWARD_RANK_PROMPT = 13905;
    [EditorEnum("董卓军战绩：")]
    public static int WARLORD_DONGZHUO_SCORE = 13906;
    [EditorEnum("诸侯军战绩：")]
    public static int WARLORD_ZHUHOU_SCORE = 13907;
    [EditorEnum("你已加入董卓势力，请在战场中奋勇杀敌，扬名立万吧！")]
    public static int WARLORD_ENTER_DONGZHUO_PROMPT = 13908;
    [EditorEnum("你已加入诸侯势力，请在战场中奋勇杀敌，扬名立万吧！")]
    public static int WARLORD_ENTER_ZHUHOU_PROMPT = 13909;
    /// <summary>
    /// Two arguments: the field or round name ({0}), then the rank ({1}).
    /// </summary>
    [EditorEnum("你在群雄逐鹿{0}中位列战绩榜第{1}名，战功赫赫！")]
    public static int WARLORD_FINISH_RANK_PROMPT = 13910;
    [EditorEnum("你连续击杀{0}名敌军，进入狂暴状态，攻击大幅上升，防御下降。")]
    public static int WARLORD_COMBO_PROMPT = 13911;
    /// <summary>
    /// Two arguments: the round name, then the winning side. The draw variant below takes only the
    /// round name.
    /// </summary>
    [EditorEnum("群雄逐鹿{0}{1}大获全胜！")]
    public static int WARLORD_FINISH_NO_DRAW = 13912;
    [EditorEnum("群雄逐鹿{0}双方不分胜负！")]
    public static int WARLORD_FINISH_DRAW = 13913;
    /// <summary>
    /// Two arguments: the defeated boss name ({0}), then the score awarded ({1}).
    /// </summary>
    [EditorEnum("{0}被我军击败，敌人士气大降。我军将士获取奖赏{1}战绩。")]
    public static int WARLORD_KILL_BOSS = 13914;
    [EditorEnum("战场结束剩余时间 ")]
    public static int WARLORD_LEFT_TIME = 13915;
    [EditorEnum("胜利奖励：")]
    public static int WARLORD_RESULT_WIN_PROMPT = 13916;
    [EditorEnum("失败奖励：")]
    public static int WARLORD_RESULT_FAIL_PROMPT = 13917;
    [EditorEnum("平局奖励：")]
    public static int WARLORD_RESULT_DRAW_PROMPT = 13918;
    [EditorEnum("排名奖励（[ffa000]未上榜[ffffff]）")]
    public static int WARLORD_AWARD_NO_RANK_PROMPT = 13919;

    /// <summary>
    /// The \n is a C# escape, so the stored text holds a real line break between the two sentences.
    /// </summary>
    [EditorEnum("滑动罐子获得奖励\n打碎罐子可以获得大量奖励")]
    public static int SLIDE_BOTTLE_TEXT = 13920;
    [EditorEnum("点击宝物获得道具")]
    public static int SLIDE_BOTTLE_ITEM = 13921;

    /// <summary>
    /// Ten arguments in order: start year, month, day, hour and minute, then the same five for the
    /// end. Supplying fewer than ten makes string.Format throw a FormatException inside
    /// GetTextFormat.
    /// </summary>
    [EditorEnum("{0}-{1}-{2} {3}:{4}——{5}-{6}-{7} {8}:{9}")]
    public static int HOT_ACTIVITY_TIME = 13922;
    [EditorEnum("温馨提示：活动期间内，上线直接获取得BUFF效果")]
    public static int HOT_ACTIVITY_BUFF_EFFECT = 13923;
    [EditorEnum("温馨提示：活动奖励以邮件方式发送，请注意查收")]
    public static int HOT_ACTIVITY_FIGHT_RANK = 13924;
    /// <summary>
    /// Three arguments: days, hours, minutes. The two fields after it take two (hours, minutes) and
    /// one (minutes). Choosing among the three is left to the caller.
    /// </summary>
    [EditorEnum("剩余时间：[E1A021]{0}天{1}小时{2}分钟")]
    public static int HOT_ACTIVITY_SURPLUS_DAY = 13925;
    [EditorEnum("剩余时间：[E1A021]{0}小时{1}分钟")]
    public static int HOT_ACTIVITY_SURPLUS_TIME_HOUR = 13926;
    [EditorEnum("剩余时间：[E1A021]{0}分钟")]
    public static int HOT_ACTIVITY_SURPLUS_TIME_MINUTE = 13927;
    [EditorEnum("活动已结束")]
    public static int HOT_ACTIVITY_TIME_END = 13928;
    /// <summary>
    /// One argument, the required level. The spaces around {0} are part of the text.
    /// </summary>
    [EditorEnum("玩家角色达到 {0} 级")]
    public static int HOT_ACTIVITY_MIN_LEVEL = 13929;
    [EditorEnum("已领取所有礼包")]
    public static int HOT_ACTIVITY_RCV_ALL = 13930;
    /// <summary>
    /// One argument, the rank position. The full-width colon ends the label, so the value is
    /// expected to follow after it.
    /// </summary>
    [EditorEnum("第{0}名：")]
    public static int HOT_ACTIVITY_FT_RANK = 13931;
    [EditorEnum("领取{0}级奖励")]
    public static int HOT_ACTIVITY_RCV_LEVELUP = 13932;
    [EditorEnum("领取奖励")]
    public static int HOT_ACTIVITY_GET_AWARD_LABEL = 13933;
    [EditorEnum("前 往")]
    public static int HOT_ACTIVITY_GO_LABEL = 13934;

    //平台礼包状态转换
    [EditorEnum("已领取")]
    public static int SERVER_OPEN_GIFT_RCVD = 13950;
    /// <summary>
    /// Status labels for gifts. With the field below and the two after it, they form four separate
    /// codes that a caller can look up independently.
    /// </summary>
    [EditorEnum("可领取")]
    public static int SERVER_OPEN_GIFT_CRCV = 13951;
    [EditorEnum("已过期")]
    public static int SERVER_OPEN_GIFT_TOUT = 13952;
    [EditorEnum("未开启")]
    public static int SERVER_OPEN_GIFT_NOTOPEN = 13953;
    /// <summary>
    /// No placeholders. GetText and GetTextFormat return the same string for this code.
    /// </summary>
    [EditorEnum("剧情对话出现异常，将停止")]
    public static int STORYDUMPLICATE_ERRO = 13954;

    /// <summary>
    /// One argument, the time left until the next reward, inserted as given.
    /// </summary>
    [EditorEnum("距下次领奖还有{0}")]
    public static int ONLINE_GIFT_CDTIME = 13955;
    [EditorEnum("[00FF00]可领奖")]
    public static int ONLINE_GIFT_CAN_AWARD = 13956;

    /// <summary>
    /// These three suffix labels carry their own leading hex tag and no [-] closer, so anything
    /// appended after them stays under that tag.
    /// </summary>
    [EditorEnum("[00FF00](可领奖)")]
    public static int HOT_SOUL_LEVELUP_CAN_AWARD = 13957;
    [EditorEnum("[00FF00](已领)")]
    public static int HOT_SOUL_LEVELUP_READY_AWARD = 13958;
    [EditorEnum("[FF0000](已过期)")]
    public static int HOT_SOUL_LEVELUP_OVERDUE_AWARD = 13959;

    /// <summary>
    /// The three camp-name entries are single characters with no placeholders, separate from the
    /// longer messages that take a camp name as an argument.
    /// </summary>
    [EditorEnum("蜀")]
    public static int CAMP_SHU = 16001;
    [EditorEnum("魏")]
    public static int CAMP_WEI = 16002;
    [EditorEnum("吴")]
    public static int CAMP_WU = 16003;
    [EditorEnum("恭喜你成功加入{0}国。")]
    public static int CAMP_JOIN_CAMP_TEXT = 16004;
    [EditorEnum("你已经选择了效力的国家，不能更换")]
    public static int CAMP_JOINED_NOT_SELECT_OTHER_CAMP = 16005;
    [EditorEnum("国")]
    public static int CAMP = 16006;
    /// <summary>
    /// {0} is the notice's item number. CAMP_NOTICE2 below adds the election end time as {1}.
    /// </summary>
    [EditorEnum("{0}、每次投票都会获得宝箱一个")]
    public static int CAMP_NOTICE1 = 16007;
    [EditorEnum("{0}、竞选结束时间：{1}")]
    public static int CAMP_NOTICE2 = 16008;
    /// <summary>
    /// Two arguments: the player name ({0}), then the office title ({1}).
    /// </summary>
    [EditorEnum("你确定将{0}任命为{1}职位")]
    public static int CAMP_ORDER = 16009;
    [EditorEnum("国王竞选开始了，请各位玩家给你们喜欢的玩家投上宝贵的一票")]
    public static int CAMP_VOTE_BEGIN = 16010;
    [EditorEnum("国王竞选结束了，感谢各位玩家的大力支持和参与")]
    public static int CAMP_VOTE_END = 16011;
    /// <summary>
    /// Two arguments: the new king's name, then the camp name. The text ends in 国, so {1} should
    /// not include that character again.
    /// </summary>
    [EditorEnum("国王竞选结束了，{0}成为{1}国的新国王")]
    public static int CAMP_KING_APEAR = 16012;
    [EditorEnum("你确定让{0}解甲归田")]
    public static int CAMP_DETATCH = 16013;
    [EditorEnum("国家系统{0}级开放")]
    public static int CAMP_OPENUI_CONDITION = 16014;
    [EditorEnum("请先在三国使者处选择要效力的国家")]
    public static int CAMP_NOT_IN_CAMP = 16015;
    [EditorEnum("没有权限任命官职")]
    public static int CAMP_CANT_ORDER_OFFICAL = 16016;
    [EditorEnum("没有发布公告的权限")]
    public static int CAMP_CANT_PUBLISH = 16017;
    [EditorEnum("你还不是官员，无法领取俸禄")]
    public static int CAMP_CANT_RCVE_AWARD = 16018;
    [EditorEnum("尚未满足系统开放条件，请继续努力！")]
    public static int CAMP_SYSTEM_NOT_OPEN = 16019;
    [EditorEnum("国王")]
    public static int KING = 16020;

    /// <summary>
    /// Literals in the chat block are not consulted anywhere. Each code here comes only from the
    /// field's place in the reflected field list.
    /// </summary>
    [EditorEnum("请不要发送全部是空格的信息")]
    public static int CHAT_NOT_ALL_BLANK = 6000;
    [EditorEnum("你没有选择私聊玩家")]
    public static int CHAT_NOT_SELECTED_PLAYER = 60001;
    [EditorEnum("对谁说?")]
    public static int CHAT_OBJECT_IS_WHO = 6002;
    [EditorEnum("内容太长,聊天栏无法显示")]
    public static int CHAT_CHAT_CONTENT_TOO_LONG = 6003;
    [EditorEnum("聊天对象不能为自己")]
    public static int CHAT_OBJ_NOT_SELF = 6004;
    [EditorEnum("请输入私聊对象名")]
    public static int CHAT_OBJ_NOT_EMPTY = 6005;
    [EditorEnum("当前频道不能发送消息")]
    public static int CHAT_SYSTEM_NOT_SEND = 6006;
    [EditorEnum("字数超过限制")]
    public static int CHAT_WORD_OVER_FLOW = 6007;
    [EditorEnum("当前")]
    public static int CHAT_CURRENT = 6050;
    /// <summary>
    /// The bracketed single characters in these channel tags are plain text. string.Format does not
    /// interpret square brackets.
    /// </summary>
    [EditorEnum("[国]")]
    public static int CHAT_CAMP = 6051;
    [EditorEnum("[队]")]
    public static int CHAT_TEAM = 6052;
    [EditorEnum("[世]")]
    public static int CHAT_WORLD = 6053;
    [EditorEnum("[帮]")]
    public static int CHAT_NATION = 6054;
    [EditorEnum("[私]")]
    public static int CHAT_PRIVATE = 6055;
    [EditorEnum("[系]")]
    public static int CHAT_SYSTEM = 6056;
    [EditorEnum("国")]
    public static int CHAT_MIANFACE_BUTTON_CAMP = 6060;
    [EditorEnum("队")]
    public static int CHAT_MIANFACE_BUTTON_TEAM = 6061;
    [EditorEnum("帮")]
    public static int CHAT_MIANFACE_BUTTON_GROUP = 6062;
    [EditorEnum("私")]
    public static int CHAT_MIANFACE_BUTTON_PRIVATE = 6063;


    /// <summary>
    /// From here the literals are small numbers, some repeated (12 appears three times and 18
    /// twice). None of them survive the static constructor, so repeats are harmless.
    /// </summary>
    [EditorEnum("铜钱不足")]
    public static int COMMON_NOT_ENOUGH_MONEY = 10;
    [EditorEnum("需求的道具不足")]
    public static int COMMON_NOT_ENOUGH_MATERIAL = 11;
    [EditorEnum("{0}不足")]
    public static int COMMON_NOT_ENOUGH = 12;
    /// <summary>
    /// Two arguments: the missing item name, then where it can be obtained. Both are wrapped in the
    /// same hex-tag pattern.
    /// </summary>
    [EditorEnum("[f0ff00]{0}[-]不足，你可以在[f0ff00]{1}[-]获取")]
    public static int COMMON_ITEM_NOT_ENOUGH = 12;
    [EditorEnum("背包空间不足")]
    public static int COMMON_NOT_ENOUGH_BAG_SPACE = 12;
    [EditorEnum("角色等级未达到要求")]
    public static int COMMON_INVALID_ROLE_LEVEL = 13;
    [EditorEnum("现在不能这样做")]
    public static int ACTION_MUTEX = 14;
    [EditorEnum("升级")]
    public static int STAR_UP_LEVEL = 15;
    [EditorEnum("等级达到[f0ff00]{0}[-]级，开放装备锻造功能")]
    public static int QUALITY_LEVEL_PROMPT = 16;
    [EditorEnum("等级达到[f0ff00]{0}[-]级，开放装备洗炼功能")]
    public static int RANDOM_EQUIP_PROMPT = 17;
    [EditorEnum("等级达到[f0ff00]{0}[-]级，开放占星功能")]
    public static int START_SOUL_PROMPT = 18;
    /// <summary>
    /// Two arguments: the critical multiplier after the asterisk, then a second value after a
    /// space.
    /// </summary>
    [EditorEnum("爆击*{0} {1}")]
    public static int START_SOUL_ADD_EXP = 18;
    [EditorEnum("战魂状态中，不能更换主战魂")]
    public static int INVALID_CHANGE_SOUL = 19;
    [EditorEnum("战魂状态中，不能封灵战魂")]
    public static int INVALID_DELETE_SOUL = 20;
    [EditorEnum("战魂状态中，不能升级战魂")]
    public static int INVALID_UP_SOUL = 21;
    [EditorEnum("没有该战魂升级材料，不能升级战魂")]
    public static int NO_SOUL_MATERIAL = 22;
    [EditorEnum("未获得战魂")]
    public static int SOUL_NOTEXISTS = 23;
    [EditorEnum("战魂等级不得高于角色等级")]
    public static int SOUL_LEVEL_LIMITED = 24;
    [EditorEnum("战魂装备等级不得高于战魂等级")]
    public static int SOUL_EQUIP_LEVEL_LIMITED = 25;
    [EditorEnum("添加{0}次血瓶")]
    public static int BLOOD_ADD = 26;
    [EditorEnum("等级提升！")]
    public static int COMMON_PLAYER_LEVEL_UPGRADE = 27;
    [EditorEnum("配置错误，没有找到外观配置")]
    public static int COMMON_CONFIG_ERROR = 28;
    [EditorEnum("完成主线任务【[f0ff00]{0}[-]】后，开放装备锻造功能")]
    public static int QUALITY_LEVEL_QUEST_PROMPT = 29;
    [EditorEnum("完成主线任务【[f0ff00]{0}[-]】后，开放装备进阶功能")]
    public static int EEUIP_COMBINE_QUEST_PROMPT = 30;
    /// <summary>
    /// Two arguments: the quest name, then the name of the feature it unlocks.
    /// </summary>
    [EditorEnum("完成主线任务【[f0ff00]{0}[-]】后，开放{1}功能")]
    public static int COMPLETE_QUEST_PROMPT = 31;
    [EditorEnum("装备强化")]
    public static int EQUIP_ENCHANCE = 32;
    [EditorEnum("装备进阶")]
    public static int EQUIP_UP = 33;
    [EditorEnum("装备锻造")]
    public static int EQUIP_FORGE = 34;
    [EditorEnum("战魂培养")]
    public static int SOUL_UP = 35;

    [EditorEnum("确定")]
    public static int COMMON_SURE = 49;
    [EditorEnum("确认")]
    public static int COMMON_OK = 50;
    [EditorEnum("取消")]
    public static int COMMON_CANCEL = 51;
    [EditorEnum("登陆")]
    public static int COMMON_LOGIN = 52;
    [EditorEnum("重试")]
    public static int COMMON_RETRY = 53;
    [EditorEnum("提示")]
    public static int COMMON_PROMPT = 54;
    [EditorEnum("铜钱")]
    public static int COMMON_MONEY = 55;
    [EditorEnum("秒")]
    public static int COMMON_SECOND = 56;
    [EditorEnum("点")]
    public static int COMMON_POINT = 57;
    [EditorEnum("级")]
    public static int COMMON_LEVEL = 58;
    [EditorEnum("未知")]
    public static int COMMON_UNKNOWN = 59;
    [EditorEnum("经验")]
    public static int COMMON_EXP = 60;
    [EditorEnum("元宝")]
    public static int COMMON_AMOUNT = 61;
    [EditorEnum("无")]
    public static int COMMON_NONE = 62;
    [EditorEnum("个")]
    public static int COMMON_PIECE = 63;
    [EditorEnum("升级")]
    public static int COMMON_UPGRADE = 64;
    [EditorEnum("天")]
    public static int COMMON_DAY = 65;
    [EditorEnum("时")]
    public static int COMMON_HOURS = 66;
    [EditorEnum("分")]
    public static int COMMON_MINUTE = 67;
    [EditorEnum("接受")]
    public static int COMMON_ACCEPT = 68;
    [EditorEnum("拒绝")]
    public static int COMMON_REFUSE = 69;
    [EditorEnum("未定义")]
    public static int COMMON_UNDEFINE = 70;
    [EditorEnum("现在不能对话")]
    public static int COMMON_NO_DIALOG = 71;
    [EditorEnum("现在不能攻击.")]
    public static int COMMON_NO_ATTACK = 72;
    [EditorEnum("资源路径{0}不存在")]
    public static int COMMON_RESOURCE_NOT_FIND = 73;
    [EditorEnum("获得")]
    public static int COMMON_REWARD = 74;
    [EditorEnum("属性：")]
    public static int COMMON_PROPERTY = 75;
    [EditorEnum("退出")]
    public static int COMMON_EIXT = 76;
    [EditorEnum("立即重连")]
    public static int CONNECT_NOW = 77;
    [EditorEnum("游戏设置")]
    public static int GAME_SETTING = 78;
    [EditorEnum("军令")]
    public static int COMMON_MILITRAY_ORDER = 79;

    /// <summary>
    /// Hexadecimal literals (0x64 is 100 decimal) are replaced like the decimal ones, so writing
    /// them in hex has no effect on the final code.
    /// </summary>
    [EditorEnum("生命")]
    public static int COMMON_LIFE = 0x64;
    [EditorEnum("防御")]
    public static int COMMON_DEF = 0x65;
    [EditorEnum("攻击")]
    public static int COMMON_ATK = 0x66;
    [EditorEnum("命中")]
    public static int COMMON_HIT = 0x67;
    [EditorEnum("闪避")]
    public static int COMMON_DODGE = 0x68;
    [EditorEnum("暴击")]
    public static int COMMON_CIRT = 0x69;
    [EditorEnum("免暴")]
    public static int COMMON_CIRTMULTI = 0x6a;
    [EditorEnum("全属性攻击")]
    public static int COMMON_ALL_ATK = 0x6b;
    [EditorEnum("全属性抗性")]
    public static int COMMON_ALL_DEF = 0x6c;
    [EditorEnum("等级")]
    public static int COMMON_LEVEL1 = 0x6d;
    [EditorEnum("排名{0}")]
    public static int COMMON_RANK = 0x6e;
    [EditorEnum("荣誉")]
    public static int COMMON_HONOR = 0x6f;
    [EditorEnum("领取")]
    public static int COMMON_RECEIVE = 0x70;
    [EditorEnum("已领取")]
    public static int COMMON_RECEIVED = 0x71;

    #region 战魂===200--300
    [EditorEnum("主战魂")]
    public static int SOUL_MAIN_SOUL = 200;
    [EditorEnum("副战魂")]
    public static int SOUL_VICE_SOUL = 201;
    [EditorEnum("变身CD：{0}秒")]
    public static int SOUL_CHANGE_BODY_CD = 202;
    [EditorEnum("青龙战魂")]
    public static int SOULDERPLOY_QL = 203;
    [EditorEnum("白虎战魂")]
    public static int SOULDERPLOY_BH = 204;
    [EditorEnum("朱雀战魂")]
    public static int SOULDERPLOY_ZQ = 205;
    [EditorEnum("玄武战魂")]
    public static int SOULDERPLOY_XW = 206;
    /// <summary>
    /// Two arguments: the attribute name, then the percentage. The % sign directly after {1} is
    /// literal text.
    /// </summary>
    [EditorEnum("提升{0}{1}%的属性加成给主角")]
    public static int SOULDERPLOY_PROP = 207;
    [EditorEnum("你已炼到最高级")]
    public static int SOULDERPLOY_MAXLEVEL = 208;
    [EditorEnum("{0}级开放")]
    public static int SOULDERPLOY_OPENLEVEL = 209;
    [EditorEnum("青龙阵")]
    public static int SOULDERPLOY_QLNAME = 210;
    [EditorEnum("白虎阵")]
    public static int SOULDERPLOY_BHNAME = 211;
    [EditorEnum("朱雀阵")]
    public static int SOULDERPLOY_ZQNAME = 212;
    [EditorEnum("玄武阵")]
    public static int SOULDERPLOY_XWNAME = 213;
    [EditorEnum("灵力+{0}")]
    public static int SOULDERPLOY_SPIRIT = 214;
    [EditorEnum("升级成功")]
    public static int LEVEL_UP_OK = 215;
    #endregion

    [EditorEnum("停止")]
    public static int COMMON_FIGHT_STOP = 300;
    [EditorEnum("自动战斗")]
    public static int COMMON_FIGHT_AUTO_FIGHT = 301;
    /// <summary>
    /// Two arguments: a qualifier ({0}), then the attacker name ({1}), each with its own hex tag.
    /// The _NOCAMP variant below takes only the name as {0}.
    /// </summary>
    [EditorEnum("[FF8500]你被{0}[FFFFFF]{1}[FF8500]击败")]
    public static int COMMON_FIGHT_DEAD_PROMPT = 302;
    [EditorEnum("[FF8500]你被[FFFFFF]{0}[FF8500]击败")]
    public static int COMMON_FIGHT_DEAD_PROMPT_NOCAMP = 303;
    [EditorEnum("属性已到最高等级")]
    public static int SOUL_MAXIMUM = 304;
    [EditorEnum("元宝不足")]
    public static int COMMON_NOT_ENOUGH_AMOUNT = 305;
    [EditorEnum("{0}级")]
    public static int COMMON_OTHER_LEVEL = 306;
    [EditorEnum("第{0}重")]
    public static int SOULDEPLOY_STEP = 307;
    [EditorEnum("血瓶+{0}")]
    public static int HP_BOTTLE_ADD_NUM = 308;
    [EditorEnum("{0}后免费")]
    public static int SOUL_TEMPLE_FREE = 309;
    /// <summary>
    /// Two arguments: the highlighted player name, then the item obtained.
    /// </summary>
    [EditorEnum("[f0ff00]{0}[-]人品爆发获得{1}")]
    public static int SOUL_TEMPLE_TIP = 310;
    //登录界面服务器列表状态
    [EditorEnum("(新服)")]
    public static int NEW_SEVER = 311;
    [EditorEnum("流畅")]
    public static int SEVER_SMOOTH = 312;
    [EditorEnum("火爆")]
    public static int SEVER_HOT = 313;
    [EditorEnum("上次登录")]
    public static int LAST_LOGIN_SEVER = 314;
    /// <summary>
    /// Two arguments: a prefix ({0}) written directly before the greeting, then what was received.
    /// </summary>
    [EditorEnum("{0}恭喜你获得{1}")]
    public static int GET_SOUL = 315;
    [EditorEnum("{0}变身CD中")]
    public static int CHANGE_SOUL_CD = 316;
    [EditorEnum("拥有战魂数量已达到上限")]
    public static int MAX_SOUL_COUNT_ERRO = 317;
    [EditorEnum("你当前没有可配置的副战魂")]
    public static int ONLY_MAIN_SOUL = 318;
    [EditorEnum("等级达到[f0ff00]{0}[-]级，开放战魂炼阵功能")]
    public static int SOULDEPLOY_NOTEXISTS = 319;
    [EditorEnum("完成主线任务[f0ff00]【{0}】[-]后，开放战魂培养功能")]
    public static int SOULUP_NOOPEN = 320;

    [EditorEnum("三国战神")]
    public static int GAME_NAME = 321;
    [EditorEnum("元宝")]
    public static int GOLD_NAME = 322;
    [EditorEnum("支付验证超时，请重新登陆游戏获取验证")]
    public static int PAY_TOKEN_FAILED = 323;
    [EditorEnum("获得元宝[00ff00]")]
    public static int COMMON_AMOUNT_GET = 324;
    [EditorEnum("消耗元宝[00ff00]")]
    public static int COMMON_AMOUNT_SPEND = 325;
    /// <summary>
    /// One argument, the cumulative top-up threshold in ingots.
    /// </summary>
    [EditorEnum("累计充值达到{0}元宝可获得")]
    public static int CHARGE_AWARD_NOTICE = 326;
    [EditorEnum("当前累计充值{0}元宝")]
    public static int CHARGE_AWARD_ALL = 327;
    [EditorEnum("充 值")]
    public static int COMMON_PAY_MONEY = 328;

    [EditorEnum("领 奖")]
    public static int COMMON_GET_AWARD = 329;
    /// <summary>
    /// One argument, the increase amount. The leading spaces and arrow are part of the text, so the
    /// result is meant to be appended after another value. The down-arrow entry below works the
    /// same way.
    /// </summary>
    [EditorEnum("   [00FF00]↑{0}")]
    public static int COMMON_UP_ARROW_VALUE = 330;
    [EditorEnum("   [FF0000]↓{0}")]
    public static int COMMON_DOWN_ARROW_VALUE = 331;
    [EditorEnum("祝福值")]
    public static int SOUL_LUCKY_VALUE = 332;
    [EditorEnum("升级失败")]
    public static int LEVEL_UP_FAIlED = 333;

    /// <summary>
    /// One argument, the VIP level number, joined directly to the VIP letters.
    /// </summary>
    [EditorEnum("达到VIP{0}可获得")]
    public static int VIP_LIMIT_GET = 334;
    [EditorEnum("获得{0}元宝")]
    public static int GET_N_AMOUNT = 335;



    #region 副本===============================3000--3050
    /// <summary>
    /// Readonly, but the constructor still writes its code through reflection. The text has three
    /// numbered lines separated by \n and no placeholders.
    /// </summary>
    [EditorEnum("[ffffff]1、当前副本通关后才能进行扫荡[-]\n[ffffff]2、军令每半小时会自动恢复5点[-]\n[ffffff]3、VIP等级越高，购买军令次数越多[-]\n")]
    public static readonly int DUNGEON_VIP_MORE_REWARD = 3001;
    [EditorEnum("付费{0}元宝\n有机率开出高级道具")]
    public static int DUNGEON_GOT_HIGH_THING_BY_AMOUNT = 3002;
    [EditorEnum("剩余时间")]
    public static int DUNGEON_REMAIN_TIME = 3003;
    [EditorEnum("未找到指定副本")]
    public static int DUNGEON_NOT_FIND_SPECIAL_IT = 3004;
    [EditorEnum("今日次数")]
    public static int DUNGEON_TODAY_FREE_TIME = 3005;
    /// <summary>
    /// One argument, the ingot cost of finishing the sweep at once.
    /// </summary>
    [EditorEnum("是否花费{0}元宝立即结束扫荡？")]
    public static int DUNGEON_FINISH_RAIDS = 3006;
    [EditorEnum("确定退出副本?")]
    public static int DUNGEON_IS_EXIT_DUNGEON = 3007;
    [EditorEnum("退出副本")]
    public static int DUNGEON_EXIT_DUNGEON_TEXT = 3008;
    [EditorEnum("轮数")]
    public static int DUNGEON_TIMES = 3009;
    [EditorEnum("副本邀请")]
    public static int DUNGEON_INVITE_FRIEND = 3010;
    /// <summary>
    /// Two arguments: the inviter's name, then the dungeon name.
    /// </summary>
    [EditorEnum("{0}邀请您进入{1}")]
    public static int DUNGEON_INVITE_YOU_COME_IN = 3011;
    [EditorEnum("今日收费次数")]
    public static int DUNGEON_TODAY_PAY_TIME = 3012;
    [EditorEnum("怪物剩余数量")]
    public static int ENEMY_LEFT = 3013;
    [EditorEnum("{0}级")]
    public static int LEVEL = 3014;
    [EditorEnum("当前军令")]
    public static int CUR_MILITARY_ORDER = 3015;
    [EditorEnum("军令消耗")]
    public static int NEED_MILITARY_ORDER = 3016;
    [EditorEnum("军令不足,无法进入副本")]
    public static int MILITARY_ORDER_NOT_ENOUGH = 3017;
    [EditorEnum("军令已满")]
    public static int MILITARY_IS_MAX = 3018;
    [EditorEnum("军令购买次数已达上限")]
    public static int MILITARY_BUY_IS_MAX = 3019;
    [EditorEnum("军令购买")]
    public static int MILITARY_BUY_TITLE = 3020;
    [EditorEnum("是否花费{0}元宝购买军令")]
    public static int MILITARY_BUY_CONTENT = 3021;
    [EditorEnum("只有VIP玩家才可购买军令")]
    public static int VIP_CAN_BUY_MILITARY = 3022;
    /// <summary>
    /// Readonly, one argument for the amount. The trailing hex tag switches back after the number,
    /// and there is no [-].
    /// </summary>
    [EditorEnum("恢复[00ff00]{0}[ffffff]军令")]
    public static readonly int SYSTEM_GET_MILITARY_ORDER = 3023;
    [EditorEnum("消耗[00ff00]{0}[ffffff]军令")]
    public static readonly int SYSTEM_USE_MILITARY_ORDER = 3024;
    [EditorEnum("确定进入副本?")]
    public static int DUNGEON_IS_ENTER_DUNGEON = 3025;

    [EditorEnum("秒后默认退出关卡")]
    public static int DUNGEON_DEFAULT_EXIT_BY_SECOND = 3050;
    [EditorEnum("秒后默认复活点复活")]
    public static int DUNGEON_RELIFE_BY_SECOND = 3051;
    /// <summary>
    /// One argument, the ingot cost of reviving in place.
    /// </summary>
    [EditorEnum("花费{0}元宝立刻原地复活，状态恢复正常，血瓶补满。")]
    public static int DUNGEON_SPEND_AMOUNT_RELIVE = 3052;

    [EditorEnum("最高纪录：{0}关")]
    public static int DUNGEON_THE_PASS_MAX_RECORD = 3100;
    [EditorEnum("免费进入次数：{0}/{1}")]
    public static int DUNGEON_FREE_JOIN_TIME = 3102;
    /// <summary>
    /// One argument, the ingot cost charged per 30 seconds. The 30 is literal text.
    /// </summary>
    [EditorEnum("立即结束每30秒花费{0}元宝")]
    public static int DUNGEON_OVER_FIGHT_BY_AMOUNT = 3103;
    [EditorEnum("第{0}关")]
    public static int DUNGEON_THE_PASS_NUMBER = 3104;
    [EditorEnum("剩余次数不够3次")]
    public static int DUNGEON_REMAIN_TIME_NOT_THREE_TIME = 3105;

    [EditorEnum("活动尚未开启")]
    public static int ACTIVITY_IS_CLOSED = 3106;
    [EditorEnum("等级过低，无法进入")]
    public static int ACTIVITY_LEVEL_TOO_LOWER = 3107;
    [EditorEnum("等级过高，无法进入")]
    public static int ACTIVITY_LEVEL_TOO_HIGHER = 3108;
    [EditorEnum("匹配失败")]
    public static int BATTLEFIELD_MATCH_FAILED = 3109;
    /// <summary>
    /// Two arguments: the opponent's name, then the new rank. The defender-side failure message
    /// below uses the same two slots.
    /// </summary>
    [EditorEnum("[FFFFFF]你对[EF8C08]{0}[FFFFFF]发起挑战，你[00FF00]获胜[FFFFFF]了，排名升至{1}位")]
    public static int OFFLINE_ARENA_FIGHT_WIN = 3110;
    /// <summary>
    /// One argument, the opponent's name. The rank is unchanged, so no rank slot exists.
    /// </summary>
    [EditorEnum("[FFFFFF]你对[EF8C08]{0}[FFFFFF]发起挑战，你[FF0000]战败[FFFFFF]了，排名不变")]
    public static int OFFLINE_ARENA_FIGHT_FAIL = 3111;
    [EditorEnum("[EF8C08]{0}[FFFFFF]对你发起挑战，你[00FF00]获胜[FFFFFF]了，排名不变")]
    public static int OFFLINE_ARENA_FIGHTED_WIN = 3112;
    [EditorEnum("[EF8C08]{0}[FFFFFF]对你发起挑战，你[FF0000]战败[FFFFFF]了，排名降至{1}位")]
    public static int OFFLINE_ARENA_FIGHTED_FAIL = 3113;
    [EditorEnum("今日次数已用完")]
    public static int OFFLINE_ARENA_NO_COUNT = 3114;
    [EditorEnum("怪物即将开始攻击")]
    public static int DUNGEON_KING_DEFENCE_START = 3115;
    [EditorEnum("元宝不足")]
    public static int NOT_ENOUGH_AMOUNT = 3116;
    [EditorEnum("守卫汉帝次数")]
    public static int KING_PROTECT_FREE_COUNT = 3117;
    [EditorEnum("守卫汉帝付费次数")]
    public static int KING_PROTECT_PAY_COUNT = 3118;
    [EditorEnum("战斗即将开始")]
    public static int FIGHT_WILL_START = 3119;
    /// <summary>
    /// Two arguments: remaining count, then the daily maximum.
    /// </summary>
    [EditorEnum("今日剩余次数：{0}/{1}")]
    public static int RIDINGALONE_COUNT = 3120;
    [EditorEnum("[e1a021]成为VIP可以增加{0}次挑战次数")]
    public static int RIDINGALONE_VIP = 3121;
    [EditorEnum("简单模式")]
    public static int RIDINGALONE_MODE_SIMPLE = 3122;
    [EditorEnum("困难模式")]
    public static int RIDINGALONE_MODE_DIFFICULT = 3123;
    [EditorEnum("噩梦模式")]
    public static int RIDINGALONE_MODE_NIGHTMARE = 3124;
    [EditorEnum("层")]
    public static int RIDINGALONE_LEVEL = 3125;
    [EditorEnum("很遗憾，未上榜")]
    public static int RIDINGALONE_NO_RANK = 3126;
    [EditorEnum("请先通过简单模式")]
    public static int RIDINGALONE_PROMPT_PASS_NORMAL = 3127;
    [EditorEnum("请先通过困难模式")]
    public static int RIDINGALONE_PROMPT_PASS_DIFFICULT = 3128;
    [EditorEnum("是否挑战{0}玩家")]
    public static int OFFLINEARENA_CONFIRM_FIGHT = 3129;
    [EditorEnum("需等级达到25级")]
    public static int ONLINEHOOK_LEVEL_NOTENOUGH = 3130;
    [EditorEnum("该功能暂时未开放，敬请期待！")]
    public static int FUNCTION_NOT_OPEN_PROMPT = 3131;

    /// <summary>
    /// Three arguments: the goal name, the current progress and the target. The monster variant
    /// below fixes the goal name as literal text and takes only the two numbers.
    /// </summary>
    [EditorEnum("{0}：{1}/{2}")]
    public static int GROUP_DUNGEON_GOAL_PROMPT = 3140;
    [EditorEnum("杀怪：{0}/{1}")]
    public static int GROUP_DUNGEON_MONSTER_GOAL_PROMPT = 3141;

    /// <summary>
    /// Two arguments: a hall or mode name inside the brackets, then the number after Q.
    /// </summary>
    [EditorEnum("群英会【{0}】Q{1}")]
    public static int TEAMVIEW_HERO_HALL = 3150;
    [EditorEnum("守卫汉帝Q{0}")]
    public static int TEAMVIEW_KING_PROTECT = 3151;
    #endregion

    #region 装备
    /// <summary>
    /// The equipment block mixes readonly and writable fields. Both kinds carry the attribute, and
    /// both are renumbered by the constructor.
    /// </summary>
    [EditorEnum("这是其他职业的装备")]
    public static readonly int EQUIP_OCCUPATION = 2001;
    [EditorEnum("现在还不能更换装备")]
    public static readonly int EQUIP_MUTEX = 2002;
    [EditorEnum("不能装备在这个位置")]
    public static readonly int EQUIP_NOTEQUIP = 2003;
    [EditorEnum("不能显示装备")]
    public static readonly int EQUIP_NOTSHOWEQUIP = 2004;
    [EditorEnum("已绑定")]
    public static readonly int EQUIP_BINDED = 2005;
    [EditorEnum("未绑定")]
    public static readonly int EQUIP_NOT_BIND = 2006;
    [EditorEnum("等级：")]
    public static readonly int EQUIP_REQUEST_LEVEL = 2007;
    [EditorEnum("职业：")]
    public static readonly int EQUIP_REQUEST_OCCU = 2008;
    [EditorEnum("卖价：")]
    public static readonly int EQUIP_SALE_PRICE = 2009;
    [EditorEnum("装 备")]
    public static readonly int EQUIP_TAKE_EQUIP = 2010;
    [EditorEnum("未装备")]
    public static readonly int EQUIP_NOT_TAKE_EQUIP = 2011;
    [EditorEnum("卸 下")]
    public static readonly int EQUIP_TAKE_DOWN = 2012;
    [EditorEnum("已装备")]
    public static readonly int EQUIP_TOKEN_EQUIP = 2013;
    [EditorEnum("装备位置下标越界")]
    public static readonly int NO_EQUIP_POS = 2014;
    [EditorEnum("装备不存在")]
    public static readonly int EQUIP_NOTEXISTS = 2015;
    [EditorEnum("[未锻造]")]
    public static readonly int EQUIP_NO_FORGE = 2022;
    [EditorEnum("装备全属性+{0}%")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD = 2023;
    /// <summary>
    /// Two arguments: a quality colour name (one of the colour labels that follow) and the bonus
    /// percentage.
    /// </summary>
    [EditorEnum("恭喜你，激活{0}隐藏属性，所有装备属性+{1}%")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_PROMPT = 2024;
    [EditorEnum("绿色")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_GREEN = 2025;
    [EditorEnum("蓝色")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_BLUE = 2026;
    [EditorEnum("紫色")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_PURPLE = 2027;
    [EditorEnum("橙色")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_ORANGE = 2028;
    [EditorEnum("金色")]
    public static readonly int EQUIP_ALL_PROPERTY_ADD_ALL_ORANGE = 2029;
    [EditorEnum("装备进阶失败")]
    public static readonly int EQUIP_COMPOSE_FAILED = 2030;
    [EditorEnum("该装备已进阶到最高品阶，不能继续进阶")]
    public static readonly int EQUIP_COMPOSE_MAX_LEVEL = 2031;
    [EditorEnum("[FF0000](该装备已强化到最大等级，不能继续强化)")]
    public static readonly int EQUIP_ENCHANCE_ALREADLY_MAX_LEVEL = 2032;
    /// <summary>
    /// One argument, the required grade name.
    /// </summary>
    [EditorEnum("需要进阶为{0}装备才能继续锻造")]
    public static readonly int EQUIP_QUALITY_LIMIT_MAX_LEVEL = 2033;
    [EditorEnum("品阶：[FFFFFF]{0}")]
    public static readonly int EQUIP_QUALITY_STEP = 2034;
    [EditorEnum("该装备已锻造到最高品质，不能继续锻造")]
    public static readonly int EQUIP_QUALITY_MAX_LEVEL = 2035;
    [EditorEnum("没有装备无法打开装备界面")]
    public static readonly int EQUIP_NO_EQUIP = 2036;
    [EditorEnum("装备进阶成功")]
    public static int EQUIP_CONVERT_SUCCESS = 2037;
    [EditorEnum("品质激活")]
    public static int EQUIP_QUALITY_JIHUO_TIP = 2038;
    [EditorEnum("已激活")]
    public static int EQUIP_QUALITY_YIJIHUO_TIP = 2039;
    [EditorEnum("品质锻造上限")]
    public static int EQUIP_PINZHI_SHANGXIAN_TIP = 2040;
    [EditorEnum("品质")]
    public static int EQUIP_PINZHI_TIP = 2041;
    #endregion

    #region 押运系统1000 ~ 1100
    /// <summary>
    /// 护送粮草
    /// </summary>
    [EditorEnum("护送粮草")]
    public static readonly int ESCORT_FORAGE = 1001;
    /// <summary>
    /// 立即完成
    /// </summary>
    [EditorEnum("立即完成")]
    public static readonly int ESCORT_IMMEDIATELY = 1002;
    /// <summary>
    /// 请先选择粮车<br/>
    /// </summary>
    [EditorEnum("请先选择粮车")]
    public static readonly int ESCORT_PLEASE_SELECT_HORSE = 1002;
    /// <summary>
    /// 看他如此可怜，暂且饶他吧
    /// </summary>
    [EditorEnum("看他如此可怜，暂且饶他吧")]
    public static readonly int PROVENDER_HAS_INTERCEPT = 1003;
    /// <summary>
    /// 不能拦劫自己
    /// </summary>
    [EditorEnum("不能拦劫自己")]
    public static readonly int PROVENDER_MIME = 1004;
    /// <summary>
    /// {0}拦劫你失败
    /// </summary>
    [EditorEnum("{0}拦劫你失败")]
    public static readonly int PROVENDER_ROB_ED_FAILURE = 1004;
    /// <summary>
    /// [00FF00]{0}[-]拦劫你成功
    /// </summary>
    [EditorEnum("[00FF00]{0}[-]拦劫你成功")]
    public static readonly int PROVENDER_ROB_ED_SUCCESS = 1005;
    /// <summary>
    /// [00FF00]{0}[-]拦劫了[00FF00]{1}[-]的{2}
    /// </summary>
    [EditorEnum("[00FF00]{0}[-]拦劫了[00FF00]{1}[-]的{2}")]
    public static readonly int PROVENDER_INTERCEPT_NOTE = 1006;
    /// <summary>
    /// 你的{0}押运完成,获得经验{1}，铜币{2}
    /// </summary>
    [EditorEnum("你的{0}押运完成,获得经验{1}，铜币{2}")]
    public static readonly int PROVENDER_ESCORT_COMPLETE_NOTE = 1007;
    /// <summary>
    /// 你成功拦劫{0}的粮车,获得经验{1}，铜币{2}
    /// </summary>
    [EditorEnum("你成功拦劫{0}的粮车,获得经验{1}，铜币{2}")]
    public static readonly int PROVENDER_INTERCEPT_SUCCESS_NOTE = 1008;
    /// <summary>
    /// 你拦劫{0}的粮车失败
    /// </summary>
    [EditorEnum("你拦劫{0}的粮车失败")]
    public static readonly int PROVENDER_INTERCEPT_FAILURE_NOTE = 1009;
    /// <summary>
    /// {0}拦劫你的粮车失败
    /// </summary>
    [EditorEnum("{0}拦劫你的粮车失败")]
    public static readonly int PROVENDER_INTERCEPT_FAILURE = 1010;
    /// <summary>
    /// {0}已成功拦劫你的粮车
    /// </summary>
    [EditorEnum("{0}已成功拦劫你的粮车")]
    public static readonly int PROVENDER_INTERCEPT_SUCCESS = 1011;
    /// <summary>
    /// {0}分钟
    /// </summary>
    [EditorEnum("{0}分钟")]
    public static readonly int PROVENDER_COMPLETE_TIME = 1012;
    /// <summary>
    /// 经验x{0}
    /// </summary>
    [EditorEnum("经验x{0}")]
    public static readonly int PROVENDER_COMPLETE_EXP = 1012;
    /// <summary>
    /// 铜钱x{0}
    /// </summary>
    [EditorEnum("铜钱x{0}")]
    public static readonly int PROVENDER_COMPLETE_MONEY = 1013;
    /// <summary>
    /// 当前选中的粮车已经为最高品质
    /// </summary>
    [EditorEnum("当前选中的粮车已经为最高品质")]
    public static readonly int PROVENDER_MAX_QUALITY = 1014;
    /// <summary>
    /// 今日押粮次数已用完
    /// </summary>
    [EditorEnum("今日押粮次数已用完")]
    public static readonly int PROVENDER_DAY_NO_TIMES = 1015;
    /// <summary>
    /// 今日拦劫次数已用完
    /// </summary>
    [EditorEnum("今日拦劫次数已用完")]
    public static readonly int PROVENDER_DAY_INTERCEPT_NO_TIMES = 1015;
    /// <summary>
    /// 拦劫奖励
    /// </summary>
    [EditorEnum("拦劫奖励")]
    public static readonly int PROVENDER_INTERCEPT_AWARD_TIP = 1016;
    /// <summary>
    /// 护送奖励
    /// </summary>
    [EditorEnum("护送奖励")]
    public static readonly int PROVENDER_ESCORT_AWARD_TIP = 1017;
    /// <summary>
    /// 今日可拦劫次数：{0}
    /// </summary>
    [EditorEnum("今日可拦劫次数：{0}")]
    public static readonly int PROVENDER_MY_INTERCEPT_COUNT = 1018;
    /// <summary>
    /// 该粮车已押运完成
    /// </summary>
    [EditorEnum("该粮车已押运完成")]
    public static readonly int PROVENDER_PLAYER_ALLREAD_FINISH = 1019;
    /// <summary>
    /// 今日可护送次数：{0}
    /// </summary>
    [EditorEnum("今日可护送次数：{0}")]
    public static readonly int PROVENDER_MY_ESCORT_COUNT = 1019;
    /// <summary>
    /// [F0FF00]{0}[-]开始护送{1}
    /// </summary>
    [EditorEnum("[F0FF00]{0}[-]开始护送{1}")]
    public static readonly int PROVENDER_PLAYER_START_ESCORT = 1020;
    /// <summary>
    /// 请求立即完成失败
    /// </summary>
    [EditorEnum("请求立即完成失败")]
    public static readonly int PROVENDER_REQ_IMMEDIATELY_FAIL = 1021;
    /// <summary>
    /// 请求重选粮车失败
    /// </summary>
    [EditorEnum("请求重选粮车失败")]
    public static readonly int PROVENDER_REQ_RE_SELECT_FAIL = 1022;
    /// <summary>
    /// 解析粮车数据失败
    /// </summary>
    [EditorEnum("解析粮车数据失败")]
    public static readonly int PROVENDER_RTN_PARSE_PLAYER_FAIL = 1023;
    #endregion

    #region 帮会21000~25000
    /// <summary>
    /// Two arguments: the minimum level, then the fee. Each is followed by a hex tag, and a \n
    /// breaks the sentence over two lines.
    /// </summary>
    [EditorEnum("{0} [ffffff]级以上的玩家可以创建一个帮会，\n手续费是 {1} [ffffff]铜钱，我就可以帮您办理手续！")]
    public static int GROUP_CREATE_PROMPT = 21000;
    [EditorEnum("\n大侠，请准备好再来找我吧！")]
    public static int GROUP_CREATE_PROMPT_1 = 21001;
    [EditorEnum("等级：{0}级")]
    public static int GROUP_LEVEL = 21002;
    [EditorEnum("人数：{0}/{1}")]
    public static int GROUP_MEMBER_COUNT = 21003;
    [EditorEnum("资金：")]
    public static int GROUP_MONEY = 21004;
    /// <summary>
    /// Three arguments: a prefix, a name after the separator dot and tag, and a trailing value.
    /// They are joined with no spaces.
    /// </summary>
    [EditorEnum("{0}[ffff00]●{1}{2}")]
    public static int GROUP_HEADTEXT = 21005;
    [EditorEnum("-")]
    public static int GROUP_REQUEST_VIPTYPE = 21006;
    [EditorEnum("帮会捐献：{0}")]
    public static int GROUP_CONTRIBUTION_PROMPT = 21007;
    /// <summary>
    /// One argument, the amount of game currency equal to one contribution point.
    /// </summary>
    [EditorEnum("游戏币:贡献度 = {0}:1")]
    public static int GROUP_RATIO_PROMPT = 21008;
    [EditorEnum("请输入有效金额")]
    public static int GROUP_CONTRIBUTE_MONEY_PROMPT = 21009;
    [EditorEnum("帮会还有其他兄弟，你不能擅自离开")]
    public static int GROUP_LEADER_LEAVE_PROMPT = 21010;
    [EditorEnum("被驱除出了帮会")]
    public static int GROUP_KICKOUT_PROMPT = 21011;
    [EditorEnum("离开了帮会")]
    public static int GROUP_LEAVE_PROMPT = 21012;
    /// <summary>
    /// Shares the literal 21012 with GROUP_LEAVE_PROMPT. This causes no conflict, because both
    /// literals are replaced before the dictionary is built.
    /// </summary>
    [EditorEnum("你")]
    public static int GROUP_YOU = 21012;
    [EditorEnum("帮会名称长度为4个汉字")]
    public static int GROUP_CREATE_NAME_PROMPT = 21013;
    [EditorEnum("千秋万载，一统江湖！")]
    public static int GROUP_CREATE_NOICE_PROMPT = 21014;
    [EditorEnum("确定退出{0}帮会？")]
    public static int GROUP_EXIT_NOTICE = 21015;
    [EditorEnum("修改")]
    public static int GROUP_NOICE_MODIFY = 21016;
    [EditorEnum("确定将帮主之位禅让给{0}吗？")]
    public static int GROUP_DISMIS_CONFIRM = 21017;
    [EditorEnum("帮会系统{0}级开启")]
    public static int GROUP_LEVEL_NOT_ENOUGH = 21018;
    [EditorEnum("请先加入一个国家")]
    public static int GROUP_NO_COUNTRY = 21019;
    [EditorEnum("申请加入帮派")]
    public static int GROUP_REQUEST_IN_PROMPT = 21020;
    [EditorEnum("今日捐献次数：{0}/{1}")]
    public static int GROUP_CONTRIBUTE_COUNT = 21021;
    [EditorEnum("帮会{0}级开启")]
    public static int GROUP_ACTIVITY_LEVEL_NOT_ENOUGH = 21022;
    [EditorEnum("活动未开启")]
    public static int GROUP_ACTIVITY_NOT_OPEN = 21023;
    [EditorEnum("活动未开启(帮主)")]
    public static int GROUP_ACTIVITY_NEED_OPEN = 21024;
    [EditorEnum("请输入帮会名")]
    public static int GROUP_NAME_ERROR = 21025;
    [EditorEnum("帮会创建失败,名字过长或非法")]
    public static int CREATE_GROUP_BAD_NAME = 21026;
    [EditorEnum("帮会宗旨非法")]
    public static int CREATE_GROUP_BAD_NOTICE = 21027;

    [EditorEnum("祈 福")]
    public static int GROUP_PRAY = 21030;
    [EditorEnum("领 取")]
    public static int GROUP_PRAY_GET = 21031;
    [EditorEnum("每日祈福次数：[ff8200]{0}/{1}[-]")]
    public static int GROUP_PRAY_COUNT = 21033;
    [EditorEnum("当前帮贡：[ff8200]{0}[-]")]
    public static int GROUP_CUR_CONTRIBUTION = 21034;
    [EditorEnum("祈福消耗：[ff8200]{0}[-]帮贡")]
    public static int GROUP_HELP_TEXT = 21035;
    [EditorEnum("帮会贡献值不足")]
    public static int GROUP_CONTRIBUTE_NOT_ENOGH = 21036;
    [EditorEnum("祈福次数不足")]
    public static int GROUP_COUNT_NOT_ENOGH = 21037;
    /// <summary>
    /// Shares the literal 21037 with GROUP_COUNT_NOT_ENOGH and is renumbered in the same way.
    /// </summary>
    [EditorEnum("帮派等级不足")]
    public static int GROUP_LEVEL_NOT_ENOGH = 21037;

    [EditorEnum("没有圣像的配置数据")]
    public static int GROUP_FETE_NO_CONFIG = 21050;
    /// <summary>
    /// Three arguments: the attribute name, the percent increase and the duration in minutes.
    /// </summary>
    [EditorEnum("{0}增加{1}%持续{2}分钟")]
    public static int GROUP_FETE_BUFFER = 21051;
    [EditorEnum("{0}帮会贡献")]
    public static int GROUP_FETE_CONTR_COST = 21052;
    [EditorEnum("{0}元宝")]
    public static int GROUP_FETE_AMOUNT_COST = 21053;
    [EditorEnum("{0}小时前")]
    public static int GROUP_FETE_ACT_TIME1 = 21054;
    [EditorEnum("刚刚")]
    public static int GROUP_FETE_ACT_TIME2 = 21055;
    /// <summary>
    /// Four arguments: the player name, the bracketed rank or title, the offering used and the
    /// experience gained.
    /// </summary>
    [EditorEnum("{0}【{1}】使用{2}进行祭神,经验+{3}")]
    public static int GROUP_FETE_ACT_HISTORY = 21056;
    [EditorEnum("帮会贡献不足")]
    public static int GROUP_FETE_NO_CONTR = 21057;
    [EditorEnum("元宝不足")]
    public static int GROUP_FETE_NO_AMOUNT = 21058;
    [EditorEnum("祭神次数已用完")]
    public static int GROUP_FETE_NO_COUNT = 21059;

    [EditorEnum("富饶：{0}%")]
    public static int GROUP_TERRITORY_RICH = 21080;
    [EditorEnum("空")]
    public static int GROUP_TERRITORY_KONG = 21081;
    [EditorEnum("争夺中")]
    public static int GROUP_TERRITORY_FIGHTING = 21082;
    [EditorEnum("旗帜血量：{0}/{1}")]
    public static int GROUP_TERRITORY_FLAG_HP = 21085;
    [EditorEnum("很遗憾未上榜")]
    public static int GROUP_TERRITORY_RESULT_NO_RANK = 21086;
    [EditorEnum("({0} 帮主：{1})")]
    public static int GROUP_TERRITORY_RESULT_LEADER = 21087;
    /// <summary>
    /// Three arguments: two name parts inside the brackets, then the territory taken.
    /// </summary>
    [EditorEnum("【{0}{1}】占领了{2}")]
    public static int GROUP_TERRITORY_ANNOUNCED = 21088;
    [EditorEnum("占领者：")]
    public static int GROUP_TERRITORY_OCCUPANT = 21089;
    [EditorEnum("第一名：")]
    public static int GROUP_TERRITORY_FIRST = 21090;
    [EditorEnum("第二名：")]
    public static int GROUP_TERRITORY_SECONED = 21091;
    [EditorEnum("第三名：")]
    public static int GROUP_TERRITORY_THIRD = 21092;
    #endregion

    #region 关系系统 15000 ～15100
    /// <summary>
    /// Each relation message takes the other player's name as {0}, wrapped in a hex tag and closed
    /// with [-].
    /// </summary>
    [EditorEnum("你成功将[00ff00]{0}[-]加为好友")]
    public static int RELATION_ADD_FREIEND = 15000;
    [EditorEnum("你成功将[00ff00]{0}[-]加入黑名单")]
    public static int RELATION_ADD_BLACK = 15001;
    [EditorEnum("[00ff00]{0}[-]将你加为好友")]
    public static int RELATION_WHO_ADD_YOU = 15002;
    [EditorEnum("[00ff00]{0}[-]已经是你的好友")]
    public static int RELATION_FRIEND_IN_FRIEND_LIST = 15003;
    [EditorEnum("[00ff00]{0}[-]已经在你的黑名单中")]
    public static int RELATION_BLACK_IN_BLACK_LIST = 15004;
    [EditorEnum("成功将[00ff00]{0}[-]从好友列表删除")]
    public static int RELATION_DELETE_IN_FRIEND_LIST = 15005;
    [EditorEnum("成功将[00ff00]{0}[-]从黑名单删除")]
    public static int RELATION_DELETE_IN_BLACK_LIST = 15006;
    [EditorEnum("未找到该玩家")]
    public static int RELATION_NOT_FIND_THE_PLAYER = 15007;
    [EditorEnum("请输入玩家名称")]
    public static int RELATION_INPUT_PLAYER_NAME = 15008;
    [EditorEnum("是否删除好友：{0}")]
    public static int RELATION_IS_DELETE_FRIENDS = 15009;
    [EditorEnum("是否将{0}移除黑名单")]
    public static int RELATION_IS_DELETE_BLACKS = 15010;
    [EditorEnum("删除好友")]
    public static int RELATION_DELETE_FRIEND = 15011;
    [EditorEnum("移除")]
    public static int RELATION_REMOVE_BLACK = 15012;
    [EditorEnum("在线")]
    public static int RELATION_ONLINE = 15013;
    [EditorEnum("离线")]
    public static int RELATION_OFFLINE = 15014;
    [EditorEnum("{0}已被你拉黑")]
    public static int RELATION_ADDED_BLACK = 15015;
    #endregion
    #region 邮件系统15100~15200
    [EditorEnum("删除邮件成功")]
    public static int MAIL_DELETE_OK = 15100;
    [EditorEnum("附件提取失败")]
    public static int MAIL_ATTACK_GET_FAILED = 15101;
    [EditorEnum("附件提取成功!")]
    public static int MAIL_ATTACK_GOT_SUCCESS = 15102;
    [EditorEnum("你有未读邮件")]
    public static int MAIL_HAVE_NOT_READ_MAIL = 15103;
    [EditorEnum("{0} 刚刚给您发了一封邮件")]
    public static int MAIL_WHO_SEND_MAIL_TO_YOU = 15104;
    /// <summary>
    /// One argument, the current mail count. The capacity 80 is literal text and does not change
    /// with the arguments.
    /// </summary>
    [EditorEnum("邮箱容量：{0}/80")]
    public static int MAIL_CONTAINER_OF_MAIL = 15105;
    [EditorEnum("到期时间：")]
    public static int MAIL_OVER_TIME = 15106;
    [EditorEnum("你还有附件没提取")]
    public static int MAIL_HAVE_NOT_ATTACH = 15107;
    [EditorEnum("提取附件")]
    public static int MAIL_TAKE_ATTACH = 15108;
    [EditorEnum("收件时间：")]
    public static int MAIL_RECEIVE_DATE = 15109;
    #endregion

    #region 物品& 背包  1001-3000
    [EditorEnum("角色已死亡无法使用道具")]
    public static readonly int ITEM_USE_PLAYERDEAD = 1001;

    [EditorEnum("道具不存在")]
    public static readonly int ITEM_NOTEXISTS = 1002;
    [EditorEnum("这是其他职业的道具")]
    public static readonly int ITEM_USE_OCCUPATION = 1003;
    [EditorEnum("{0}级才能使用，加油升级哟")]
    public static readonly int ITEM_USE_LEVEL = 1004;
    [EditorEnum("不能使用该道具")]
    public static readonly int ITEM_USE_UNUSEABLE = 1005;
    [EditorEnum("背包空间不足")]
    public static readonly int BAG_NOSPACE = 1006;
    [EditorEnum("目标太远了")]
    public static readonly int ITEM_TARGET_TOOFAR = 1007;
    [EditorEnum("战斗中不能使用该道具")]
    public static readonly int ITEM_CANNOT_USE_INFIGHT = 1008;
    [EditorEnum("背包空间不足, 无法拾取")]
    public static readonly int BAG_NOSPACE_TO_PICKUP = 1009;
    [EditorEnum("出 售")]
    public static readonly int ITEM_SALE_TEXT = 1010;
    [EditorEnum("取消出售")]
    public static readonly int ITEM_CANCEL_SALE_TEXT = 1011;

    [EditorEnum("此物品不能出售")]
    public static readonly int ITEM_NOT_SALE = 1012;
    [EditorEnum("快速存取")]
    public static readonly int ITEM_QUICKLY_SAVE = 1013;
    [EditorEnum("获得")]
    public static readonly int ITEM_REWARED_ITEMS = 1014;
    [EditorEnum("VIP：")]
    public static readonly int ITEM_LABEL_VIP = 1015;
    [EditorEnum("折扣：")]
    public static readonly int ITEM_LABEL_DISCOUNT = 1016;
    [EditorEnum("原价：")]
    public static readonly int ITEM_LABEL_OLD = 1017;
    [EditorEnum("铜钱：")]
    public static readonly int ITEM_LABEL_COPPER = 1018;
    [EditorEnum("荣誉：")]
    public static readonly int ITEM_LABEL_HONOR = 1019;
    [EditorEnum("价格：")]
    public static readonly int ITEM_LABEL_PRICE = 1020;
    [EditorEnum("强化后的装备不能出售")]
    public static readonly int ITEM_STARS_CANNOT_REMOVE = 1021;
    [EditorEnum("未知物品")]
    public static readonly int ITEM_UNKNOWN = 1022;
    [EditorEnum("背包空间不足，无法使用")]
    public static readonly int BAG_NOSPACE_TO_USE = 1023;
    [EditorEnum("背包中材料不足, 无法使用")]
    public static readonly int BAG_ITEM_NOT_ENOUGH = 1024;
    /// <summary>
    /// Two arguments: the ingot cost, then the number of slots unlocked. The storage variant below
    /// uses the same order.
    /// </summary>
    [EditorEnum("是否花费{0}元宝解锁背包{1}个格子")]
    public static readonly int BAG_GREIDS_BUY = 1025;
    [EditorEnum("背包扩展")]
    public static readonly int BAG_GREIDS_BUY_TITLE = 1026;
    [EditorEnum("是否花费{0}元宝解锁仓库{1}个格子")]
    public static readonly int STORE_GREIDS_BUY = 1027;
    [EditorEnum("仓库扩展")]
    public static readonly int STORE_GREIDS_BUY_TITLE = 1028;
    [EditorEnum("元宝不足，无法解锁")]
    public static readonly int MONEY_NOT_ENOUGH_CANNOT_UNLUCKGRIDS = 1029;

    [EditorEnum("背包扩展成功")]
    public static readonly int BAG_EXTEND_SUCCESS = 1031;
    [EditorEnum("仓库扩展成功")]
    public static readonly int STORE_EXTEND_SUCESS = 1032;
    [EditorEnum("获得技能点+{0}")]
    public static readonly int SKILL_ADD_SUCESS = 1033;
    /// <summary>
    /// Two arguments: the duration in minutes, then the experience multiplier.
    /// </summary>
    [EditorEnum("获得{0}分钟{1}倍经验")]
    public static readonly int ITEM_DOUBLE_EXP = 1034;
    [EditorEnum("你出售的物品中包含贵重物品，是否确定出售？")]
    public static readonly int ITEM_SELL_CONFIRM_CONTENT = 1035;
    /// <summary>
    /// Two arguments: the duration in minutes, then the effect name.
    /// </summary>
    [EditorEnum("获得{0}分钟{1}，死亡后消失")]
    public static readonly int ITEM_STRONGER_EFFECT_TIP = 1036;

    [EditorEnum("剧情副本")]
    public static readonly int ITEM_PRODUCE_PLOT = 1050;
    [EditorEnum("群英会")]
    public static readonly int ITEM_PRODUCE_HERO = 1051;
    [EditorEnum("千里走单骑")]
    public static readonly int ITEM_PRODUCE_RIDING_ALONE = 1052;
    [EditorEnum("守卫汉帝")]
    public static readonly int ITEM_PRODUCE_GUARD = 1053;
    [EditorEnum("各类活动")]
    public static readonly int ITEM_PRODUCE_EVERY = 1054;
    #endregion

    #region 装备相关  装备强化和装备洗炼1100~1300
    [EditorEnum("该装备已强化到最大等级，不能继续强化")]
    public static readonly int ENCH_TO_HIGHEST_LEVEL = 1100;
    [EditorEnum("需要玩家等级")]
    public static readonly int ENCH_LEVEL_NOT_ENOUGH = 1101;
    [EditorEnum("已经提升至装备的最高品质，无法继续锻造")]
    public static readonly int ENCH_CANNOT_EHCH_TO_HIGHEST = 1102;
    [EditorEnum("需要进阶为三阶装备才能洗炼随机属性")]
    public static readonly int ENCH_PURPLE_QUALITY_ITEM = 1103;
    [EditorEnum("请先进行装备洗炼")]
    public static readonly int ENCH_RANDOM_SURE = 1104;
    [EditorEnum("强化等级为0的装备无法重铸！")]
    public static readonly int ENCH_LEVEL_IS_ZERO = 1105;
    /// <summary>
    /// The leading spaces in this confirmation text are kept verbatim in the stored string.
    /// </summary>
    [EditorEnum("    重铸后该装备将消失，是否重铸该装备？")]
    public static readonly int ENCH_REENCH_THE_EQUIP_DISAPPEAR = 1106;
    [EditorEnum("强化成功+1")]
    public static readonly int ENCH_ENCH_EQUIP_SUCCESS1 = 1107;
    [EditorEnum("强化成功+2")]
    public static readonly int ENCH_ENCH_EQUIP_SUCCESS2 = 1108;
    [EditorEnum("强化失败")]
    public static readonly int ENCH_ENCH_EQUIP_FAILED = 1109;
    [EditorEnum("继续强化可得到")]
    public static readonly int ENCH_ENCH_EQUIP_NEXT_GET = 1110;
    [EditorEnum("是否洗炼")]
    public static readonly int ENCH_ENCH_IS_RANDOM_TITLE = 1111;
    /// <summary>
    /// Shares the literal 1111 with the entry above, and both receive separate sequential codes.
    /// </summary>
    [EditorEnum("是否切换装备")]
    public static readonly int ENCH_ENCH_IS_RANDOM_TITLE_EQUIP = 1111;
    [EditorEnum("[FF0000]新属性比旧属性战斗力更高,\n是否放弃此次洗炼的新属性?")]
    public static readonly int ENCH_ENCH_IS_RANDOM_DES = 1112;

    [EditorEnum("材料：")]
    public static readonly int ENCH_ENCH_MAT = 1113;
    /// <summary>
    /// A lone full-width colon, kept as its own entry so it can be looked up by code and joined to
    /// other text.
    /// </summary>
    [EditorEnum("：")]
    public static readonly int COLON = 1114;
    [EditorEnum("元宝不足")]
    public static readonly int NO_ENOUGH_GOLD = 1115;
    [EditorEnum("背包空间不足")]
    public static readonly int NO_ENOUGH_BAG_POS = 1116;
    [EditorEnum("未配置VIP{0}特权")]
    public static readonly int NO_CONFIG_VIP_LEVEL = 1117;
    [EditorEnum("{0}点/天")]
    public static readonly int VIP_DOT_PER_DAY = 1118;
    #endregion

    #region 战魂占星1200~1500
    [EditorEnum("等级不足，无法进入星位")]
    public static int STAR_LEVEL_NOT_ENOUGH = 1200;
    [EditorEnum("占星总战斗力 ")]
    public static int STAR_ALL_FIGHT_VALUE = 1201;
    [EditorEnum("贪狼")]
    public static int STAR_TAN_LANG = 1202;
    [EditorEnum("计都")]
    public static int STAR_JI_DU = 1203;
    [EditorEnum("破军")]
    public static int STAR_PO_JUN = 1204;
    [EditorEnum("七杀")]
    public static int STAR_SEVEN_KILL = 1205;
    [EditorEnum("罗睺")]
    public static int STAR_LUO_HOU = 1206;
    [EditorEnum("升级增加属性：")]
    public static int STAR_UPGRADE_ADDTION_PROPRETY = 1207;
    [EditorEnum("已升级至顶级")]
    public static int STAR_UPGRADE_TO_HIGHEST = 1208;
    [EditorEnum("总战斗力")]
    public static int SOUL_ALL_FIGHT_VALUE = 1209;
    [EditorEnum("锻造失败")]
    public static int FORGE_EQUIP_FAILED = 1301;
    [EditorEnum("锻造成功")]
    public static int FORGE_EQUIP_SUCCESS = 1302;
    [EditorEnum("洗炼失败")]
    public static int RAND_EQUIP_FAILED = 1401;
    [EditorEnum("洗炼成功")]
    public static int RAND_EQUIP_SUCCESS = 1402;
    [EditorEnum("此物品不能合成")]
    public static int PRODUCT_COMPOUND_NOT = 1450;
    [EditorEnum("此物品不能分解")]
    public static int PRODUCT_DECOMPOUND_NOT = 1451;
    [EditorEnum("合成材料不足")]
    public static int PRODUCT_MATERIA_NOT_ENOUGH = 1452;
    [EditorEnum("兑换比例 ")]
    public static int PRODUCT_CONVERT_RATE = 1453;
    [EditorEnum("请放入需要合成的物品")]
    public static int PRODUCT_COMPOUND_NEED = 1454;
    [EditorEnum("请放入需要分解的物品")]
    public static int PRODUCT_DECOMPOUND_NEED = 1455;
    #endregion

    #region 皇榜宝藏==========1500~1600
    [EditorEnum("该道具只能在[f0ff00]{0}[-]使用")]
    public static readonly int ITEM_NOT_IS_MAP = 1500;
    [EditorEnum("你终于挖到了宝藏,")]
    public static readonly int TREASURY_NORMAL_REWARED = 1501;
    /// <summary>
    /// Four arguments: the player name, the region, the item name and the quantity after x.
    /// </summary>
    [EditorEnum("皇天不负有心人，[ffff00]{0}[-]在{1}边境发掘出神秘宝藏，获得[0000ff]{2}[-]x{3}")]
    public static readonly int TREASURY_RARE_REWARED = 1502;
    [EditorEnum("你在挖掘过程中，遭到了夺宝贼{0}的偷袭")]
    public static readonly int TREASURY_CALL_NORMAL_MONSTER = 1503;
    /// <summary>
    /// Three arguments: the player name, the region, then the monster name.
    /// </summary>
    [EditorEnum("[ffff00]{0}[-]在{1}边境中发掘宝藏时，不慎激怒了{2}，大家速速前往")]
    public static readonly int TREASURY_CALL_RARE_MONSTER = 1504;
    [EditorEnum("你在挖掘过程中不小心触碰机关，进入了{0}")]
    public static readonly int TREASURY_COME_IN_DUNGEON = 1505;
    [EditorEnum("[ffff00]{0}[-]在{1}边境中发掘宝藏时，无意中发现了{2}的入口，大家速速前往")]
    public static readonly int TREASURY_DISCOVER_DUNGEON = 1506;
    [EditorEnum("你挖到了一个卷轴，使用后获得了一个神秘任务[{0}]")]
    public static readonly int TREASURY_GOT_TASK = 1507;
    //========宝藏指引 东南东北西南  西北 南北  东西
    [EditorEnum("宝藏就在你的[ff0000]东南方很近[-]的地方")]
    public static readonly int TREASURY_EASTSOUTH_NEAR = 1508;
    [EditorEnum("宝藏就在你的[ff0000]东南方很远[-]的地方")]
    public static readonly int TREASURY_EASTSOUTH_FAR = 1509;
    [EditorEnum("宝藏就在你的[ff0000]西南方很近[-]的地方")]
    public static readonly int TREASURY_WESTSOUTH_NEAR = 1510;
    [EditorEnum("宝藏就在你的[ff0000]西南方很远[-]的地方")]
    public static readonly int TREASURY_WESTSOUTH_FAR = 1511;
    [EditorEnum("宝藏就在你的[ff0000]东北方很近[-]的地方")]
    public static readonly int TREASURY_EASTNORTH_NEAR = 1512;
    [EditorEnum("宝藏就在你的[ff0000]东北方很远[-]的地方")]
    public static readonly int TREASURY_EASTNORTH_FAR = 1513;
    [EditorEnum("宝藏就在你的[ff0000]西北方很近[-]的地方")]
    public static readonly int TREASURY_WESTNORTH_NEAR = 1514;
    [EditorEnum("宝藏就在你的[ff0000]西北方很远[-]的地方")]
    public static readonly int TREASURY_WESTNORTH_FAR = 1515;
    [EditorEnum("宝藏就在你的[ff0000]正东方很近[-]的地方")]
    public static readonly int TREASURY_EAST_NEAR = 1516;
    [EditorEnum("宝藏就在你的[ff0000]正东方很远[-]的地方")]
    public static readonly int TREASURY_EAST_FAR = 1517;
    [EditorEnum("宝藏就在你的[ff0000]正南方很近[-]的地方")]
    public static readonly int TREASURY_SOUTH_NEAR = 1518;
    [EditorEnum("宝藏就在你的[ff0000]正南方很远[-]的地方")]
    public static readonly int TREASURY_SOUTH_FAR = 1519;
    [EditorEnum("宝藏就在你的[ff0000]正北方很近[-]的地方")]
    public static readonly int TREASURY_NORTH_NEAR = 1520;
    [EditorEnum("宝藏就在你的[ff0000]正北方很远[-]的地方")]
    public static readonly int TREASURY_NORTH_FAR = 1521;
    /// <summary>
    /// Shares its literal with TREASURY_NORTH_NEAR, and the next field shares one with
    /// TREASURY_NORTH_FAR. All four still get distinct codes.
    /// </summary>
    [EditorEnum("宝藏就在你的[ff0000]正西方很近[-]的地方")]
    public static readonly int TREASURY_WEST_NEAR = 1520;
    [EditorEnum("宝藏就在你的[ff0000]正西方很远[-]的地方")]
    public static readonly int TREASURY_WEST_FAR = 1521;

    [EditorEnum("{0}不足,不能兑换战魂")]
    public static readonly int SOUL_MAT_NOT_ENOUGH = 1522;
    [EditorEnum("该道具只能在[f0ff00]{0}[-]使用")]
    public static readonly int ITEM_NOT_IS_MAPTYPE = 1523;
    [EditorEnum("战魂功能尚未开启，无法使用")]
    public static readonly int ITEM_USE_UNUSABLE_SOUL_TOKEN = 1524;
    [EditorEnum("该物品不能在当前地图使用")]
    public static readonly int ITEM_NOT_IS_MAP_TIP = 1525;
    [EditorEnum("该道具目前无法使用，请稍后再试")]
    public static readonly int ITEM_BUFF_ALREADY_HAS = 1526;
    #endregion

    #region 登录
    /// <summary>
    /// 服务器断开
    /// </summary>
    [EditorEnum("服务器连接已断开!")]
    public static int SIGN_SERVER_DISCONNECT = 14000;
    /// <summary>
    /// 连接失败
    /// </summary>
    [EditorEnum("服务器连接失败!")]
    public static int SIGN_SERVER_CONNECT_FAILED = 14001;
    /// <summary>
    /// 连接超时
    /// </summary>
    [EditorEnum("服务器连接超时")]
    public static int SIGN_CONNECT_OUTIME = 14002;
    /// <summary>
    /// 角色创建已达到上限
    /// </summary>
    [EditorEnum("角色创建已达上限!")]
    public static int SIGN_ROLE_CREATE_MAX = 14003;
    /// <summary>
    /// 版本不匹配
    /// </summary>
    [EditorEnum("版本过低,请更新客户端")]
    public static int SIGN_CLIENT_VERSION_BAD = 14004;
    /// <summary>
    /// 账号已在线
    /// </summary>
    [EditorEnum("帐号已在线")]
    public static int SIGN_ACCOUNT_ONLING = 5005;
    /// <summary>
    /// 账号或密码输入错误
    /// </summary>
    [EditorEnum("账号或密码输入错误，请重新输入.")]
    public static int SIGN_ACCOUNT_OR_PAWD_ERROR = 14005;
    /// <summary>
    /// 连接异常
    /// </summary>
    [EditorEnum("连接异常,请重新登录")]
    public static int SIGN_CONNECT_EXCEPTION = 14006;
    /// <summary>
    /// 账号封停
    /// </summary>
    [EditorEnum("帐号被封停")]
    public static int SIGN_ACCOUNT_STOP_USE = 14007;
    /// <summary>
    /// 服务器繁忙
    /// </summary>
    [EditorEnum("服务器繁忙，请稍后再试")]
    public static int SIGN_SERVER_BUSY = 14008;
    /// <summary>
    /// 账号未激活
    /// </summary>
    [EditorEnum("帐号尚未激活")]
    public static int SIGN_ACCOUNT_NOT_ACTIVE = 14009;
    /// <summary>
    /// From here the login fields have no doc comments. Their codes still follow the same position
    /// rule as the documented ones above.
    /// </summary>
    [EditorEnum("正在检查版本......")]
    public static int SIGN_CHECK_VERSION = 14010;
    [EditorEnum("正在准备更新......")]
    public static int SIGN_READING_UPDATE = 14011;
    [EditorEnum("正在更新资源......")]
    public static int SIGN_UPDATE_RESOURCE = 14012;
    [EditorEnum("正在完成更新......")]
    public static int SIGN_UPDATE_COMPLETE = 14013;
    [EditorEnum("删除角色失败!")]
    public static int SIGN_DELETE_ROLE_FAILED = 14014;
    [EditorEnum("请选择服务器")]
    public static int SIGN_PLEASE_SELECT_SERVER = 14015;
    [EditorEnum("该大区正维护请重新选择")]
    public static int SIGN_THE_SERVER_FIXING = 14016;
    [EditorEnum("服务器：")]
    public static int SIGN_SERVER_IS_NAME = 14017;
    [EditorEnum("在此输入账号")]
    public static int SIGN_HERE_INPUT_ACCOUNT = 14018;
    [EditorEnum("在此输入密码")]
    public static int SIGN_HERE_INPUT_PASSWORD = 14019;
    [EditorEnum("是否退出游戏？")]
    public static int SIGN_IS_EXIT_GAME = 14020;
    [EditorEnum("是否返回登录界面？")]
    public static int SIGN_IS_RETURN_LOGIN = 14021;
    [EditorEnum("是否返回角色选择界面？")]
    public static int SIGN_IS_RETURN_ROLE = 14022;
    [EditorEnum("断线重连中")]
    public static int CONNECT_AGAIN = 14023;
    [EditorEnum("重连成功")]
    public static int CONNECT_SUSCESS = 14024;
    [EditorEnum("未知错误")]
    public static int LOGIN_UNKNOW = 14025;
    [EditorEnum("与服务器断开连接，同一账号登入游戏")]
    public static int DISCONNECT_BY_REPLACE = 14026;
    [EditorEnum("重新加入游戏失败")]
    public static int RELOGIN_FAILED = 14027;
    [EditorEnum("账号已经存在")]
    public static int SIGN_ACCOUNT_EXISTED = 14028;
    [EditorEnum("该临时账号已经绑定过正式账号，无法再绑定")]
    public static int SIGN_TEMP_ACCOUNT_BIND_FAILED = 14029;
    [EditorEnum("非法用户")]
    public static int SIGN_ACCOUNT_ILLEGAL = 14030;
    [EditorEnum("服务器已满，再进就爆了！稍后再来试试吧！")]
    public static int SIGN_SERVER_IS_FULL = 14031;
    [EditorEnum("服务器已关闭！")]
    public static int SIGN_SERVER_IS_CLOSED = 14032;
    [EditorEnum("输入角色名")]
    public static int LOGIN_PLAYER_NAME = 14050;
    [EditorEnum("删除角色")]
    public static int LOGIN_DELETE_PLAYER = 14051;
    [EditorEnum("删除角色后将无法恢复")]
    public static int LOGIN_DELETE_WARRNING = 14052;
    [EditorEnum("系统提示")]
    public static int LOGIN_SYSTEM_PROMPT = 14053;
    [EditorEnum("获取版本号错误")]
    public static int LOGIN_GET_VERSION_ERROR = 14054;
    [EditorEnum("正在加载资源......")]
    public static int ASYN_LOADASSET = 14055;
    [EditorEnum("正在加载场景......")]
    public static int ASYN_LOADLEVEL = 14056;
    [EditorEnum("请先创建角色！")]
    public static int ASYN_NOROLE = 14057;
    [EditorEnum("检查版本信息失败")]
    public static int SIGN_CHECK_SDK_FAILED = 14058;
    [EditorEnum("下载版本文件失败")]
    public static int SIGN_DOWNLOAD_VERSION_FAILED = 14059;
    [EditorEnum("下载服务器列表失败")]
    public static int SIGN_DOWNLOAD_SERVERLIST_FAILED = 14060;
    [EditorEnum("下载公告文件失败")]
    public static int SIGN_DOWNLOAD_ANNOUNCE_FAILED = 14061;
    [EditorEnum("更新资源文件失败")]
    public static int SIGN_UPDATE_ASSET_FAILED = 14062;
    #endregion

    #region 地图 12100 - 13000
    [EditorEnum("场景不存在")]
    public static int MAP_INVALID = 12100;
    [EditorEnum("你已经在该场景")]
    public static int MAP_BEEN = 12101;
    [EditorEnum("你不能进入该场景")]
    public static int MAP_NOMOVE = 12102;
    [EditorEnum("你可以通过车夫进入边境地图")]
    public static int MAP_BYNPC = 12103;
    [EditorEnum("无法打开世界地图")]
    public static int MAP_CLOSE = 12104;
    [EditorEnum("你无法进入其他国家的地图")]
    public static int CANNOT_TO_OTHER_MAP = 12105;
    /// <summary>
    /// Two arguments: the level required, then the map name.
    /// </summary>
    [EditorEnum("{0}级才能进入{1}")]
    public static int SPECIEL_LEVEL_TO_MAP = 12106;
    #endregion

    #region 采集系统
    [EditorEnum("缺少需要的采集用工具")]
    public static int PICKUP_NEED_ITEM = 8000;
    [EditorEnum("需要黄金钥匙才能开启宝箱，击杀汪洋大盗可以获得黄金钥匙")]
    public static int PALACETREASURE_NEED_ITEM = 8001;
    #endregion

    #region 铜钱树17000~17050
    [EditorEnum("摇动次数：[FF9600]{0}/{1}")]
    public static int MONEY_TREE_TIMES = 17000;
    /// <summary>
    /// Four arguments: used count, limit, VIP level and extra count. It shares the literal 17000
    /// with MONEY_TREE_TIMES and TASK_MAIN_LINE without any effect.
    /// </summary>
    [EditorEnum("摇动次数：[FF9600]{0}/{1} (VIP{2}次数+{3})")]
    public static int MONEY_TREE_TIMES_VIP = 17000;
    [EditorEnum("摇一摇可获得 [FF9600]{0}[-] 铜钱")]
    public static int MONEY_TREE_GET_MONEY = 17001;
    [EditorEnum("摇动次数已用完")]
    public static int MONEY_TREE_NO_TIMES = 17002;
    [EditorEnum("在线抽奖时间冷却中")]
    public static int ONLINE_AWARD_IS_CD_ING = 17003;
    #endregion

    #region 离线经验 16000~16050
    [EditorEnum("你当前离线时间已经累积[FF9600]{0}[-]小时")]
    public static int OFFLINE_CURRENT_TIME = 16000;
    [EditorEnum("{0}倍经验：")]
    public static int OFFLINE_RATE_EXP = 16001;
    [EditorEnum("可领奖")]
    public static int OFFLINE_ABLE_AWARD = 16002;
    #endregion

    #region 商城 9500~9899
    /// <summary>
    /// The five-digit literal lies outside the range named in this region. Like the others, it is
    /// discarded when the code is assigned.
    /// </summary>
    [EditorEnum("元宝不足")]
    public static int AMOUNT_IS_NOT_ENOUGH = 95001;
    [EditorEnum("背包空位不足，无法购买")]
    public static int BAG_IS_NOT_ENOUGH = 9502;
    [EditorEnum("商城打折抢购即将开启，尽快抢购！机不可失时不再来哦！")]
    public static int TIME_FOR_PANIC = 9503;
    [EditorEnum("荣誉不足")]
    public static int HONOUR_IS_NOT_ENOUGH = 9504;
    #endregion

    #region 任务
    [EditorEnum("主线")]
    public static int TASK_MAIN_LINE = 17000;
    [EditorEnum("支线")]
    public static int TASK_BRACH_LINE = 17001;
    [EditorEnum("副本")]
    public static int TASK_DUNGON = 17002;
    [EditorEnum("国家")]
    public static int TASK_CAMP = 17003;
    [EditorEnum("接受任务")]
    public static int TASK_ACCEPTED = 17004;
    [EditorEnum("完成任务")]
    public static int TASK_COMPLETE = 17005;
    [EditorEnum("继 续")]
    public static int TASK_CONTINUE = 17006;
    [EditorEnum("寻 路")]
    public static int TASK_FIND_WAY = 17007;
    [EditorEnum("提 交")]
    public static int TASK_SUMMIT = 17008;
    [EditorEnum("接 取")]
    public static int TASK_ACCEPT = 17009;
    [EditorEnum("找{0}交任务")]
    public static int TASK_GO_SUMMIT_TASK = 17010;
    [EditorEnum("去找{0}谈话")]
    public static int TASK_GO_TO_TALK = 17011;
    [EditorEnum("不允许自动寻路")]
    public static int TASK_NOT_ALLOWS_FIND_WAY = 17012;
    [EditorEnum("可接")]
    public static int TASK_CAN_ACCEPT_IT = 17013;
    [EditorEnum("日常")]
    public static int TASK_DAILY = 17014;
    [EditorEnum("任务")]
    public static int TASK_TASK_FONT = 17015;
    /// <summary>
    /// Two arguments: the task type inside the brackets, then the task name.
    /// </summary>
    [EditorEnum("是否放弃[{0}]任务{1}")]
    public static int TASK_IS_CANCEL_TASK = 17016;
    [EditorEnum("未知任务{0}")]
    public static int TASK_DONT_KNOW_THE_TASK = 17017;
    [EditorEnum("<{0}> 到达指定地点完成！")]
    public static int TASK_GO_TO_SPECIAL_COMPLETE = 17018;
    [EditorEnum("任务<{0}>时限还剩{1}分钟")]
    public static int TASK_REST_SOME_TIMES = 17019;
    [EditorEnum("<未知任务>")]
    public static int TASK_DONT_KNOW_TASK = 17020;
    [EditorEnum("此时不能接任务！")]
    public static int TASK_NOW_NOT_ACCEPT_TASK = 17021;
    [EditorEnum("任务<{0}>超时未交，已失败！")]
    public static int TASK_OUT_TIME_FAILED = 17022;
    [EditorEnum("所有任务已清除！")]
    public static int TASK_ALL_TASK_CLEAR = 17023;
    /// <summary>
    /// The \" escapes put real double quotes around the task name in the stored text.
    /// </summary>
    [EditorEnum("任务\"{0}\"已清除！")]
    public static int TASK_THE_TASK_CLEARED = 17024;
    [EditorEnum("只有{0}才能接这个任务")]
    public static int TASK_OCCP_ACCEPT_IT = 17025;
    [EditorEnum("只有属于\"{0}\"阵营的才能接这个任务")]
    public static int TASK_CAMP_ACCEPT_IT = 17026;
    [EditorEnum("请先收集{0}个{1}")]
    public static int TASK_COLLECT_THING = 17027;
    [EditorEnum("您必须先完成<{0}>任务")]
    public static int TASK_MUST_COMPLETE_TASK = 17028;
    [EditorEnum("前置任务尚未完成")]
    public static int TASK_PERVIOUS_NOT_COMPLETE = 17029;
    [EditorEnum("任务\"{0}\"已被设置为完成过！")]
    public static int TASK_SET_COMPLETED_BY_BEFORE = 17030;
    [EditorEnum("未知怪物{0}")]
    public static int TASK_DONT_KNOW_MONSTER = 17031;
    [EditorEnum("未知目标")]
    public static int TASK_DONT_KNOW_TARGET = 17032;
    [EditorEnum("未知物品")]
    public static int TASK_DONT_KNOW_THING = 17033;
    [EditorEnum("到达")]
    public static int TASK_GONE_GOALD = 17034;
    [EditorEnum("到达未知地点")]
    public static int TASK_GONE_DONT_KONW_GOALD = 17035;
    /// <summary>
    /// One argument, the required level, between two hex tags.
    /// </summary>
    [EditorEnum("你需要升到[ff0000]{0}[ffffff]级才能领取该任务")]
    public static int TASK_ACCEPT_LEVEL = 17036;
    [EditorEnum("任务不存在")]
    public static int TASK_NOTEXISTS = 17037;
    [EditorEnum("关 闭")]
    public static int TASK_CLOSE = 17038;
    /// <summary>
    /// One argument, the ingot cost of refreshing the star rating. The instant-completion prompt
    /// two entries below takes its cost the same way.
    /// </summary>
    [EditorEnum("是否消耗{0}元宝刷新星级别")]
    public static int TASK_EMPEROR_REFRESH = 17039;
    [EditorEnum("今日皇榜任务可接次数已满")]
    public static int TASK_EMPEROR_CANNOT_ACCPET = 17040;
    [EditorEnum("是否消耗{0}元宝立即完成任务")]
    public static int TASK_EMPEROR_COMPLETE_RIGHTNOW = 17041;
    [EditorEnum("皇榜任务{0}级开放")]
    public static int EMPEROR_LEVEL_NOT_ENOUGH = 17042;
    [EditorEnum("请将等级提升到[f0ff00]{0}[-]级")]
    public static int TASK_LEVELUP_HINT = 17043;
    [EditorEnum("可以去杀死任意怪物")]
    public static int TASK_KILL_LEVEL_MONSTER_HINT = 17044;
    [EditorEnum("[{0}]{1}(已完成)")]
    public static int QUEST_COMPLETE = 17045;
    [EditorEnum("皇榜任务已经为最高星级")]
    public static int EMPEROR_MAX_LEVEL = 17046;
    [EditorEnum("皇榜任务已经刷新为{0}星")]
    public static int EMPEROR_LEVELUP_MSG = 17047;
    [EditorEnum("点击帮会任务界面交任务")]
    public static int TASK_GO_SUMMIT_GROUP_TASK = 17048;
    [EditorEnum("今日帮会任务已完成，明日继续")]
    public static int GROUP_TAST_COMPLETE_ALL = 17049;
    #endregion

    #region 充值
    [EditorEnum("获取{0}元宝")]
    public static int RECHARGE_YUANBAO = 22000;
    [EditorEnum("花费{0}")]
    public static int RECHARGE_RMB = 22001;
    [EditorEnum("订单已成功发送，请等待验证")]
    public static int RECHARGE_ORDER_SUECCESED = 22002;
    #endregion

    #region 抢购
    /// <summary>
    /// 抢购尚未开始
    /// </summary>
    [EditorEnum("抢购尚未开始")]
    public static readonly int SHOP_LOOT_NO_BEGIN = 1001;
    /// <summary>
    /// 抢购活动已结束
    /// </summary>
    [EditorEnum("抢购活动已结束")]
    public static readonly int SHOP_LOOT_TIME_END = 1002;
    /// <summary>
    /// 此物品已被抢购完
    /// </summary>
    [EditorEnum("此物品已被抡完")]
    public static readonly int SHOP_LOOT_NOTHING = 1003;
    /// <summary>
    /// 此物品只剩下{0}个
    /// </summary>
    [EditorEnum("此物品只剩下{0}个了")]
    public static readonly int SHOP_LOOT_REMAINDER_COUNT = 1004;
    #endregion

    #region 技能 4001-4100
    [EditorEnum("技能尚未准备好")]
    public static int SKILL_IN_CD = 4001;
    [EditorEnum("技能尚未准备好(公共)")]
    public static int IN_PUBLIC_CD = 4002;
    [EditorEnum("只能对自己使用")]
    public static int SKILL_SELF_CAST_ONLY = 4003;
    [EditorEnum("需要一个目标")]
    public static int SKILL_NEED_TARGET = 4004;
    [EditorEnum("只能对友军使用")]
    public static int SKILL_NEED_FRIENDLY_TARGET = 4005;
    [EditorEnum("只能对敌人使用")]
    public static int SKILL_NEED_ENEMY_TARGET = 4006;
    [EditorEnum("只能对怪物使用")]
    public static int SKILL_NEED_PVE = 4007;
    [EditorEnum("只能对玩家使用")]
    public static int SKILL_NEED_PVP = 4008;
    [EditorEnum("目标已死亡")]
    public static int TARGET_DEAD = 4009;

    [EditorEnum("不能在安全区内攻击玩家")]
    public static int CANNOT_ATTACK_PLAYER_FROM_SAFEZONE = 4010;
    [EditorEnum("不能攻击新手保护模式下的玩家")]
    public static int CANNOT_ATTACK_PLAYER_IN_PROTECT_MODE = 4011;
    [EditorEnum("新手保护模式下不能攻击其他玩家")]
    public static int CANNOT_ATTACK_PLAYER_FROM_PROTECT_MODE = 4012;
    [EditorEnum("对方处于免战状态下")]
    public static int CANNOT_ATTACK_PLAYER_IN_PROTECT_ITEM = 4013;
    [EditorEnum("自身处于免战状态下")]
    public static int CANNOT_ATTACK_PLAYER_FROM_PROTECT_ITEM = 4014;

    [EditorEnum("当前技能点：{0}")]
    public static int SKILL_CURRENT_SKILL_POINT = 4015;
    [EditorEnum("描述：")]
    public static int SKILL_DESCRIPT_SKILL_INFO = 4016;
    [EditorEnum("冷却时间：")]
    public static int SKILL_COOL_DOWN_TIME = 4017;
    [EditorEnum("需技能点：")]
    public static int SKILL_NEED_SKILL_POINT = 4018;
    [EditorEnum("所需等级：")]
    public static int SKILL_NEED_ROLE_LEVEL = 4019;
    [EditorEnum("主动技能")]
    public static int SKILL_ACTIVE_SKILL = 4020;
    [EditorEnum("被动技能")]
    public static int SKILL_PASSIVITY_SKILL = 4021;
    [EditorEnum("技能描述：")]
    public static int SKILL_SKILL_DESCIPT_INFO = 4022;
    [EditorEnum("当前效果")]
    public static int SKILL_CURRENT_EFFECT = 4023;
    [EditorEnum("尚未学习此技能")]
    public static int SKILL_NOT_STUDY_THE_SKILL = 4024;
    [EditorEnum("下级效果")]
    public static int SKILL_NEXT_EFFECT = 4025;
    [EditorEnum("已达到最高等级")]
    public static int SKILL_LEVEL_IS_HIGHEST = 4026;
    [EditorEnum("快捷键设置成功")]
    public static int SKILL_SHORTCUT_SET_OK = 4027;
    /// <summary>
    /// One argument, the skill name. The failure message below takes the same argument.
    /// </summary>
    [EditorEnum("{0}升级成功")]
    public static int SKILL_LEVEL_UPGRADE_OK = 4028;
    [EditorEnum("{0}升级失败")]
    public static int SKILL_LEVEL_UPGRADE_FAILED = 4029;
    [EditorEnum("学习技能成功")]
    public static int SKILL_LEARN_SKILL_SUCCESS = 4030;
    [EditorEnum("洗点后已学习技能将重置为1级")]
    public static int SKILL_REPOINT_SKILL_WARNNING = 4031;
    [EditorEnum("提示：您没有学习任何技能")]
    public static int SKILL_REPOINT_NOTHING_SKILL = 4032;
    [EditorEnum("技能尚未冷却")]
    public static int SKILL_NOT_COOL_DOWN = 4033;
    [EditorEnum("未开启")]
    public static int SKILL_INVALIDE = 4034;
    [EditorEnum("没有选中释放目标")]
    public static int SKILL_CAST_NOT_CASTER = 4100;
    [EditorEnum("技能系统未开放")]
    public static int SKILL_SYSTEM_NOT_OPEN = 4101;
    [EditorEnum("不能向该目标释放技能")]
    public static int SKILL_TARGET_INVAILD = 4102;
    #endregion

    #region 天书系统21000 --22000
    [EditorEnum("{0}级\n开放")]
    public static int SKY_BOX_OPEN_LEVEL = 21000;
    /// <summary>
    /// Three arguments: the target book, the books to be merged and the experience gained. The
    /// first two are each closed with [-].
    /// </summary>
    [EditorEnum("{0}[-]将把{1}[-]融合，融合后将获得{2}经验，是否进行融合？")]
    public static int SKY_BOOK_SWALLOW = 21001;
    /// <summary>
    /// Two arguments: the target book, then the experience. A \n splits the prompt.
    /// </summary>
    [EditorEnum("{0}[-]将融合紫色品质以下的所有天书\n融合后可获得{1}经验，是否融合？")]
    public static int SKY_BOOK_SWALLOW_AUTO = 21002;
    [EditorEnum("当前没有可融合的天书")]
    public static int SKY_BOOK_SWALLOW_AUTO_NO = 21003;
    [EditorEnum("装 备")]
    public static int SKY_BOOK_EQUIP_UP_LABEL = 21004;
    [EditorEnum("卸 下")]
    public static int SKY_BOOK_EQUIP_DOWN_LABEL = 21005;
    [EditorEnum("是否出售{0}Lv{1}")]
    public static int SKY_BOOK_SELL_PROMPT = 21006;
    [EditorEnum("一键卖出只能卖出白色品质的天书")]
    public static int SKY_BOOK_AUTO_SELL_PROMPT = 21007;
    /// <summary>
    /// Shares the literal 21009 with SKY_BOOK_BAG_NO_ENOUGH, and its neighbours are declared out of
    /// numeric order. None of this matters, because only field position sets the code.
    /// </summary>
    [EditorEnum("当前没有可卖出的天书")]
    public static int SKY_BOOK_BAG_NOT_BOOK = 21009;
    [EditorEnum("等级达到[f0ff00]{0}[-]级，开放天书功能")]
    public static int SKY_BOOK_SYSTEM_OPEN_PROMPT = 21008;
    [EditorEnum("每次领悟可获得3本天书，当前背包不足")]
    public static int SKY_BOOK_BAG_NO_ENOUGH = 21009;
    [EditorEnum("白色品质的天书不能被融合")]
    public static int SKY_BOOK_WHITE_NOT_SWALLOW = 21010;
    [EditorEnum("只有白色天书才能出售")]
    public static int SKY_BOOK_SELL_NO_WHITE = 21011;
    [EditorEnum("已达到最大等级")]
    public static int SKY_BOOK_NOT_EAT = 21012;
    [EditorEnum("获得{0}经验")]
    public static int SKY_BOOK_GET_OUT_EXP = 21013;
    [EditorEnum("增加")]
    public static int SKY_BOOK_ADDITION_ADD = 21014;
    [EditorEnum("[FF0000]已达到当前最大值")]
    public static int SKY_BOOK_MAX_LEVEL = 21015;
    #endregion

    #region 获得经验，装备，称号提示
    [EditorEnum("获得[00ff00]{0}[-][ffffff]经验")]
    public static readonly int SYSTEM_GET_EXP = 19000;

    [EditorEnum("获得[00ff00]{0}[-][ffffff]铜钱")]
    public static readonly int SYSTEM_GET_MONEY = 19001;

    [EditorEnum("获得[00ff00]{0}[-][ffffff]荣誉")]
    public static readonly int SYSTEM_GET_HONOR = 19002;

    /// <summary>
    /// Two arguments: the item text, then the count after x. Each is followed by [-].
    /// </summary>
    [EditorEnum("获得{0}[-]x{1}[-]")]
    public static readonly int SYSTEM_GET_EQUIP = 19003;

    [EditorEnum("恭喜您获得称号：{0}")]
    public static readonly int SYSTEM_GET_TITLE = 19004;

    [EditorEnum("称号【{0}】已过期")]
    public static readonly int SYSTEM_LOOS_TITLE = 19005;

    [EditorEnum("【{0}】")]
    public static readonly int SYSTEM_GET_ITEM = 19006;
    #endregion

    #region 组队11000--12100
    [EditorEnum("队伍已满")]
    public static int TEAM_MAX_PLAYER = 11000;
    [EditorEnum("你不是队长")]
    public static int TEAM_NOT_CAPTAIN = 11001;
    [EditorEnum("你已经在队伍里")]
    public static int TEAM_ALREADY_IN_TEAM = 11002;
    [EditorEnum("你不在队伍里")]
    public static int TEAM_NOT_IN_TEAM = 11003;
    [EditorEnum("对方不在队伍里")]
    public static int TEAM_NOT_TEAM_MEMBER = 11004;
    [EditorEnum("对方已离线")]
    public static int TEAM_MEMBER_NOT_ONLINE = 11005;
    [EditorEnum("【{0}】获取了【{1}】")]
    public static int TEAM_GET_REWARD = 11006;
    [EditorEnum("未知队友")]
    public static readonly int TEAM_TEAMER_UNKNOWN = 11007;
    [EditorEnum("队伍大厅")]
    public static readonly int TEAM_TEAMER_HALL = 11008;
    #endregion

    #region vip系统16000~16200
    [EditorEnum("立即升级")]
    public static int DIALOG_TITLE_LEVEL = 16000;
    /// <summary>
    /// Three arguments: the ingot cost, the VIP level reached and the hours of membership added.
    /// </summary>
    [EditorEnum("使用{0}元宝，可升级为VIP{1}，\n同时还为您增加{2}小时会员时间!")]
    public static int DIALOG_PROMPT_LEVEL = 16001;
    [EditorEnum("(年卡会员)")]
    public static int VIP_YEAR_MEMBER = 16002;
    [EditorEnum("(已过期)")]
    public static int VIP_MEMBER_OVERDUE = 16003;
    [EditorEnum("立即成为VIP{0}")]
    public static int VIP_NEXT_LEVEL_UP = 16004;
    [EditorEnum("已经达到最大的vip等级，无法再次升级")]
    public static readonly int VIP_LEVEL_MAX = 16005;
    [EditorEnum("    {0}使用成功 点击\nVIP按钮可查看特权(只有在城市才可打开)")]
    public static readonly int VIP_ITEM_USE_SUCC = 16006;
    [EditorEnum("VIP卡使用成功")]
    public static readonly int VIP_ITEM_USE_SUCC_TITLE = 16007;
    [EditorEnum("会员即将到期")]
    public static readonly int VIP_VERGE_TIME_TITLE = 16008;
    /// <summary>
    /// One argument, the remaining time. The leading spaces and the daily reduction of 10 are
    /// literal text.
    /// </summary>
    [EditorEnum("    您的VIP还剩{0}即到期，至期后将无法享受会员特权，并且会员成长值每日减少10点。")]
    public static readonly int VIP_VERGE_TIME_PROMPT = 16009;
    [EditorEnum("每次只能购买一件装备")]
    public static readonly int SHOP_INPUT_BUY_MAX_NUM_1 = 16010;
    [EditorEnum("已超过物品叠加上限")]
    public static readonly int SHOP_INPUT_BUY_MAX_NUM = 16011;
    [EditorEnum("未配置")]
    public static int VIP_NO_FIND_CONFIG = 16012;
    [EditorEnum("未配置VIP{0}特权奖励")]
    public static int VIP_NO_FIND_AWARD_CONFIG = 16013;
    [EditorEnum("领 奖")]
    public static int VIP_BUTTON_AWARD = 16014;
    [EditorEnum("已领取")]
    public static int VIP_BUTTON_AWARD_ALREADY = 16015;
    [EditorEnum("VIP{0}每日领取")]
    public static int VIP_AWARD_BOX_TOP_VIP_LEVEL = 16016;
    /// <summary>
    /// This field and the next two share the literal 16016 with VIP_AWARD_BOX_TOP_VIP_LEVEL and are
    /// renumbered like every other attributed field.
    /// </summary>
    [EditorEnum("(未成为VIP)")]
    public static int VIP_AWARD_BOX_NO_VIP_LEVEL = 16016;
    [EditorEnum("立即续费")]
    public static int VIP_IMMEDIATELY_PAY_MONEY = 16016;
    [EditorEnum("关 闭")]
    public static int VIP_CLOSE = 16016;
    [EditorEnum("背包内数量({0})")]
    public static int VIP_BAG_COUNT = 16017;
    [EditorEnum("使 用")]
    public static int VIP_BUTTON_USE = 16018;
    [EditorEnum("购 买")]
    public static int VIP_BUTTON_BUY = 16019;
    /// <summary>
    /// Three arguments: the VIP level, the count bought and the purchase limit.
    /// </summary>
    [EditorEnum("VIP{0}可购买({1}/{2})")]
    public static int VIP_BUY_MIN_MAX_NUM = 16020;
    [EditorEnum("非VIP不能购买军令")]
    public static int VIP_NO_BUY_MILITARY = 16021;
    [EditorEnum("查看特权")]
    public static int VIP_LOOK_SPECIAL = 16022;
    [EditorEnum("立即成为VIP")]
    public static int VIP_BECOME_TITLE = 16023;
    [EditorEnum("延长VIP时间")]
    public static int VIP_DELAY_TIME_TITLE = 16024;
    [EditorEnum("VIP{0}特权")]
    public static int VIP_COMMENT_LABEL = 16025;
    /// <summary>
    /// Two arguments: the ingot shortfall inside the hex tag, then the target VIP level.
    /// </summary>
    [EditorEnum("还差[0efc02]{0}[-]元宝成为VIP{1}")]
    public static int VIP_LEVELUP_LACK_GOLD = 16016;
    [EditorEnum("[FF0000]你尚未成为VIP")]
    public static int VIP_NOT_VIP_PLAYER = 16017;
    [EditorEnum("[DEB160]你当前级别：[FFFFFF]VIP{0}")]
    public static int VIP_CURRENT_VIP_LEVEL = 16018;
    #endregion

    /// <summary>
    /// Carries the attribute, so the constructor overwrites the literal 0 here too, with whatever
    /// sequential code this field's position earns. IsOK and IsError compare against that assigned
    /// value. The numbering starts at 1, so it is never 0.
    /// </summary>
    [EditorEnum("无")]
    public static int NONE = 0;

    /// <summary>
    /// Holds the text for each assigned code. It is private, so the parameterless GetFields call
    /// below does not return it. Its initializer runs before the static constructor body, so the
    /// dictionary exists when the loop first adds to it.
    /// </summary>
    static Dictionary<int, string> hints_ = new Dictionary<int, string>();

    /// <summary>
    /// Runs once, before any member of the class is first used. Every later read of a code field
    /// therefore sees the sequential value, never the literal written in its declaration.
    /// </summary>
    static ErrorCodes()
    {
        // Numbering starts at 1 and rises by one per attributed field, so the assigned codes form
        // an unbroken range from 1 up to the number of such fields.
        int code = 1;
        Type type = typeof(ErrorCodes);
        // The parameterless GetFields returns only public fields, including all the static ones
        // declared here. The runtime does not promise that they come back in declaration order,
        // and that order alone decides which code each field gets.
        foreach (var f in type.GetFields())
        {
            // GetCustomAttribute returns null when the field lacks the attribute. The as cast also
            // yields null for any other type.
            var da = Attribute.GetCustomAttribute(f, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
            // Fields without the attribute are skipped without using up a number, so the codes
            // stay consecutive.
            if (da == null) continue;
            // Dictionary.Add throws on a repeated key, but the code counter only increases, so
            // every key added here is new.
            hints_.Add(code, da.Name);
            // The target is null because the field is static. This write replaces the declared
            // literal with the sequential code just added to the dictionary.
            f.SetValue(null, code);
            // Advances only after both the dictionary entry and the field write, so the field and
            // the dictionary key always hold the same number.
            ++code;
        }
    }

    /// <summary>
    /// Returns the raw stored text, with any {n} placeholders left unfilled. Use GetTextFormat when
    /// the message takes arguments.
    /// </summary>
    public static string GetText(int errorCode)
    {
        string text;

        // A hit only occurs for codes inside the assigned range. Passing a declaration literal
        // directly, such as 12, returns the text of whichever field was numbered 12, not the field
        // that declared that literal.
        if (hints_.TryGetValue(errorCode, out text))
        {
            return text;
        }

        // An unknown code produces a fallback naming the number. For example, GetText(999999)
        // returns "未定义错误代码：#999999" and does not throw.
        return string.Format("未定义错误代码：#{0}", errorCode);
    }

    /// <summary>
    /// Looks up the code like GetText, then fills the placeholders from args by position, {0} from
    /// args[0] and so on.
    /// </summary>
    public static string GetTextFormat(int errorCode, params object[] args)
    {
        string text;

        if (hints_.TryGetValue(errorCode, out text))
        {
            // If the text refers to an index beyond args.Length, string.Format throws a
            // FormatException. Extra arguments are ignored, and text without placeholders comes
            // back unchanged.
            return string.Format(text, args);
        }

        // The fallback for an unknown code reports only the code and ignores args.
        return string.Format("未定义错误代码：#{0}", errorCode);
    }

    /// <summary>
    /// True only when the code equals NONE's assigned value. Because the constructor gives NONE a
    /// sequential code, passing the literal 0 returns false.
    /// </summary>
    public static bool IsOK(int errorCode)
    {
        return errorCode == NONE;
    }

    /// <summary>
    /// The exact opposite of IsOK: any value other than NONE's assigned code counts as an error,
    /// including 0 and numbers outside the assigned range.
    /// </summary>
    public static bool IsError(int errorCode)
    {
        return errorCode != NONE;
    }
}
