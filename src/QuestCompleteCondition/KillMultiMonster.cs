/*
 * Counts kills of several monster kinds toward one total. The first kind is Counted's compare id,
 * and the constructor adds up to eight more from data slot 3 up, stopping at the first zero or
 * negative id. A kill of any listed kind is credited to the single counter in Counted. The tracker
 * name and the auto-move target come only from the first kind.
 */
using System;
using System.Collections.Generic;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Kill RequireCount monsters of any of several kinds. Data slots 0 to 2 are those of Counted
	/// (first kind, required, done); further kinds follow from slot 3 up to the first 0.
	/// </summary>
	class KillMultiMonster : Counted
	{
		const int MaxKinds = 8;
		private readonly List<int> monsters_ = new List<int>();

		public KillMultiMonster(IntPtr obj)
			: base(obj)
		{
			monsters_.Add(CompareId);
			for (int i = 3; i < 3 + MaxKinds; ++i)
			{
				int id = Proto.Quest.Condition.get_data(obj, i);
				if (id <= 0)
					break;
				monsters_.Add(id);
			}
		}

		private KillMultiMonster(KillMultiMonster other)
			: base(other)
		{
			monsters_.AddRange(other.monsters_);
		}

		public override Base Clone()
		{
			return new KillMultiMonster(this);
		}

		public override void OnServerNotifyQuestMonsterKilled(int questId, int typeId)
		{
			if (monsters_.Contains(typeId))
			{
				// CompareId is passed instead of typeId, so a kill of an extra kind is reported
				// under the kind the counter was built for.
				IncAlreadCountIfNeed(CompareId);
			}
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;
			// Hidden conditions show only the progress, never the target's name.
			if (qr.HideCondition)
			{
				return new CompleteDescInfo(this, bCompleted,
					string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "({0}/{1})", AlreadyCount, RequireCount));
			}
			string name = qr.CompleteDesc;
			if (name.Length == 0)
			{
				RoleReference rr = Global.role_mgr.GetReference(CompareId);
				name = rr == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "{0}", CompareId) : rr.Name;
			}
			string text = string.Format("{0}({1}/{2})", name, AlreadyCount, RequireCount);
			MapAndPos mp;
			// Auto-move is offered only when the first kind's positions all lie on a single map.
			if (qr.IsAutoMoveEnable_Condition && MapRolePositionTable.GetRolePositionIfInSingleMap(CompareId, out mp))
			{
				return CompleteDescInfo.CreateWithMonsterId(this, bCompleted, text, mp.MapId, mp.Position.X, mp.Position.Z, CompareId);
			}
			return new CompleteDescInfo(this, bCompleted, text);
		}
	}
}
