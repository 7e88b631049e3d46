/*
 * Shows the world boss activity's remaining time in whole minutes, refreshed once a second while
 * enabled.
 */
using UnityEngine;

public class LeftTimeMinuetesLogic : MonoBehaviour
{
    public UILabel labelLeftTime;
    ActivityReference activityWorldBoss = null;
    int timeMinutes = 0;
    void OnEnable()
    {
        activityWorldBoss = Global.activity_mgr.GetReference((int)(ActivityMenuID.WORLD_BOSS));
        InvokeRepeating("TimeGo", 0.5f, 1f);
    }

    void OnDisable ()
    {
        CancelInvoke("TimeGo");
    }

    void TimeGo()
    {
        if (labelLeftTime && activityWorldBoss != null)
        {
            timeMinutes = activityWorldBoss.TimeLeft / 60;
            // Minutes are truncated and floored at 1: TimeLeft 59 shows 1, and 125 shows 2.
            timeMinutes = timeMinutes > 0? timeMinutes : 1;
            
            labelLeftTime.text = string.Format(ErrorCodes.GetText(ErrorCodes.WORLD_BOSS_REMAIN_TIME), timeMinutes);
        }

    }

}
