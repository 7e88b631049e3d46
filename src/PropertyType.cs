/// <summary>
/// The PT_ names of the combat properties (the ids PropertyType2Name shows), used by the title tables;
/// PT_ERR is the hit value and PT_LUCK the dodge value (TitleReferenceManager pairs them so).
/// </summary>
public partial class PropertyType
{
    public const int PT_ERR = HIT_VALUE;
    public const int PT_MAXHP = MAX_HP;
    public const int PT_PATK = NORMAL_ATK;
    public const int PT_PDEF = NORMAL_DEF;
    public const int PT_LUCK = DODGE_VALUE;
    public const int PT_CRIT = CRIT_VALUE;
    public const int PT_AVOIDCRIT = CRIT_AVOID_VALUE;
    public const int PT_WINDATK = WIND_ATK;
    public const int PT_FIREATK = FIRE_ATK;
    public const int PT_THUNDERATK = THUNDER_ATK;
    public const int PT_WINDDEF = WIND_DEF;
    public const int PT_FIREDEF = FIRE_DEF;
    public const int PT_THUNDERDEF = THUNDER_DEF;
}
