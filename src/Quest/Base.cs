namespace Quest
{
	/// <summary>
	/// Base of the condition kinds written against the Quest namespace (ChooseCamp, JoinGroup and,
	/// through QuestCompleteCondition.Counted, every counted kind). It is the abstract quest
	/// condition itself, so the factory and QuestCompleteCondition.List take these kinds as
	/// QuestCompleteCondition.Base, and Quest.Base.CompleteDescInfo is the inherited display record.
	/// </summary>
	abstract class Base : QuestCompleteCondition.Base
	{
	}
}
