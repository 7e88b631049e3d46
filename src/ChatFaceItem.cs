/*
 * A face button: a click passes its protoText_ to ChatUI.InputContent if ChatUI.CheckInputLength
 * accepts it, and otherwise shows the content-too-long prompt.
 */
using UnityEngine;

public class ChatFaceItem : MonoBehaviour
{
    public string faceName_;
    public string protoText_ ;
    // Use this for initialization
    void Start()
    {

    }

    void OnClick()
    {
        if (ChatUI.CheckInputLength(protoText_))
        {
            ChatUI.InputContent = protoText_;
        }else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_CHAT_CONTENT_TOO_LONG), false, 0, 40, 1.5f);
        }
    }
}
