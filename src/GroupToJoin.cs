/*
 * Holds groups offered for joining and players' join requests, each copied field by field from a
 * native record when constructed. Groups sort by level, then member count, both descending, then
 * by serial number ascending. A group can be joined while it is under a fixed member cap. Requests
 * all compare as equal.
 */
using System;

public struct GroupToJoin : IComparable<GroupToJoin>
{
    public readonly int SN;
    public readonly string Name;
    public readonly string Leader;
    public readonly int Level;
    public readonly int MemberCount;
    public readonly int FightValue;

    public GroupToJoin(IntPtr ptr)
    {
        this.SN = Proto.GroupToJoin.get_sn(ptr);
        this.Name = Proto.GroupToJoin.get_name(ptr);
        this.Leader = Proto.GroupToJoin.get_leader(ptr);
        this.Level = Proto.GroupToJoin.get_level(ptr);
        this.FightValue = Proto.GroupToJoin.get_fight_value(ptr);
        this.MemberCount = Proto.GroupToJoin.get_member_count(ptr);
    }

    // Comparable
    public int CompareTo(GroupToJoin other)
    {
        // Subtracting this value from the other one puts the higher value first: a level 5 group
        // against a level 3 one gives 3 − 5 = −2, so it sorts earlier.
        int dif = other.Level - Level;
        if (dif != 0)
        {
            return dif;
        }
        dif = other.MemberCount - MemberCount;
        if (dif == 0)
        {
            // On equal level and member count, the lower serial number comes first, which gives a
            // total order.
            dif = SN - other.SN;
        }
        return dif;
    }

    private static int GetMaxMemberCountWithGroupLevel(int groupLevel)
    {
        return 30;
    }

    /// <summary>
    /// The cap is 30 whatever the group level, and the player level is not used.
    /// </summary>
    public bool CanJoin(int playerLevel)
    {
        return MemberCount < GetMaxMemberCountWithGroupLevel(Level);
    }

}

public struct RequestInfo : System.IComparable<RequestInfo>
{
    public int pl_sn;
    public string pl_name;
    public short occupation;
    public int fight_value;
    public short pl_level;
    public int vip_level;
    public uint request_time;

    public RequestInfo(IntPtr ptr)
    {
        pl_sn = Proto.GroupRequestInfo.get_sn(ptr);
        pl_name = Proto.GroupRequestInfo.get_name(ptr);
        occupation = (short)Proto.GroupRequestInfo.get_occapution(ptr);
        fight_value = Proto.GroupRequestInfo.get_fight_value(ptr);
        pl_level = (short)Proto.GroupRequestInfo.get_level(ptr);
        request_time = Proto.GroupRequestInfo.get_request_time(ptr);
        vip_level = 0;
        vip_level = Proto.GroupRequestInfo.get_vip_level(ptr);
    }


    public int CompareTo(RequestInfo other)
    {
        return 0;
    }
}
