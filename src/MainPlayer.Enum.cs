partial class MainPlayer
{
    /// <summary>Base property ids the HUD registers for (the PropertyType numbers).</summary>
    public enum ENUM_BASE
    {
        LEVEL = PropertyType.LEVEL,
        EXP = PropertyType.EXP,
        MONEY = PropertyType.MONEY,
    }
}
