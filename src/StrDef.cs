using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Texts of the result codes the server sends (GameMessage.code, SystemChat.code). The server
/// reports with the client's own codes (see Network.ErrorCodes), so InitErrorMsg takes the text of
/// every coded ErrorCodes entry; an unknown code reads as ErrorCodes' "undefined code" text.
/// </summary>
public static class StrDef
{
    static readonly Dictionary<int, string> errorMsg_ = new Dictionary<int, string>();

    public static void InitErrorMsg()
    {
        errorMsg_.Clear();
        foreach (FieldInfo f in typeof(ErrorCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (f.FieldType != typeof(int) || f.GetCustomAttributes(typeof(EditorEnumAttribute), false).Length == 0)
            {
                continue;
            }
            int code = (int)f.GetValue(null);
            errorMsg_[code] = ErrorCodes.GetText(code);
        }
    }

    public static string ErrorMsg(int code)
    {
        string msg;
        if (errorMsg_.TryGetValue(code, out msg))
        {
            return msg;
        }
        return ErrorCodes.GetText(code);
    }
}
