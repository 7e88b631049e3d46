/*
 * Reads player A and param from the native details pointer, builds the banner text for the sub
 * type from the client strings or error-code texts, and passes any non-empty result to
 * GameMessgeUI.ShowSystemMsg.
 */
using System;
using static Proto;

/// <summary>
/// Server-wide event announcements (GameMessage type Event with a sub type): shown on the
/// scrolling system banner, which also copies them to chat. Player A is the player the event is
/// about, param its number (win streak, rank, level). Sub types not listed are ignored.
/// </summary>
public static class EventSubMessageProcessor
{
    public static void Execute(GameMessage.SubType subType, IntPtr ptr)
    {
        // Player A and param are read for every sub type, including those whose text uses neither.
        ClientConstString texts = Global.config.client_strings;
        string playerA = GameMessage.Details.get_player_a(ptr);
        int param = GameMessage.Details.get_param(ptr);
        string msg = null;
        switch (subType)
        {
            case GameMessage.SubType.activity_opened:
                // Only the activity number is put into the text; player A is read but not used
                // here.
                msg = string.Format(texts.ActivityBeginNotify, param);
                break;
            case GameMessage.SubType.arena_win_streak:
                msg = string.Format(texts.ArenaWinStreakHint, playerA, param);
                break;
            case GameMessage.SubType.offline_arena_win_streak:
                msg = string.Format(texts.OnlineArenaWinStreakHint, playerA, param);
                break;
            case GameMessage.SubType.offline_arena_rank:
                msg = string.Format(texts.ArenaTopRankHint, playerA, param);
                break;
            case GameMessage.SubType.king_defence_success:
                msg = string.Format(texts.KingDefWinHint, playerA);
                break;
            case GameMessage.SubType.riding_alone_level:
                msg = string.Format(texts.RidingPassLevelHint, playerA, param);
                break;
            case GameMessage.SubType.riding_alone_success:
                msg = string.Format(texts.RidingPassAllHint, playerA);
                break;
            case GameMessage.SubType.world_boss_victory:
                msg = string.Format(texts.WorldBossWinHint, playerA);
                break;
            case GameMessage.SubType.world_boss_failed:
                // The failure text is shown as it is, with no arguments put in.
                msg = texts.WorldBossFailureHint;
                break;
            case GameMessage.SubType.equip_quality_to_yellow:
                {
                    // The item id and quality are read only for this sub type.
                    int itemId = GameMessage.Details.get_item_id(ptr);
                    ItemReference item = Global.item_mgr.GetReference(itemId);
                    // An item id missing from the item table still gives a message, naming the
                    // item with the unknown-item error text.
                    string itemName = item != null ? item.Name : ErrorCodes.GetText(ErrorCodes.ITEM_UNKNOWN);
                    // The quality from the details colors the item name before it goes into the
                    // hint.
                    msg = string.Format(texts.EquipYellowQualityHint, playerA,
                        ItemReference.GetColorByQulityEn(GameMessage.Details.get_item_quality(ptr), itemName));
                }
                break;
            case GameMessage.SubType.country_vote_begin:
                msg = ErrorCodes.GetText(ErrorCodes.CAMP_VOTE_BEGIN);
                break;
            case GameMessage.SubType.country_vote_end:
                msg = ErrorCodes.GetText(ErrorCodes.CAMP_VOTE_END);
                break;
        }
        // msg stays null for unlisted sub types, so nothing is shown for them; an empty configured
        // text is skipped the same way.
        if (!string.IsNullOrEmpty(msg))
        {
            GameMessgeUI.ShowSystemMsg(msg);
        }
    }
}
