/*
 * Shows a 3-second reward banner when a soul temple extraction result arrives for a qualifying
 * item. It also offers static helpers to open the window and to test for remaining free
 * extractions. Awake and OnDestroy tie the result handler to the window's lifetime.
 */
using UnityEngine;

public class SoulFactoryUI : MonoBehaviour
{
    public UILabel reward;
    public GameObject rewardobj;

    public static SoulFactoryUI instance_;
    void Awake()
    {
        instance_ = this;
        MainPlayer.OnSoulTempleResult += SoulTempleResult;
    }
    void OnDestroy()
    {
        MainPlayer.OnSoulTempleResult -= SoulTempleResult;
        instance_ = null;
    }

    void SoulTempleResult(int index, int refid)
    {
        ItemReference item_ref = Global.item_mgr.GetReference(refid);
        // Unknown items, and items whose IK3 is not 15, show no banner.
        if (item_ref == null || item_ref.IK3 != 15)
        {
            return;
        }

        rewardobj.SetActive(true);
        // Each result restarts the hide timer, so the banner stays up 3 seconds after the latest
        // result.
        CancelInvoke("DisableReward");
        Invoke("DisableReward", 3f);
        reward.text = string.Format(ErrorCodes.GetText( ErrorCodes.GET_SOUL ), ItemReference.GetColorStrByQulity(item_ref.Quality), item_ref.Name);
    }

    void DisableReward()
    {
        rewardobj.SetActive(false);
    }

    public static GameObject OpenSoulFactoryUI()
    {
        MainPlayer.Instance.RequestPlayerMsg();
        return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.SOUL_FACTORY_UI, true, true, true);
    }
    private void Close()
    {
        gameObject.SetActive(false);

        if (NoviceGuideUI.IsDoNoviceGuideAction(20))
            NoviceGuideUI.SetNoviceAction(-1);
    }

    public static bool HaveCanFreeExtractSoul()
    {
        for (int i = 0; i < 3; i++)
        {
            // Free uses left for button i are its configured free count plus extra times minus
            // times used. For example, 1 + 1 - 1 leaves 1, so the method returns true.
            if (Global.config.soul_temple.Btn[i].FreeCount + MainPlayer.Instance.GetSoulTempleExtTimes(i) - MainPlayer.Instance.GetSoulTempleCount(i) > 0)
            {
                return true;
            }
        }

        return false;
    }
}
