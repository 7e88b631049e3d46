/*
 * Main-screen icon for hot activities: it shows itself only in a normal world state while at least
 * one valid hot activity exists, and its badge displays the active hot count. ActivityManager
 * events drive UpdateInfo. They are subscribed in Awake and removed in OnDestroy, so the icon
 * keeps tracking changes even while hidden. Start sets the first state.
 */
using UnityEngine;

public class HotActivityIcon : MonoBehaviour {
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    public GameObject countGo;
    public UILabel countLabel;

    void Awake()
    {
        ActivityManager.OnEvent_ActivityOpen += PushActivityOpen;
        ActivityManager.OnEvent_ActiveHotCount += OnEventActiveHotCount;
    }

	void Start() {
        HideNimbus();

        UpdateInfo();
	}

    void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityOpen;
        ActivityManager.OnEvent_ActiveHotCount -= OnEventActiveHotCount;
    }

    void OnEventActiveHotCount(int count)
    {
        UpdateInfo();
    }

    /// <summary>
    /// Null references are ignored, and only activities flagged as hot trigger a refresh.
    /// </summary>
    void PushActivityOpen(ActivityReference Ar, int cdRemain)
    {
        if (Ar == null)
        {
            return;
        }
        if (Ar.IsHot)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        HotContainer.ShowUI();
    }

    void UpdateInfo()
    {
        if (!World.IsNormal())
        {
            Hide();
            return;
        }

        // With ValidHotCount 0 the icon hides; with 2 valid but ActiveHotCount 0 it still shows,
        // with the badge off.
        if (Global.activity_mgr.ValidHotCount <= 0)
        {
            Hide();
            return;
        }
        int count = Global.activity_mgr.ActiveHotCount;
        countLabel.text = count.ToString();
        if (count > 0)
        {
            countGo.SetActive(true);
        }
        else
        {
            countGo.SetActive(false);
        }
        Show();
    }

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(true);

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        gameObject.SetActive(false);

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
