/*
 * Turns integer flags into bools for ExtData handles. Each has_ method asks its
 * underscore-prefixed counterpart for an int and reports true only when that int is exactly 1.
 * Three boolean fields, country_is_get_pay, limit_time_gift and first_pay_gift, also get a set/get
 * pair. The setter encodes true as 1 and false as 0, and the getter decodes with the same ==1
 * test. Every method is static and takes the object as an IntPtr, so the class holds no state of
 * its own.
 */
using System;
public partial class Proto {
public partial class ExtData {
/// <summary>
/// The constructor does nothing; all state sits behind the IntPtr passed to the static methods, so
/// an ExtData instance carries no data.
/// </summary>
public ExtData(){}
	/// <summary>
	/// A raw result of 1 gives true; 0, and any other value such as 2 or -1, gives false, so
	/// callers never see the raw int.
	/// </summary>
	public static bool has_total_play_time(IntPtr obj) {
		return _has_total_play_time(obj) == 1;
	}
	public static bool has_today_play_time(IntPtr obj) {
		return _has_today_play_time(obj) == 1;
	}
	public static bool has_last_change_day(IntPtr obj) {
		return _has_last_change_day(obj) == 1;
	}
	public static bool has_disable_chat_time(IntPtr obj) {
		return _has_disable_chat_time(obj) == 1;
	}
	public static bool has_story_dungeon_data(IntPtr obj) {
		return _has_story_dungeon_data(obj) == 1;
	}
	public static bool has_offline_data(IntPtr obj) {
		return _has_offline_data(obj) == 1;
	}
	public static bool has_riding_alone_data(IntPtr obj) {
		return _has_riding_alone_data(obj) == 1;
	}
	public static bool has_sign_time(IntPtr obj) {
		return _has_sign_time(obj) == 1;
	}
	public static bool has_sign_count(IntPtr obj) {
		return _has_sign_count(obj) == 1;
	}
	public static bool has_active_data(IntPtr obj) {
		return _has_active_data(obj) == 1;
	}
	public static bool has_hp_bottle(IntPtr obj) {
		return _has_hp_bottle(obj) == 1;
	}
	public static bool has_online_arena(IntPtr obj) {
		return _has_online_arena(obj) == 1;
	}
	public static bool has_offline_arena(IntPtr obj) {
		return _has_offline_arena(obj) == 1;
	}
	public static bool has_mazefindgem_data(IntPtr obj) {
		return _has_mazefindgem_data(obj) == 1;
	}
	public static bool has_title_data(IntPtr obj) {
		return _has_title_data(obj) == 1;
	}
	public static bool has_statistic(IntPtr obj) {
		return _has_statistic(obj) == 1;
	}
	public static bool has_vip_gift_cnt(IntPtr obj) {
		return _has_vip_gift_cnt(obj) == 1;
	}
	public static bool has_country_common_vote_times(IntPtr obj) {
		return _has_country_common_vote_times(obj) == 1;
	}
	public static bool has_country_is_get_pay(IntPtr obj) {
		return _has_country_is_get_pay(obj) == 1;
	}
	/// <summary>
	/// Encodes the bool as exactly 1 or 0 before handing it on, so a later get_country_is_get_pay
	/// round-trips it: set true, the raw value is 1, and the getter's ==1 test returns true.
	/// </summary>
	public static void set_country_is_get_pay(IntPtr obj, bool val) {
		_set_country_is_get_pay(obj, val ? 1 : 0);
	}
	/// <summary>
	/// Reads the stored value, not whether it was set; pair it with has_country_is_get_pay to learn
	/// whether the field was set at all.
	/// </summary>
	public static bool get_country_is_get_pay(IntPtr obj) {
		return _get_country_is_get_pay(obj) == 1;
	}
	public static bool has_deploy_data(IntPtr obj) {
		return _has_deploy_data(obj) == 1;
	}
	public static bool has_sky_book(IntPtr obj) {
		return _has_sky_book(obj) == 1;
	}
	public static bool has_sky_book_store(IntPtr obj) {
		return _has_sky_book_store(obj) == 1;
	}
	public static bool has_question_data(IntPtr obj) {
		return _has_question_data(obj) == 1;
	}
	public static bool has_level_gift_bag(IntPtr obj) {
		return _has_level_gift_bag(obj) == 1;
	}
	public static bool has_group_extdata(IntPtr obj) {
		return _has_group_extdata(obj) == 1;
	}
	public static bool has_group_pray(IntPtr obj) {
		return _has_group_pray(obj) == 1;
	}
	public static bool has_group_fete_data(IntPtr obj) {
		return _has_group_fete_data(obj) == 1;
	}
	public static bool has_soul_temple_data(IntPtr obj) {
		return _has_soul_temple_data(obj) == 1;
	}
	public static bool has_open_server_gift(IntPtr obj) {
		return _has_open_server_gift(obj) == 1;
	}
	public static bool has_limit_time_levelup(IntPtr obj) {
		return _has_limit_time_levelup(obj) == 1;
	}
	public static bool has_limit_time_gift(IntPtr obj) {
		return _has_limit_time_gift(obj) == 1;
	}
	/// <summary>
	/// Same 1/0 encoding as set_country_is_get_pay; get_limit_time_gift applies the matching ==1
	/// decode.
	/// </summary>
	public static void set_limit_time_gift(IntPtr obj, bool val) {
		_set_limit_time_gift(obj, val ? 1 : 0);
	}
	public static bool get_limit_time_gift(IntPtr obj) {
		return _get_limit_time_gift(obj) == 1;
	}
	public static bool has_provender_data(IntPtr obj) {
		return _has_provender_data(obj) == 1;
	}
	public static bool has_group_tree_data(IntPtr obj) {
		return _has_group_tree_data(obj) == 1;
	}
	public static bool has_daily_amount(IntPtr obj) {
		return _has_daily_amount(obj) == 1;
	}
	public static bool has_group_territory(IntPtr obj) {
		return _has_group_territory(obj) == 1;
	}
	public static bool has_compensate_data(IntPtr obj) {
		return _has_compensate_data(obj) == 1;
	}
	public static bool has_cost_amount_data(IntPtr obj) {
		return _has_cost_amount_data(obj) == 1;
	}
	public static bool has_first_pay_gift(IntPtr obj) {
		return _has_first_pay_gift(obj) == 1;
	}
	/// <summary>
	/// Writes 1 for true and 0 for false; has_first_pay_gift reports presence separately from this
	/// value.
	/// </summary>
	public static void set_first_pay_gift(IntPtr obj, bool val) {
		_set_first_pay_gift(obj, val ? 1 : 0);
	}
	public static bool get_first_pay_gift(IntPtr obj) {
		return _get_first_pay_gift(obj) == 1;
	}
	public static bool has_pay_amount_data(IntPtr obj) {
		return _has_pay_amount_data(obj) == 1;
	}
	public static bool has_soul_levelup_data(IntPtr obj) {
		return _has_soul_levelup_data(obj) == 1;
	}
	public static bool has_online_gift_data(IntPtr obj) {
		return _has_online_gift_data(obj) == 1;
	}
	public static bool has_last_levelup_time(IntPtr obj) {
		return _has_last_levelup_time(obj) == 1;
	}
	public static bool has_tl_pay_amount_data(IntPtr obj) {
		return _has_tl_pay_amount_data(obj) == 1;
	}
	/// <summary>
	/// The wrapper's name and its counterpart's must stay identical apart from the leading
	/// underscore, so renaming one side alone breaks the build.
	/// </summary>
	public static bool has_tl_vip_lvup_falg(IntPtr obj) {
		return _has_tl_vip_lvup_falg(obj) == 1;
	}
}
}
