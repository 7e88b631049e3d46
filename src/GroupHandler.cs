/*
 * Builds client-side records for groups, group members, join requests and the player's horse by
 * reading each field from a native protocol object through the Proto accessors. Each record type
 * has a static Create that takes the native pointer, except ClientHorse, which is filled in place
 * by ReadFromProto. ClientHorse also unpacks per-slot equipment levels from one packed integer.
 */
using System;
using static Proto;

public partial class GroupInfoData
{
	public GroupInfoData() {}
	
	public int Sn { get; set; }
	public string Name { get; set; }
	public int Level { get; set; }
	public string LeaderName { get; set; }
	public int MemberCount { get; set; }
	public int FightValue { get; set; }
	
	public static GroupInfoData Create(IntPtr obj)
	{
		return new GroupInfoData(){
			Sn = Proto.GroupToJoin.get_sn(obj),
			Name = Proto.GroupToJoin.get_name(obj),
			Level = Proto.GroupToJoin.get_level(obj),
			LeaderName = Proto.GroupToJoin.get_leader(obj),
			MemberCount = Proto.GroupToJoin.get_member_count(obj),
			FightValue = Proto.GroupToJoin.get_fight_value(obj)};
	}
}

public class GroupMemberData
{
	public GroupMemberData () {}
	
	public int Sn { get; set; }
	public string Name { get; set; }
	public int Post { get; set; }
	public int Level { get; set; }
	public int Occupation { get; set; }
	public int FightValue { get; set; }
	public int Contribution { get; set; }
	public bool isOnline { get; set; }
	/// <summary>
	/// isonline is not read from the protocol object; the caller supplies it.
	/// </summary>
	public static GroupMemberData Create(IntPtr obj,bool isonline)
	{
		return new GroupMemberData(){
			Sn = GroupMember.get_sn(obj),
			Name = GroupMember.get_name(obj),
			Level = GroupMember.get_level(obj),
			Occupation = GroupMember.get_occupation(obj),
			Post = GroupMember.get_type(obj),
			Contribution = GroupMember.get_contribution(obj),
			FightValue = GroupMember.get_fight_value(obj),
			isOnline = isonline};
	}
}

public class GroupRequestData
{
	public GroupRequestData() {}
	
	public int Sn { get; set; }
	public string Name { get; set; }
	public int Level { get; set; }
	public int Occupation { get; set; }
	public int FightValue { get; set; }
	public int VipLevel { get; set; }
	/// <summary>
	/// RequestTime is the value that RequestInfoComparer sorts on, newest first.
	/// </summary>
	public uint RequestTime { get; set;}

	public static GroupRequestData Create(IntPtr obj)
	{
		GroupRequestData info = new GroupRequestData ();
		info.Sn = GroupRequestInfo.get_sn (obj);
		info.Name = GroupRequestInfo.get_name (obj);
		info.Level = GroupRequestInfo.get_level (obj);
		info.Occupation = GroupRequestInfo.get_occapution (obj);
		info.FightValue = GroupRequestInfo.get_fight_value (obj);
		info.RequestTime = GroupRequestInfo.get_request_time (obj);
		// The VIP level is optional in the message; when it is absent VipLevel stays at 0.
		if (GroupRequestInfo.has_vip_level (obj)) {
			info.VipLevel = GroupRequestInfo.get_vip_level (obj);
		}
		return info;
	}
}



/// <summary>
/// Horse state for the client: advance level, packed equipment levels, avatar and the trained stat
/// bonuses.
/// </summary>
class ClientHorse {
	// 进阶等级
	public int AdvanceLevel_ = 0;
	// 装备等级
	public uint EquipLevel = 0;

	public int train_max_hp;
	public int train_atk;
	public int train_def;
	public int train_hit;
	public int train_dodge;
	public int train_crit;
	public int train_crit_avoid;
	public int train_wind_atk;
	public int train_thunder_atk;
	public int train_fire_atk;
	public int train_wind_def;
	public int train_thunder_def;
	public int train_fire_def;
	public int horse_avater = 0;
	public ClientHorse() {
	}
	
	public void ReadFromProto(System.IntPtr obj) {
		AdvanceLevel_ = Horse.get_advance_level(obj);
		EquipLevel = Horse.get_equip_level(obj);
		horse_avater = Horse.get_horse_avatar(obj);
		{
			IntPtr train = Horse.get_horse_train(obj);
			train_max_hp = Horse.HorseTrain.get_max_hp(train);
			train_atk = Horse.HorseTrain.get_atk(train);
			train_def = Horse.HorseTrain.get_def(train);
			train_hit = Horse.HorseTrain.get_hit(train);
			train_dodge = Horse.HorseTrain.get_dodge(train);
			train_crit = Horse.HorseTrain.get_crit(train);
			train_crit_avoid = Horse.HorseTrain.get_crit_avoid(train);
			train_wind_atk = Horse.HorseTrain.get_wind_atk(train);
			train_thunder_atk = Horse.HorseTrain.get_thunder_atk(train);
			train_fire_atk = Horse.HorseTrain.get_fire_atk(train);
			train_wind_def = Horse.HorseTrain.get_wind_def(train);
			train_thunder_def = Horse.HorseTrain.get_thunder_def(train);
			train_fire_def = Horse.HorseTrain.get_fire_def(train);
		}
	}
	
	/// <summary>
	/// EquipLevel packs four 8-bit levels, slot 0 in the lowest byte, so it gets slot i by shifting
	/// right 8*i bits and masking with 255. For example, EquipLevel 0x00030201 with index 1 shifts
	/// by 8 to 0x0302 and masks to 2. Indexes outside 0 to 3 return 0.
	/// </summary>
	public int GetEquipLevel(int equipIndex) {
		if(equipIndex < 0 || equipIndex >= 4)
			return 0;
		
		int offset = equipIndex * 8;
		int level = (int)(this.EquipLevel >> offset) & 255;
		
		return level;
	}
}
