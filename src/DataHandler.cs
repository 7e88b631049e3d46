/*
 * Server message ids are bound to handlers when Init runs, through
 * NetworkManager.RegisterProtocol, and each handler gets the raw envelope pointer. The OfflineExp,
 * Skill and Vip envelopes go through WithPlayer, which drops them while no MainPlayer exists. Misc
 * envelopes are dispatched by OnMisc, which reads the sub id and passes the matching part to a
 * MainPlayer method or a static handler. An order result is unpacked into id, amount and token
 * array before it is handed to GamePL.OnStartOrder.
 */
using System;

/// <summary>
/// Registers the handlers of the server messages that no other class registers itself (Login,
/// World and MainPlayer's own envelopes register in their constructors). Envelopes that carry
/// several parts are dispatched here by sub id to the handler of each part.
/// </summary>
public static class DataHandler
{
    public static void Init()
    {
        NetworkManager.RegisterProtocol((int)Command.Misc, OnMisc);
        // The lambdas look up their singleton (ActivityData.Instance, Chat.Instance,
        // CountryData.instance) only when a message arrives, not at registration, so those objects
        // need to exist only by then.
        NetworkManager.RegisterProtocol((int)Command.Activity, ptr => ActivityData.Instance.OnActivity(ptr));
        // These three player envelopes are wrapped in WithPlayer, unlike the singleton lambdas
        // above, which call their target with no null check.
        NetworkManager.RegisterProtocol((int)Command.OfflineExp, ptr => WithPlayer(p => p.OfflineExpReadAll(ptr)));
        NetworkManager.RegisterProtocol((int)Command.Skill, ptr => WithPlayer(p => p.OnSkill(ptr)));
        NetworkManager.RegisterProtocol((int)Command.Vip, ptr => WithPlayer(p => p.OnVip(ptr)));
        NetworkManager.RegisterProtocol((int)Command.Quest, MainPlayer.ProtoProcessor_Quest.Execute);
        NetworkManager.RegisterProtocol((int)Command.Mail, MainPlayer.ProtoProcessor_Mail.Execute);
        NetworkManager.RegisterProtocol((int)Command.PlayerChat, ptr => Chat.Instance.OnChatProto(ptr));
        NetworkManager.RegisterProtocol((int)Command.Country, ptr => CountryData.instance.OnCountryData(ptr));
        NetworkManager.RegisterProtocol((int)Command.GameMessage, GameMessgeUI.OnGameMessage);
        NetworkManager.RegisterProtocol((int)Command.TeamDungeon, EliteDungeonData.OnTeamDungeon);
        NetworkManager.RegisterProtocol((int)Command.DungeonRoomList, EliteDungeonData.OnDungeonRoomList);
        NetworkManager.RegisterProtocol((int)Command.Treasury, Treasury.OnTreasury);
        NetworkManager.RegisterProtocol((int)Command.Sync, ClientRole.OnSync);
        NetworkManager.RegisterProtocol((int)Command.SyncEvent, ClientRole.OnSyncEvent);
    }

    /// <summary>
    /// Player messages arriving before the player exists (at the role list) are dropped.
    /// </summary>
    static void WithPlayer(Action<MainPlayer> handle)
    {
        // The instance is read once, and that same reference is both tested and passed to the
        // handler.
        MainPlayer player = MainPlayer.Instance;
        if (player != null)
        {
            handle(player);
        }
    }

