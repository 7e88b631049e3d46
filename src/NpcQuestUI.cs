using UnityEngine;

/// <summary>
/// NPC dialogue window (window npcQuest): opens when the player reaches an NPC, and walks the
/// player to where a quest goes on next.
/// </summary>
public class NpcQuestUI : MonoBehaviour
{
	static NpcQuestUI instance_;

	/// <summary>
	/// Sn of the NPC the window talks for.
	/// </summary>
	public static int NpcSn = -1;

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	/// <summary>
	/// Finisher of the walk to an NPC: the NPC's dialogue opens.
	/// </summary>
	public static void OnArriveNpc(RoleObject npc)
	{
		if (!npc)
			return;
		NpcSn = npc.Sn;
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.NPC_QUEST);
	}

	public static void close()
	{
		if (instance_)
			instance_.gameObject.SetActive(false);
	}

	/// <summary>
	/// Not accepted: to the start NPC. Completed: to the end NPC. Otherwise to the target of the
	/// first condition not yet met (its NPC, its monsters, or its place).
	/// </summary>
	public static void AutoMoveTo(QuestReference qr)
	{
		if (qr == null)
			return;
		MainPlayer player = MainPlayer.Instance;
		PlayerCurrentQuest pcq = player.GetCurrentQuest(qr.ID);
		if (pcq == null)
		{
			GotoNpc(qr.StartNpcTypeId, qr.ID);
			return;
		}
		if (pcq.CheckStatus(player) == Quest.Status.Completed)
		{
			GotoNpc(qr.EndNpcTypeId, qr.ID);
			return;
		}
		QuestCompleteCondition.Base.CompleteDescInfo cdi = pcq.GetNextUnCompleteDesc();
		if (cdi.MapId <= 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET));
		}
		else if (cdi.HasNpcId)
		{
			AutoMove.GotoNpc(cdi.X, cdi.Z, cdi.MapId, cdi.NpcId, qr.ID, true);
		}
		else if (cdi.HasMonsterId)
		{
			AutoMove.Goto_AutoKillMonster(cdi.X, cdi.Z, cdi.MapId);
		}
		else
		{
			AutoMove.Goto(cdi.X, cdi.Z, cdi.MapId, true);
		}
	}

	static void GotoNpc(int npcId, int questId)
	{
		MapAndPos mp;
		if (MapRolePositionTable.GetRolePositionIfInSingleMap(npcId, out mp))
			AutoMove.GotoNpc(mp.Position.X, mp.Position.Z, mp.MapId, npcId, questId, true);
		else
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET));
	}
}
