/// <summary>
/// Outcome of an accept request, from the client checks (QuestRequestCondition) or the server
/// (the short result of C2SQuest Accept). The text is the prompt EnumDescribe gives.
/// </summary>
public enum AcceptQuestResult : short
{
	[EditorEnum("接受任务成功")]
	Ok = 0,
	[EditorEnum("需要先完成前置任务")]
	RequireBeforeQuest = 1,
	[EditorEnum("阵营不符")]
	IncorrectCamp = 2,
	[EditorEnum("职业不符")]
	IncorrectOccupation = 3,
	[EditorEnum("缺少任务物品")]
	IncorrectItem = 4,
	[EditorEnum("帮会资金不足")]
	GroupSourceMoney = 5,
	[EditorEnum("等级不符")]
	IncorrectLevel = 6,
	[EditorEnum("任务已满")]
	QuestFull = 7,
	[EditorEnum("任务已接受")]
	AlreadyAccept = 8,
	OK = Ok,
}

/// <summary>
/// Outcome of a submit, from the client pre-checks or the server.
/// </summary>
public enum SubmitQuestResult : short
{
	[EditorEnum("任务完成")]
	Ok = 0,
	[EditorEnum("现在不能提交任务")]
	CanNotNow = 1,
	[EditorEnum("等级不足")]
	NoLevel = 2,
	[EditorEnum("铜钱已达上限")]
	MoneyOverflow = 3,
	[EditorEnum("背包已满")]
	BagFull = 4,
	[EditorEnum("任务尚未完成")]
	QuestNotComplete = 5,
	[EditorEnum("任务已失败")]
	QuestAlreayFail = 6,
	[EditorEnum("NPC不存在")]
	NpcNotExists = 7,
	[EditorEnum("不是交任务的NPC")]
	NpcIsNotEndNpc = 8,
	[EditorEnum("没有接受该任务")]
	QuestNotAccept = 9,
}

/// <summary>
/// Outcome of a cancel request.
/// </summary>
public enum CancelQuestResult : short
{
	[EditorEnum("任务已放弃")]
	OK = 0,
	[EditorEnum("现在不能放弃任务")]
	CanNotNow = 1,
	[EditorEnum("该任务不能放弃")]
	CanNotCancel = 2,
	[EditorEnum("没有接受该任务")]
	QuestNotAccept = 3,
}

/// <summary>
/// Why the server failed a quest (C2SQuest QuestFailed).
/// </summary>
public enum QuestFailReason : short
{
	Timeout = 1,
	PlayerDead = 2,
}

/// <summary>
/// Head marker of an NPC for its quests; a larger value wins (NpcQuestList keeps the highest, and
/// anything above AlreadyAccept is a call to act).
/// </summary>
public enum QuestPromptIcon
{
	None = 0,
	UnAccept = 1,
	AlreadyAccept = 2,
	CanAccept = 3,
	Completed = 4,
}
