/*
 * Sign-in icon whose highlight mark is lit while signIn_.isToday_ is false, checked on each enable
 * and on every sign-in change event; clicking opens SignInUI.
 */
using UnityEngine;

public class SignInIcon : MonoBehaviour,IUIEntry
{
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    void Awake()
    {
        MainPlayer.SignInChangedEvent += SignInChanged;
    }
    void OnDestroy()
    {
        MainPlayer.SignInChangedEvent -= SignInChanged;
    }

    public int GetDefineID()
    {
        return 0;
    }

    static public void Initialize()
    {
    }

    void OnEnable()
    {
        if (!MainPlayer.Instance.signIn_.isToday_)
        {
            ShowNimbus();
        }
        else
        {
            HideNimbus();
        }
    }

    /// <summary>
    /// 点击事件;
    /// </summary>
    public void OnClick()
    {
        SignInUI.ShowUI();
    }

    /// <summary>
    /// isday false lights the mark and true clears it.
    /// </summary>
    void SignInChanged(bool isday = false, int count = 0)
    {
        if (!isday)
        {
            ShowNimbus();
        }
        else
        {
            HideNimbus();
        }
    }

    /// <summary>
    /// Show turns the mark on regardless of the sign-in state, and Hide turns it off.
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(true);
        ShowNimbus();

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        HideNimbus();

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }
}
