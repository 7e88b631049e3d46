/*
 * Keeps the client's chat history and routes chat traffic between the server protocol, the UI
 * events and outgoing packets. Incoming packets enter through OnChatProto, which dispatches on
 * sub-id. Player messages pass the channel filter and the camp and group checks, then go into
 * AddChatRecord and out through the main chat events. AddChatRecord stores each message twice: in
 * one list of all messages in arrival order and in a bounded queue for its channel. Evicting from
 * a channel queue also removes the same message from the full list, so the two stay in step.
 * Callers reach the shared state through the lazily created Instance.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One chat line; it is linked into the all-messages PList and also sits in one per-channel queue,
/// and the client-side helpers below set only some of its fields.
/// </summary>
public class MaintainChat : PListNode
{
    public int channelType = 1;
    public string senderName;
    public string content;
    public int senderSN = -1;
	public int senderCamp;
    public int receiverSn = -1;
    public string receiverName;
    /// <summary>
    /// Stays -1 when the packet carries no group SN, so such a message can never equal a positive
    /// GroupSn and is dropped on the group channel.
    /// </summary>
    public int groupSN = -1;
    public bool isGM = false;
    public string officerTitle = string.Empty;
	public bool isVip = false;
	public int vipLevel = 0;
}

class Chat
{
    public class QueryEquip   // 查看装备
    {
        public ClientItem ci = new ClientItem();
    }

    public const int PrivateSize = 20;
    public const int WorldSize = 30;
    public const int TeamSize = 15;
    public const int GroupSize = 30;
	public const int CampSize = 30;
	public const int SystemSize = 20;
    public const int MAX_CHANNEL = 6;
    static Chat instance_;

    PList queue_all_; // 全部聊天记录
    Queue<MaintainChat>[] queue_channel_; // 分频道消息队列
	/// <summary>
	/// Indexed by channel number, so channel 0 keeps 20 messages, 1 keeps 30, 2 keeps 15, 3 keeps
	/// 30, 4 keeps 30 and 5 keeps 20; the same value also caps that channel's unread count.
	/// </summary>
	public static int[] ChatLimit = new int[MAX_CHANNEL] { PrivateSize, WorldSize, TeamSize, GroupSize, CampSize, SystemSize };
	private int[] ChatUnreadCount = new int[MAX_CHANNEL];//每个频道的未读数量
	/// <summary>
	/// Set by AddChatRecord when a message arrives while the chat UI is closed;
	/// ClearLastMessageChannel puts it back to 1.
	/// </summary>
	public int LastMessageChannel = 1;//最近发言的channel
    public delegate void OnEventChat(MaintainChat chat, int type);
    public static event OnEventChat OnChatMessage; // 所有消息到达，包括自己

	public static event OnEventChat OnChatMsgforMianface; //主界面上的聊天消息

	public static event System.Action<int> OnNewChatMessgage; //有新的消息，当聊天框在关闭情况下


    public delegate void OnEventQueryEquip(QueryEquip qe, int bt);
    public static event OnEventQueryEquip OnQueryEquip;  // 装备查询

    public static event OnEventChat OnFriendEventMsg;

    public static event System.Action<int> OnServerChatResult;  // 服务器回复消息结果

    public delegate void OnEventSystemChat(string content);
    public static event OnEventSystemChat OnSystemChatMsg;  // 系统消息

    public static Chat Instance
    {
        get
        {
            // Created on first access; AddChatMsg reads instance_ directly, so Instance must have
            // been touched before it is called.
            if (instance_ == null)	instance_ = new Chat();
            return instance_;
        }
    }

    /// <summary>
    /// Every stored or prompted message goes through here, firing the general event first and then
    /// the main-screen event with the same arguments.
    /// </summary>
    private void RaiseMainChatEvent(MaintainChat chat, int type)
    {
        if (OnChatMessage != null)
            OnChatMessage(chat, type);
		if (OnChatMsgforMianface != null)
			OnChatMsgforMianface(chat, type);
    }

    private void RaiseFriendsChatEvent(MaintainChat chat, int type)
    {
        if (OnFriendEventMsg != null)
            OnFriendEventMsg(chat, type);
    }

    private void RaiseSystemchatEvent(string content)
    {
        if (OnSystemChatMsg != null)
            OnSystemChatMsg(content);
    }

    /// <summary>
    /// A sub-id that matches none of the four branches is ignored without error.
    /// </summary>
    public void OnChatProto(System.IntPtr ptr)
    {
        int subid = Proto.PlayerChat.get_subid(ptr);
        if (subid == Proto.PlayerChat.e_Mside_QueryEquipResult)
        {
            OnQueryEquipResult(Proto.PlayerChat.get_query_equip_result(ptr));
        }
        else if (subid == Proto.PlayerChat.e_Mside_Chating)
        {
            OnPlayerChat(Proto.PlayerChat.get_chat(ptr));
        }
        else if (subid == Proto.PlayerChat.e_Mside_ServerChatResult)
        {
            IntPtr server_chat_result_ptr = Proto.PlayerChat.get_server_chat_result(ptr);
            // The server's remaining cooldown is truncated to int and passed to listeners without
            // being stored.
            int time = (int)Proto.PlayerChat.ServerChatResult.get_remain_cd_time(server_chat_result_ptr);
            if (OnServerChatResult != null)
                OnServerChatResult(time);
        }
        else if (subid == Proto.PlayerChat.e_Mside_SystemChat)
        {
            OnSystemChat(Proto.PlayerChat.get_systemchat(ptr));
        }
    }

    /// <summary>
    /// Fills the message before checking it; each early return comes before AddChatRecord, so a
    /// rejected message is neither stored, counted as unread nor raised.
    /// </summary>
    private void OnPlayerChat(System.IntPtr ptr)
    {
        MaintainChat chat = new MaintainChat();
        int channel_type = Proto.PlayerChat.Chating.get_channel(ptr);

        // isGM is only overwritten when the field is present and otherwise keeps its default of
        // false.
        if (Proto.PlayerChat.Chating.has_is_gm(ptr)) chat.isGM = Proto.PlayerChat.Chating.get_is_gm(ptr);

        chat.channelType = channel_type;
        chat.senderName = Proto.PlayerChat.Chating.get_name(ptr);
        chat.content = Proto.PlayerChat.Chating.GetContent(ptr); ;

        chat.senderSN = Proto.PlayerChat.Chating.get_sender_sn(ptr);
        chat.senderCamp = Proto.PlayerChat.Chating.get_sender_camp(ptr);
        chat.receiverSn = Proto.PlayerChat.Chating.get_receiver_sn(ptr);
        chat.receiverName = Proto.PlayerChat.Chating.get_receiver_name(ptr);
        if (Proto.PlayerChat.Chating.has_group_sn(ptr))
            chat.groupSN = Proto.PlayerChat.Chating.get_group_sn(ptr);

        chat.vipLevel = Proto.PlayerChat.Chating.get_vip_level(ptr);
        chat.isVip = (chat.vipLevel > 0) ? true : false;

        // A cleared bit in the filter silently drops the whole channel.
        if (!this.filter.Filter(chat.channelType)) return;

		// 阵营
		if (chat.channelType == 4 && chat.senderCamp != MainPlayer.Instance.Camp)
			return;

		//公会
		if (chat.channelType == ChatChannelType.CHAT_GROUP) {
			// A player with no group (GroupSn of 0 or less) drops every group-channel message.
			int groupSN = MainPlayer.Instance.GroupSn;
			if (groupSN <= 0 || chat.groupSN != groupSN)
				return;
		}


        AddChatRecord((int)channel_type, chat);

        RaiseMainChatEvent(chat, (int)channel_type);
    }

    /// <summary>
    /// Besides the given channel, channels 1 and 5 are always reset too; a chat_type of 6 or more
    /// returns without change, while a negative one throws.
    /// </summary>
    public void ClearUnreadCount(int chat_type)
    {
		if (chat_type >= ChatUnreadCount.Length) {
			return;
		}
        this.ChatUnreadCount[chat_type] = 0;
		this.ChatUnreadCount [1] = 0;
		this.ChatUnreadCount [5] = 0;
    }

    public int GetUnreadCount(int chat_type)
    {
		if (chat_type >= ChatUnreadCount.Length) {
			return 0;
		}
        return this.ChatUnreadCount[chat_type];
    }

    /// <summary>
    /// chat_type must be 0 to 5, because it indexes the queue, ChatLimit and the unread array
    /// without a check.
    /// </summary>
    public void AddChatRecord(int chat_type, MaintainChat chat)
    {
        // 当前的聊天记录
        queue_all_.AddTail(chat);

        queue_channel_[chat_type].Enqueue(chat);

        // For example, the 16th message on channel 2 (limit 15) pushes out the oldest one, which
        // is also unlinked from the full list so that both views hold the same messages.
        if (queue_channel_[chat_type].Count > ChatLimit[chat_type])
        {
            MaintainChat chat_remove = queue_channel_[chat_type].Dequeue();
            queue_all_.Remove(chat_remove);
        }

        this.ChatUnreadCount[chat_type]++;

        // The unread count never goes past the channel's limit, because the history never holds
        // more than that many messages.
        if (ChatUnreadCount[chat_type] > ChatLimit[chat_type])
        {
            ChatUnreadCount[chat_type] = ChatLimit[chat_type];
        }

		// The new-message notice fires only while the chat UI is missing or inactive, and only for
		// channels 0, 2, 4 and the group channel.
		if(ChatUI.Instance == null || !ChatUI.Instance.gameObject.activeInHierarchy)
		{
			if(chat_type == 0 
				|| chat_type == 2
				|| chat_type == 4
				|| chat_type == ChatChannelType.CHAT_GROUP
			)
			{
				LastMessageChannel = chat_type;
				if(OnNewChatMessgage != null)
				{
					OnNewChatMessgage(chat_type);
				}
			}
		}
    }

	public void ClearLastMessageChannel()
	{
		LastMessageChannel = 1;
		if(OnNewChatMessgage != null)
		{
			OnNewChatMessgage(LastMessageChannel);
		}
	}

    /// <summary>
    /// Wraps the returned equipment in a ClientItem and hands it, together with the tag value from
    /// the packet, to OnQueryEquip listeners.
    /// </summary>
    private void OnQueryEquipResult(System.IntPtr obj)
    {
        QueryEquip qe = new QueryEquip();

        qe.ci = ClientItem.Create(Proto.PlayerChat.QueryEquipResult.get_equip(obj));

        int bt = Proto.PlayerChat.QueryEquipResult.get_tage(obj);

        if (OnQueryEquip != null)
            OnQueryEquip(qe, bt);
    }

    /// <summary>
    /// System replies are shown as prompts and never enter the chat history; a non-OK code shows
    /// its error text, and otherwise non-empty content is shown.
    /// </summary>
    private void OnSystemChat(System.IntPtr ptr)
    {
        int code = Proto.PlayerChat.SystemChat.get_code(ptr);
        String content = Proto.PlayerChat.SystemChat.get_content(ptr);
        if (code != CMD.CODE.E_NODE_OK)
        {
            GameMessgeUI.ShowPrompt(StrDef.ErrorMsg((int)code), false, 0, 40, 1.5f);
        }
        else if (content != string.Empty)
        {
            GameMessgeUI.ShowPrompt(content, false, 0, 40, 1.5f);
        }

    }
	// 清除聊天记录
	public void ClearChatRecord()
	{
		// Unread counts and LastMessageChannel are left as they are.
		for (int i=0; i<queue_channel_.Length; ++i)
			queue_channel_[i].Clear();
		// The full list is replaced with a fresh one rather than unlinked node by node.
		queue_all_ = new PList();
	}


    #region interface

    public static void ForEach(System.Action<MaintainChat, int> action)
    {
        // The list head doubles as the sentinel: the walk starts at its next node and stops on
        // returning to it, which visits messages oldest first.
        for (var node = Chat.Instance.queue_all_.next; node != Chat.Instance.queue_all_; node = node.next)
        {
            MaintainChat chat = (MaintainChat)node;
            action(chat, chat.channelType);
        }
    }

    public static void ForEach(int channel, System.Action<MaintainChat> action)
    {
        // channel must be 0 to 5, or the array index throws.
        var queue = Chat.Instance.queue_channel_[channel];

        foreach (MaintainChat chat in queue)
        {
            action(chat);
        }
    }

    // 清除聊天记录
    public static void ResetChatRecord()
    {
        Chat.Instance.ClearChatRecord();
    }

    // 设置过滤器
    public ChatFilter filter;
    public static void SetChatFilter(int channel_type, bool filter)
    {
        Chat.Instance.filter.SetFilter(channel_type, filter);
    }

    public static bool Filter(int channel_type)
    {
        return Chat.Instance.filter.Filter(channel_type);
    }

    #endregion

    public Chat()
    {
        queue_all_ = new PList();
        queue_channel_ = new Queue<MaintainChat>[MAX_CHANNEL];
        for (int i = 0; i < MAX_CHANNEL; ++i)
            queue_channel_[i] = new Queue<MaintainChat>();

        this.filter = new ChatFilter();
    }

    /// <summary>
    /// One bit per channel type; a set bit means messages of that channel pass.
    /// </summary>
    public class ChatFilter
    {
        private int bits_;
        public ChatFilter()
        {
            // int.MaxValue sets bits 0 to 30, so every channel passes until SetFilter clears one.
            bits_ = int.MaxValue;
        }

        public void SetFilter(int channel_type, bool filter)
        {
            int bits = this.bits_;
            // For example, SetFilter(2, false) turns the bits into int.MaxValue & ~4, and after
            // that Filter(2) returns false.
            if (filter)
                this.bits_ = bits | (1 << channel_type);
            else
                this.bits_ = bits & ~(1 << channel_type);
        }

        public bool Filter(int type)
        {
            int bits = this.bits_;
            if ((bits & (1 << type)) != 0)
            {
                return true;
            }
            return false;
        }
    }

    public void SendGMMsg(string sendToServerCmd)
    {
        using (MsgPacket.GmCmd msg = new MsgPacket.GmCmd())
        {
            msg.SetCmd(sendToServerCmd);
            msg.Send();
        }
    }

    public void SendPrivateChat(string receiverName, string chatdetail)
    {
        using (MsgPacket.Chat msg = new MsgPacket.Chat(ChatChannelType.CHAT_PRIVATE))
        {
            msg.SetText(chatdetail);
            msg.SetReceiverName(receiverName);
            msg.Send();
        }
    }

	public void SendChat(int type, string msg, int itemIndex)
    {
        using (MsgPacket.Chat cmd = new MsgPacket.Chat(type))
        {
            cmd.SetText(msg);
			cmd.SetItemIndex (itemIndex);
            cmd.Send();
        }
    }

	public void SendQueryEquip(int targetSn, long itemSn, byte bt)
    {
        using (MsgPacket.QueryChatItemInfo cmd = new MsgPacket.QueryChatItemInfo())
        {
            cmd.SetPlayerSn(targetSn);
            cmd.SetItemSn(itemSn);
            cmd.SetTage(bt);
            cmd.Send();
        }
    }

    /// <summary>
    /// Builds the same packet as SendQueryEquip, but takes an int tag that defaults to 0.
    /// </summary>
    public void sendEquipRequest(int playersn, long item_sn, int itemtag = 0)
    {
        using (MsgPacket.QueryChatItemInfo packet = new MsgPacket.QueryChatItemInfo())
        {
            packet.SetItemSn(item_sn);
            packet.SetPlayerSn(playersn);
            packet.SetTage(itemtag);
            packet.Send();
        }
    }

    /// <summary>
    /// 添加客户端系统消息聊天
    /// </summary>
    /// <param name="content"></param>
    private void OnSetSysChatMsg(string content) {
        // The client-system filter bit gates this message, and the message is stored like a server
        // message, so it counts as unread and is evicted by the same limit.
        if (!this.filter.Filter(ChatChannelType.CHAT_CLIENTSYSTEM))
            return;
        MaintainChat chat = new MaintainChat();
        chat.content = content;
        chat.senderName = string.Empty;
        chat.senderSN = 0;
        chat.channelType = ChatChannelType.CHAT_CLIENTSYSTEM;
        AddChatRecord((int)chat.channelType, chat);
		RaiseMainChatEvent(chat, chat.channelType);
    }

    public static void AddChatSystemMsg(string content) {
        Instance.OnSetSysChatMsg(content);
    }

	public static void AddChatMsg(int type, string content, bool isGm = false, int sn = 0, int camp = -1, string sender = ""){

		// The gate is always the client-system bit, whatever type is passed, while type still
		// picks the queue and must be 0 to 5.
		if (!instance_.filter.Filter(ChatChannelType.CHAT_CLIENTSYSTEM))
			return;
		
		MaintainChat chat = new MaintainChat();
		chat.channelType = type;
		chat.content = content;
		chat.senderName = sender;
		chat.senderSN = sn;
		chat.isGM = isGm;
		chat.senderCamp = camp;
		instance_.AddChatRecord((int)type, chat);
		instance_.RaiseMainChatEvent(chat, (int)chat.channelType);
	}

    /// <summary>
    /// Raised as a prompt-channel message but never stored, so it does not appear in ForEach and
    /// adds no unread count; it is gated by the client-system filter bit.
    /// </summary>
    public void ShowPromptMsg(string content)
    {
        if (!this.filter.Filter(ChatChannelType.CHAT_CLIENTSYSTEM))
            return;
        MaintainChat chat = new MaintainChat();
        chat.content = content;
        chat.senderName = string.Empty;
        chat.senderSN = 0;
        chat.channelType = ChatChannelType.CHAT_PROMPT;
        RaiseMainChatEvent(chat, (int)chat.channelType);
    }
}
