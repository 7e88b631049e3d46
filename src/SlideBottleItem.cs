/*
 * A reward item that flies out of the bottle. SetItemIcon gives it its item, a random size, a
 * random tilt and a random landing offset, and leaves its collider off until the owner enables
 * clicks. Clicking it while the selection cooldown allows adds it to the rewards, reports its
 * index and destroys it.
 */
using System;
using UnityEngine;

public class SlideBottleItem : MonoBehaviour {

    public UISprite Icon_;
    private int item_refid = 0;
    private SlideBottleUI.SelectData SelectData;
 
    public SlideBottleItem()
    {
    }

    void Start()
    {
    }

    void OnClick()
    {
        // Clicks made during the cooldown are ignored rather than queued.
        if(SlideBottleUI.GetSelectCd())
        {
            SlideBottleUI.AddRewardItem(SelectData);
            SendRewardMsgToServer(SelectData.Index);
            Destroy(this.gameObject);
        }
    }

    public void SetItemIcon(int index, int refid, int count,out Vector2 vec2)
    {
        ItemReference item_ref = Global.item_mgr.GetReference(refid);
        // The offset stays zero when the item reference is not found, and the icon, data and
        // collider are left unchanged.
        vec2.x = 0;
        vec2.y = 0;
        if(item_ref != null)
        {
            SelectData.itemRef = item_ref;
            SelectData.Index = index;
            SelectData.count = count;

            Icon_.spriteName = item_ref.Icon;

            RandomSize();
            RandomAngle();
            vec2 = RandomPosition();
            SetBoxCollider(false);
        }
    }

    private void RandomAngle()
    {
        float z = UnityEngine.Random.Range(-60, 60);
        Icon_.transform.localEulerAngles = new Vector3(Icon_.transform.localRotation.x, Icon_.transform.localRotation.y, z);
    }

    private Vector2 RandomPosition()
    {
        Vector2 vec2 = new Vector2();
        // A first roll of 51 to 99 sends the item to the negative x side; a roll of 0 to 50 sends
        // it to the positive side.
        int x = UnityEngine.Random.Range(0,100)>50?UnityEngine.Random.Range(-100,-220):UnityEngine.Random.Range(100,220);
        int y = UnityEngine.Random.Range(-40,-130);

        vec2.x = x;
        vec2.y = y;

        this.GetComponent<ParabolaAction>().SetTargetPosition(x, y, 0);
        // The collider centre follows the vertical target so the click area sits where the icon
        // lands.
        this.GetComponent<BoxCollider>().center = new Vector3(0, y, 0);

        return vec2;
    }

    private void RandomSize()
    {
        TweenScale tween = Icon_.gameObject.AddComponent<TweenScale>();
        tween.duration = 0.3f;
        tween.from = new Vector3(0, 30, 30);
        // The icon tweens from a flattened start to its current scale times a factor from 0.7 to
        // 1; at scale 1 with a factor of 0.8 it ends at 0.8.
        float scale = UnityEngine.Random.Range(0.7f, 1);
        tween.to = new Vector3(Icon_.transform.localScale.x * scale, Icon_.transform.localScale.y * scale, Icon_.transform.localScale.z * scale);
    }

    public void SetBoxCollider(bool enable)
    {
        this.GetComponent<BoxCollider>().enabled = enable;
    }

    private void SendRewardMsgToServer(int index)
    {
        using (MsgPacket.PalaceTreasureMsg msg = new MsgPacket.PalaceTreasureMsg())
        {
            msg.SetIndex(index);
            msg.Send();
        }
    }
}
