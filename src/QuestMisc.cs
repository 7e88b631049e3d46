/*
 * Holds shared key strings and turns a money amount into gold, silver and copper parts for
 * display.
 */
using System.Text;

internal class QuestMisc
{
    public static readonly string STR_VALUE = "value";
    public static readonly string STR_X = "X";
    public static readonly string STR_Y = "y";
    public static readonly string STR_Z = "Z";
	public static readonly string STR_RADIUS = "radius";
	public static readonly string STR_TYPEID = "typeid";
    public static readonly string STR_REQUEST = "request";
    public static readonly string STR_ALREADY = "already";
    public static readonly string STR_ID = "id";
    public static readonly string STR_MAPID = "map_id";

    public static void SplitMoney(int money, out int gold, out int silver, out int copper)
    {
        // 100 copper make one silver and 100 silver make one gold, so 12345 splits into 1 gold, 23
        // silver and 45 copper.
        gold = System.Math.DivRem(money, 10000, out silver);
        silver = System.Math.DivRem(silver, 100, out copper);
    }

    // 将以文为单位的金变转换为以“金/银/铜”为单位的字符串
    public static string MoneyToStr(int money)
    {
        int gold, silver, copper;
        SplitMoney(money, out gold, out silver, out copper);

        System.Text.StringBuilder sb = new StringBuilder(128);
        // Zero parts are left out, so 10005 shows only gold and copper. A negative amount gives
        // parts that are all zero or negative, so none of them is printed.
        if (gold > 0)
        {
            sb.Append(gold.ToString());
            sb.Append('金');
        }
        if (silver > 0)
        {
            sb.Append(silver.ToString());
            sb.Append('银');
        }
        if (copper > 0)
        {
            sb.Append(copper.ToString());
            sb.Append('钱');
        }
        // When no part is positive, as with 0, a placeholder text is returned instead of an empty
        // string.
        if (sb.Length == 0)
            return "(无)";
        else
            return sb.ToString();
    }
}
