/*
 * Main-screen icon for the LuckyPackage activity. It shows only in a normal world when the entry
 * check returns NONE. It refreshes when that activity opens or closes or when its enter count
 * changes, and clicking it asks the player object for the package. Every subscription made in
 * Awake is removed in OnDestroy.
 */
using UnityEngine;

public class luckyPackageIcon : MonoBehaviour {

    public GameObject nimbusMark;
    public UIGrid iconGrid;

    private void Awake()
    {
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
    }

    private void Start()
    {
        UpdateInfo();
    }

    private void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
    }

    private void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (Ar == null)
        {
            return;
        }

        if (Ar.ID == (int)ActitvityTpye.LuckyPackage)
        {
            UpdateInfo();
        }
    }

    private void OnEventActiveEnterCount(int type, int count)
    {
        // Enter count events for other activity types are ignored.
        if (type == (int)ActitvityTpye.LuckyPackage)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        MainPlayer.Instance.GetLuckyPackage();
    }

    private void UpdateInfo()
    {
        // The icon is hidden before the checks, so either failing check leaves it hidden with the
        // grid repositioned.
        Hide();
        if (!World.IsNormal())
        {
            return;
        }
        if (ActivityManager.CheckEnterCondition((int)ActitvityTpye.LuckyPackage) == ErrorCodes.NONE)
            Show();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        if (null != iconGrid)
        {
            iconGrid.repositionNow = true;
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        if (null != iconGrid)
        {
            iconGrid.repositionNow = true;
        }
    }

    private void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    private void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }
}
