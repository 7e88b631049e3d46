using System;
using System.Collections.Generic;

/// <summary>
/// Activity events for the icons and lists: an activity opening or closing, and the number of
/// daily and hot activities that can be entered now. CheckActivityState compares the activity
/// table's state with the last one seen and raises what changed; the minute tick and every
/// enter-count update call it.
/// </summary>
public static class ActivityManager
{
	public static event Action<ActivityReference, int> OnEvent_ActivityOpen;
	public static event Action<ActivityReference, int> OnEvent_ActivityClose;
	public static event Action<int> OnEvent_ActiveDailyCount;
	public static event Action<int> OnEvent_ActiveHotCount;

	static readonly Dictionary<int, bool> opened_ = new Dictionary<int, bool>();
	static int dailyCount_ = -1;
	static int hotCount_ = -1;

	/// <summary>
	/// Forgets the state seen, e.g. on leaving the game, so the next check reports every open
	/// activity again.
	/// </summary>
	public static void Reset()
	{
		opened_.Clear();
		dailyCount_ = -1;
		hotCount_ = -1;
	}

	public static void CheckActivityState()
	{
		if (Global.activity_mgr == null)
			return;
		foreach (KeyValuePair<int, ActivityReference> kv in Global.activity_mgr)
		{
			ActivityReference ar = kv.Value;
			bool open = ar.IsOpen;
			bool was;
			opened_.TryGetValue(ar.ID, out was);
			if (open == was)
				continue;
			opened_[ar.ID] = open;
			if (open)
			{
				if (OnEvent_ActivityOpen != null)
					OnEvent_ActivityOpen(ar, (int)ar.TimeLeft);
			}
			else if (OnEvent_ActivityClose != null)
			{
				OnEvent_ActivityClose(ar, 0);
			}
		}
		CheckActiveCount();
	}

	/// <summary>
	/// Raises the count events when the numbers of enterable daily or hot activities changed.
	/// </summary>
	public static void CheckActiveCount()
	{
		int daily = Global.activity_mgr.ActiveDailyCount;
		if (daily != dailyCount_)
		{
			dailyCount_ = daily;
			if (OnEvent_ActiveDailyCount != null)
				OnEvent_ActiveDailyCount(daily);
		}
		int hot = Global.activity_mgr.ActiveHotCount;
		if (hot != hotCount_)
		{
			hotCount_ = hot;
			if (OnEvent_ActiveHotCount != null)
				OnEvent_ActiveHotCount(hot);
		}
	}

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
