/// <summary>
/// Shared constants (files say `using static Common;`).
/// </summary>
public class Common
{
    /// <summary>
    /// Serial number of no object, e.g. the npc of a quest event no npc took part in.
    /// </summary>
    public const int INVALID_SN = -1;
}
