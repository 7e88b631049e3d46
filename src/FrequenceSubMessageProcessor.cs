/*
 * Turns a game-message sub-event into a one-line announcement on the client. Execute picks a
 * handler by sub-type. Each handler reads fields such as player names, ids and quality from the
 * native details pointer, resolves ids to display names through a reference manager or config, and
 * fills a format template from client strings or error-code text. The result goes to
 * GameMessgeUI.ShowPromptRoll, and in several cases to the chat system channel as well. When a
 * lookup fails, the handler drops the message, only traces it, or falls back to placeholder text.
 */
using System;
using static Proto;

public class FrequenceSubMessageProcessor
{
    /// <summary>
    /// ptr is the message's details block and is passed unchanged to the chosen handler. A sub-type
    /// without a case here produces nothing.
    /// </summary>
    public static void Execute(GameMessage.SubType subType, IntPtr ptr)
    {
        switch (subType)
        {
            case GameMessage.SubType.item_obtained:
                OnItemObtained(ptr);
                break;
            case GameMessage.SubType.money_tree:
                OnShakedMoneyTree(ptr);
                break;
            case GameMessage.SubType.kill_player:
                OnKillPlayer(ptr);
                break;
            case GameMessage.SubType.kill_boss_npc:
                OnKillBossNpc(ptr);
                break;
            case GameMessage.SubType.question_all_right:
                OnQuestionAllRight(ptr);
                break;
            case GameMessage.SubType.title_obtain_gold:
                OnObtainGoldTitle(ptr);
                break;
            case GameMessage.SubType.equip_star_to_100:
                OnEquipStarTo100(ptr);
                break;
            case GameMessage.SubType.equip_quality_to_perfectyellow:
                OnEquipQualityToPerfectYellow(ptr);
                break;
            case GameMessage.SubType.vip_level_up:
                OnVipLevelUp(ptr);
                break;
            case GameMessage.SubType.skybook_level_max:
                OnSkyBookLevelMax(ptr);
                break;
            case GameMessage.SubType.provender_intercept:
                OnProvender(ptr);
                break;
            case GameMessage.SubType.provender_escort:
                OnEscort(ptr);
                break;
            case GameMessage.SubType.group_territory_occupy:
                OnGroupTerritory(ptr);
                break;
        }
    }

    /// <summary>
    /// Name and quality come from the item reference. If the id is unknown, the name stays the
    /// ITEM_UNKNOWN text and quality stays 0, so the item is still announced, coloured as quality
    /// 0. The obtaining player is read from player_b, not player_a. The text goes to the rolling
    /// prompt only, not to chat.
    /// </summary>
    private static void OnItemObtained(IntPtr ptr)
    {
        string playerName = GameMessage.Details.get_player_b(ptr);
        int itemId = GameMessage.Details.get_item_id(ptr);
        string itemName = ErrorCodes.GetText(ErrorCodes.ITEM_UNKNOWN);
        ItemReference remf = Global.item_mgr.GetReference(itemId);
        int quality = 0;

        if (remf != null)
        {
            itemName = remf.Name;
            quality = remf.Quality;
        }

        string msg = string.Format(Global.config.client_strings.ObtainSpecialItem, playerName, ItemReference.GetColorByQulityEn(quality, itemName));
        GameMessgeUI.ShowPromptRoll(msg);
    }

    /// <summary>
    /// The template arguments are player A, map name and player B, in that order, so
    /// KillBossNpcHint's {0}, {1} and {2} must expect them that way. An unknown map id drops the
    /// announcement entirely. Otherwise it goes to both the rolling prompt and chat.
    /// </summary>
    private static void OnKillBossNpc(IntPtr ptr)
    {
        string playerAName = GameMessage.Details.get_player_a(ptr);
        string playerBName = GameMessage.Details.get_player_b(ptr);
        int mapId = GameMessage.Details.get_map_id(ptr);
        MapReference mapRef = Global.mapr_mgr.GetReference(mapId);
        if (mapRef == null)
        {
            return;
        }

        string msg = string.Format(
            Global.config.client_strings.KillBossNpcHint,
            playerAName,
            mapRef.Name,
            playerBName);
        GameMessgeUI.ShowPromptRoll(msg);
        Chat.AddChatSystemMsg(msg);
    }

