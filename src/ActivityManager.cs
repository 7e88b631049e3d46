using System;

/// <summary>
/// Activity events for the icons and lists: an activity opening or closing (with the seconds
/// left), and the number of daily and hot activities the player can join now. The activity table
/// (Global.activity_mgr: CheckCurrentActivity each minute, CheckActiveCount after enter-count
/// updates) raises them, so they are plain delegate fields it can invoke.
/// </summary>
public static class ActivityManager
{
	public static Action<ActivityReference, int> OnEvent_ActivityOpen;
	public static Action<ActivityReference, int> OnEvent_ActivityClose;
	public static Action<int> OnEvent_ActiveDailyCount;
	public static Action<int> OnEvent_ActiveHotCount;

	/// <summary>
	/// ErrorCodes.NONE when the player may enter the activity now, otherwise the reason: closed,
	/// level too low, or (ErrorCodes.OFFLINE_ARENA_NO_COUNT) no entries left today.
	/// </summary>
	public static int CheckEnterCondition(int activityId)
	{
		return CheckEnterCondition(Global.activity_mgr.GetReference(activityId), true);
	}

	/// <summary>
	/// With checkOpen false the opening time is not looked at, only level and entries.
	/// </summary>
	public static int CheckEnterCondition(ActivityReference ar, bool checkOpen)
	{
		if (ar == null || (checkOpen && !ar.IsOpen))
			return ErrorCodes.ACTIVITY_IS_CLOSED;
		MainPlayer player = MainPlayer.Instance;
		if (player == null || player.Level < ar.MinLevel)
			return ErrorCodes.ACTIVITY_LEVEL_TOO_LOWER;
		int maxCount;
		int canEnter = Global.activity_mgr.GetCanEnterCount(ar, out maxCount);
		if (maxCount > 0 && canEnter <= 0)
			return ErrorCodes.OFFLINE_ARENA_NO_COUNT;
		return ErrorCodes.NONE;
	}
}
