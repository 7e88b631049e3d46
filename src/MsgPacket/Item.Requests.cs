using System;
using System.Collections;
using System.Collections.Generic;

namespace MsgPacket
{
	#region item
	/// <summary>
	/// Item envelope (C2SItem, 33): each request opens its part and sets the matching sub id.
	/// </summary>
	public class ItemBase : Base
	{
		protected IntPtr subPtr_;

		public ItemBase(int subid)
			: base((int)Command.Item)
		{
			Proto.C2SItem.set_subid(Ptr, subid);
		}
	}

	public class UseItem : ItemBase
	{
		public UseItem()
			: base(Proto.C2SItem.use_item)
		{
			subPtr_ = Proto.C2SItem.get_use_item(Ptr);
		}
		public void SetItemIndex(int index) { Proto.C2SItem.UseItem.set_index(subPtr_, index); }
		public void SetQuestIndex(int index) { Proto.C2SItem.UseItem.set_quest_index(subPtr_, index); }
	}

	/// <summary>
	/// Casts the skill of the item in slot index of the given bag, at a target or a position.
	/// </summary>
	public class UseItemSkill : ItemBase
	{
		public UseItemSkill(BagType bagType)
			: base(Proto.C2SItem.use_item_skill)
		{
			Proto.C2SItem.set_bag_type(Ptr, (int)bagType);
			subPtr_ = Proto.C2SItem.get_use_item_skill(Ptr);
		}
		public void SetItemIndex(int index) { Proto.C2SItem.UseItemSkill.set_index(subPtr_, index); }
		public void SetSkillIndex(int index) { Proto.C2SItem.UseItemSkill.set_skill_pos(subPtr_, index); }
		public void SetTargetSn(int sn) { Proto.C2SItem.UseItemSkill.set_target_sn(subPtr_, sn); }
		public void SetTargetPosition(float x, float z)
		{
			Proto.C2SItem.UseItemSkill.set_x(subPtr_, (int)x);
			Proto.C2SItem.UseItemSkill.set_y(subPtr_, (int)z);
		}
	}

