/*
 * Main-screen icon for the VipTLAward activity. It shows only in a normal world, while not every
 * award has been received, and when the entry check returns exactly NONE; a glow marks a positive
 * award count. It refreshes on activity open and close, on the received-award action, and on
 * PropVipTLAward changes. Every subscription made in Awake is removed in OnDestroy.
 */
using UnityEngine;

public class VipUpTLAwardIcon : MonoBehaviour {

    public GameObject nimbusMark;
    public UIGrid iconGrid;

    private void Awake()
    {
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        MainPlayer.actionRcvVipUpTLAward += UpdateInfo;

        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)RoleAttribute.PropVipTLAward);
    }

    private void Start()
    {
        UpdateInfo();
    }

    private void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.actionRcvVipUpTLAward -= UpdateInfo;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)RoleAttribute.PropVipTLAward);
    }

    private void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (Ar == null)
        {
            return;
        }

        if(Ar.ID == (int)ActitvityTpye.VipTLAward)
        {
            UpdateInfo();
        }
    }

    private void OnBasePropertyChanged(ClientRole role, int type, System.Object value)
    {
        // The registration is already filtered by property type; the handler checks the type again
        // before refreshing.
        if (type == (int)RoleAttribute.PropVipTLAward)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        VipTLAwardView.OpenUI();
    }

    private void UpdateInfo()
    {
        // Hiding first means any failing check below leaves the icon hidden, and Hide also
        // repositions the grid.
        Hide();
        if (!World.IsNormal())
        {
            return;
        }
        if (MainPlayer.Instance.IsRecvdAllVipTLAward())
        {
            return;
        }
        // Only NONE shows the icon; unlike the activity list, the no-count error is not tolerated
        // here.
        if (ActivityManager.CheckEnterCondition((int)ActitvityTpye.VipTLAward) == ErrorCodes.NONE)
            Show();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        if (null != iconGrid)
        {
            iconGrid.repositionNow = true;
        }

        if (MainPlayer.Instance.GetVipTLAwardCount() > 0)
        {
            ShowNimbus();
        }
        else
        {
            HideNimbus();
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
