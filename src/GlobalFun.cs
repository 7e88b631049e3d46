using System;
using UnityEngine;

/// <summary>
/// Small shared helpers: timestamps, time and count formatting, quality names, input position.
/// </summary>
public static class GlobalFun
{
    public enum en_time_modle
    {
        day_hour_min_modle = 0,
        hour_min_modle,
        min_sec_modle,
    }

    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Milliseconds since 1970 (UTC).
    /// </summary>
    public static long GetTimestamp()
    {
        return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
    }

    public static long GetSecondTimestamp()
    {
        return (long)(DateTime.UtcNow - Epoch).TotalSeconds;
    }

    /// <summary>
    /// Local time of a timestamp in seconds since 1970.
    /// </summary>
    public static DateTime GetDateTime(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    /// <summary>
    /// Seconds as Chinese text: "2天3小时5分", "3小时5分" or "5分8秒" by mode; zero units in front
    /// are left out.
    /// </summary>
    public static string formatTime1(int seconds, en_time_modle mode)
    {
        if (seconds < 0)
            seconds = 0;
        int day = seconds / 86400, hour = seconds / 3600, min = seconds / 60 % 60, sec = seconds % 60;
        switch (mode)
        {
            case en_time_modle.day_hour_min_modle:
                hour %= 24;
                if (day > 0)
                    return string.Format("{0}天{1}小时{2}分", day, hour, min);
                if (hour > 0)
                    return string.Format("{0}小时{1}分", hour, min);
                return string.Format("{0}分", min);
            case en_time_modle.hour_min_modle:
                if (hour > 0)
                    return string.Format("{0}小时{1}分", hour, min);
                return string.Format("{0}分", min);
            default:
                return string.Format("{0}分{1}秒", seconds / 60, sec);
        }
    }

    /// <summary>
    /// Large counts shortened with 万 (10000 and up) and 亿, e.g. 123456 gives "12万".
    /// </summary>
    public static string CountFormat(int count)
    {
        if (count >= 100000000)
            return (count / 100000000) + "亿";
        if (count >= 10000)
            return (count / 10000) + "万";
        return count.ToString();
    }

    /// <summary>
    /// Equipment grade as Chinese, e.g. 3 gives "三阶".
    /// </summary>
    public static string getQualityLevelZh(int itemLevel)
    {
        return XYIntegerToChinese.General.Execute(itemLevel) + "阶";
    }

    /// <summary>
    /// Prompt for a newly active hidden equipment property (index into the hidden_attr config);
    /// empty for none.
    /// </summary>
    public static string getHiddenChangedPrompt(int index)
    {
        if (index < 0 || Global.config.hidden_attr_config == null || Global.config.hidden_attr_config.attrs == null
            || index >= Global.config.hidden_attr_config.attrs.Length)
            return string.Empty;
        HiddenAttr ha = Global.config.hidden_attr_config.attrs[index];
        int[] colors = { ErrorCodes.EQUIP_ALL_PROPERTY_ADD_GREEN, ErrorCodes.EQUIP_ALL_PROPERTY_ADD_BLUE,
            ErrorCodes.EQUIP_ALL_PROPERTY_ADD_PURPLE, ErrorCodes.EQUIP_ALL_PROPERTY_ADD_ORANGE, ErrorCodes.EQUIP_ALL_PROPERTY_ADD_ALL_ORANGE };
        int colorCode = colors[Mathf.Clamp(ha.QualityLevel - 1, 0, colors.Length - 1)];
        return string.Format(ErrorCodes.GetText(ErrorCodes.EQUIP_ALL_PROPERTY_ADD_PROMPT), ErrorCodes.GetText(colorCode), ha.Percent / 100);
    }

    public static string TrimWrapCharacter(string text)
    {
        if (text == null)
            return string.Empty;
        return text.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\\n", string.Empty);
    }

    public static int IndexOf(int[] array, int value)
    {
        return array == null ? -1 : Array.IndexOf(array, value);
    }

    /// <summary>
    /// True when a method of that name is among the delegate's handlers.
    /// </summary>
    public static bool IsEventHandlerRegistered(Delegate handlers, string methodName)
    {
        if (handlers == null)
            return false;
        foreach (Delegate d in handlers.GetInvocationList())
        {
            if (d.Method.Name == methodName)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Screen position of a click or touch that began this frame; zero when there is none.
    /// </summary>
    public static Vector3 GetInputPos()
    {
        Vector3 inputPos = Vector3.zero;
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                inputPos.x = Input.GetTouch(0).position.x;
                inputPos.y = Input.GetTouch(0).position.y;
            }
        }
        else if (Input.GetMouseButtonDown(0))
        {
            inputPos = Input.mousePosition;
        }
        return inputPos;
    }

    /// <summary>
    /// Greys out an image button and stops it taking clicks.
    /// </summary>
    public static void SetImageButtonEnabled(GameObject button, bool enabled)
    {
        if (!button)
            return;
        UIImageButton ib = button.GetComponent<UIImageButton>();
        if (ib)
            ib.isEnabled = enabled;
        Collider col = button.GetComponent<Collider>();
        if (col)
            col.enabled = enabled;
    }
}