    /// <summary>
    /// The sky book id travels in the generic param field. The quality colour string and the name
    /// are separate template arguments, {1} and {2}, so the template places the colour before the
    /// name.
    /// </summary>
    private static void OnSkyBookLevelMax(IntPtr ptr)
    {
        int skyBookId = GameMessage.Details.get_param(ptr);
        SkyBookReference skyBookRef = Global.skybook_mgr.GetReference(skyBookId);
        if (skyBookRef == null)
        {
            return;
        }

        string playerName = GameMessage.Details.get_player_a(ptr);

        string promptStr = string.Format(
            Global.config.client_strings.SkyBookLevelupMax,
            playerName,
            ItemReference.GetColorStrByQulity(skyBookRef.Quality),
            skyBookRef.Name
            );

        GameMessgeUI.ShowPromptRoll(promptStr);
        Chat.AddChatSystemMsg(promptStr);
    }

    /// <summary>
    /// The VIP level is the raw param value, formatted as {1} after the player name.
    /// </summary>
    private static void OnVipLevelUp(IntPtr ptr)
    {
        string playerName = GameMessage.Details.get_player_a(ptr);
        int vipLevel = GameMessage.Details.get_param(ptr);

        string promptStr = string.Format(Global.config.client_strings.VipLevelUp, playerName, vipLevel);

        GameMessgeUI.ShowPromptRoll(promptStr);
        Chat.AddChatSystemMsg(promptStr);
    }

    /// <summary>
    /// Quality is read from the message itself, and the item reference supplies only the name. The
    /// same template is formatted twice: the prompt gets a colour-wrapped name, while the chat line
    /// gets the equipment link built from the name, the player sn, the item sn and the quality
    /// narrowed to short.
    /// </summary>
    private static void OnEquipQualityToPerfectYellow(IntPtr ptr)
    {
        int nameSn = GameMessage.Details.get_player_a_sn(ptr);
        string playerName = GameMessage.Details.get_player_a(ptr);
        int itemId = GameMessage.Details.get_item_id(ptr);
        int itemQuality = GameMessage.Details.get_item_quality(ptr);
        long itemSn = GameMessage.Details.get_item_sn(ptr);
        string itemName = ErrorCodes.GetText(ErrorCodes.ITEM_UNKNOWN);
        ItemReference remf = Global.item_mgr.GetReference(itemId);
        if (remf != null)
        {
            itemName = remf.Name;
        }

        string promptStr = string.Format(Global.config.client_strings.EquipPerfectYellowQualityHint, playerName, ItemReference.GetColorByQulityEn(itemQuality, itemName));
        GameMessgeUI.ShowPromptRoll(promptStr);

        string chatMsg = string.Format(Global.config.client_strings.EquipPerfectYellowQualityHint, playerName, ChatMiddle.FormatEquipProto(itemName, nameSn, itemSn, (short)itemQuality));
        Chat.AddChatSystemMsg(chatMsg);
    }

    /// <summary>
    /// Same flow as OnEquipQualityToPerfectYellow, but using the EquipEnchLevelTo100Hint template.
    /// </summary>
    private static void OnEquipStarTo100(IntPtr ptr)
    {
        int nameSn = GameMessage.Details.get_player_a_sn(ptr);
        string playerName = GameMessage.Details.get_player_a(ptr);
        int itemId = GameMessage.Details.get_item_id(ptr);
        int itemQuality = GameMessage.Details.get_item_quality(ptr);
        long itemSn = GameMessage.Details.get_item_sn(ptr);
        string itemName = ErrorCodes.GetText(ErrorCodes.ITEM_UNKNOWN);
        ItemReference remf = Global.item_mgr.GetReference(itemId);
        if (remf != null)
        {
            itemName = remf.Name;
        }

        string promptStr = string.Format(Global.config.client_strings.EquipEnchLevelTo100Hint, playerName, ItemReference.GetColorByQulityEn(itemQuality, itemName));
        GameMessgeUI.ShowPromptRoll(promptStr);

        string chatMsg = string.Format(Global.config.client_strings.EquipEnchLevelTo100Hint, playerName, ChatMiddle.FormatEquipProto(itemName, nameSn, itemSn, (short)itemQuality));
        Chat.AddChatSystemMsg(chatMsg);
    }

    /// <summary>
    /// Without the money tree config nothing is shown. The config's Tips string is itself the
    /// template, with the player name as {0}.
    /// </summary>
    private static void OnShakedMoneyTree(IntPtr ptr)
    {
        if (Global.config.money_tree == null)
        {
            return;
        }

        string playerName = GameMessage.Details.get_player_a(ptr);
        string szTips = null;

        szTips = Global.config.money_tree.Tips;

        GameMessgeUI.ShowPromptRoll(string.Format(szTips, playerName));
    }


