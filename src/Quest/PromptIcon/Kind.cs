namespace Quest.PromptIcon
{
    /// <summary>
    /// Kind of a quest prompt icon over an NPC, the same order as QuestPromptIcon.
    /// </summary>
    internal enum Kind
    {
        None,
        UnAccept,
        AlreadyAccept,
        CanAccept,
        Completed,
    }
}
