/*
 * Shows the queried player's total soul fight value as a whole number, or leaves it blank when the
 * value is zero.
 */
using UnityEngine;

public class SoulPlayerUI : SoulBaseUI
{
    protected override void UpdateMainSoulDate ()
    {
		float NewSoulFight = QueryPlayer.GetInstance().GetTotalSoulFightValue();
        soulfacemainsoulFight.text = (NewSoulFight != 0.0f) ? ((int)NewSoulFight).ToString() : string.Empty;
    }
}
