/*
 * Container that, whenever it is enabled, shows the storehouse and bag panels and hides the
 * quick-sell panel. OpenWindow shows it through WindowControl. A static reference is set in Awake
 * and cleared in OnDestroy so other code can check whether the window is showing.
 */
using UnityEngine;


class StoreHouseWndUI : MonoBehaviour
{
    public static StoreHouseWndUI instance_;

    public GameObject StoreHouseWnd;
    public GameObject BagWnd;
    public GameObject QuickSellWnd;

    public static void OpenWindow()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)(UIWindowType.STOREHOUSE), true, true);
    }

    public void Awake()
    {
        instance_ = this;
    }

    public void OnDestroy()
    {
        instance_ = null;
    }

    public static StoreHouseWndUI GetInstance()
    {
        return instance_;
    }

    public static bool CheckWindowShow()
    {
        // False when no instance exists or it is inactive in the hierarchy.
        if((instance_ != null) && instance_.gameObject.activeInHierarchy)
        {
            return true;
        }
        return false;
    }

    public void OnEnable()
    {
        if (!StoreHouseWnd.activeInHierarchy)
            StoreHouseWnd.SetActive(true);
        
        if (!BagWnd.activeInHierarchy)
            BagWnd.SetActive(true);

        if (QuickSellWnd.activeInHierarchy)
            QuickSellWnd.SetActive(false);
    }

    void OnCloseBtnClick()
    {
        instance_.gameObject.SetActive(false);
    }
}
