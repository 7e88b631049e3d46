/*
 * A clickable item entry for the chat input. SetContent fills it with an item, a source prefix and
 * a tag. A click inserts a bracketed token into ChatUI.InputContent if it passes ChatUI's length
 * check, and isChoice then blocks further inserts from this entry. Pressing shows a check mark
 * tinted with the item's quality color.
 */
using UnityEngine;

public class ChatEquipItem : MonoBehaviour {
    private ClientItem clientItem_;
    private string sourceType_ = "b";
    public UISprite Icon_;
    public UICheckbox checkbox_;
    public UISprite qualityIcon_;
    public UISprite checkMark_;
    private int tags_;

    /// <summary>
    /// Set after a successful insert; it is cleared only in OnEnable, and only when ChatUI.IsSend
    /// is true at that moment.
    /// </summary>
    private bool isChoice = false;


	// Use this for initialization
	void Start () {
        if (clientItem_ == null)
        {
            clientItem_ = new ClientItem();
        }
	}

    #region protoerty

    public ClientItem clientItem
    {
        get
        {
            return clientItem_;
        }
        set
        {
            // A null value keeps the current item, but both sprites are recolored from its quality
            // either way.
            if (value != null)
            {
                clientItem_ = value;
            }

            qualityIcon_.color = ItemReference.GetColorByQuality(clientItem_.quality);
            checkMark_.color = ItemReference.GetColorByQuality(clientItem_.quality);
        }
    }

    public void SetContent(ClientItem item, string type,int tag)
    {
        clientItem = item;
        sourceType = type;
        tags_ = tag;

    }

    #endregion
    void OnEnable()
    {
        if (ChatUI.IsSend)
        {
            isChoice = false;
        }
    }

    void OnClick()
    {
        string name = string.Empty;
        if (isChoice)
        {
            return;
        }
        
        if (clientItem_ != null)
        {
            // With sourceType_ "b", dealTextIndex 3, item name "Sword" and tag 0, this gives
            // "[b3:Sword:0]". With no item, name stays empty.
            name = string.Format("[{0}:{1}:{2}]", sourceType_+ChatUI.dealTextIndex, clientItem_.reference.Name, tags_);
        }
        // The shared index advances even when the length check below fails, so every click uses up
        // one index.
        ChatUI.dealTextIndex++;
        if (ChatUI.CheckInputLength(name) == false)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_CHAT_CONTENT_TOO_LONG), false, 0, 40, 1.5f);
            return;
        }

        ChatUI.InputContent = name;
        isChoice = true;
        // Clearing IsSend keeps a later OnEnable from resetting isChoice until ChatUI sets IsSend
        // again.
        ChatUI.IsSend = false;
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            checkMark_.gameObject.SetActive(true);
        }
        else
        {
            checkMark_.gameObject.SetActive(false);
        }
    }

    #region properties
    public string sourceType
    {
        get
        {
            return sourceType_;
        }
        set
        {
            sourceType_ = value;
        }
    }
    #endregion properties
}
