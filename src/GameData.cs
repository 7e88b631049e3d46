using System;
using UnityEngine;

/// <summary>
/// The player's current selection: the targeted role and the ground point being walked to.
/// SelectedTargetChanged fires whenever curSelected changes; CheckSelectTarget (every game second)
/// drops a target whose role has left the world.
/// </summary>
public static class GameData
{
    public static event Action<ClientRole> SelectedTargetChanged;

    private static ClientRole curSelected_;

    public static Vector3 curTargetPos = Vector3.zero;

    public static ClientRole curSelected
    {
        get { return curSelected_; }
        set
        {
            if (object.ReferenceEquals(curSelected_, value))
                return;
            curSelected_ = value;
            if (SelectedTargetChanged != null)
                SelectedTargetChanged(value);
        }
    }

    /// <summary>
    /// The scene object of the selected role, or null.
    /// </summary>
    public static RoleObject curSelectedRO
    {
        get { return curSelected_ == null ? null : RoleObject.GetBySN(curSelected_.Sn); }
    }

    public static void CheckSelectTarget()
    {
        if (curSelected_ != null && !curSelectedRO)
            curSelected = null;
    }
}
