/*
 * Previews the experience a player gains while offline. A per-hour experience table keyed by
 * player level is read from the configuration into a sorted list when the class is first used.
 * CalcEffect adds the hourly amount, scaled by a percentage, one hour at a time. It levels the
 * player up through the role definitions and re-reads the hourly amount after each level change.
 * It returns the total, the final level and the progress towards the next level.
 */
using System.Diagnostics;
using System.Collections.Generic;

internal static class OfflineExpHelper
{
    public enum Error
    {
        [Describe("成功")]
        Ok,             // 成功
        [Describe("元宝不足")]
        InvalidGold,    // 元宝不足
        [Describe("离线时间不足")]
        TooManyHours,   // 离线时间不足
        [Describe("无法换取健康经验")]
        CannotExchange, // 无法换取健康经验
    }

    private class LevelExp
    {
        /// <summary>
        /// Inserts each configured row at its binary-search position so the list stays sorted by
        /// level. A repeated level overwrites the earlier row.
        /// </summary>
        public LevelExp()
        {
            EntryComparer comparer = new EntryComparer();
            foreach (var v in Global.config.offlineExp_config.levelList)
            {
                Entry entry = new Entry(v.PlayerLevel, v.ExpPerHour);
                int idx = list_.BinarySearch(entry, comparer);
                if (idx >= 0)
                {
                    list_[idx] = entry;
                }
                else
                {
                    list_.Insert(~idx, entry);
                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every LevelExp instance; here it is filled by the single
        /// levelExp_ instance.
        /// </summary>
        private static readonly List<Entry> list_ = new List<Entry>(100);

        public int GetExp(int playerLevel)
        {
            if (list_.Count == 0)
            {
                return 0;
            }
            Entry playerEntry = new Entry(playerLevel, 0);
            EntryComparer comparer = new EntryComparer();
            int idx = list_.BinarySearch(playerEntry, comparer);
            if (idx >= 0)
            {
                return list_[idx].Exp;
            }
            // A level with no exact entry uses the last entry when above all levels, otherwise the
            // nearest lower entry, or the first entry when below all levels.
            idx = ~idx;
            // For a table with levels 10 and 20, level 25 gives insertion point 2 and returns
            // level 20's value. Level 15 gives 1 and returns level 10's value, and level 5 gives 0
            // and also returns level 10's value.
            if (idx >= list_.Count)
            {
                return list_[list_.Count - 1].Exp;
            }
            return list_[idx > 0 ? idx - 1 : 0].Exp;
        }

        private struct Entry
        {
            public readonly int PlayerLevel;
            public readonly int Exp;

            public Entry(int playerLevel, int exp)
            {
                this.PlayerLevel = playerLevel;
                this.Exp = exp;
            }
        }

        private class EntryComparer : IComparer<Entry>
        {
            public int Compare(Entry a, Entry b)
            {
                return a.PlayerLevel - b.PlayerLevel;
            }
        }

    }

    /// <summary>
    /// Calls to this method, argument evaluation included, are left out of the build unless
    /// OFFLINE_EXP_DEBUG_LOG is defined.
    /// </summary>
    [Conditional("OFFLINE_EXP_DEBUG_LOG")]
    public static void DebugLog(string s, params object[] param)
    {
        LOG.Debug(s, param);
    }

    public struct BagItem
    {
        public readonly int Index; // 物品在背包或宝宝装备栏中的位置
        public readonly int Count; // 使用几个

        public BagItem(int idx, int cnt)
        {
            this.Index = idx;
            this.Count = cnt;
        }
    }

    /// <summary>
    /// Built when OfflineExpHelper is first used, so the offline experience configuration must
    /// already be loaded by then.
    /// </summary>
    private static readonly LevelExp levelExp_ = new LevelExp();

    // 获取玩家等级的经验数
    private static int GetExpFromPlayerLevel(int playerLevel)
    {
        return levelExp_.GetExp(playerLevel);
    }

    private static RoleReference GetRoleDefine(int playerOccupation, int playerLevel) // 仅读取属性表，不访问g_pl
    {
        return RoleReference.GetRole(playerOccupation, playerLevel);
    }

    // 客户端在得到exp之后增加的
    private static void CalcLevelAfterExpAdded(int playerOccupation, ref int playerLevel, ref int playerExp, long exp)
    {
        if (exp <= 0)
        {
            return;
        }
        // Adding in a long keeps the sum from wrapping; the result is then capped at int.MaxValue.
        long exp2 = playerExp;
        exp2 += exp;
        if (exp2 > int.MaxValue)
        {
            playerExp = int.MaxValue;
        }
        else
        {
            playerExp = (int)exp2;
        }
        // Levels up while the experience covers the next-level requirement. It stops at level 70
        // or when no role definition exists. For example, at level 10 needing 100, 80 plus 50
        // gives level 11 with 30 left.
        while (playerLevel < 70)
        {
            RoleReference role = GetRoleDefine(playerOccupation, playerLevel);
            if (role == null || playerExp < role.nextlevelexp)
            {
                break;
            }
            playerExp -= role.nextlevelexp;
            ++playerLevel;
        }
    }

    // 预览离线获得的经验
    // playerOccupation: 玩家的职业，playerLevel：玩家的等级，playerExp：玩家的经验
    // hours：离线的时间，percent：百分比乘以10000倍，返回获得的经验总和
    public static int CalcEffect(
        int playerOccupation, int playerLevel, int playerExp, int hours, long percent,
        out int afterLevel,
        out float afterExpPercent
        )
    {
        afterLevel = playerLevel;
        afterExpPercent = 0.0f;

        // On these early returns the level stays unchanged and the progress stays 0.
        if (hours <= 0 || percent <= 0)
        {
            return 0;
        }

        int exp = GetExpFromPlayerLevel(playerLevel);
        if (exp <= 0)
        {
            return 0;
        }

        int sum = 0;
        for (int i = 0; i < hours; ++i)
        {
            // percent is in ten-thousandths, so 200 per hour at 15000 gives 300. The product is
            // computed in long because percent is a long.
            int exp2 = (int)(exp * percent / 10000);
            sum += exp2;

            int oldlevel = playerLevel;
            CalcLevelAfterExpAdded(playerOccupation, ref playerLevel, ref playerExp, exp2);
            if (oldlevel != playerLevel)
            {
                exp = GetExpFromPlayerLevel(playerLevel);
                if (exp <= 0)
                {
                    break;
                } // end if
            } // end if
        }

        afterLevel = playerLevel;

        RoleReference role = GetRoleDefine(playerOccupation, afterLevel);
        if (role != null)
        {
            // Progress is a fraction, not a percentage: 30 of 100 gives 0.3.
            afterExpPercent = (float)playerExp / (float)role.nextlevelexp;
        }

        return sum;
    }

    // 预览离线获得的经验
    // playerOccupation: 玩家的职业，playerLevel：玩家的等级，playerExp：玩家的经验
    // hours：离线的时间，percent：百分比乘以10000倍，返回获得的经验总和
    public static int CalcEffect(
        int playerOccupation, int playerLevel, int playerExp, int hours, long percent,
        out int afterLevel
        )
    {
        float afterExpPercent;
        // Runs the full preview and discards the progress fraction.
        return CalcEffect(playerOccupation, playerLevel, playerExp, hours, percent, out afterLevel, out afterExpPercent);
    }
}
