/*
 * Offline-experience icon that is shown with its highlight whenever
 * MainPlayer.isShowOfflineExpIcon is true and hidden otherwise; the offline-exp exchange and data
 * events re-run that check, and clicking opens OfflineExpUI.
 */
using UnityEngine;

public class OfflineAwardIcon : MonoBehaviour
{
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    void OnEnable()
    {
        // These handlers live only while the object is enabled; once Hide deactivates it,
        // OnDisable removes them, so later events reach it only after something enables it again.
        MainPlayer.OfflineExpExchangedEvent += OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent += OnOfflineData;
    }
    void Awake()
    {
        if (MainPlayer.Instance.isShowOfflineExpIcon)
            Show();
        else
            Hide();
    }

    void OnDisable()
    {
        MainPlayer.OfflineExpExchangedEvent -= OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent -= OnOfflineData;
    }

    /// <summary>
    /// 点击事件;
    /// </summary>
    void OnClick()
    {
        OfflineExpUI.ShowUI();
    }

    void OnOfflineExpChange(bool isflag)
    {
        if (MainPlayer.Instance.isShowOfflineExpIcon)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    void OnOfflineData(bool isflag)
    {
        if (MainPlayer.Instance.isShowOfflineExpIcon)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    void OnMapChanged(MapReference newMap)
    {
        if (MainPlayer.Instance.isShowOfflineExpIcon)
            Show();
        else
            Hide();
    }

    /// <summary>
    /// Show always lights the mark and Hide always clears it, so the mark never differs from the
    /// icon's own visibility.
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
