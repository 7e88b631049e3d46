/*
 * Exposes the quiz configuration and combines it with the player's counters and the activity entry
 * with id 10 to compute free and paid attempt counts. While config is null every getter returns a
 * fixed default, so callers get values before SetConfig runs. The free counts come from the
 * activity entry; config only decides whether that calculation runs at all.
 */
using System;

/// <summary>
/// 与服务器同步 - 答题配置
/// </summary>
public class MiscQuestionConfProxy : MiscProxyT<QuestionConfig>
{
    public static QuestionConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object cfg)
    {
        config = (QuestionConfig)cfg;
    }

    /// <summary>
    /// 获得购买次数价格
    /// </summary>
    /// <returns>如果为-1，表示无限制</returns>
    public static int GetAmount()
    {
        // Returns -1 when no config is loaded, which the return note reads as no limit.
        if (config != null)
            return config.AmountCost;
        return -1;
    }

    /// <summary>
    /// 获得答题总次数上限
    /// </summary>
    /// <returns></returns>
    public static int GetTotalCount()
    {
        if (config != null)
            return config.TotalCount;
        return 0;
    }

    /// <summary>
    /// 获得答题剩余免费次数
    /// </summary>
    /// <returns></returns>
    public static int GetValidTimes()
    {
        int result = 0;
        if (config != null)
        {
            QuestionActConf actconf = Global.activity_mgr.GetReference(10);
            // Free allowance minus entries already used. For example, 3 free entries and 5 used
            // gives -2, which is clamped to 0.
            result = actconf.FreeEnterCount - MainPlayer.Instance.GetActEnterCount(10);
            if (result < 0)
                result = 0;
            return result;
        }
        return 0;
    }

    /// <summary>
    /// 获得免费次数
    /// </summary>
    /// <returns></returns>
    public static int GetFreeCount()
    {
        if (config != null)
        {
            QuestionActConf actconf = Global.activity_mgr.GetReference(10);
            return actconf.FreeEnterCount;
        }
        return 0;
    }

    /// <summary>
    /// 获得付费次数：总次数 - 已经答题的次数
    /// </summary>
    /// <returns></returns>
    public static int GetValidCount()
    {
        if (config != null)
        {
            int totalCount = GetTotalCount();
            // With TotalCount 10 and QuestionCurCount 4 the result is 6. Once the player reaches
            // or passes the total, the result is 0.
            int valid = totalCount - MainPlayer.Instance.QuestionCurCount;
            return valid <= 0 ? 0 : valid;
        }
        return 0;
    }

    /// <summary>
    /// 获得奖励
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static QuestionIndexConfig GetIndexReward(int index)
    {
        // Negative or out-of-range indexes and null array entries all yield null.
        if (config != null && index >= 0 && index < config.Index.Length)
        {
            QuestionIndexConfig reward = config.Index[index];
            if (reward != null)
                return reward;
        }
        return null;
    }

    /// <summary>
    /// 获得结果显示中正确打开次数显示
    /// </summary>
    public static int GetResultRightRate()
    {
        // Falls back to 1 rather than 0 when no config is loaded.
        if (config != null)
            return config.ResultRightRate;
        return 1;
    }
}
