/*
 * Lists ActivityData's intercept messages in a fixed set of labels, one per message in order, and
 * blanks the labels left over. It refreshes on enable and on each intercept event while visible,
 * and closing it clears every stored message.
 */
using UnityEngine;
using System.Collections.Generic;

public class InterceptMessageUI : MonoBehaviour
{
    public List<UILabel> msgList = new List<UILabel>();
    
    void Awake()
    {
        ActivityData.OnEventInterceptMsg += OnEventInterceptMsg;        
    }

    void OnDestroy()
    {        
        ActivityData.OnEventInterceptMsg -= OnEventInterceptMsg;
    }

    void OnEnable()
    {
        UpdateMessage();
    }

    private void OnEventInterceptMsg()
    {
        // A hidden window skips the refresh; OnEnable catches up when it is shown.
        if (gameObject.activeInHierarchy)
        {
            UpdateMessage();
        }
    }

    public void UpdateMessage()
    {
        int i = 0;
        foreach (string msg in ActivityData.Instance.GetInterceptMsgEnumerator())
        {
            UILabel label = msgList[i];
            label.text = msg;
            i++;
        }
        for (; i < msgList.Count; i++)
        {
            UILabel label = msgList[i];
            label.text = string.Empty;
        }
    }

    private void Close()
    {
        gameObject.SetActive(false);
        // Messages are removed after hiding, so reopening shows an empty list until new ones
        // arrive.
        ActivityData.Instance.RemoveAllInterceptMsg();
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ESCORT_INTERCEP_MSG_UI, true, true, true);
    }
}
