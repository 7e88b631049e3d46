using UnityEngine;

/// <summary>
/// NPC dialogue window (window npcQuest): opens when the player reaches an NPC, and walks the
/// player to where a quest goes on next.
/// </summary>
public class NpcQuestUI : MonoBehaviour
{
	static NpcQuestUI instance_;

	/// <summary>
	/// Sn of the NPC the window talks for.
	/// </summary>
	public static int NpcSn = -1;

	public UILabel npcName;
	public UILabel talk;
	public UILabel questName;
	public UILabel questDesc;
	public UILabel award;
	public GameObject acceptBtn;
	public GameObject submitBtn;
	/// <summary>
	/// Template of an NPC function button (its Label shows the function's title), cloned into funcGrid
	/// for each function of the NPC's role row.
	/// </summary>
	public GameObject funcItem;
	public UIGrid funcGrid;

	System.Collections.Generic.List<GameObject> funcs_ = new System.Collections.Generic.List<GameObject>();

	QuestReference quest_;

	void Awake()
	{
		instance_ = this;
		MainPlayer.OnQuestAcceptEvent += OnQuestReply;
		MainPlayer.OnQuestSubmitEvent += OnQuestReply;
	}

	void OnDestroy()
	{
		instance_ = null;
		MainPlayer.OnQuestAcceptEvent -= OnQuestReply;
		MainPlayer.OnQuestSubmitEvent -= OnQuestReply;
	}

	void OnEnable()
	{
		Refresh();
	}

	/// <summary>
	/// The NPC's quest: first one to hand in here, else one to accept here, else one still under
	/// way that ends here; with none, only the NPC's talk.
	/// </summary>
	void Refresh()
	{
		ClientRole npc = ClientRole.Find(NpcSn);
		if (npc == null || npc.RoleRef == null)
			return;
		npcName.text = npc.RoleRef.Name;
		NPCChatConfig[] chat = npc.RoleRef.npc_chat;
		talk.text = chat != null && chat.Length > 0 ? chat[0].label : string.Empty;
		bool submit = (quest_ = NpcQuestList.FindCanSubmit(npc.refid)) != null;
		if (quest_ == null)
			quest_ = NpcQuestList.FindCanAccept(npc.refid);
		if (quest_ == null)
		{
			System.Collections.Generic.List<QuestReference> doing = NpcQuestList.GetUnFinishQuestList(npc.refid);
			quest_ = doing != null && doing.Count > 0 ? doing[0] : null;
		}
		acceptBtn.SetActive(quest_ != null && !submit && !MainPlayer.Instance.IsQuestAlreadyAccepted(quest_.ID));
		submitBtn.SetActive(submit);
		questName.text = quest_ == null ? string.Empty : string.Format("[{0}]{1}", Quest.QuestGroupToString.Execute(quest_), quest_.Name);
		questDesc.text = quest_ == null ? string.Empty : quest_.TaskDesc;
		award.text = quest_ == null ? string.Empty : AwardText(quest_);
		ShowFuncs(chat);
	}

	void ShowFuncs(NPCChatConfig[] chat)
	{
		funcItem.SetActive(false);
		int count = chat == null ? 0 : chat.Length;
		for (int i = 0; i < count; i++)
		{
			if (i >= funcs_.Count)
			{
				GameObject go = NGUITools.AddChild(funcGrid.gameObject, funcItem);
				go.name = "Func_" + i;
				funcs_.Add(go);
			}
			funcs_[i].SetActive(true);
			funcs_[i].transform.Find("Label").GetComponent<UILabel>().text = chat[i].label;
		}
		for (int i = count; i < funcs_.Count; i++)
			funcs_[i].SetActive(false);
		funcGrid.Reposition();
	}

	/// <summary>
	/// A function of the NPC: the server is asked for it by its place in the NPC's list, and answers
	/// with the function to open (OnNPCChat).
	/// </summary>
	void OnFunc(GameObject go)
	{
		int index = funcs_.IndexOf(go);
		if (index < 0)
			return;
		using (MsgPacket.NPCChat_Chat msg = new MsgPacket.NPCChat_Chat())
		{
			msg.SetNpcSn(NpcSn);
			msg.SetIndex(index);
			msg.Send();
		}
	}

