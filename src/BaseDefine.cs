/// <summary>
/// Base property ids (PropertyType numbering) that activity icons watch through
/// RegBasePropertyHandler.
/// </summary>
public static class BaseDefine
{
    /// <summary>
    /// Shakes of the money tree depend on the VIP level (MoneyTreeUI also watches 34).
    /// </summary>
    public const int MoneyTreeAwardAvailableCount = PropertyType.VIP_LEVEL;
    /// <summary>
    /// The online gift icon shows from the activity's minimum level on.
    /// </summary>
    public const int AutoActivityAvailable = PropertyType.LEVEL;
    public const int AccumulateConsume = PropertyType.ACCUMULATE_COST;
    public const int AccumulateIngot = PropertyType.ACCUMULATE_PAY;
}
