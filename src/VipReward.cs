using System.ComponentModel;

/// <summary>
/// VIP reward of one level (MiscVipConfProxy: daily reward and first level-up reward).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class VipReward
{
	[DescriptionAttribute("物品")]
	public OneVipDayItemReward[] items { get; set; }
	[DescriptionAttribute("经验")]
	public int exp { get; set; }
	[DescriptionAttribute("铜钱")]
	public int money { get; set; }
}

/// <summary>
/// One item of a VIP reward.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OneVipDayItemReward
{
	[DescriptionAttribute("物品ID")]
	public int id { get; set; }
	[DescriptionAttribute("数量")]
	public int count { get; set; }
}

/// <summary>
/// A VIP card sold in the VIP window (vip_cards_config.cards).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuickVipCard
{
	[DescriptionAttribute("名称")]
	public string title { get; set; }
	[DescriptionAttribute("图标")]
	public string icon { get; set; }
	[DescriptionAttribute("元宝价格")]
	public int amount { get; set; }
}

/// <summary>
/// State of a time-limited award (VIP level-up awards).
/// </summary>
public enum AwardStatus
{
	PREMISSION_NOT_OK = 0,
	CAN_RECEIVE = 1,
	RECEIVED = 2,
}

/// <summary>
/// State of a recharge or consumption award; also the flag values the server sends for them.
/// </summary>
public enum ChargeAwardStatus
{
	NOT_CHARGE_ENOUGH = 0,
	CAN_RECEIVE = 1,
	RECEIVED = 2,
}

/// <summary>
/// Escort counters kept in MainPlayer's provender counts (Misc EnterCount type 4).
/// </summary>
public enum ProvenderAward
{
	ID_FREE_COUNT = ProvenderCountID.PROV_REFRESH,
	ID_GOLD_COUNT = 4,
	ID_INTERCEPT_COUNT = ProvenderCountID.PROV_INTERCEPT,
}
