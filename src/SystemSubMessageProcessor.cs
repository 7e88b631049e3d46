using System;
using static Proto;

/// <summary>
/// System notices addressed to this player (GameMessage type System with a sub type): shown as a
/// floating prompt. Sub types not listed are ignored.
/// </summary>
public static class SystemSubMessageProcessor
{
    public static void Execute(GameMessage.SubType subType, IntPtr ptr)
    {
        string msg = null;
        switch (subType)
        {
            case GameMessage.SubType.quest_get_item:
            case GameMessage.SubType.item_use:
                {
                    // The item a quest gave (param: the count) or the item just used.
                    int itemId = GameMessage.Details.get_item_id(ptr);
                    int count = GameMessage.Details.get_param(ptr);
                    ItemReference item = Global.item_mgr.GetReference(itemId);
                    string itemName = item != null ? item.Name : ErrorCodes.GetText(ErrorCodes.ITEM_UNKNOWN);
                    msg = count > 1 ? string.Format(StringTable.ObtainCountableItem, itemName, count)
                                    : string.Format(StringTable.ObtainSingleItem, itemName);
                }
                break;
            case GameMessage.SubType.warlords_combo:
                msg = ErrorCodes.GetTextFormat(ErrorCodes.WARLORD_COMBO_PROMPT, GameMessage.Details.get_param(ptr));
                break;
            case GameMessage.SubType.country_vote_begin:
                msg = ErrorCodes.GetText(ErrorCodes.CAMP_VOTE_BEGIN);
                break;
            case GameMessage.SubType.country_vote_end:
                msg = ErrorCodes.GetText(ErrorCodes.CAMP_VOTE_END);
                break;
        }
        if (!string.IsNullOrEmpty(msg))
        {
            GameMessgeUI.ShowPrompt(msg);
        }
    }
}
