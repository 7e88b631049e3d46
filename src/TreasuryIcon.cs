/*
 * Keeps an icon visible while the player still holds the item refId, and once per second shows
 * nimbusMark only when Treasury.IsTreasuryRange is true. It listens to the static removal event
 * only while enabled.
 */
using UnityEngine;

public class TreasuryIcon:MonoBehaviour 
{
    public GameObject nimbusMark;
    int refId = -1;
    float lastTime =0;
	void OnEnable ()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable stop the static event from
        // calling an inactive icon.
        MainPlayer.OnRemoveItemAction += OnRemoveItem;
	}

    void OnDisable()
    {
        MainPlayer.OnRemoveItemAction -= OnRemoveItem;
    }

    public int RefId
    {
        set
        {
            refId = value;
        }
    }

    void OnRemoveItem(ClientItem item, int count, int logtype)
    {
        if (item != null)
        {
            // Only removals whose reference has IK3 12 cause a bag lookup. When refId is no longer
            // in the bag the icon deactivates, which also unsubscribes it.
            if (item.reference != null && item.reference.IK3 == 12)
            {
                ClientItem tmp = MainPlayer.Instance.BagGetByRefid(refId);
                gameObject.SetActive(!(null == tmp));
            }
        }
    }

	// Update is called once per frame
	void Update () 
    {
        if (gameObject.activeInHierarchy)
        {
            // Limits the range check to once per second of scaled time.
            if ((Time.time - lastTime) >= 1)
            {
                lastTime = Time.time;
                if (Treasury.IsTreasuryRange())
                {
                    nimbusMark.gameObject.SetActive(true);
                }
                else
                {
                    nimbusMark.gameObject.SetActive(false);
                }
            }
        }
	}
}
