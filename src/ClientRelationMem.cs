/*
 * Copies one related player's summary (serial number, name, relation bits, level, occupation,
 * group, camp, fight value, online and VIP state) out of a native protocol object into plain
 * fields. The two readers fill the same fields from two different message shapes, so callers pick
 * the reader that matches the object they hold.
 */
using System;
using static Proto;

public class ClientRelationMem
{
	public int YourSN;
	public string YourName;
	public int YourRelationBits;
	public int YourLevel;
	public int YourOccupation;
	public string YourGroupName;
	public int YourCamp;
	public int YourFightValue;
	public bool OnLine;
	public bool isVip;
	public int vipLevel;

	public ClientRelationMem () {}
	
	public void ReadFromProto (IntPtr obj)
	{
		YourSN = RelationDigest.get_sn (obj);
		YourName = RelationDigest.get_name (obj);
		YourRelationBits = RelationDigest.get_bits (obj);
		YourLevel = RelationDigest.get_level (obj);
		YourOccupation = RelationDigest.get_occupation (obj);
		YourGroupName = RelationDigest.get_group_name (obj);
		YourCamp = RelationDigest.get_camp(obj);
		YourFightValue = RelationDigest.get_fight_value (obj);
		OnLine = RelationDigest.get_online (obj);
		isVip = RelationDigest.get_isvip (obj);
		// vipLevel is read only for VIP players; for a non-VIP read it keeps whatever value the
		// object already held.
		if (isVip) {
			vipLevel = RelationDigest.get_viplevel (obj);
		}
	}

	public void ReadFromMemProto(IntPtr obj)
	{
		YourSN = RelationMem.get_sn(obj);
		YourName = RelationMem.get_name(obj);
		YourRelationBits = RelationMem.get_bits(obj);
		YourLevel = RelationMem.get_your_level(obj);
		YourOccupation = RelationMem.get_your_occupation(obj);
		YourGroupName = RelationMem.get_your_group_name(obj);
		YourCamp = RelationMem.get_your_camp(obj);
		YourFightValue = RelationMem.get_your_fightvalue(obj);
		// This message shape carries no online flag, so the player is always recorded as online.
		OnLine = true;
		isVip = RelationMem.get_is_vip(obj);
		if (isVip) {
			vipLevel = RelationMem.get_vip_level(obj);
		}
	}
}
