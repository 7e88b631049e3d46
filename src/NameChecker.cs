/// <summary>
/// Checks role names and accounts before they go to the server: not blank, made of letters
/// (Chinese included), digits and underscores only, and at most maxLength wide, a Chinese (full
/// width) character counting 2 and any other 1. Bad words are checked apart
/// (Global.chatBadWord_).
/// </summary>
public static class NameChecker
{
    public static bool IsValid(string name, int maxLength)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        int width = 0;
        foreach (char c in name)
        {
            if (!char.IsLetterOrDigit(c) && c != '_')
            {
                return false;
            }
            width += c > 0xFF ? 2 : 1;
        }
        return width <= maxLength;
    }
}
