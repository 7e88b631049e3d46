/*
 * A kill-count condition for one monster type. Server kill notifications raise the count and show
 * a progress prompt. The display record names the target and carries its location when the monster
 * appears in a single map.
 */
using System;

namespace QuestCompleteCondition
{
	class KillMonster : Counted
	{
		private KillMonster(int typeId, int requireCount)
			: base(typeId, requireCount)
		{
		}

		private KillMonster(KillMonster other)
			: base(other)
		{
		}

		public KillMonster(IntPtr obj)
			: base(obj)
		{
		}

		/// <summary>
		/// Config entries with a non-positive monster id or a non-positive count are skipped.
		/// </summary>
		public static void Create(NPCConfig[] cfgList, List list)
		{
			if (cfgList != null && cfgList.Length > 0)
			{
				foreach (NPCConfig cfg in cfgList)
				{
					int monsterId = cfg.role_ref;
					int requireCount = cfg.count;
					if (monsterId > 0 && requireCount > 0)
					{
						list.Add(new KillMonster(monsterId, requireCount));
					}
				}
			}
		}

		public override Base Clone()
		{
			return new KillMonster(this);
		}

		public override void OnServerNotifyQuestMonsterKilled(int questId, int typeId)
		{
			// The prompt appears only when the kill was counted, so a different type id or an
			// already full count stays silent. The quest's own completion text, when not empty,
			// replaces the monster name.
			if (IncAlreadCountIfNeed(typeId))
			{// notify to display
				QuestReference qr = Global.quest_mgr[questId];
				RoleReference rr = Global.role_mgr.GetReference(typeId);
				string roleName = string.Empty;
				if (qr != null && qr.CompleteDesc.Length > 0)
				{
					roleName = qr.CompleteDesc;
				}
				else
				{
					roleName = rr == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_MONSTER), typeId.ToString()) : rr.Name;
				}

				// 击杀怪(1/1)
				string text = string.Format("{0}({1}/{2})", roleName, AlreadyCount, RequireCount);
				GameMessgeUI.ShowPrompt(text, false, 0, 40, 1.5f);
			}
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;

			// Hidden conditions show generic target text with progress and no location.
			if (qr.HideCondition)
			{// 需要隐藏条件，且未完成
				return new CompleteDescInfo(this, bCompleted,
					string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "({0}/{1})", AlreadyCount, RequireCount));
			}
			else
			{// 可以显示完成条件
				string roleName = string.Empty;
				if (qr.CompleteDesc.Length > 0)
				{
					roleName = qr.CompleteDesc;
				}
				else
				{
					RoleReference rr = Global.role_mgr.GetReference(CompareId);
					roleName = rr == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "{0}", CompareId.ToString()) : rr.Name;
				}

				// 击杀boss[xx](0/1)
				string text = string.Format("{0}({1}/{2})", roleName, AlreadyCount.ToString(), RequireCount.ToString());

				MapAndPos mp;
				// A location is attached only when auto-move is enabled and the monster is found
				// in a single map; otherwise the record has none.
				if (qr.IsAutoMoveEnable_Condition && MapRolePositionTable.GetRolePositionIfInSingleMap(CompareId, out mp))
				{
					return CompleteDescInfo.CreateWithMonsterId(this, bCompleted, text,
						mp.MapId, mp.Position.X, mp.Position.Z, CompareId);
				}
				else
				{
					return new CompleteDescInfo(this, bCompleted, text);
				}
			}
		}
	}
}
