/*
 * Keeps the chat channel filters in step with six checkboxes. Each time the panel is enabled the
 * boxes are loaded from Chat.Filter, and each time it is disabled their states are written back
 * with Chat.SetChatFilter, so changes are saved when the panel closes.
 */
using UnityEngine;

public class ChatChannelSetting : MonoBehaviour
{
    private static ChatChannelSetting instance_;
    public UICheckbox[] checkBoxs_;
	// Use this for initialization
	void Awake () {
        instance_ = this;
	}

    void OnEnable()
    {
        if (instance_ != null)
        {
            // Boxes map to channels in the order 1, 4, 3, 2, 0, 5, not by index; OnDisable must
            // use the same order or a box's state would be saved to another channel.
            checkBoxs_[0].isChecked = Chat.Filter(1);
            checkBoxs_[1].isChecked = Chat.Filter(4);
            checkBoxs_[2].isChecked = Chat.Filter(3);
            checkBoxs_[3].isChecked = Chat.Filter(2);
            checkBoxs_[4].isChecked = Chat.Filter(0);
            checkBoxs_[5].isChecked = Chat.Filter(5);

        }

    }
    void OnDisable()
    {
        if (instance_ != null)
        {
            Chat.SetChatFilter(1, checkBoxs_[0].isChecked);
            Chat.SetChatFilter(4, checkBoxs_[1].isChecked);
            Chat.SetChatFilter(3, checkBoxs_[2].isChecked);
            Chat.SetChatFilter(2, checkBoxs_[3].isChecked);
            Chat.SetChatFilter(0, checkBoxs_[4].isChecked);
            Chat.SetChatFilter(5, checkBoxs_[5].isChecked);
        }
    }

}
