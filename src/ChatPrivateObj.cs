/*
 * A window for choosing a private chat partner. Each time it is enabled, the input is filled from
 * ChatUI.RecvName, and setFriendToInput lets other code enter a name while an instance exists. OK
 * rejects an empty name or the local player's own name with a prompt. Otherwise it passes the name
 * to ChatUI.setPrivateChat and hides the window. Both close handlers only hide it.
 */
using UnityEngine;

public class ChatPrivateObj : MonoBehaviour {
    private static ChatPrivateObj instance_;

    public UIInput input_;
    
	// Use this for initialization
	void Start () {
        instance_ = this;
	}

    void OnEnable()
    {
        // instance_ is set in Start, which Unity runs after the first OnEnable, so the first time
        // the window is enabled the input is not filled.
        if (instance_ != null)
        {
            input_.text = ChatUI.RecvName;
        }
    }

    public static void setFriendToInput(string playerName)
    {
        if (instance_ != null)
        {
            instance_.input_.text = playerName;
        }

    }

    /// <summary>
    /// button call .
    /// </summary>
    #region Btn_call
   /// <summary>
    /// 确定按钮
   /// </summary>
    void OnOK()
    {

        if (input_.text != string.Empty)
        {
            // A plain string comparison, so the own-name check is exact and case-sensitive.
            if (input_.text != MainPlayer.Instance.Name)
            {
                ChatUI.setPrivateChat(input_.text);
                CloseWnd();
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.CHAT_OBJ_NOT_SELF, false, 0, 40, 1.5f);
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.CHAT_OBJ_NOT_EMPTY, false, 0, 40, 1.5f);
        }
    }

    void OnCloseWnd()
    {
        CloseWnd();
    }

    void CloseWnd()
    {
        // Deactivates only if the window is currently active, so repeated close calls do nothing.
        if (gameObject.activeInHierarchy)
            gameObject.SetActive(false);

    }
    #endregion

    void OnCloseBt()
    {
        CloseWnd();
    }
}
