namespace Quest
{
	/// <summary>
	/// Quest or condition state as the server sends it (Proto.Quest status and condition_status) and
	/// as the condition checks report it. Failed is sticky; Time holds a quest until its TimeDown.
	/// </summary>
	public enum Status
	{
		Unknown = 0,
		Completed = 1,
		Failed = 2,
		Time = 3,
	}

	/// <summary>
	/// Player property whose change is passed to the current quests' conditions
	/// (QuestCompleteCondition.Base.OnPlayerPropertyChanged); All re-runs every hook, as on login.
	/// </summary>
	public enum PlayerProperty
	{
		All = 0,
		Level,
		Camp,
		BagItem,
		Skill,
		Group,
		MaxRage,
	}

	/// <summary>
	/// Quest kinds of QuestReference.TaskType.
	/// </summary>
	public enum Type
	{
		Normal = 0,
		Emperor = 3,
		Group = 4,
		LuoLanShouHuZhe = 5,
	}
}
