using System;

namespace MsgPacket
{
	#region skill
	/// <summary>
	/// Skill envelope (C2SSkill): each request opens its part and sets the matching sub id.
	/// </summary>
	public class SkillBase : Base
	{
		protected IntPtr subPtr_;

		public SkillBase(int subid)
			: base((int)Command.Skill)
		{
			Proto.C2SSkill.set_subid(Ptr, subid);
		}
	}

	/// <summary>
	/// Casts the skill of skill slot index at a target, at a map position (x, z) or around the
	/// player.
	/// </summary>
	public class UseSkill : SkillBase
	{
		public UseSkill()
			: base(Proto.C2SSkill.use_skill)
		{
			subPtr_ = Proto.C2SSkill.get_use_skill(Ptr);
		}
		public void SetSkillIndex(int index) { Proto.C2SSkill.UseSkill.set_index(subPtr_, index); }
		public void SetTargetSn(int sn) { Proto.C2SSkill.UseSkill.set_target_sn(subPtr_, sn); }
		public void SetTargetPosition(float x, float z)
		{
			Proto.C2SSkill.UseSkill.set_x(subPtr_, x);
			Proto.C2SSkill.UseSkill.set_y(subPtr_, z);
		}
	}

	public class LearnSkill : SkillBase
	{
		public LearnSkill()
			: base(Proto.C2SSkill.learn_skill)
		{
			subPtr_ = Proto.C2SSkill.get_learn_skill(Ptr);
		}
		public void SetSkillId(int skillId) { Proto.C2SSkill.LearnSkill.set_skill(subPtr_, skillId); }
	}

	public class UpgradeSkill : SkillBase
	{
		public UpgradeSkill()
			: base(Proto.C2SSkill.upgrade_skill)
		{
			subPtr_ = Proto.C2SSkill.get_upgrade_skill(Ptr);
		}
		public void SetSkillId(int skillId) { Proto.C2SSkill.UpgrateSkill.set_skill(subPtr_, skillId); }
	}

	/// <summary>
	/// Gives back every skill point to spend again.
	/// </summary>
	public class SkillRepoint : SkillBase
	{
		public SkillRepoint()
			: base(Proto.C2SSkill.repoint_skill)
		{
			subPtr_ = Proto.C2SSkill.get_repoint_skill(Ptr);
		}
	}
	#endregion

	#region misc
	/// <summary>
	/// Puts a skill or an item (type) with id into shortcut slot index.
	/// </summary>
	public class SetShortcut : MiscBase
	{
		public SetShortcut()
		{
			subPtr_ = Proto.Misc.get_shortcut(Ptr);
		}
		public void SetIndex(int index) { Proto.Misc.Shortcut.set_index(subPtr_, index); }
		public void SetId(int id) { Proto.Misc.Shortcut.set_id(subPtr_, id); }
		public void SetType(int type) { Proto.Misc.Shortcut.set_type(subPtr_, type); }
	}

	/// <summary>
	/// Sets novice-guide flag gat on the server (the guide_set part), or with reset clears it (the
	/// guide_reset part).
	/// </summary>
	public class SetGuideFlag : MiscBase
	{
		public void SetGat(int gat, bool reset)
		{
			subPtr_ = reset ? Proto.Misc.get_guide_reset(Ptr) : Proto.Misc.get_guide_set(Ptr);
			Proto.Misc.GuideSet.set_gat(subPtr_, gat);
		}
	}

	/// <summary>
	/// Wears title tid; 0 takes the worn title off.
	/// </summary>
	public class EquipTitle : MiscBase
	{
		public EquipTitle()
		{
			subPtr_ = Proto.Misc.get_equip_title(Ptr);
		}
		public void SetTitle(int tid) { Proto.Index.set_index(subPtr_, tid); }
	}

	/// <summary>
	/// Buys military orders (dungeon stamina) back up to the maximum.
	/// </summary>
	public class SupplyMilitrayOrders : MiscBase
	{
		public SupplyMilitrayOrders()
		{
			subPtr_ = Proto.Misc.get_supply_military_orders(Ptr);
		}
	}
	#endregion

	#region vip
	/// <summary>
	/// Vip envelope: each request opens its part and sets the matching sub id.
	/// </summary>
	public class VipBase : Base
	{
		protected IntPtr subPtr_;

		public VipBase(int subid)
			: base((int)Command.Vip)
		{
			Proto.Vip.set_subid(Ptr, subid);
		}
	}

	public class RequestVipDayReward : VipBase
	{
		public RequestVipDayReward()
			: base(Proto.Vip.get_reward)
		{
			subPtr_ = Proto.Vip.get_get_reward(Ptr);
		}
	}