	/// <summary>
	/// Sorts a bag: which slots were merged into which (stacks: target slot -> source slots, in
	/// merge order) and, for every new slot, the old slot it takes its item from.
	/// </summary>
	public class ArrangeBag : ItemBase
	{
		public ArrangeBag(BagType bagType)
			: base(Proto.C2SItem.collation_bag)
		{
			Proto.C2SItem.set_bag_type(Ptr, (int)bagType);
			subPtr_ = Proto.C2SItem.get_collation_bag(Ptr);
		}
		public void SetStacks(Dictionary<int, ArrayList> stacks)
		{
			foreach (KeyValuePair<int, ArrayList> stack in stacks)
			{
				if (stack.Value == null || stack.Value.Count == 0)
				{
					continue;
				}
				IntPtr info = Proto.C2SItem.CollationBag.add_stack_info(subPtr_);
				Proto.C2SItem.StackBagItems.set_to_index(info, stack.Key);
				foreach (object src in stack.Value)
				{
					Proto.C2SItem.StackBagItems.add_src_index(info, (int)src);
				}
			}
		}
		public void SetNewIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.C2SItem.CollationBag.add_index(subPtr_, index);
			}
		}
	}

	public class QuickSellItems : ItemBase
	{
		public QuickSellItems()
			: base(Proto.C2SItem.quicksell_item)
		{
			subPtr_ = Proto.C2SItem.get_quicksell_item(Ptr);
		}
		public void SetIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.C2SItem.QuickSellItem.add_index(subPtr_, index);
			}
		}
	}

	/// <summary>
	/// Buys the next locked slots of a bag.
	/// </summary>
	public class QuickBuyGridsMsg : ItemBase
	{
		public QuickBuyGridsMsg(BagType bagType)
			: base(Proto.C2SItem.quick_buy_grids)
		{
			Proto.C2SItem.set_bag_type(Ptr, (int)bagType);
			subPtr_ = Proto.C2SItem.get_quick_buy_grids(Ptr);
		}
	}

	/// <summary>
	/// Puts on the items of the listed bag slots, each at the equip position of its kind.
	/// </summary>
	public class EquipItem : ItemBase
	{
		public EquipItem()
			: base(Proto.C2SItem.item_equip)
		{
			subPtr_ = Proto.C2SItem.get_item_equip(Ptr);
		}
		public void AddEquipItem(int index, int position)
		{
			Proto.C2SItem.ItemEquip.add_itemindex(subPtr_, index);
			Proto.C2SItem.ItemEquip.add_itemposition(subPtr_, position);
		}
	}

	public class UnEquipItem : ItemBase
	{
		public UnEquipItem()
			: base(Proto.C2SItem.unequip)
		{
			subPtr_ = Proto.C2SItem.get_unequip(Ptr);
		}
		public void SetEquipIndex(short part) { Proto.Index.set_index(subPtr_, part); }
	}
	#endregion

	#region equip
	/// <summary>
	/// Equipment forging (Equip, 15): the equipment is named by its slot and its bag.
	/// </summary>
	public class EquipBase : Base
	{
		public EquipBase(int subid)
			: base((int)Command.Equip)
		{
			Proto.Equip.set_subid(Ptr, subid);
		}
	}

	public class EnchanceLevelUp : EquipBase
	{
		IntPtr subPtr_;

		public EnchanceLevelUp()
			: base(Proto.Equip.stars_request)
		{
			subPtr_ = Proto.Equip.get_stars_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.StarsRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.StarsRequest.set_bag_type(subPtr_, bagType);
		}
		public void SetItemIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.Equip.StarsRequest.add_item_pos(subPtr_, index);
			}
		}
		public void SetMustSuccess(bool mustSuccess) { Proto.Equip.StarsRequest.set_must_success(subPtr_, mustSuccess); }
	}

	public class QualityLevelUp : EquipBase
	{
		IntPtr subPtr_;

		public QualityLevelUp()
			: base(Proto.Equip.quality_request)
		{
			subPtr_ = Proto.Equip.get_quality_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.QualityRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.QualityRequest.set_bag_type(subPtr_, bagType);
		}
		public void SetItemIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.Equip.QualityRequest.add_item_pos(subPtr_, index);
			}
		}
	}

	public class EquipRandomProperty : EquipBase
	{
		IntPtr subPtr_;

		public EquipRandomProperty()
			: base(Proto.Equip.random_request)
		{
			subPtr_ = Proto.Equip.get_random_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.RandomRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.RandomRequest.set_bag_type(subPtr_, bagType);
		}
		public void SetItemIndex(int[] indexs)
		{
			foreach (int index in indexs)
			{
				Proto.Equip.RandomRequest.add_item_pos(subPtr_, index);
			}
		}
	}

	public class EquipRandomConfirmProperty : EquipBase
	{
		IntPtr subPtr_;

		public EquipRandomConfirmProperty()
			: base(Proto.Equip.random_confirm_request)
		{
			subPtr_ = Proto.Equip.get_random_confirm_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.RandomConfirmRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.RandomConfirmRequest.set_bag_type(subPtr_, bagType);
		}
	}

	/// <summary>
	/// Converts (composes) the equipment into the next one of its line.
	/// </summary>
	public class EquipComposeProtocol : EquipBase
	{
		IntPtr subPtr_;

		public EquipComposeProtocol()
			: base(Proto.Equip.convert_request)
		{
			subPtr_ = Proto.Equip.get_convert_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.ConvertRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.ConvertRequest.set_bag_type(subPtr_, bagType);
		}
	}

	public class RecastEquip : EquipBase
	{
		IntPtr subPtr_;

		public RecastEquip()
			: base(Proto.Equip.recast_request)
		{
			subPtr_ = Proto.Equip.get_recast_request(Ptr);
		}
		public void SetEquip(int equipIndex, int bagType)
		{
			Proto.Equip.EquipRecastRequest.set_equip_pos(subPtr_, equipIndex);
			Proto.Equip.EquipRecastRequest.set_bag_type(subPtr_, bagType);
		}
	}
	#endregion

	#region storehouse and store
	/// <summary>
	/// Asks for the storehouse contents (StoreHouse, 10); they come back as SendItemList.
	/// </summary>
	public class GetStoreHouseItemList : Base
	{
		public GetStoreHouseItemList()
			: base((int)Command.StoreHouse)
		{
			Proto.StoreHouse.set_subid(Ptr, (int)Proto.SessionID.SendItemList);
		}
	}

	/// <summary>
	/// Moves the item of bag slot index into the storehouse.
	/// </summary>
	public class StoreItem : Base
	{
		public StoreItem()
			: base((int)Command.StoreHouse)
		{
		}
		public void SetItemIndex(int index) { Proto.Index.set_index(Proto.StoreHouse.get_store_item(Ptr), index); }
	}

	/// <summary>
	/// Takes the item of storehouse slot index back into the bag.
	/// </summary>
	public class FetchItem : Base
	{
		public FetchItem()
			: base((int)Command.StoreHouse)
		{
		}
		public void SetItemIndex(int index) { Proto.Index.set_index(Proto.StoreHouse.get_fetch_item(Ptr), index); }
	}

	/// <summary>
	/// Asks for the shop list when it is newer than the version the client holds (Store, 12).
	/// </summary>
	public class GetStoreItemList : Base
	{
		public GetStoreItemList(uint version)
			: base((int)Command.Store)
		{
			Proto.Store.set_subid(Ptr, Proto.Store.store_update);
			Proto.Store.StoreUpdate.set_version(Proto.Store.get_store_update(Ptr), version);
		}
	}

	public class BuyStore : Base
	{
		public BuyStore(int storeId, int count)
			: base((int)Command.Store)
		{
			Proto.Store.set_subid(Ptr, Proto.Store.store_buy);
			IntPtr buy = Proto.Store.get_store_buy(Ptr);
			Proto.Store.StoreBuy.set_store_id(buy, storeId);
			Proto.Store.StoreBuy.set_count(buy, count);
		}
	}
	#endregion
}
