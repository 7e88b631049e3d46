/*
 * Collects the settings for a country system: official position bonuses, ordinary and paid votes
 * with their gift bags, king election timing, ranks, daily limits, maintenance money and the
 * country war setup. Nested entries come from other config types held in arrays, which stay null
 * until assigned. Unset ints default to 0, and the DateTime defaults to DateTime.MinValue. The
 * expandable converter lets a property grid open each array and entry in place.
 */
using System;
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryConfig
{
    public CountryConfig()
    {
    }
    [DescriptionAttribute("国王任命官职及普通官职(通过声望上升自动获得)")]
    public OfficialPositionConfig[] op { get; set; }
    [DescriptionAttribute("官职属性加成")]
    public OfficialPositionAttr[] op_attr { get; set; }
    [DescriptionAttribute("国公将魂")]
    public int[] king_equip_refid { get; set; }
    [DescriptionAttribute("每天禁言次数")]
    public int disable_chat_count { get; set; }
    [DescriptionAttribute("普通投票")]
    public CountryVoteConfig[] common_vote { get; set; }
    [DescriptionAttribute("普通投票礼包")]
    public CountryVoteGiftBag[] common_vote_gift_bag { get; set; }
    [DescriptionAttribute("元宝投票")]
    public CountryVoteConfig[] amount_vote { get; set; }
    [DescriptionAttribute("元宝投票礼包")]
    public CountryVoteGiftBag[] amount_vote_gift_bag { get; set; }
    /// <summary>
    /// Stored as a System.DateTime rather than a string, so the format in its description only
    /// guides entry; an unset value stays DateTime.MinValue.
    /// </summary>
    [DescriptionAttribute("开服时间，测试用（YY-MM-DD hh:mm:ss）")]
    public System.DateTime server_open_time { get; set; }
    /// <summary>
    /// Week and day combine to place the start of the system; per the descriptions, a week of 2
    /// with a day of 3 means the third day within the second week after the server opens.
    /// </summary>
    [DescriptionAttribute("开服后第几周系统开启（单位：周）")]
    public int country_sys_open_week { get; set; }
    [DescriptionAttribute("开服后系统开启周数中的第几天（单位：天）")]
    public int country_sys_open_day { get; set; }
    /// <summary>
    /// Duration and interval are both in hours, so 24 and 168 describe one day of voting with a
    /// week between elections.
    /// </summary>
    [DescriptionAttribute("国王竞选持续时间（单位：时）")]
    public int vote_duration { get; set; }
    [DescriptionAttribute("国王竞选间隔时间（单位：时）")]
    public int vote_interval { get; set; }
    [DescriptionAttribute("国王竞选礼包")]
    public CountryVoteGiftBag[] king_gift_bag { get; set; }
    [DescriptionAttribute("候选人礼包")]
    public CountryVoteGiftBag[] candidate_gift_bag { get; set; }
    [DescriptionAttribute("官职特权")]
    public string office_privileges { get; set; }
    [DescriptionAttribute("国战发起配置,通知")]
    public string country_war_notice { get; set; }
    [DescriptionAttribute("军衔")]
    public RankConfig[] rank { get; set; }
    [DescriptionAttribute("国公将魂奖励标题")]
    public string king_equip_mail_title { get; set; }
    [DescriptionAttribute("国公将魂奖励内容")]
    public string king_equip_mail_content { get; set; }
    [DescriptionAttribute("每天召唤次数")]
    public int summon_player_count { get; set; }
    [DescriptionAttribute("升级所需经验")]
    public int[] levelup_exp { get; set; }
    [DescriptionAttribute("每天维护资金")]
    public int maintain_money { get; set; }
    [DescriptionAttribute("国战发起配置,第一周")]
    public CountryWarConfig[] country_war_1 { get; set; }
    [DescriptionAttribute("国战发起配置,第二周")]
    public CountryWarConfig[] country_war_2 { get; set; }
    [DescriptionAttribute("国战发起配置,第三周")]
    public CountryWarConfig[] country_war_3 { get; set; }
    [DescriptionAttribute("国战发起配置,资金")]
    public int country_war_money { get; set; }
    [DescriptionAttribute("国战地图ID")]
    public int[] country_war_map { get; set; }
    [DescriptionAttribute("国战胜利提示")]
    public string country_war_win_hint { get; set; }
    [DescriptionAttribute("国战据点ref id")]
    public int[] country_war_npc_id { get; set; }
    [DescriptionAttribute("国战奖励经验等级")]
    public int[] country_war_exp { get; set; }
    [DescriptionAttribute("国战奖励荣誉等级")]
    public int[] country_war_honor { get; set; }
}