	/// <summary>
	/// Raises the VIP level by paying ingots.
	/// </summary>
	public class AmountVipLevelUp : VipBase
	{
		public AmountVipLevelUp()
			: base(Proto.Vip.levelup)
		{
			subPtr_ = Proto.Vip.get_levelup(Ptr);
		}
	}

	/// <summary>
	/// Buys and uses the VIP card of the given type at once.
	/// </summary>
	public class QuickVipCardMsg : VipBase
	{
		public QuickVipCardMsg(int cardType)
			: base(Proto.Vip.quick_vip_card)
		{
			subPtr_ = Proto.Vip.get_quick_vip_card(Ptr);
			Proto.Vip.QuickVipCard.set_vip_card_type(subPtr_, cardType);
		}
	}
	#endregion

	#region skybook and stars
	/// <summary>
	/// Sky book envelope (SkyBook, 52): each request opens its part and sets the matching sub id.
	/// </summary>
	public class SkyBookBase : Base
	{
		protected IntPtr subPtr_;

		public SkyBookBase(int subid)
			: base((int)Command.SkyBook)
		{
			Proto.SkyBook.set_subid(Ptr, subid);
		}
	}

	public class SkyBookGrasp : SkyBookBase
	{
		public SkyBookGrasp()
			: base(Proto.SkyBook.grasp_sky_book)
		{
			subPtr_ = Proto.SkyBook.get_grasp_sky_book(Ptr);
		}
	}

	/// <summary>
	/// Feeds book (fromType, fromIndex) to book (toType, toIndex); the types say bag or equipped.
	/// </summary>
	public class SkyBookFusion : SkyBookBase
	{
		public SkyBookFusion()
			: base(Proto.SkyBook.fusion_request)
		{
			subPtr_ = Proto.SkyBook.get_fusion_request(Ptr);
		}
		public void SetNeedInfo(int fromType, int fromIndex, int toType, int toIndex)
		{
			Proto.SkyBook.FusionSkyBook.set_from_type(subPtr_, fromType);
			Proto.SkyBook.FusionSkyBook.set_from_index(subPtr_, fromIndex);
			Proto.SkyBook.FusionSkyBook.set_to_type(subPtr_, toType);
			Proto.SkyBook.FusionSkyBook.set_to_index(subPtr_, toIndex);
		}
	}

	public class SkyBookEquip : SkyBookBase
	{
		public SkyBookEquip()
			: base(Proto.SkyBook.equip_request)
		{
			subPtr_ = Proto.SkyBook.get_equip_request(Ptr);
		}
		public void SetNeedInfo(int fromIndex, int toIndex)
		{
			Proto.SkyBook.EquipSkyBook.set_from_index(subPtr_, fromIndex);
			Proto.SkyBook.EquipSkyBook.set_to_index(subPtr_, toIndex);
		}
	}

	public class SkyBookUnEquip : SkyBookBase
	{
		public SkyBookUnEquip()
			: base(Proto.SkyBook.unequip_request)
		{
			subPtr_ = Proto.SkyBook.get_unequip_request(Ptr);
		}
		public void SetNeedInfo(int fromIndex) { Proto.SkyBook.UnEquipSkyBook.set_from_index(subPtr_, fromIndex); }
	}

	public class SkyBookSellAll : SkyBookBase
	{
		public SkyBookSellAll()
			: base(Proto.SkyBook.sell_all)
		{
			subPtr_ = Proto.SkyBook.get_sell_all(Ptr);
		}
	}

	public class SkyFusionAll : SkyBookBase
	{
		public SkyFusionAll()
			: base(Proto.SkyBook.fusion_all)
		{
			subPtr_ = Proto.SkyBook.get_fusion_all(Ptr);
		}
	}

	public class SkyBookSellOne : SkyBookBase
	{
		public SkyBookSellOne()
			: base(Proto.SkyBook.sell_book)
		{
			subPtr_ = Proto.SkyBook.get_sell_book(Ptr);
		}
		public void SetNeedInfo(int type, int index)
		{
			Proto.SkyBook.SellSkyBook.set_type(subPtr_, type);
			Proto.SkyBook.SellSkyBook.set_index(subPtr_, index);
		}
	}

	/// <summary>
	/// Raises the star soul at starPos, consuming the items of the listed bag slots (C2SStars, 23).
	/// </summary>
	public class StarSoul : Base
	{
		IntPtr subPtr_;

		public StarSoul()
			: base((int)Command.Stars)
		{
			Proto.C2SStars.set_subid(Ptr, Proto.C2SStars.soul_request);
			subPtr_ = Proto.C2SStars.get_soul_request(Ptr);
		}
		public void SetStarPos(int pos) { Proto.C2SStars.StarsSoulUpRequest.set_star_pos(subPtr_, pos); }
		public void SetItemIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.C2SStars.StarsSoulUpRequest.add_item_pos(subPtr_, index);
			}
		}
	}
	#endregion
}
