/*
 * A quest condition met once the main player's level reaches Level, which is read from data slot 0
 * of the server's condition object; the tracker text shows progress capped at the target.
 */
using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Reach a player level (data slot 0).
	/// </summary>
	class UpgradeToLevel : Quest.Base
	{
		public readonly int Level;

		public UpgradeToLevel(IntPtr obj)
		{
			Level = Proto.Quest.Condition.get_data(obj, 0);
		}

		private UpgradeToLevel(int level)
		{
			Level = level;
		}

		public override QuestCompleteCondition.Base Clone()
		{
			return new UpgradeToLevel(Level);
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			// Below the target the status stays Unknown, so level 28 against a target of 30 gives
			// Unknown.
			return player.Level >= Level ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		protected override bool OnPlayerLevelChanged()
		{
			return true;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			MainPlayer player = MainPlayer.Instance;
			string text = qr.CompleteDesc.Length > 0 ? qr.CompleteDesc : string.Format("升到{0}级", Level);
			// Progress is capped, so a level-35 player with a target of 30 sees (30/30).
			text = string.Format("{0}({1}/{2})", text, Math.Min(player.Level, Level), Level);
			return CompleteDescInfo.CreateWithLevelUp(this, player.Level >= Level, text, Level);
		}
	}
}
