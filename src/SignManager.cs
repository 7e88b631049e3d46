using System.ComponentModel;

/// <summary>
/// Daily sign-in awards (Global.config.sign_manager): one entry per day of the week, the seventh
/// being the award for signing in every day.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SignManager
{
	[DescriptionAttribute("每日签到奖励")]
	public SignDaySetting[] sign_setting { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class SignDaySetting
{
	[DescriptionAttribute("奖励物品")]
	public SignItemInfo[] items { get; set; }
}

/// <summary>
/// One item of a sign-in or level gift.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SignItemInfo
{
	[DescriptionAttribute("物品ID")]
	public int id { get; set; }
	[DescriptionAttribute("数量")]
	public int count { get; set; }
}

/// <summary>
/// Items of one day of the server-open gifts.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OpenServerGiftDayItem
{
	[DescriptionAttribute("奖励物品")]
	public ItemsConfig[] Items { get; set; }
}

/// <summary>
/// Offline experience per hour at one player level (offlineExp_config.levelList).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OfflineExpPerLevel
{
	[DescriptionAttribute("玩家等级")]
	public int PlayerLevel { get; set; }
	[DescriptionAttribute("每小时经验")]
	public int ExpPerHour { get; set; }
}

/// <summary>
/// A gift bag of the king election (voters, king, candidates).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryVoteGiftBag
{
	[DescriptionAttribute("物品ID")]
	public int id { get; set; }
	[DescriptionAttribute("数量")]
	public int count { get; set; }
}
