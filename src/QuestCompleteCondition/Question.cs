namespace QuestCompleteCondition
{
	/// <summary>
	/// Answer the quest's question (holiday quests of type 3). The client adds it itself; the
	/// server's question reply with state 256 (all answered) ends it, reported as the QuestQuestion
	/// action.
	/// </summary>
	class Question : Quest.Base
	{
		const int StateAllAnswered = 256;
		private bool completed_;

		public Question()
		{
		}

		public override QuestCompleteCondition.Base Clone()
		{
			Question q = new Question();
			q.completed_ = completed_;
			return q;
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return completed_ ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		public override bool OnServerNotifyQuestAction(int questId, Proto.C2SQuest.Action action, int param1, int param2)
		{
			if (action != Proto.C2SQuest.Action.QuestQuestion || completed_ || param1 != StateAllAnswered)
				return false;
			completed_ = true;
			return true;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			return new CompleteDescInfo(this, completed_, qr.CompleteDesc.Length > 0 ? qr.CompleteDesc : "答题");
		}
	}
}
