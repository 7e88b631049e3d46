// Window ids (GameUIDefine) under the names the window classes use for them.

public static class WND_TYPE
{
    /// <summary>
    /// Each id here is a const copy of its GameUIDefine value, fixed at compile time, so it can
    /// serve as a switch case label or attribute argument.
    /// </summary>
    public const int PLAYER_INFO = GameUIDefine.MAIN_PLAYER_PROPERTY;
}

public static class WindowType
{
    public const int CurrentQuests = GameUIDefine.TASK_MAIN_FACE;
}

public static class UIWindowType
{
    public const int STOREHOUSE = GameUIDefine.STORE_HOUSE;
    public const int ASSISTANT = GameUIDefine.STORY_DUNGEON;
}

public static class GUIWnd
{
    public static class WndGUIControl
    {
        /// <summary>
        /// The HUD message window: UIManager.OpenSpecielUIFace and CloseSpecielUIFace show and hide
        /// it together with the other HUD windows.
        /// </summary>
        public const int gamemessage = GameUIDefine.GAME_MESSAGE;
        public const int gm_recharge = GameUIDefine.RECHARGE_UI;
    }
}

public static class WINDOW_TYPE
{
    public const int FIND_PLAYER_FOR_RELATION_WND = GameUIDefine.FIND_PLAYER_FOR_RELATION;
    public const int SEEKING_CORRELATION_WND = GameUIDefine.CAMP_VOTER_UI;
}

public static class ESubWndType
{
    public const int ESubWnd_HP_Bottle = GameUIDefine.HPBOTTLE;
    public const int ESubWnd_WorldMap = GameUIDefine.WORLDMAP;
}

public static class UIMan
{
    public static class WinId
    {
        public const int charts = GameUIDefine.CHARTS;
    }
}

public static class FuncUnit
{
    public static class FunctionId
    {
        public const int icon_shop = GameUIDefine.SHOP;
    }
}

public static class WindowID
{
    /// <summary>
    /// Same value as EUIEntryDefine.eBattleFieldResult, so two case labels using both in one switch
    /// fail to compile as duplicates.
    /// </summary>
    public const int BattleFieldResult = GameUIDefine.BATTLEFIELD_RESULT;
    public const int WND_ID_ACTIVITY = GameUIDefine.ACTIVITYS_UI;
    public const int WindowID_EmperorTaskUI = GameUIDefine.EMPEROR_TASK_UI;
}

public static class Window
{
    public const int KingDefenceShop = GameUIDefine.KING_DEFENCE_SHOP;
    public const int OfflineArena = GameUIDefine.OFFLINE_ARENA_VIEW;
    public const int OfflineArenaRank = GameUIDefine.OFFLINE_ARENA_RANK_VIEW;
    public const int OpenServerGift = GameUIDefine.SERVER_OPEN_GIFT;
}

public static class ID
{
    public const int WND_MAZE = GameUIDefine.MAZEUI;
    public const int WND_COUNTRY_OFFICIAL_DIRECT = GameUIDefine.CAMP_INTRODUCE_UI;
    public const int WND_WARLORDFIELD = GameUIDefine.HERO_FIGHT_UI;
    public const int WND_WARLORDRANK = GameUIDefine.WARLORD_RANK_UI;
    public const int WND_WARLORDAWARD = GameUIDefine.WARLORD_AWARD_UI;
    /// <summary>
    /// Also in UIManager's HUD list, so CloseSpecielUIFace hides this window along with the main
    /// face.
    /// </summary>
    public const int WND_MIANFACECHAT = GameUIDefine.MAIN_FACE_CHAT;
}

/// <summary>
/// Entry ids (IUIEntry.GetDefineID) of the windows that report their window id.
/// </summary>
public static class EUIEntryDefine
{
    public const int eBattleFieldResult = GameUIDefine.BATTLEFIELD_RESULT;
}

public static class IUIEntryEnum
{
    public const int LookPlayerUI = GameUIDefine.LOOK_PLAYER_PROPERTY;
}

/// <summary>
/// A window class that registers with the UI system: UIManager.Init calls its static
/// Initialize() (activity openers, event hooks) once at start.
/// </summary>
public interface IUIEntry
{
    /// <summary>
    /// Init does not use this method. It finds implementing classes by this interface, then calls a
    /// public static parameterless Initialize through reflection, which the interface cannot
    /// require. A class without one is skipped, and an exception thrown inside it is logged while
    /// the remaining classes still run.
    /// </summary>
    int GetDefineID();
}
