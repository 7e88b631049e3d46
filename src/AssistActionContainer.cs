using System.Collections.Generic;

/// <summary>
/// Runs the "let's go" action of an assistant entry: the action type is the activity type whose
/// opener ActivityUIOpener registered, or STORY_DUNGEON, no activity: the walk to the NPC that
/// offers the story dungeons.
/// </summary>
public static class AssistActionContainer
{
	public const int STORY_DUNGEON = 100;

	public static void Excute(int actionType)
	{
		if (actionType == STORY_DUNGEON)
			ActivityUIOpener.GotoChatNpc((int)NPCChatType.StoryDungeon);
		else
			ActivityUIOpener.GotoActivityByID(actionType);
	}
}

/// <summary>
/// Names of the AssistCategory values, from their attributes.
/// </summary>
public static class AssistCategoryDisplay
{
	static readonly Dictionary<int, string> names_ = new Dictionary<int, string>();

	static AssistCategoryDisplay()
	{
		HelperDisplay.GetNameFromEditorEnum(typeof(AssistCategory), names_);
	}

	/// <summary>
	/// The number itself for an unknown category.
	/// </summary>
	public static string getAssistCategory2Name(int category)
	{
		string name;
		return names_.TryGetValue(category, out name) ? name : category.ToString();
	}
}
