/*
 * Holds the guild tree configuration passed in through SetConfig and answers static queries on it:
 * level limits, per-level settings, the daily watering count and rewards. Reward lookups draw on
 * two sources. One is the per-guild-level award table in the config. The other is the
 * GROUP_TREE_AWARD misc reference, which GetGroupTreeAwardMiscConfig groups by tree level into
 * AwardConfig on first use. When that method must scale rewards it calls GetGroupTreeAwardConfig,
 * so a scaled lookup succeeds only when both sources are loaded. All state is static, so every
 * instance and caller shares the same data.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 与服务器同步 - 公会树配置
/// </summary>
public class MiscGroupTreePorxy : MiscProxyT<GroupTreeConfig>
{
    /// <summary>
    /// Shared by all callers. It is null until SetConfig runs and again after ClearConfig, and
    /// while it is null most getters below return a default such as 0 or false.
    /// </summary>
    public static GroupTreeConfig config
    {
        get;
        private set;
    }

    /// <summary>
    /// Cache of misc award rows keyed by tree level (p1). GetGroupTreeAwardMiscConfig builds it
    /// lazily, and ClearConfig does not reset it.
    /// </summary>
    public static Dictionary<int,List<MiscConfig>> AwardConfig
    {
        get;
        private set;
    }

    /// <summary>
    /// Casts the incoming object, so a value of any other type throws InvalidCastException.
    /// </summary>
    public override void SetConfig(System.Object obj)
    {
        config = (GroupTreeConfig)obj;
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearConfig()
    {
        config = null;
    }
    /// <summary>
    /// 公会树最大等级
    /// </summary>
    /// <returns></returns>
    public static int GetMaxLevel()
    {
        // Returns 3 whenever levels is present, whatever its length, so the cap does not follow
        // the number of level entries received.
        if (config == null || config.levels == null)
            return 0;
        return 3;    //初始配置为4级，发布时为3级，客户端先限制3级
    }

    /// <summary>
    /// 开放公会树的公会等级
    /// </summary>
    /// <returns></returns>
    public static int GetGroupNeedLevel()
    {
        if (config == null)
            return 0;
        return config.NeedGroupLevel;
    }

    /// <summary>
    /// 获得levle对应等级的公会树配置
    /// </summary>
    public static bool GetGroupTreeLevelConfig(int level, ref GroupTreeLevelConfig out_ref)
    {
        if (config == null || config.levels == null)
            return false;

        // level is used as a zero-based index into levels. On any false return out_ref keeps the
        // caller's value.
        if (level < 0 || level >= config.levels.Length)
            return false;

        out_ref = config.levels[level];
        return true;
    }

    /// <summary>
    /// 获取每天最大吉祥泉浇水次数
    /// </summary>
    /// <returns></returns>
    public static int GetMaxWaterTimesInDay()
    {
        // Reads config without a null check, so SetConfig must have run first.
        return config.MaxWaterTimes;
    }
    /// <summary>
    /// 获得公会树奖励配置
    /// </summary>
    /// <param name="level"></param>
    /// <param name="groupLevel"></param>
    /// <param name="honour_award"></param>
    /// <param name="exp_award"></param>
    /// <param name="money_award"></param>
    /// <param name="item_award_ID"></param>
    /// <param name="item_award_count"></param>
    /// <param name="isAmount"></param>
    /// <returns></returns>
    public static bool GetGroupTreeAwardMiscConfig(int level, int groupLevel, ref int honour_award, ref int exp_award, ref int money_award, ref int item_award_ID, ref int item_award_count,bool isAmount = false)
    {
        if(AwardConfig == null)
        {
            // The dictionary is created before the misc reference is checked. Once this block has
            // run the cache is non-null and is never rebuilt, even if it stayed empty.
            AwardConfig = new Dictionary<int,List<MiscConfig>>();
            //解析
            MiscReference misc = Global.misc_mgr.GetMiscReference((int)MiscReferenceEnum.GROUP_TREE_AWARD);
            if (misc == null || misc.misc_conf == null)
                return false;
            for (int i = 0; i < misc.misc_conf.Length; ++i)
            {
                int levelKey = misc.misc_conf[i].p1;        //公会树等级
                if (!AwardConfig.ContainsKey(levelKey))
                    AwardConfig.Add(levelKey,new List<MiscConfig>());
                // Rows that share a tree level keep their file order, so the first row matching
                // groupLevel below is the one used.
                AwardConfig[levelKey].Add(misc.misc_conf[i]);
            }
        }

        if (!AwardConfig.ContainsKey(level))
            return false;

        
        List<MiscConfig> miscList = AwardConfig[level];
        for (int i = 0; i < miscList.Count; ++i )
        {
            // p2 holds the guild level to match. The columns p3 to p7 map in order to honour, exp,
            // money, item id and item count.
            if (groupLevel == miscList[i].p2)
            {
                honour_award = miscList[i].p3;
                exp_award = miscList[i].p4;
                money_award = miscList[i].p5;
                item_award_ID = miscList[i].p6;
                item_award_count = miscList[i].p7;

                if (isAmount)     // 如果是铜钱或者经验奖励，多倍
                {
                    GroupTreeAwardConfig astconfig = null;
                    // If the scaling entry is missing the method returns false, but the out values
                    // have already been overwritten with the unscaled row.
                    if (!GetGroupTreeAwardConfig(groupLevel, ref astconfig))
                        return false;
                    // AmountAwardTimes is in units of 1/10000. For 15000 the factor is 1.5, so
                    // honour 100 becomes 150 and money 33 becomes 49, because the int cast
                    // truncates 49.5. The four amounts, item count included, are scaled; the item
                    // id is not.
                    float percent = ((float)astconfig.AmountAwardTimes) / 10000;

                    honour_award = (int)(honour_award * percent);
                    exp_award = (int)(exp_award * percent);
                    money_award = (int)(money_award * percent);
                    item_award_count = (int)(item_award_count * percent); 
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获得公会等级自己公会树奖励配置
    /// </summary>
    /// <param name="level"></param>
    /// <param name="out_ref"></param>
    /// <returns></returns>
    public static bool GetGroupTreeAwardConfig(int level, ref GroupTreeAwardConfig out_ref)
    {
        if (config == null)
            return false;
        if (config.GroupTreeAward == null)
            return false;
        // Maps guild levels 1, 2 and 3 to GroupTreeAward indices 0, 1 and 2. Each case first
        // checks that the array is long enough, and any other level yields false.
        switch (level)
        {
            case 1:
                if (0 >= config.GroupTreeAward.Length)
                    return false;
                out_ref = config.GroupTreeAward[0];
                return true;
            case 2:
                if (1 >= config.GroupTreeAward.Length)
                    return false;
                out_ref = config.GroupTreeAward[1];
                return true;
            case 3:
                if (2 >= config.GroupTreeAward.Length)
                    return false;
                out_ref = config.GroupTreeAward[2];
                return true;
            default:
                return false;
        }
    }
}
