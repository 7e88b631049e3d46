/*
 * A condition that counts how many of one item type the player holds, capped at the required
 * count. It is built from the protocol object, from a copy, or from item config entries. The
 * bag-change hook recounts the bag and returns true only when the shown count moves.
 */
using System;

namespace QuestCompleteCondition
{
	class Collect : Counted
	{
		private Collect(int typeId, int requireCount)
			: base(typeId, requireCount)
		{
		}

		private Collect(Collect other)
			: base(other)
		{
		}

		public Collect(IntPtr obj)
			: base(obj)
		{
		}

		/// <summary>
		/// Entries with a non-positive item id or a non-positive count are skipped; a null or empty
		/// array adds nothing.
		/// </summary>
		public static void Create(ItemConfig[] cfgList, List list)
		{
			if (cfgList != null && cfgList.Length > 0)
			{
				foreach (ItemConfig ic in cfgList)
				{
					int itemId = ic.item_ref;
					int requireCount = ic.count;
					if (itemId > 0 && requireCount > 0)
					{
						list.Add(new Collect(itemId, requireCount));
					}
				}
			}
		}

		public override Base Clone()
		{
			return new Collect(this);
		}

		public override bool CanCollect(MainPlayer player, int itemTypeId)
		{
			if (CompareId == itemTypeId)
			{
				int count = player.FindItem(itemTypeId);
				if (count < RequireCount)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the live bag count from the player rather than AlreadyCount, so the status follows
		/// the bag even before the next bag refresh.
		/// </summary>
		public override Quest.Status CheckStatus(MainPlayer player)
		{
			int count = player.FindItem(CompareId);
			if (count < RequireCount)
			{
				return Quest.Status.Unknown;
			}
			else
			{
				return Quest.Status.Completed;
			}
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;
			
			if (qr.HideCondition)
			{// 需要隐藏条件，且未完成
				return new CompleteDescInfo(this, bCompleted,
					string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "({0}/{1})", AlreadyCount, RequireCount));
			}
			else
			{// 可以显示完成条件
				ItemReference ir = Global.item_mgr.GetReference(CompareId);
				string retName = string.Empty;
				if (qr.CompleteDesc.Length > 0)
				{
					retName = qr.CompleteDesc;
				}
				else
				{
					retName = ir == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_THING) + "{0}", CompareId) : ir.Name;
				}

				// 收集苹果(0/2)
				string text = string.Format("{0}({1}/{2})", retName, AlreadyCount.ToString(), RequireCount.ToString());

				int mapId;
				PositionTable.Pos pos;
				// A location is offered only when auto-move is enabled, the item reference exists
				// and the item position table finds a position; otherwise the record has none.
				if (qr.IsAutoMoveEnable_Condition && ir != null && MapItemPositionTable.GetPosition(ir.ID, out mapId, out pos))
				{
					return CompleteDescInfo.CreateWithItem(this, bCompleted, text, mapId, pos.X, pos.Z, ir.ID);
				}
				else
				{
					return new CompleteDescInfo(this, bCompleted, text);
				}
			}
		}

		/// <summary>
		/// Example: with 5 required and stacks of 3 and 4, the sum runs 3 then 7, is capped to 5,
		/// and the loop stops. On login the count is zeroed first, so any nonzero total reports a
		/// change.
		/// </summary>
		protected override bool OnBagItemChanged(int questId, bool onLogin)
		{
			if (onLogin)
			{
				AlreadyCount = 0;
			}

			int tempValue = 0;
			foreach (ClientItem ci in MainPlayer.Instance.Bag)
			{
				if (ci != null && ci.refid == CompareId)
				{
					tempValue += ci.count;
					if (tempValue >= RequireCount)
					{
						tempValue = RequireCount;
						break;
					}
				}
			}

			if (tempValue != AlreadyCount)
			{
				AlreadyCount = tempValue;
				return true;
			}
			else
			{
				return false;
			}
		}

		public override bool IsQuestNeedItem(int id)
		{
			// The item stays wanted only while the tally is below the requirement.
			return id == CompareId && AlreadyCount < RequireCount;
		}
	}
}
