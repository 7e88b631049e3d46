using System;
using System.Collections.Generic;

/// <summary>
/// Activity table manager. Each minute (CheckCurrentActivity) it raises
/// ActivityManager.OnEvent_ActivityOpen for every open activity and OnEvent_ActivityClose for one
/// closed since the last check, with the seconds left; after a change of open state or of enter
/// counts (CheckActiveCount) it raises the counts of daily and hot activities the main player can
/// still join.
/// </summary>
class ActivityReferenceManager : TableReferenceManager<ActivityReference>
{
    readonly Dictionary<int, bool> open_ = new Dictionary<int, bool>();

    protected override void OnAfterReload()
    {
        open_.Clear();
        ForEach(ar => open_[ar.ID] = ar.IsOpen);
    }

    public void ForEachDaily(Action<ActivityReference> action)
    {
        ForEach(action, ar => ar.IsDaily);
    }

    /// <summary>
    /// Entries left today; max gets the day's total (free and paid). Both 0 for a null row.
    /// </summary>
    public int GetCanEnterCount(ActivityReference ar, out int max)
    {
        if (ar == null)
        {
            max = 0;
            return 0;
        }
        max = ar.FreeEnterCount + ar.PayEnterCount;
        int used = MainPlayer.Instance != null ? MainPlayer.Instance.GetActEnterCount(ar.ID) : 0;
        return Math.Max(0, max - used);
    }

    bool CanJoin(ActivityReference ar)
    {
        if (!ar.IsOpen || MainPlayer.Instance == null || MainPlayer.Instance.Level < ar.MinLevel)
            return false;
        int max;
        int left = GetCanEnterCount(ar, out max);
        return max <= 0 || left > 0;
    }

    /// <summary>
    /// Daily activities open now that the main player can still join.
    /// </summary>
    public int ActiveDailyCount
    {
        get { int n = 0; ForEach(ar => ++n, ar => ar.IsDaily && CanJoin(ar)); return n; }
    }

    /// <summary>
    /// Hot activities open now that the main player can still join.
    /// </summary>
    public int ActiveHotCount
    {
        get { int n = 0; ForEach(ar => ++n, ar => ar.IsHot && CanJoin(ar)); return n; }
    }

    /// <summary>
    /// Hot activities not switched off and within the main player's level.
    /// </summary>
    public void ForEachValidHot(Action<ActivityReference> action)
    {
        ForEach(action, ar => ar.IsHot && !ar.Close && MainPlayer.Instance != null && MainPlayer.Instance.Level >= ar.MinLevel);
    }

    /// <summary>
    /// Their number (the HUD icons show it).
    /// </summary>
    public int ValidHotCount
    {
        get { int n = 0; ForEachValidHot(ar => ++n); return n; }
    }

    public void CheckActiveCount()
    {
        if (ActivityManager.OnEvent_ActiveDailyCount != null)
            ActivityManager.OnEvent_ActiveDailyCount(ActiveDailyCount);
        if (ActivityManager.OnEvent_ActiveHotCount != null)
            ActivityManager.OnEvent_ActiveHotCount(ActiveHotCount);
    }

    public void CheckCurrentActivity()
    {
        bool changed = false;
        foreach (ActivityReference ar in ToArray())
        {
            bool open = ar.IsOpen;
            bool was;
            bool same = open_.TryGetValue(ar.ID, out was) && was == open;
            // An open activity is announced at every check (the HUD's notice panel for it is
            // reused), so a HUD made while it is open shows its notice too.
            if (same && !open)
                continue;
            open_[ar.ID] = open;
            changed |= !same;
            Action<ActivityReference, int> e = open ? ActivityManager.OnEvent_ActivityOpen : ActivityManager.OnEvent_ActivityClose;
            if (e != null)
                e(ar, ar.TimeLeft);
        }
        if (changed)
            CheckActiveCount();
    }
}
