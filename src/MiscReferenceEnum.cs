/// <summary>
/// Type column values of the Misc rows read by Type (as MiscConfType).
/// </summary>
public static class MiscReferenceEnum
{
    public const int ASSIST_MISC = MiscConfType.LITTLE_ASSISTANT;
    public const int GROUP_TREE_AWARD = MiscConfType.GROUP_TREE;
}
