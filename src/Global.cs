using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Game.Tests")]

/// <summary>
/// The game's static root: the reference table managers, the Misc configs, the start files (url
/// config, version lists, server list, announcements), the name lists and bad words, and the server
/// the player logged in to.
/// </summary>
static class Global
{
    public static GameConfig config = new GameConfig();

    public static MapReferenceManager mapr_mgr = new MapReferenceManager();
    public static RoleReferenceManager role_mgr = new RoleReferenceManager();
    public static ItemReferenceManager item_mgr = new ItemReferenceManager();
    public static SkillReferenceManager sr_mgr = new SkillReferenceManager();
    public static MiscReferenceManager misc_mgr = new MiscReferenceManager();
    public static QuestReferenceManager quest_mgr = new QuestReferenceManager();
    public static MapObjectReferenceManager mapobj_r_mgr = new MapObjectReferenceManager();
    public static MapObjectConfigReferenceManager mapobj_config_mgr = new MapObjectConfigReferenceManager();
    public static BuffReferenceManager buff_r_mgr = new BuffReferenceManager();
    public static SoulManager soul_mgr = new SoulManager();
    public static StarReferenceManager stars_mgr = new StarReferenceManager();
    public static ScheduledReferenceManager schedule_mgr = new ScheduledReferenceManager();
    public static ActivityReferenceManager activity_mgr = new ActivityReferenceManager();
    public static TitleReferenceManager title_mgr = new TitleReferenceManager();
    public static SuitReferenceManager suit_mgr = new SuitReferenceManager();
    public static ProductReferenceManager product_mgr = new ProductReferenceManager();
    public static SoulDeployManager deploy_mgr = new SoulDeployManager();
    public static SkyBookReferenceManager skybook_mgr = new SkyBookReferenceManager();
    public static QuestionReferenceManager question_mgr = new QuestionReferenceManager();

    /// <summary>
    /// Soul formation rows by position (4) and level (0 to 12).
    /// </summary>
    public static SoulDeployReference[,] deploy_property = new SoulDeployReference[4, 13];

    public static UrlConfig url_config = new UrlConfig();
    public static ClientVersion client_version;
    public static ClientVersion server_version;
    public static ServerList server_list;
    public static Announced server_announced;
    /// <summary>
    /// The announcement last shown on this device; version 0 until announced.txt has been saved.
    /// </summary>
    public static Announced client_announced = new Announced();
    public static LocalAssetTable asset_table = new LocalAssetTable();
    public static List<AssetInfo> update_list = new List<AssetInfo>();

    // Name parts for random role names (res/TXT/name.txt, male.txt, female.txt).
    public static List<string> Name = new List<string>();
    public static List<string> Male = new List<string>();
    public static List<string> Female = new List<string>();
    // Words refused in role names (res/TXT/badword.txt).
    public static BadWordFilter chatBadWord_ = new BadWordFilter();

    public static int server_id;
    public static string server_name;
    public static string server_ip;
    public static int server_port;

    static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// The server's clock in UTC seconds.
    /// </summary>
    public static long TimeTick
    {
        get { return (long)(XYTime.ServerTime.ToUniversalTime() - Epoch).TotalSeconds; }
    }

    /// <summary>
    /// A list of words; Match tells whether a text contains one of them, ignoring case; Mask hides them.
    /// </summary>
    public class BadWordFilter
    {
        readonly List<string> words_ = new List<string>();

        public void AddBadWordList(List<string> words)
        {
            foreach (string w in words)
            {
                string word = w == null ? string.Empty : w.Replace("\uFEFF", string.Empty).Trim();
                if (word.Length > 0 && !words_.Contains(word))
                    words_.Add(word);
            }
        }

        public bool Match(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            foreach (string w in words_)
            {
                if (text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The text with every listed word, in any case, replaced by as many '*'.
        /// </summary>
        public string Mask(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            foreach (string w in words_)
            {
                int i;
                while ((i = text.IndexOf(w, StringComparison.OrdinalIgnoreCase)) >= 0)
                    text = text.Substring(0, i) + new string('*', w.Length) + text.Substring(i + w.Length);
            }
            return text;
        }
    }
}
