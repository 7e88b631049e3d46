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
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	void OnEnable()
	{
		if (input_)
			input_.text = inputContent_;
	}

	/// <summary>
	/// Appends to the input line.
	/// </summary>
	public static string InputContent
	{
		get { return inputContent_; }
		set
		{
			inputContent_ = inputContent_ + value;
			if (instance_ && instance_.input_)
				instance_.input_.text = inputContent_;
		}
	}

	/// <summary>
	/// Whether the text still fits after the current input; prompts when it does not.
	/// </summary>
	public static bool CheckInputLength(string text)
	{
		if (inputContent_.Length + (text == null ? 0 : text.Length) <= MaxInputLength)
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
	}

	/// <summary>
	/// Opens the chat for private talk with the player.
	/// </summary>
	public static void takePlayerToChat(string name)
	{
		setPrivateChat(name);
		OpenChatMianFace();
	}
}
