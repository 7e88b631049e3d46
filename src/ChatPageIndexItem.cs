/*
 * A page indicator. Setting the write-only Selected property shows or hides selectIcon_, and with
 * no sprite assigned it does nothing.
 */
using UnityEngine;

public class ChatPageIndexItem : MonoBehaviour {
    public UISprite selectIcon_;
    public UISprite bgIcon_;

    #region Content
    public bool Selected
    {
        set
        {
            if (selectIcon_ != null)
            {
                if (value)
                {
                    selectIcon_.gameObject.SetActive(true);
                }else
                {
                    selectIcon_.gameObject.SetActive(false);
                }
            }
        }
    }
    #endregion
}
