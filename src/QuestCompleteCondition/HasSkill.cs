/*
 * A condition met once the player knows the skill whose id is in data slot 0. Completion is never
 * stored; CheckStatus and GetCompleteDesc read it from the player's skills each time.
 */
using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Learn a skill (data slot 0).
	/// </summary>
	class HasSkill : Quest.Base
	{
		public readonly int SkillId;

		public HasSkill(IntPtr obj)
		{
			SkillId = Proto.Quest.Condition.get_data(obj, 0);
		}

		private HasSkill(int skillId)
		{
			SkillId = skillId;
		}

		public override QuestCompleteCondition.Base Clone()
		{
			return new HasSkill(SkillId);
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return player.SkillGetByRefid(SkillId, true) != null ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		protected override bool OnSkillChanged()
		{
			// Always true, so any skill change makes the condition be rechecked and redrawn.
			return true;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool done = CheckStatus(MainPlayer.Instance) == Quest.Status.Completed;
			string text = qr.CompleteDesc;
			if (text.Length == 0)
			{
				SkillReference sr = Global.sr_mgr.GetReference(SkillId);
				text = string.Format("学会{0}", sr == null ? SkillId.ToString() : sr.Name);
			}
			return CompleteDescInfo.CreateWithSkill(this, done, text, SkillId);
		}
	}
}
