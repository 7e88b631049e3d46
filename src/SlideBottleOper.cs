/*
 * Runs a bottle-breaking mini-game. A slide is either a click or a trigger entry after BottleState
 * has armed SlideBottleUI.PlayerState. Each slide that passes the slide cooldown raises
 * SlideCount, plays an effect and a tremble, adds a crack when the count reaches the next
 * configured crack step, and spawns reward items when it reaches the next configured batch. After
 * the last batch the bottle shows as broken and its collider turns off. OnEnable rolls the drops
 * for the session, OnDisable resets the counters, and a static instance lets other scripts reach
 * the bottle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideBottleOper : MonoBehaviour {

    private static SlideBottleOper instance_;
    public int  SlideCount
    {
        set;
        get;
    }
    GameObject GameObjEffect_;
    private bool isBottleBroken = false;
    public UISprite CrackIcon;
    public UISprite BrokenIcon;
    public UISprite BottleIcon;
    private int DropItem_Index = 0;
    private int DropItem_Count = 0;
    public SlideBottleItem rewardItemObj;
    public BoxCollider playerBox_;
    /// <summary>
    /// Parallel config arrays: crack number CrackIndex appears when SlideCount equals
    /// CrackSlideCount[CrackIndex] and is rotated by CrackSlideAngle[CrackIndex].
    /// </summary>
    private int[] CrackSlideCount;
    private int[] CrackSlideAngle;
    private int CrackIndex = 0;
    ArrayList CrackList = new ArrayList();
    ArrayList ItemList = new ArrayList();
    /// <summary>
    /// Set after the first reward item, so only that item positions the selection guide.
    /// </summary>
    private bool isSelectGuid_ = false;
    private Vector3 Start_Pos_;
    private Vector3 Trriger_Pos_;
    /// <summary>
    /// Drops rolled in DoDropItem; OnDropItemCheck uses them in order through DropItem_Count.
    /// </summary>
    List<SlideDropItem> DropItemCache_ = new List<SlideDropItem> { };
    private float effectAngle_ = 0.0f;
    TweenRotation tRoat_; 

    private void Awake()
    {
        instance_ = this;
        CrackSlideCount = Global.config.palace_treasure_config.CrackSlideCount;
        CrackSlideAngle = Global.config.palace_treasure_config.CrackSlideAngle;
    }

    private void OnEnable()
    {
        if (instance_ == null)
        {
            return;
        }

        // Each opening starts with an intact, clickable bottle, no leftover reward items and a
        // fresh drop roll.
        BottleBrokened(false);
        ClearLeftItem();
        DoDropItem();
    }

	private void OnDisable()
	{
        if (instance_ == null)
        {
            return;
        }

        DesotryCrack();
        SlideCount = 0;
        CrackIndex = 0;
        DropItem_Index = 0;
        DropItem_Count = 0;
	}

    private void OnClick()
    {
        OnTriggerBottle();
    }

    void OnTriggerEnter(Collider other)
    {
        if (SlideBottleUI.PlayerState)
        {
            // The angle between the armed start position and the contact point, used to rotate the
            // slide effect.
            effectAngle_ = Vector3.Angle(Start_Pos_, other.transform.localPosition);
            Debug.Log("start_Pos == " + Start_Pos_ + "  the _Pos == " + other.transform.localPosition + " == 这个角度值是多少==" + effectAngle_);
            // Disarming here makes one pass through the bottle count as a single slide until
            // BottleState arms it again.
            SlideBottleUI.PlayerState = false;
            OnTriggerBottle();
        }
    }
    void OnTriggerBottle()
    {
        if (!SlideBottleUI.GetSlideCd())
		{
			return;
		}
		
        SlideCount++;

		Debug.Log("SlideCount = " + SlideCount);
        PlaySlideAnim();
        PlayBottleTremble();

        // Crack steps are matched by equality in order, so they must rise: with counts {3, 6},
        // slide 3 adds the first crack and slide 6 the second.
        if (CrackSlideCount.Length > CrackIndex)
        {
            if (SlideCount == CrackSlideCount[CrackIndex])
            {
                AddCrackToBottle(CrackSlideAngle[CrackIndex]);
                CrackIndex++;
            }
        }

        // False only right after the final batch, so the bottle breaks once, on that slide.
        if (!OnDropItemCheck())
        {
            BottleBrokened(true);
            DesotryCrack();
        }

    }

    public static int GetDropItemCount()
    {
        return instance_.DropItem_Count;
    }

    public void DoDropItem()
    {
        int drop_id = -1;
        int rate = Int32.MaxValue;
        DropItemCache_.Clear();
        
        if(Global.config.palace_treasure_config.MapInfos == null)
        {
            return;
        }

        int MapId = -1;
        for (int i = 0; i < Global.config.palace_treasure_config.MapInfos.Length;i++ )
        {
            // Takes the last map whose MinLevel the player reaches and stops at the first one it
            // doesn't, so entries must be in rising MinLevel order: with {1, 20, 40} and level 25,
            // the second map is used.
            if (MainPlayer.Instance.Level >= Global.config.palace_treasure_config.MapInfos[i].MinLevel)
            {
                MapId = Global.config.palace_treasure_config.MapInfos[i].MapId; 
            }
            else
            {
                break;
            }
        }

        if(MapId == -1)
        {
            return;
        }
        MapReference maprefer = Global.mapr_mgr.GetReference(MapId);
        if(maprefer == null)
        {
            return;
        }

        DropTableConfig[] dropConfig = maprefer.DropAward;
        if(dropConfig == null)
        {
            return;
        }
        int Maxlen = dropConfig.Length;
        for (int i = 0; i < Maxlen; i++)
        {
            // Rows sharing a tblid form a group with one roll from 0 to 9999, rerolled when a
            // higher tblid starts; a row drops when the roll is at or below its rate. With rates
            // 3000 and 6000 and a roll of 4500, the first row misses and the second drops.
            if (dropConfig[i].tblid > drop_id)
            {
                rate = UnityEngine.Random.Range(0, 10000);
                drop_id = dropConfig[i].tblid;
            }

            if (rate <= dropConfig[i].rate)
            {
                SlideDropItem item;
                item.item_id = dropConfig[i].item_ref;
                item.item_count = dropConfig[i].item_count;
                item.index = i;
                DropItemCache_.Add(item);
                // Setting the roll to the maximum stops any later row of the same group from
                // dropping, so each group gives at most one item.
                rate = Int32.MaxValue;
            }
        }

        Debug.Log("掉落了东西多少呢？ =" + (DropItemCache_.Count));
    }

    bool OnDropItemCheck()
    {
        TreasureBatchInfo[] item_values = Global.config.palace_treasure_config.BatchInfos;
        // Batches are checked one at a time: with 2 items at slide 3 and 1 item at slide 5, slide
        // 3 spawns drops 0 and 1, and slide 5 spawns drop 2 and returns false. With no batches
        // configured, this always returns true and the bottle never breaks.
        if (item_values.Length > DropItem_Index)
        {
           if (item_values[DropItem_Index].AwardAngleSlideCount == SlideCount)
           {

               for (int i = 0; i < item_values[DropItem_Index].AwardCount;i++ )
               {
                   MakeDropItem(DropItem_Count);
                   DropItem_Count++;
               } 
              
               DropItem_Index++;
               if (DropItem_Index >= item_values.Length)
               {
                   return false;
               }
           }
        }
        return true; 
    }

    void MakeDropItem(int drop_count)
    {
        // When fewer drops were rolled than a batch asks for, the slot is skipped, but
        // DropItem_Count still advances.
        if (drop_count < DropItemCache_.Count)
        {
            SlideDropItem item = DropItemCache_[drop_count];
            OnInstantObj(item.index, item.item_id, item.item_count);
        }
    }

    IEnumerator OnPlayerTrigger()
    {
        PlayerTrigger(false);
        yield return new WaitForSeconds(0.8f);
        PlayerTrigger(true); 
    }

    void PlayerTrigger(bool state)
    {
    }

    void PlaySlideAnim()
    {
        // The effect is loaded only while none is held, so effectAngle_ is applied when it loads,
        // not on later slides.
        if (GameObjEffect_ == null)
        {
            XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_015.go", OnSlideEffectLoad, null, false);
        }
    }

    void OnSlideEffectLoad(object context, UnityEngine.Object res)
    {
        GameObjEffect_ = res as GameObject;
        if (GameObjEffect_ != null)
        {
            GameObjEffect_.transform.parent = this.transform.parent;
            GameObjEffect_.transform.localPosition = new Vector3(0, 0,-500);
            GameObjEffect_.transform.localRotation = Quaternion.identity;
            GameObjEffect_.transform.localScale = Vector3.one * 300;
            GameObjEffect_.transform.localEulerAngles = new Vector3(0, 0, effectAngle_);
            XYClientCommon.ChangeLayer(GameObjEffect_,11);
        }
    }

    void PlayBottleTremble()
    {
        // Each slide adds a new 0.05 second rotation tween between -2 and 2 degrees; the finish
        // callback removes only the latest one held in tRoat_.
        tRoat_ = BottleIcon.gameObject.AddComponent<TweenRotation>();
        tRoat_.duration = 0.05f;
        tRoat_.from = new Vector3(0, 0, -2);
        tRoat_.to = new Vector3(0, 0, 2);
        tRoat_.eventReceiver = this.gameObject;
        tRoat_.callWhenFinished = "OnPlayBottle";
    }

    private void OnPlayBottle()
    {
        if(tRoat_ != null)
        {
            Destroy(tRoat_);
        }
    }

    void OnInstantObj(int index,int item_refid,int count)
    {
        SlideBottleItem item = UnityEngine.Object.Instantiate(rewardItemObj) as SlideBottleItem;
        if (item != null)
        {
            item.transform.parent = rewardItemObj.transform.parent;
            item.transform.localPosition = rewardItemObj.transform.localPosition;
            item.transform.localScale = rewardItemObj.transform.localScale;
            Vector2 vec2;
            item.SetItemIcon(index,item_refid,count,out vec2);
            item.gameObject.SetActive(true);
            ItemList.Add(item);
            if (!isSelectGuid_)
            {
                SlideBottleUI.SetSelectGuidePos(vec2.x, vec2.y);
                isSelectGuid_ = true;
            }
        }
    }

    public void CanClickItem()
    {
        foreach (SlideBottleItem item in ItemList)
        {
            // Collected items destroy themselves, and a destroyed Unity object compares equal to
            // null, so this check skips them.
            if (item != null)
            {
                item.SetBoxCollider(true);
            }
        }
    }

    public void ClearLeftItem()
    {
        foreach (SlideBottleItem item in ItemList)
        {
            if (item != null)
            {
                Destroy(item.gameObject);
            }
        }
        ItemList.Clear();
    }

    public static void ClickRewardItem()
    {
        if (instance_ != null)
        {
            instance_.CanClickItem();
        }
    }

    void AddCrackToBottle(int roate)
    {
        UISprite crack_sprite = UnityEngine.Object.Instantiate(CrackIcon) as UISprite;
        if (crack_sprite != null)
        {
            crack_sprite.transform.parent = CrackIcon.transform.parent;
            crack_sprite.transform.localPosition = CrackIcon.transform.localPosition;
            crack_sprite.transform.Rotate(CrackIcon.transform.rotation.x, CrackIcon.transform.rotation.y, roate);
            crack_sprite.transform.localScale = CrackIcon.transform.localScale;
            crack_sprite.gameObject.SetActive(true);
            CrackList.Add(crack_sprite);
        }
    }

    void DesotryCrack()
    {
        foreach (UISprite crack in CrackList)
        {
            if (crack != null)
            {
                Destroy(crack.gameObject);
            }
        }
    }

    void BottleBrokened(bool state)
    {
        BrokenIcon.gameObject.SetActive(state);
        BottleIcon.gameObject.SetActive(!state);
        isBottleBroken = state;
        // Breaking turns off the bottle collider, so no further slides are counted.
        SetBottleEnable(!state);
    }

    public void SetBottleEnable(bool enable)
    {
        this.GetComponent<BoxCollider>().enabled = enable;
    }

    public static void ChangeBottleState()
    {
        if (instance_ != null)
        {
            // An intact bottle is made unclickable once reward selection starts; a broken one is
            // already off.
            if (!instance_.isBottleBroken)
            {
                instance_.SetBottleEnable(false);
            }

            ClickRewardItem();
        }
    }

    public static void SetStartPos(Vector3 pos)
    {
        if (instance_ != null)
        {
            instance_.Start_Pos_ = pos;
        }
    }
}
