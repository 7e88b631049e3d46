/*
 * Reads the VIP configuration to answer the level-up cost, first level-up rewards, mail text and
 * daily rewards. The daily-reward text and item helpers build on GetVipDayReward and resolve item
 * ids through the global item manager. None of the static methods check config for null, so
 * SetConfig must have run first.
 */
using System;

/// <summary>
/// 与服务器同步 - VIP配置
/// </summary>
public class MiscVipConfProxy : MiscProxyT<VipConfig>
{
    public static VipConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object cfg)
    {
        config = (VipConfig)cfg;
    }

    public static int GetLevelUpAmountCost(out int award_hour)   // 获得充值额度
    {
        // Both values come from a single config entry, so the cost and hours are the same whatever
        // the VIP level.
        award_hour = config.hour;
        return config.amount;
    }

    public static VipReward GetRewardWhenLevelUp(int vip_level)
    {
        if (config.first_levelup_rewards == null)
        {
            return null;
        }

        // First level-up rewards are indexed from level 1: level 1 reads element 0 and level N
        // reads element N-1. Level 0, negatives and anything above the array length return null.
        if (vip_level <= 0 || vip_level > config.first_levelup_rewards.Length)
        {
            return null;
        }

        return config.first_levelup_rewards[vip_level - 1];
    }

    public static string GetFormatMailTitle(int vip_level)
    {
        if (config.mail_title == null || config.mail_title.Length == 0)
            return "未知标题";
        // vip_level fills the {0} placeholder of the configured title. The content method below
        // works the same way on the mail content.
        return string.Format(config.mail_title, vip_level);
    }

    public static string GetFormatMailiContent(int vip_level)
    {
        if (config.mail_content == null || config.mail_content.Length == 0)
            return "未知内容";
        return string.Format(config.mail_content, vip_level);
    }

    public static VipReward GetVipDayReward(int vip_level)
    {
        if (config.rewards == null)
        {
            return null;
        }

        // Daily rewards are indexed from level 0, unlike the first level-up rewards, so level 0
        // reads element 0.
        if (vip_level < 0 || vip_level >= config.rewards.Length)
        {
            return null;
        }

        return config.rewards[vip_level];
    }

    public static string GetVipDayRewardStr(int vip_level)
    {
        VipReward reward = GetVipDayReward(vip_level);
        if (reward == null)
            return string.Empty;
        OneVipDayItemReward[] items = reward.items;
        int money = reward.money;
        int exp = reward.exp;

        // Adds one line for non-zero money, one for non-zero exp and one per item, each ending in
        // a newline. For money 500 and one item named X with count 2, the text is the money label,
        // a space, 500 and a newline, then Xx2 and a newline.
        string str = string.Empty;
        if (money > 0)
        {
            str += ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + " " + money.ToString() + "\n";
        }
        if (exp > 0)
        {
            str += ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + " " + exp.ToString() + "\n";
        }

        for (int i = 0; items != null && i < items.Length; ++i)
        {
            OneVipDayItemReward itemReward = items[i];
            ItemReference iRef = Global.item_mgr.GetReference(itemReward.id);
            // Items that the item manager cannot resolve are left out of the text instead of
            // stopping the loop.
            if (iRef == null)
                continue;
            string iName = iRef.Name;
            int iCount = itemReward.count;
            str += iName + "x" + iCount.ToString() + "\n";
        }


        return str;
    }

    public static OneVipDayItemReward[] GetVipDayItemReward(int vip_level)
    {
        VipReward reward = GetVipDayReward(vip_level);
        if (reward == null)
            return null;

        OneVipDayItemReward[] items = reward.items;
        return items;
    }

    static public ItemReference[] GetVipAwardItem(int vip_level)
    {
        VipReward reward = GetVipDayReward(vip_level);
        if (reward == null)
            return null;

        OneVipDayItemReward[] items = reward.items;
        int size = 0;
        if (items != null)
        {
            size = items.Length;
        }


        // The array matches items in length and order. An entry is null wherever the item lookup
        // finds nothing, and a reward without items gives an empty array rather than null.
        ItemReference[] res = new ItemReference[size];
        for (int i = 0; i < size; ++i)
        {
            OneVipDayItemReward itemReward = items[i];
            ItemReference iRef = Global.item_mgr.GetReference(itemReward.id);
            res[i] = iRef;
        }

        return res;
    }
}