	/// <summary>
	/// The server's NPCChat (protocol 16): a chat answered with an NPC function opens that function's
	/// window; the talk is over.
	/// </summary>
	public static void OnNPCChat(System.IntPtr ptr)
	{
		if (!Proto.NPCChat.has_chat_msg(ptr))
			return;
		System.IntPtr chat = Proto.NPCChat.get_chat_msg(ptr);
		int npcSn = Proto.NPCChat.ChatMsg.get_npc_sn(chat);
		close();
		switch ((NPCChatType)Proto.NPCChat.ChatMsg.get_func_id(chat))
		{
			case NPCChatType.StoreHouse:
				StoreHouseWndUI.OpenWindow();
				break;
			case NPCChatType.ChooseCamp:
				SelectCampUI.OpenSelectCampUI();
				break;
			case NPCChatType.StoryDungeon:
				StoryDumplicate.OpenStoryDumplicate(npcSn);
				break;
			case NPCChatType.OnlineHook:
				MainPlayer.Instance.RequestOnlineHook();
				break;
			case NPCChatType.EmperorTask:
				EmperorTaskUI.OpenEmperorTaskUI();
				break;
			case NPCChatType.GroupTask:
				GroupView.OpenGroupWindow();
				break;
		}
	}

	static string AwardText(QuestReference q)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		if (q.AwardExp > 0)
			sb.AppendFormat("经验+{0} ", q.AwardExp);
		if (q.AwardMoney > 0)
			sb.AppendFormat("铜钱+{0} ", q.AwardMoney);
		int[,] items = { { q.AwardFixedItemTypeId1, q.AwardFixedItemCount1 }, { q.AwardFixedItemTypeId2, q.AwardFixedItemCount2 },
			{ q.AwardFixedItemTypeId3, q.AwardFixedItemCount3 }, { q.AwardFixedItemTypeId4, q.AwardFixedItemCount4 } };
		for (int i = 0; i < 4; i++)
		{
			ItemReference ir = Global.item_mgr.GetReference(items[i, 0]);
			if (ir != null && items[i, 1] > 0)
				sb.AppendFormat("{0}x{1} ", ir.Name, items[i, 1]);
		}
		return sb.ToString().TrimEnd();
	}

	void OnAccept()
	{
		if (quest_ != null)
			MainPlayer.Instance.RequestQuestAccept(NpcSn, quest_.ID);
	}

	void OnSubmit()
	{
		if (quest_ != null)
			MainPlayer.Instance.RequestQuestSubmit(NpcSn, quest_.ID);
	}

	void OnClose()
	{
		close();
	}

	/// <summary>
	/// The server took the accept or the hand-in: the talk is over.
	/// </summary>
	void OnQuestReply(object sender, MainPlayer.QuestEventArgs args)
	{
		if (args.ServerResult == 0)
			close();
	}

	/// <summary>
	/// Finisher of the walk to an NPC: the NPC's dialogue opens.
	/// </summary>
	public static void OnArriveNpc(RoleObject npc)
	{
		if (!npc)
			return;
		NpcSn = npc.Sn;
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.NPC_QUEST);
		// Already open for another NPC: it shows this one now.
		if (instance_)
			instance_.Refresh();
	}

	public static void close()
	{
		if (instance_)
			instance_.gameObject.SetActive(false);
	}

	/// <summary>
	/// Not accepted: to the start NPC. Completed: to the end NPC. Otherwise to the target of the
	/// first condition not yet met (its NPC, its monsters, or its place).
	/// </summary>
	public static void AutoMoveTo(QuestReference qr)
	{
		if (qr == null)
			return;
		MainPlayer player = MainPlayer.Instance;
		PlayerCurrentQuest pcq = player.GetCurrentQuest(qr.ID);
		if (pcq == null)
		{
			GotoNpc(qr.StartNpcTypeId, qr.ID);
			return;
		}
		if (pcq.CheckStatus(player) == Quest.Status.Completed)
		{
			GotoNpc(qr.EndNpcTypeId, qr.ID);
			return;
		}
		QuestCompleteCondition.Base.CompleteDescInfo cdi = pcq.GetNextUnCompleteDesc();
		if (cdi.MapId <= 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET));
		}
		else if (cdi.HasNpcId)
		{
			AutoMove.GotoNpc(cdi.X, cdi.Z, cdi.MapId, cdi.NpcId, qr.ID, true);
		}
		else if (cdi.HasMonsterId)
		{
			AutoMove.Goto_AutoKillMonster(cdi.X, cdi.Z, cdi.MapId);
		}
		else
		{
			AutoMove.Goto(cdi.X, cdi.Z, cdi.MapId, true);
		}
	}

	static void GotoNpc(int npcId, int questId)
	{
		MapAndPos mp;
		if (MapRolePositionTable.GetRolePositionIfInSingleMap(npcId, out mp))
			AutoMove.GotoNpc(mp.Position.X, mp.Position.Z, mp.MapId, npcId, questId, true);
		else
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET));
	}
}
