/// <summary>
/// Writes integers in Chinese numerals, e.g. 3 gives "三", 12 "十二", 105 "一百零五".
/// </summary>
public static class XYIntegerToChinese
{
    /// <summary>
    /// Each nonzero digit is written as its word in digits_ followed by units_[k], the unit for
    /// 10^k, and the last unit also takes every higher digit.
    /// </summary>
    public class Converter
    {
        private readonly string[] digits_;
        private readonly string[] units_;

        public Converter(string[] digits, string[] units)
        {
            digits_ = digits;
            units_ = units;
        }

        public string Execute(int n)
        {
            if (n == 0)
                return digits_[0];
            if (n < 0)
                return "负" + Execute(-n);
            string result = string.Empty;
            bool zero = false;
            for (int unit = units_.Length - 1; unit >= 0; --unit)
            {
                int p = 1;
                for (int i = 0; i < unit; ++i)
                    p *= 10;
                int d = n / p % 10;
                // For the last unit d is the whole quotient. For example, 123456 gives 12 at 万,
                // written "12" because digits_ has no word for it: "12万三千四百五十六".
                if (unit == units_.Length - 1)
                    d = n / p;
                // A zero after written digits sets one 零 before the next nonzero digit, while
                // leading and trailing zeros write nothing, so 100 gives "一百" and 1005 "一千零五".
                if (d == 0)
                {
                    if (result.Length > 0)
                        zero = true;
                    continue;
                }
                if (zero)
                    result += digits_[0];
                zero = false;
                // 10-19 are read "十", "十一" ... without a leading "一".
                if (!(unit == 1 && d == 1 && result.Length == 0))
                    result += d < digits_.Length ? digits_[d] : d.ToString();
                result += units_[unit];
            }
            return result;
        }
    }

    public static readonly Converter General = new Converter(
        new string[] { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" },
        new string[] { "", "十", "百", "千", "万" });
}
