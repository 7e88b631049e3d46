/// <summary>
/// Game-wide map constants.
/// </summary>
public static class GameConstants
{
    /// <summary>
    /// Camp index of a map's per-camp variants (0 Shu, 1 Wei, 2 Wu).
    /// </summary>
    public enum MapCamp
    {
        MapCamp_A = 0,
        MapCamp_B = 1,
        MapCamp_C = 2,
    }

    public static class MapType
    {
        /// <summary>
        /// Map type of a dungeon instance.
        /// </summary>
        public static readonly int Instance = (int)MapFileTypes.PVE;
    }
}
