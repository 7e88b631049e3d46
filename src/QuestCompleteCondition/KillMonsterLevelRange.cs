using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Kill RequireCount monsters whose level lies in [MinLevel, MaxLevel]. Data slots: 0 minimum
	/// level, 1 maximum level, 2 required count, 3 count done. The server reports each kill with
	/// the monster's level (C2SQuest MonsterKilledLevelRange).
	/// </summary>
	class KillMonsterLevelRange : Counted
	{
		public readonly int MinLevel;
		public readonly int MaxLevel;

		public KillMonsterLevelRange(IntPtr obj)
			: base(-1, Proto.Quest.Condition.get_data(obj, 2))
		{
			MinLevel = Proto.Quest.Condition.get_data(obj, 0);
			MaxLevel = Proto.Quest.Condition.get_data(obj, 1);
			AlreadyCount = Proto.Quest.Condition.get_data(obj, 3);
		}

		private KillMonsterLevelRange(KillMonsterLevelRange other)
			: base(other)
		{
			MinLevel = other.MinLevel;
			MaxLevel = other.MaxLevel;
		}

		public override Base Clone()
		{
			return new KillMonsterLevelRange(this);
		}

		public override void OnServerNotifyQuestMonsterKilledLevelRange(int questId, int monsterLevel)
		{
			if (monsterLevel >= MinLevel && monsterLevel <= MaxLevel)
			{
				// A negative id counts any kill.
				IncAlreadCountIfNeed(-1);
			}
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;
			string name = qr.CompleteDesc.Length > 0 ? qr.CompleteDesc
				: string.Format("{0}-{1}级怪物", MinLevel, MaxLevel);
			return CompleteDescInfo.CreateWithLevelMonster(this, bCompleted,
				string.Format("{0}({1}/{2})", name, AlreadyCount, RequireCount));
		}
	}
}
