using UnityEngine;

public class QuesGoto_Checker
{
	const float TIME_CHECK_GAP = 0.5f;
	static float time_ = Time.time;
    public static void Execute() //在 移动过程 中   检查 是否需要发送 新手引导 辅助指引  状态检查 
	{
		// This throttles the quest check to at most one request every 0.5 seconds, however often
		// moves update.
		if (Time.time >= time_)
		{
			time_ = Time.time + TIME_CHECK_GAP;
            MainPlayer.Instance.SendQuestCheckRequestGoto ();
		}
    }
}
