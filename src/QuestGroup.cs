/// <summary>
/// Values of QuestReference.QuestGroup, the tab a quest is listed under; Quest.QuestGroupToString
/// reads the names from the attributes.
/// </summary>
public static class QuestGroup
{
	[EditorEnum("主线")]
	public const short Main = 0;
	[EditorEnum("支线")]
	public const short Branch = 5;
	[EditorEnum("日常")]
	public const short Daily = 10;
	/// <summary>Guild quests (TaskType 4): handed in from the guild window, so in no tab of the quest panel.</summary>
	[EditorEnum("帮会")]
	public const short Group = 20;
}
