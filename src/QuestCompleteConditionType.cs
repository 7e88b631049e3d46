/// <summary>
/// Kind of a quest condition as the server sends it (Proto.Quest.Condition type); the first six
/// follow the numbering noted in QuestCompleteCondition.Base.
/// </summary>
public enum QuestCompleteConditionType
{
	Goto = 0,
	KillMonster = 1,
	UseItem = 2,
	TriggerMapObject = 3,
	Collect = 4,
	AICondition = 5,
	CollectAnyOne = 6,
	HasSkill = 7,
	NoItem = 8,
	KillMultiMonster = 9,
	UpgradeToLevel = 10,
	KillMonsterLevelRange = 11,
	UseItemRandom = 12,
	TriggerAction = 13,
	Question = 14,
	FinishDungeon = 15,
	ChooseCamp = 16,
	FinishActDungeon = 17,
	JoinActivity = 18,
	JoinGroup = 19,
}
