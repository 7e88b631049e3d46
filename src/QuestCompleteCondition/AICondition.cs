using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// A count kept by server-side AI (escort, defend …): slots as in Counted, and the server sends
	/// the new count (C2SQuest Ai). The text is the quest's CompleteDesc.
	/// </summary>
	class AICondition : Counted
	{
		private readonly string desc_;

		public AICondition(IntPtr obj, QuestReference qr)
			: base(obj)
		{
			desc_ = qr == null ? string.Empty : qr.CompleteDesc;
		}

		private AICondition(AICondition other)
			: base(other)
		{
			desc_ = other.desc_;
		}

		public override Base Clone()
		{
			return new AICondition(this);
		}

		public override bool OnServerNotifyQuestAI(int questId, int count)
		{
			int c = Math.Min(count, RequireCount);
			if (c == AlreadyCount)
				return false;
			AlreadyCount = c;
			return true;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			string name = desc_.Length > 0 ? desc_ : qr.CompleteDesc;
			return new CompleteDescInfo(this, AlreadyCount >= RequireCount,
				string.Format("{0}({1}/{2})", name, AlreadyCount, RequireCount));
		}
	}
}
