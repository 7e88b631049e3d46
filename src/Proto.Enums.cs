using System;

/// <summary>
/// Sub ids and codes nested in the message classes. A sub id is the number of the part of the
/// envelope it selects (the envelope's own constants), so the server stand-in and the handlers
/// agree on them.
/// </summary>
public partial class Proto
{
    /// <summary>
    /// Sub ids shared by the StoreHouse (10), Team (14) and Vip envelopes.
    /// </summary>
    public enum SessionID
    {
        SyncStoreHouseMoney = 10,                // StoreHouse.sync_money
        SendItemListPWD_RESULT = 12,             // StoreHouse.item_check_pasw: result of the password check
        SendItemList = 13,                       // StoreHouse.item_list
        TeamMessage_WholeTeam = 2,               // Team.team_info
        TeamMessage_UpdateMemberInfo = 3,        // Team.update_member_info
        TeamMessage_MemberOnline = 4,            // Team.member_online
        TeamMessage_MemberOffline = 5,           // Team.member_offline
        TeamMessage_Quit_OR_Kickoff = 6,         // Team.leave_result
        TeamMessage_ChangeCaptain = 7,           // Team.change_captain
        TeamMessage_Dismiss = 8,                 // Team.dismiss
        TeamMessage_AddNewMember = 9,            // Team.add_member
        ItemIsUsed = Vip.use_item_result,
    }

    /// <summary>
    /// Cooldown kinds (Cooldown.type, Misc.ClearCD.type).
    /// </summary>
    public enum COOLDOWN
    {
        SKILL = 1,
        ITEM = 2,
        COOLDOWN_SOUL = 3,
        WIPE_DUNGEON = 4,
        ACTIVITY_COUNTDOWN = 5,
        HP_BOTTLE_CD = 6,
    }

    /// <summary>
    /// Bits of a role's state (PropertyType.STATE) beyond the ones ClientRole names.
    /// </summary>
    public class Role
    {
        public static class State
        {
            public const int HORSE_STATE = 512;
        }
    }

    public enum OccupationClass
    {
        Fighter = RoleOccupation.WARRIOR,
        Wizard = RoleOccupation.MAGE,
        Witcher = RoleOccupation.WARLOCK,
    }

    public partial class Group
    {
        public enum Id
        {
            GROUP_INFO = group_info,
            GROUP_LISTJOIN = list_join,
            GROUP_JOIN_SUCCESS = enter_signal,
            GROUP_REQUESTLIST = request_list,
            GROUP_SC_CONTRIBUTION = contribution_value,
            GROUP_REQUESTSYNC = requestsync_info,
            GROUP_GROUPWEAL = group_weal,
            GROUP_REQUESTLIST_COUNT = group_require_count,
            GROUP_TREE_INFO = group_tree_info,
        }
    }

    public partial class C2SItem
    {
        public enum ActionType
        {
            ITEM_DATA = item_data,
            ADD_ITEM = add_item,
            ITEM_TIME_OUT = item_time_out,
            COLLATION = collation_bag,
            UPDATE_ITEM = update_item,
        }
    }

    public partial class C2SSkill
    {
        public enum SubID
        {
            SKILL_CLEAR = clear,
            SKILL_INFO = skill_info,
            SKILL_CLEAR_SKILL = clear_skill,
            SKILL_REMOVE = 9,
            SKILL_LIST = 10,
        }
    }

    public partial class Equip
    {
        public enum OpType
        {
            STARS = stars_result,
            QUALITY = quality_result,
            CONVERT = convert_result,
            RANDOM = random_result,
            RANDOM_CONFIRM = random_confirm_result,
        }
    }

    public partial class SkyBook
    {
        public enum SubID
        {
            SKYBOOK_UPDATE = skybook_update,
            SKYBOOK_EXCHANGE = skybook_exchange,
        }
    }

    public partial class Relation
    {
        /// <summary>
        /// Relation bits (Relation.rs, RelationDigest.bits).
        /// </summary>
        [Flags]
        public enum RelationSip
        {
            Friend = 1,
            BlackList = 2,
        }

        public enum ErrorCode
        {
            [EditorEnum("成功")]
            OK = 0,
            [EditorEnum("玩家不存在")]
            PlayerNotExists = 1,
            [EditorEnum("对方已在列表中")]
            AlreadyInList = 2,
            [EditorEnum("列表已满")]
            ListFull = 3,
            [EditorEnum("不能添加自己")]
            IsSelf = 4,
            [EditorEnum("对方不在线")]
            Offline = 5,
        }
    }

    public partial class C2SActivity
    {
        /// <summary>
        /// CostAmount.subid: the day's accumulated-consumption flags (0x03).
        /// </summary>
        public const int CMD_MS2C_DAY_COST_AMOUNT = 3;
    }
}
