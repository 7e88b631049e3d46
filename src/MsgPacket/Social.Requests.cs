using System;

namespace MsgPacket
{
	#region chat
	/// <summary>
	/// A chat line on a channel (ChatChannelType); a private line also names its receiver, and an
	/// item link names the bag slot of the item shown.
	/// </summary>
	public class Chat : Base
	{
		IntPtr subPtr_;

		public Chat(int channel)
			: base((int)Command.PlayerChat)
		{
			subPtr_ = Proto.PlayerChat.get_chat(Ptr);
			Proto.PlayerChat.Chating.set_channel(subPtr_, channel);
		}
		public void SetText(string text) { Proto.PlayerChat.Chating.set_content(subPtr_, text ?? string.Empty); }
		public void SetReceiverName(string name) { Proto.PlayerChat.Chating.set_receiver_name(subPtr_, name ?? string.Empty); }
		public void SetItemIndex(int index) { Proto.PlayerChat.Chating.set_item_index(subPtr_, index); }
	}

	/// <summary>
	/// Asks for the item sn of player sn shown in a chat link; tage comes back with the item.
	/// </summary>
	public class QueryChatItemInfo : Base
	{
		IntPtr subPtr_;

		public QueryChatItemInfo()
			: base((int)Command.PlayerChat)
		{
			subPtr_ = Proto.PlayerChat.get_query_equip(Ptr);
		}
		public void SetPlayerSn(int sn) { Proto.PlayerChat.QueryEquip.set_player_sn(subPtr_, sn); }
		public void SetItemSn(long sn) { Proto.PlayerChat.QueryEquip.set_item_sn(subPtr_, sn); }
		public void SetTage(int tage) { Proto.PlayerChat.QueryEquip.set_tage(subPtr_, tage); }
	}

	/// <summary>
	/// A GM command line typed in chat (Log envelope, gmcmd part).
	/// </summary>
	public class GmCmd : Base
	{
		IntPtr subPtr_;

		public GmCmd()
			: base((int)Command.Log)
		{
			Proto.Log.set_subid(Ptr, Proto.Log.gmcmd);
			subPtr_ = Proto.Log.get_gmcmd(Ptr);
		}
		public void SetCmd(string cmd) { Proto.Log.GMCmd.set_cmd(subPtr_, cmd ?? string.Empty); }
	}
	#endregion

	#region quest
	/// <summary>
	/// A quest action (accept, submit, cancel, trace, answer ...) on quest id at npc sn.
	/// </summary>
	public class Quest : Base
	{
		public Quest(Proto.C2SQuest.Action action)
			: base((int)Command.Quest)
		{
			Proto.C2SQuest.set_action(Ptr, (int)action);
		}
		public void SetQuestId(int questId) { Proto.C2SQuest.set_quest_id(Ptr, questId); }
		public void SetNpcSN(int npcSn) { Proto.C2SQuest.set_npc_sn(Ptr, npcSn); }
		public void SetParam1(int param) { Proto.C2SQuest.set_param1(Ptr, param); }
		/// <summary>
		/// The answer answerIdx to question questionId, in ask state askState.
		/// </summary>
		public void SetQuestion(int questionId, int answerIdx, int askState)
		{
			Proto.C2SQuest.set_question_id(Ptr, questionId);
			Proto.C2SQuest.set_answer_idx(Ptr, answerIdx);
			Proto.C2SQuest.set_ask_state(Ptr, askState);
		}
	}
	#endregion

	#region relation
	/// <summary>
	/// A friend or blacklist action (Relation, 34): rs says which list, sn or name the player.
	/// </summary>
	public class Relations : Base
	{
		public Relations(Proto.Relation.Action action)
			: base((int)Command.Relation)
		{
			Proto.Relation.set_action(Ptr, (int)action);
		}
		public void SetRs(int rs) { Proto.Relation.set_rs(Ptr, rs); }
		public void SetSn(int sn) { Proto.Relation.set_sn(Ptr, sn); }
		public void SetName(string name) { Proto.Relation.set_name(Ptr, name ?? string.Empty); }
	}
	#endregion
}
