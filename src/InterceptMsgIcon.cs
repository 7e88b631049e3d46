/*
 * Badge that shows how many intercept messages ActivityData holds, hides itself at zero and opens
 * the message window on click.
 */
using UnityEngine;

public class InterceptMsgIcon : MonoBehaviour
{
    public UILabel countLabel;
    
    void Awake()
    {
        ActivityData.OnEventInterceptMsg += OnEventInterceptMsg;
        // Run once at once so the count is right before any event; the subscription outlives
        // deactivation, so the badge can reappear.
        OnEventInterceptMsg();
    }

    void OnDestroy()
    {        
        ActivityData.OnEventInterceptMsg -= OnEventInterceptMsg;
    }

    private void OnClick()
    {
        InterceptMessageUI.ShowUI();
    }

    private void OnEventInterceptMsg()
    {
        int count = ActivityData.Instance.InterceptMsgCount;
        countLabel.text = count.ToString();
        gameObject.SetActive(count > 0);
    }
}
