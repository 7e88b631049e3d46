/// <summary>
/// Rank of a member in the guild (ClientRole.GroupType), the values of GroupMemberType.
/// </summary>
public partial class GroupInfoData
{
	public static class GROUP_TYPE
	{
		public const int GROUP_TYPE_MEMBER = GroupMemberType.MEMBER;
		public const int GROUP_TYPE_VICE_LEADER = GroupMemberType.VICE_LEADER;
		public const int GROUP_TYPE_LEADER = GroupMemberType.LEADER;
	}
}
