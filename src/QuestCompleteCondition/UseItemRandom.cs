using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Use an item until the server's random roll succeeds RequireCount times; only successful uses
	/// are reported (C2SQuest ItemUsed), so the counting is that of UseItem.
	/// </summary>
	class UseItemRandom : UseItem
	{
		public UseItemRandom(IntPtr obj)
			: base(obj)
		{
		}

		private UseItemRandom(UseItemRandom other)
			: base(other)
		{
		}

		public override Base Clone()
		{
			return new UseItemRandom(this);
		}
	}
}