    /// <summary>
    /// Misc (21): one part per sub id.
    /// </summary>
    public static void OnMisc(IntPtr ptr)
    {
        // Like WithPlayer, this drops the whole envelope while there is no player, including the
        // order_result and query_player_info parts, which do not use p.
        MainPlayer p = MainPlayer.Instance;
        if (p == null)
        {
            return;
        }
        // The sub id picks the part, and each case reads it with the get_ accessor of the same
        // name before handing it on.
        int subid = Proto.Misc.get_subid(ptr);
        switch (subid)
        {
            case Proto.Misc.set_cd: p.OnSetCD(Proto.Misc.get_set_cd(ptr)); break;
            case Proto.Misc.clear_cd: p.OnClearCD(Proto.Misc.get_clear_cd(ptr)); break;
            case Proto.Misc.guide_set: p.OnSetGuideFlag(Proto.Misc.get_guide_set(ptr)); break;
            case Proto.Misc.query_rank_info_result: p.OnRankInfoResult(Proto.Misc.get_query_rank_info_result(ptr)); break;
            case Proto.Misc.rank_digest_list: p.OnRankDigestResult(Proto.Misc.get_rank_digest_list(ptr)); break;
            case Proto.Misc.shortcut: p.OnShortCut(Proto.Misc.get_shortcut(ptr)); break;
            case Proto.Misc.sign: p.OnSignInProto(Proto.Misc.get_sign(ptr)); break;
            case Proto.Misc.add_title: p.OnAddTitle(Proto.Misc.get_add_title(ptr)); break;
            case Proto.Misc.remove_title: p.OnRemoveTitle(Proto.Misc.get_remove_title(ptr)); break;
            case Proto.Misc.hour_tip: p.OnHourTip(Proto.Misc.get_hour_tip(ptr)); break;
            case Proto.Misc.enter_count: p.OnSetEnterCount(Proto.Misc.get_enter_count(ptr)); break;
            case Proto.Misc.story_dungeon_data: p.SyncStoryDungeonData(Proto.Misc.get_story_dungeon_data(ptr)); break;
            case Proto.Misc.active_data_update: p.OnActiveDataUpdate(Proto.Misc.get_active_data_update(ptr)); break;
            case Proto.Misc.active_value_update: p.OnActiveValueUpdate(Proto.Misc.get_active_value_update(ptr)); break;
            case Proto.Misc.set_soul: p.OnSetSoul(Proto.Misc.get_set_soul(ptr)); break;
            case Proto.Misc.exchange_soul: p.OnExchangeSoul(Proto.Misc.get_exchange_soul(ptr)); break;
            // Only this case passes the whole envelope pointer rather than an extracted part, so
            // SoulLevelupResult reads the fields itself.
            case Proto.Misc.soul_levelup_result: p.SoulLevelupResult(ptr); break;
            case Proto.Misc.add_deploy: p.OnAddDeploy(Proto.Misc.get_add_deploy(ptr)); break;
            case Proto.Misc.set_deploy: p.OnSetDeploy(Proto.Misc.get_set_deploy(ptr)); break;
            case Proto.Misc.notify_compensate: p.OnNotifyCompensate(Proto.Misc.get_notify_compensate(ptr)); break;
            case Proto.Misc.response_compensate: p.OnResponseCompensate(Proto.Misc.get_response_compensate(ptr)); break;
            case Proto.Misc.order_result: OnOrderResult(Proto.Misc.get_order_result(ptr)); break;
            case Proto.Misc.query_player_info: QueryPlayer.OnQueryResult(Proto.Misc.get_query_player_info(ptr)); break;
            default:
                // An unknown sub id is only logged, and the message is otherwise ignored.
                LOG.TraceRed("UnHandler Misc subid {0}", subid);
                break;
        }
    }

    /// <summary>
    /// The order the server opened for a recharge: the platform pays it (GamePL.OnStartOrder).
    /// </summary>
    static void OnOrderResult(IntPtr order)
    {
        // The array is sized from tokens_size and filled by index, so an order with 2 tokens
        // yields entries 0 and 1 in server order, and one with 0 tokens yields an empty array.
        string[] tokens = new string[Proto.Order.tokens_size(order)];
        for (int i = 0; i < tokens.Length; ++i)
        {
            tokens[i] = Proto.Order.get_tokens(order, i);
        }
        // An order without tokens goes to the plain payment call (the platforms' tokens overload is not for them).
        GamePL.OnStartOrder(Proto.Order.get_id(order), Proto.Order.get_amount(order), tokens.Length > 0 ? tokens : null);
    }
}
