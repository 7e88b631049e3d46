/*
 * Shows a glowing, rotating marker on the VIP icon when the player is VIP and VipGiftCount is 0 or
 * less. The state is recomputed only when MainPlayer raises vipAwardEvent. The handler is
 * subscribed in Start and removed in OnDestroy so a destroyed icon is not called.
 */
using UnityEngine;

public class VIPIcon : MonoBehaviour {
    public GameObject nimbusMark;//光环显示，需要设置不可见
    public TweenRotation tween;

	// Use this for initialization
	void Start () {
        MainPlayer.vipAwardEvent += OnVipAwardHandler;
	}

    void OnDestroy()
    {
        MainPlayer.vipAwardEvent -= OnVipAwardHandler;
    }

    void UpdateInfo()
    {
        if (MainPlayer.Instance.IsVip() && MainPlayer.Instance.VipGiftCount <= 0)
		{
            ShowNimbus ();
		}
        else
        {
            HideNimbus();
        }
	}

    void OnVipAwardHandler()
    {
        UpdateInfo();        
    }

    void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
    }

    public void ShowNimbus()
    {
        nimbusMark.SetActive(true);
        tween.enabled = true;
    }

    public void HideNimbus()
    {
        nimbusMark.SetActive(false);
        tween.enabled = false;
    }
}