    /// <summary>
    /// The provender id is in param and is resolved through ActivityData. Its name becomes argument
    /// {2}, after the two player names. A missing config is only traced, never shown.
    /// </summary>
    private static void OnProvender(IntPtr ptr)
    {
        string playerAName = GameMessage.Details.get_player_a(ptr);
        string playerBName = GameMessage.Details.get_player_b(ptr);
        int nProvID = GameMessage.Details.get_param(ptr);
        LOG.Trace("[GameMessageUI] 拦截粮车公告: playerA={0}, playerB={1}, prov_id={2}", playerAName, playerBName, nProvID);
        ProvenderInfoConfig provConfig = ActivityData.Instance.GetProvenderInfoConfig(nProvID);
        if(provConfig != null)
        {
            string ProvName = provConfig.Name;
            string promptStr = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_NOTE), playerAName, playerBName, ProvName);
            GameMessgeUI.ShowPromptRoll(promptStr);
        }
        else
        {
            LOG.Trace("[GameMessageUI] OnProvender(IntPtr ptr) provConfig=null");
        }
    }

    /// <summary>
    /// Unlike OnProvender, the quality colour string is prepended to the name before formatting, so
    /// the template receives the two as one combined argument {1}.
    /// </summary>
    private static void OnEscort(IntPtr ptr)
    {
        string playerAName = GameMessage.Details.get_player_a(ptr);
        int nProvID = GameMessage.Details.get_param(ptr);
        ProvenderInfoConfig provConfig = ActivityData.Instance.GetProvenderInfoConfig(nProvID);
        if (provConfig != null)
        {
            string ProvName = ItemReference.GetColorStrByQulity(provConfig.Quality) + provConfig.Name;
            string promptStr = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_PLAYER_START_ESCORT), playerAName, ProvName);
            GameMessgeUI.ShowPromptRoll(promptStr);
        }
        else
        {
            LOG.Trace("[GameMessageUI] OnEscort(IntPtr ptr) provConfig=null");
        }
    }

    /// <summary>
    /// The map id is read from param here, not from map_id as in the kill handlers. The text goes
    /// to the rolling prompt only. This handler is public, while the others are private.
    /// </summary>
    public static void OnGroupTerritory(IntPtr ptr)
    {
        string playerAName = GameMessage.Details.get_player_a(ptr);
        string playerBName = GameMessage.Details.get_player_b(ptr);
        int nMapID = GameMessage.Details.get_param(ptr);
        MapReference MapRef = Global.mapr_mgr.GetReference(nMapID);

        if (MapRef == null)
        {
            return;
        }
        string msg = string.Format(
            ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_ANNOUNCED),
                playerAName,
                playerBName,
                MapRef.Name);
        GameMessgeUI.ShowPromptRoll(msg);
    }

    /// <summary>
    /// Same argument order and map lookup as OnKillBossNpc, but the text goes only to the rolling
    /// prompt, not to chat.
    /// </summary>
    private static void OnKillPlayer(IntPtr ptr)
    {

       string  playerAName = GameMessage.Details.get_player_a(ptr);
       string  playerBName = GameMessage.Details.get_player_b(ptr);
        int mapId = GameMessage.Details.get_map_id(ptr);
        MapReference mapRef = Global.mapr_mgr.GetReference(mapId);
        if (mapRef == null)
        {
            return;
        }

        string msg = string.Format(
            Global.config.client_strings.KillPlayerHint,
            playerAName,
            mapRef.Name,
            playerBName);
        GameMessgeUI.ShowPromptRoll(msg);
    }

    /// <summary>
    /// Shown only when player_a is present; otherwise the message is ignored. The true argument
    /// selects the ShowPromptRoll overload that also posts to chat.
    /// </summary>
    private static void OnQuestionAllRight(IntPtr ptr)
    {
        string playerAName = string.Empty;
        if (GameMessage.Details.has_player_a(ptr))
        {
            playerAName = GameMessage.Details.get_player_a(ptr);
            string msg = string.Format(
                ErrorCodes.GetText(ErrorCodes.QUESTION_ANSWER_ALL),
                    playerAName);
            GameMessgeUI.ShowPromptRoll(msg,true);
        }
    }

    /// <summary>
    /// An unknown title id falls back to the COMMON_NONE text instead of dropping the message. The
    /// true flag also posts the text to chat.
    /// </summary>
    private static void OnObtainGoldTitle(IntPtr ptr)
    {

        string titleName = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        string playerAName = GameMessage.Details.get_player_a(ptr);
        int titleId = GameMessage.Details.get_param(ptr);

        TitleReference titleRef = Global.title_mgr.GetReference(titleId);
        if (titleRef != null)
        {
            titleName = titleRef.Name;
        }
        string msg = string.Format(Global.config.client_strings.TitleGetGoldHint,
            playerAName, titleName
            );
        GameMessgeUI.ShowPromptRoll(msg,true);
    }
}
