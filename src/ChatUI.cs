using UnityEngine;

/// <summary>
/// Chat window (Chat): the input line other widgets write into (faces, item links), and private
/// chat with a named player.
/// </summary>
public class ChatUI : MonoBehaviour
{
	/// <summary>
	/// Longest text the input takes.
	/// </summary>
	public const int MaxInputLength = 60;

	public UIInput input_;
	/// <summary>
	/// The lines of the channel shown now.
	/// </summary>
	public UILabel content_;

	/// <summary>
	/// Channel the next line goes to (ChatChannelType); its page shows its lines, the world page every line.
	/// </summary>
	int channel_ = ChatChannelType.CHAT_WORLD;
	/// <summary>
	/// Time (Time.time) before which the server refuses another line (ServerChatResult remain_cd_time).
	/// </summary>
	float cdEndTime_;
	static int itemIndex_;

	static ChatUI instance_;
	static string inputContent_ = string.Empty;

	/// <summary>
	/// False while an item link waits in the input to be sent.
	/// </summary>
	public static bool IsSend = true;
	/// <summary>
	/// Number given to the next item link, so links in one line stay apart.
	/// </summary>
	public static int dealTextIndex;
	/// <summary>
	/// Receiver of private chat.
	/// </summary>
	public static string RecvName = string.Empty;

	public static ChatUI Instance
	{
		get { return instance_; }
	}

	void Awake()
	{
		instance_ = this;
		Chat.OnChatMessage += OnChatMessage;
		Chat.OnServerChatResult += OnServerChatResult;
	}

	void OnDestroy()
	{
		instance_ = null;
		Chat.OnChatMessage -= OnChatMessage;
		Chat.OnServerChatResult -= OnServerChatResult;
	}

	void OnEnable()
	{
		if (input_)
			input_.text = inputContent_;
		ShowChannel(channel_);
	}

	void OnServerChatResult(int remainCdTime)
	{
		cdEndTime_ = Time.time + remainCdTime;
	}

	void OnChatMessage(MaintainChat chat, int type)
	{
		if (gameObject.activeInHierarchy)
			ShowChannel(channel_);
	}

	/// <summary>
	/// Shows the page of the channel: its lines (every line on the world page), blacklisted senders left out.
	/// </summary>
	void ShowChannel(int channel)
	{
		channel_ = channel;
		Chat.Instance.ClearUnreadCount(channel);
		if (content_ == null)
			return;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		System.Action<MaintainChat, int> add = delegate(MaintainChat chat, int type)
		{
			if (type != ChatMiddle.SYSTEM_MSG && ChatMiddle.CheckBlackListInChat(chat.senderName))
				return;
			string line = string.Empty;
			ChatMiddle.OnChatContent(chat, type, ref line);
			if (sb.Length > 0)
				sb.Append('\n');
			sb.Append(ChatMiddle.GetChannelColorText(type, line));
		};
		if (channel == ChatChannelType.CHAT_WORLD)
			Chat.ForEach(add);
		else
			Chat.ForEach(channel, delegate(MaintainChat chat) { add(chat, chat.channelType); });
		content_.text = sb.ToString();
	}

	// Channel tabs.
	void OnWorldChannel() { ShowChannel(ChatChannelType.CHAT_WORLD); }
	void OnTeamChannel() { ShowChannel(ChatChannelType.CHAT_TEAM); }
	void OnGroupChannel() { ShowChannel(ChatChannelType.CHAT_GROUP); }
	void OnCampChannel() { ShowChannel(ChatChannelType.CHAT_CAMP); }
	void OnPrivateChannel() { ShowChannel(ChatChannelType.CHAT_PRIVATE); }
	void OnSystemChannel() { ShowChannel(ChatChannelType.CHAT_CLIENTSYSTEM); }

	void OnSubmit(string text)
	{
		OnSend();
	}

	/// <summary>
	/// Sends the input to the channel shown (a line that starts with a slash is a GM command): not all blank, not on
	/// the system page, not during the server's cool-down, private lines to a named other player; the words of
	/// res/TXT/badword.txt are masked.
	/// </summary>
	void OnSend()
	{
		string text = input_.text;
		if (text.Trim().Length == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_NOT_ALL_BLANK));
			return;
		}
		if (text.StartsWith("/"))
		{
			// A GM command line: the text after the slash goes to the server as the command (Log, gmcmd).
			Chat.Instance.SendGMMsg(text.Substring(1));
			inputContent_ = string.Empty;
			input_.text = string.Empty;
			return;
		}
		if (channel_ == ChatChannelType.CHAT_CLIENTSYSTEM)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_SYSTEM_NOT_SEND));
			return;
		}
		if (text.Length > MaxInputLength)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_CHAT_CONTENT_TOO_LONG));
			return;
		}
		if (Time.time < cdEndTime_)
		{
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.MAZE_CD_TIME), Mathf.CeilToInt(cdEndTime_ - Time.time)));
			return;
		}
		if (channel_ == ChatChannelType.CHAT_PRIVATE)
		{
			if (RecvName == string.Empty)
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_OBJ_NOT_EMPTY));
				return;
			}
			if (RecvName == MainPlayer.Instance.Name)
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_OBJ_NOT_SELF));
				return;
			}
			Chat.Instance.SendPrivateChat(RecvName, text);
		}
		else
		{
			Chat.Instance.SendChat(channel_, text, IsSend ? 0 : itemIndex_);
		}
		inputContent_ = string.Empty;
		input_.text = string.Empty;
		IsSend = true;
		itemIndex_ = 0;
	}

	void OnClose()
	{
		inputContent_ = input_.text;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Appends to the input line.
	/// </summary>
	public static string InputContent
	{
		get { return instance_ && instance_.input_ ? instance_.input_.text : inputContent_; }
		set
		{
			inputContent_ = InputContent + value;
			if (instance_ && instance_.input_)
				instance_.input_.text = inputContent_;
		}
	}

	/// <summary>
	/// Whether the text still fits after the current input; prompts when it does not.
	/// </summary>
	public static bool CheckInputLength(string text)
	{
		if (InputContent.Length + (text == null ? 0 : text.Length) <= MaxInputLength)
			return true;
		GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_OVER_FLOW));
		return false;
	}

	/// <summary>
	/// Puts a link to the item into the input and opens the chat.
	/// </summary>
	public static void DisplayItemInChat(ClientItem item, string showTypes, int index)
	{
		if (item == null || item.reference == null)
			return;
		string link = string.Format("[{0}:{1}:{2}]", showTypes + dealTextIndex, item.reference.Name, index);
		if (!CheckInputLength(link))
			return;
		dealTextIndex++;
		itemIndex_ = index;
		InputContent = link;
		IsSend = false;
		OpenChatMianFace();
	}

	public static void OpenChatMianFace()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.CHAT);
	}

	public static void setPrivateChat(string name)
	{
		RecvName = name ?? string.Empty;
		if (instance_ && RecvName != string.Empty)
			instance_.ShowChannel(ChatChannelType.CHAT_PRIVATE);
	}

	/// <summary>
	/// Opens the chat for private talk with the player.
	/// </summary>
	public static void takePlayerToChat(string name)
	{
		OpenChatMianFace();
		setPrivateChat(name);
	}
}
