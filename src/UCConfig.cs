/// <summary>
/// Holds mutable static settings and flags with fixed defaults; nothing in this class reads or
/// changes them, so callers own their values.
/// </summary>
public static class UCConfig
{
        public static bool debugMode = false;
        public static int logLevel = 2;

        public static int cpid = 0;
        public static int gameid = 0;
        public static int serverid = 0;
        public static string servername = "三国战神";

        public static bool enablePayHistory = false;
        public static bool enableLogout = false;

        public static int orientation = 1;
        public static int loginUISwitch = 1;

        public static bool inited = false;
        public static int initRetryTimes = 0;
        public static bool logined = false;
}
