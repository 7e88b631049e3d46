/*
 * Shows the latest main-screen chat message in a box that closes after CHAT_DELAY_TIME seconds
 * without a new message. The static instance_ set in Awake lets Close and Show toggle the camera.
 * The chat subscription lasts from Awake to OnDestroy.
 */
using UnityEngine;

public class MianFaceChatUI : MonoBehaviour
{
	public static MianFaceChatUI instance_;

    public GameObject chatObject_;
    public float chat_startTime = 0;
    public float CHAT_DELAY_TIME = 10;
    public UILabel chatText_;

    private bool isChatDisplay = false;
    private int chatCount = 0;

    public Camera camera_;

    void Awake()
    {
        instance_ = this;
        Chat.OnChatMsgforMianface += new Chat.OnEventChat(ShowChatMsg);
    }

	void OnDestroy()
	{
	    instance_ = null;
        Chat.OnChatMsgforMianface -= new Chat.OnEventChat(ShowChatMsg);
	}

	static public void CreateMianFaceChat()
	{
		WindowControl.ShowWindowWithCheckCoExist(ID.WND_MIANFACECHAT, false, false, true);
	}

    public static void Close()
    {
        if (instance_ && instance_.camera_ && instance_.camera_.enabled)
        {
            instance_.camera_.enabled = false;
        }
    }

    public static void Show()
    {
        if (instance_ && instance_.camera_ && !instance_.camera_.enabled)
        {
            instance_.camera_.enabled = true;
        }
    }

    private void ShowChatMsg(MaintainChat chat, int type)
    {
        string strMsg = string.Empty;

        if (!isChatDisplay)
        {
            chatObject_.SetActive(true);
            isChatDisplay = true;
        }

        // System messages skip the blacklist check; any other message from a blacklisted sender is
        // dropped.
        if (type != ChatMiddle.SYSTEM_MSG)
        {
            if (ChatMiddle.CheckBlackListInChat(chat.senderName))
            {
                return;
            }
        }

        ChatMiddle.OnChatContent(chat, type, ref strMsg);

        chatText_.text = string.Format("{0}", ChatMiddle.GetChannelColorText(chat.channelType, strMsg));

        // Each shown message restarts the timer that Update checks, so steady chat keeps the box
        // open.
        chat_startTime = Time.time;
    }

    public void CloseChatbox()
    {
        chatObject_.SetActive(false);
        isChatDisplay = false;
        if (chatText_ !=  null)
        {
            chatText_.text = string.Empty;
        }
        chatCount = 0;
    }

    private void Update()
    {
        if (isChatDisplay && Time.time - chat_startTime > CHAT_DELAY_TIME)
        {
            CloseChatbox();
        }
    }
}
