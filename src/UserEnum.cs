/*
 * Role gender, guild member rank and occupation codes, each with a static ToString that turns a
 * code into its Chinese label; GroupMemberType also maps a label back to its code with ToInt.
 */
using System.Collections.Generic;

// Player gender
public class RoleGender
{
    [EditorEnum("男性")]
    public const int MALE = 0;			//男性
    [EditorEnum("女性")]
    public const int FEMALE = 1;		//女性

    [EditorEnum("无性别")]
    public const int NONE = 2;          //无性别

    /// <summary>
    /// MAX_GENDER equals NONE, 2, so it bounds only the two real genders, 0 and 1.
    /// </summary>
    public const int MAX_GENDER = 2;

    // To string representation
    public static string ToString(int gender)
    {
        if (gender == MALE)
        {
            return "男性";
        }
        else if (gender == FEMALE)
        {
            return "女性";
        }
        // Any code other than 0 or 1, including NONE and out-of-range values, returns the
        // no-gender label.
        return "无性别";
    }
}

// group member type
public class GroupMemberType
{
    public const int MEMBER = 0;
    public const int VICE_LEADER = 1;
    public const int LEADER = 2;

    private static Dictionary<string, int> oh;

    public static string ToString(int type)
    {
        // Starting with the member label means unknown ranks print as members.
        string str = "帮众";
        switch (type)
        {
            case GroupMemberType.MEMBER:
                str = "帮众";
                break;
            case GroupMemberType.VICE_LEADER:
                str = "副帮主";
                break;
            case GroupMemberType.LEADER:
                str = "帮主";
                break;
        }
        return str;
    }

    public static int ToInt(string sMemberType)
    {
        switch (sMemberType)
        {
            case "帮众":
                return GroupMemberType.MEMBER;
            case "副帮主":
                return GroupMemberType.VICE_LEADER;
            case "帮主":
                return GroupMemberType.LEADER;
        }
        // Unmatched or null strings fall back to MEMBER, so a mistyped label does not throw but
        // quietly becomes the lowest rank.
        return GroupMemberType.MEMBER;
    }
}

// Player occupation
public class RoleOccupation
{
    [EditorEnum("豪杰")]
    public const int WARRIOR = 0;			//战士
    [EditorEnum("月翎")]
    public const int MAGE = 1;			//法师
    [EditorEnum("天机")]
    public const int WARLOCK = 2;		//术士

    /// <summary>
    /// NONE, 100, lies outside 0 to 2, so MAX_OCCUPATION, 3, still counts just the three real
    /// occupations.
    /// </summary>
    [EditorEnum("无职业")]
    public const int NONE = 100; //无职业

    public const int MAX_OCCUPATION = 3;

    // To string representation
    public static string ToString(int occupation)
    {
        if (occupation == RoleOccupation.WARRIOR)
        {
            return "豪杰";
        }
        else if (occupation == RoleOccupation.MAGE)
        {
            return "月翎";
        }
        else if (occupation == RoleOccupation.WARLOCK)
        {
            return "天机";
        }
        // Unknown codes, NONE included, get "(无)" here rather than the editor label "无职业".
        return "(无)";
    }
}
