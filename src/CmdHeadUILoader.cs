/*
 * Queued command that looks up a role by serial number when it executes and, if the role still
 * exists, opens the player, monster or NPC head UI that matches it.
 */
using static XYCoroutineEngine;
using UnityEngine;

// 头顶UI loader
public class CmdHeadUILoader : IQueueCmd
{
	public readonly int Sn_;
	public CmdHeadUILoader(int sn)
	{
		Sn_ = sn;
	}

	public void Execute()
	{
		RoleObject ro = RoleObject.GetBySN(Sn_);
		if (ro && !ro.Disposed)
		{
			if (ro.cr.IsPlayer)
			{
				HeadUI_Player.OpenPlayerUI(ro);
			}
			else if (ro.cr.IsMonster)
			{
				HeadUI_Monster.OpenMonsterUI(ro);
			}
			else
			{
				HeadUI_Npc.OpenNpcUI(ro);
			}
		}
	}
}
