/*
 * Opening-server gift icon, shown in Awake if the world is normal, the OpenServerGift activity is
 * configured and OpenSrvGiftIsOpen is set. The tr object marks a gift that can be taken for the
 * current OSGPassDay and is turned off when the gift-received event fires; clicking opens
 * ServerOpenGiftUI.
 */
using UnityEngine;

public class SrvOpenGiftIcon : MonoBehaviour
{
    public UIGrid iconGrid;
    public TweenRotation tr;

    void Awake()
    {
		MainPlayer.OpenServerGiftEvent += OnRcvdGift;

        // CheckShow runs only from Awake; after that, only outside calls to Show or Hide change
        // visibility.
        CheckShow();
    }
    void OnDestroy()
    {
		MainPlayer.OpenServerGiftEvent -= OnRcvdGift;
    }

    void CheckShow()
    {
        if (!World.IsNormal())
        {
            Hide();
            return;
        }

        ActivityReference ar = Global.activity_mgr.GetReference(ActivityDefine.Type_OpenServerGift);
        if (ar != null && MainPlayer.Instance.OpenSrvGiftIsOpen)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

	void OnRcvdGift()
	{
		tr.gameObject.SetActive(false);
	}

    void OnClick()
    {
        ServerOpenGiftUI.OpenUI();
    }

    public void Show()
    {
        gameObject.SetActive(true);

        if (null != iconGrid)
            iconGrid.repositionNow = true;

        if (MainPlayer.Instance.CanGetOpenServerGift(MainPlayer.Instance.OSGPassDay))
            tr.gameObject.SetActive(true);
        else
            tr.gameObject.SetActive(false);
    }

    public void Hide()
    {
        gameObject.SetActive(false);

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }
}
