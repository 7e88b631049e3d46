using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Use an item RequireCount times; the server reports each use (C2SQuest ItemUsed) and the
	/// count advances only for the required item.
	/// </summary>
	class UseItem : Counted
	{
		public UseItem(IntPtr obj)
			: base(obj)
		{
		}

		protected UseItem(UseItem other)
			: base(other)
		{
		}

		public override Base Clone()
		{
			return new UseItem(this);
		}

		public override void OnServerNotifyQuestItemUsed(int questId, int itemId)
		{
			IncAlreadCountIfNeed(itemId);
		}

		public override bool IsQuestNeedItem(int id)
		{
			return id == CompareId && AlreadyCount < RequireCount;
		}

		/// <summary>
		/// Carries the item id so the tracker can use the item on click.
		/// </summary>
		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;
			if (qr.HideCondition)
			{
				return new CompleteDescInfo(this, bCompleted,
					string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "({0}/{1})", AlreadyCount, RequireCount));
			}
			string name = qr.CompleteDesc;
			if (name.Length == 0)
			{
				ItemReference ir = Global.item_mgr.GetReference(CompareId);
				name = ir == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_THING) + "{0}", CompareId) : ir.Name;
			}
			string text = string.Format("{0}({1}/{2})", name, AlreadyCount, RequireCount);
			return CompleteDescInfo.CreateWithUseItem(this, bCompleted, text, -1, -1, -1, CompareId);
		}
	}
}
