/// <summary>
/// Game formulas the client computes itself.
/// </summary>
public static class Formula
{
    /// <summary>
    /// A soul's stats at a level: each stat of the soul row grows by soul_factor (1/10000 per level,
    /// the entry of the soul's quality, else the first) of the soullevelup config. Level 1 (or a
    /// missing config) gives the row's own stats.
    /// </summary>
    public static SoulPropertyConfig SoulLevelup(SoulReference soul, int level)
    {
        SoulPropertyConfig p = new SoulPropertyConfig();
        if (soul == null)
            return p;
        int factor = 0;
        SoulLevelUpFactorConfig cfg = Global.config != null ? Global.config.soullevelup_config : null;
        if (cfg != null && cfg.soul_factor != null && cfg.soul_factor.Length > 0)
            factor = cfg.soul_factor[(soul.Quality >= 0 && soul.Quality < cfg.soul_factor.Length) ? soul.Quality : 0];
        long rate = 10000L + (long)System.Math.Max(level - 1, 0) * factor;
        System.Func<int, int> grow = v => (int)(v * rate / 10000L);
        p.turn_time = soul.turn_time;
        p.max_hp = grow(soul.max_hp);
        p.normal_atk = grow(soul.normal_atk);
        p.normal_def = grow(soul.normal_def);
        p.hit_value = grow(soul.hit_value);
        p.dodge_value = grow(soul.dodge_value);
        p.crit_value = grow(soul.crit_value);
        p.critavoid_value = grow(soul.critavoid_value);
        p.wind_atk = grow(soul.wind_atk);
        p.thunder_atk = grow(soul.thunder_atk);
        p.fire_atk = grow(soul.fire_atk);
        p.wind_def = grow(soul.wind_def);
        p.thunder_def = grow(soul.thunder_def);
        p.fire_def = grow(soul.fire_def);
        return p;
    }

    /// <summary>
    /// Military orders for count sweeps at base cost each.
    /// </summary>
    public static int WipeDungeonCost(int baseCost, int count)
    {
        return baseCost * count;
    }
}
