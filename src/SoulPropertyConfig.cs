/// <summary>
/// A soul's stats at one level (Formula.SoulLevelup).
/// </summary>
public class SoulPropertyConfig
{
    public int turn_time;
    public int max_hp;
    public int normal_atk;
    public int normal_def;
    public int hit_value;
    public int dodge_value;
    public int crit_value;
    public int critavoid_value;
    public int wind_atk;
    public int thunder_atk;
    public int fire_atk;
    public int wind_def;
    public int thunder_def;
    public int fire_def;
}
