public partial struct ItemUseConditionConfig
{
    /// <summary>The cond values named as enum members (same numbers as the static fields).</summary>
    public enum Condition
    {
        AREA = 1,
        /// <summary>The area condition's p1 is the map id.</summary>
        MAP_ID = AREA,
        BAG_HAS_SPACE = 2,
        MAP_TYPE = 3,
        NEED_EXP = 4,
        NEED_ITEM = 5,
    }
}
