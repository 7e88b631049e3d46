/*
 * Keeps the online-gift icon visible only while the gift has not ended, and at start only in a
 * city. Once per real second it shows either the countdown or a claimable text with a glow.
 * Clicking opens the online-gift window.
 */
using UnityEngine;


/// <summary>
///在线送礼 按钮 
/// </summary>
public class OnlineGiftIcon : MonoBehaviour {

 
    public GameObject nimbusMark;// 在线送礼 有奖励的光晕， 的对象
    public UILabel   cdLabel; //    在线送礼 CD 时间 
    public UISprite funnelSprite;

    float interval;

    bool mStart;

    #region MonoBehaviour 回调
    void  Awake()
    {
        // The count event is subscribed only when the gift has not ended at wake-up; the removal
        // in OnDestroy is a no-op if it was never added.
        if (ActivityData.Instance.IsEndOnlineGift() == false)
        {
            ActivityData.OnEventOlineGiftCountChanged += OnEventOlineGiftCountChanged;
        }
    }

    void OnDestroy()
    {
        ActivityData.OnEventOlineGiftCountChanged -= OnEventOlineGiftCountChanged;
    }

    // Use this for initialization
   void  Start () {
	    gameObject.SetActive(!ActivityData.Instance.IsEndOnlineGift() && World.IsCity());//过期隐藏 . 不在城市隐藏
   }

    void OnEventOlineGiftCountChanged()
    {
          // Re-checks only the end state here, not the city condition.
          gameObject.SetActive(!ActivityData.Instance.IsEndOnlineGift());
    }
	
	// Update is called once per frame
     void Update () {
        float curTime = Time.realtimeSinceStartup;
        // realtimeSinceStartup ignores time scale. Because interval starts at 0, the first refresh
        // happens once a second has passed since startup.
        if (curTime - interval >= 1.0f)
        {
            interval = curTime;
            UpdateCD();
        }
    }
    #endregion 

     /// <summary>
     /// 计算CD 时间
     /// </summary>
     /// <returns></returns>
     int GetCD()
     {
         int cd = 0;

         CDObject co = MainPlayer.Instance.CDGetOnlineGift();
         if (null != co)
         {
             // Integer division: 2500 gives 2, and anything below 1000 gives 0, which already
             // shows the claimable state. A null CDObject also yields 0.
             cd = co.remain / 1000;
         }
         else
         {
             Debug.Log("在线送礼 CDObject=null");
         }

         return cd;
     }

    /// <summary>
    /// 更新倒计时    控制 是否有光晕  和  可以领取时间文本
    /// </summary>
    void UpdateCD()
    {
        int cd = GetCD();

        string str = GameTimer.GetTimeString(cd);
        if (cd > 0)
        {
            cdLabel.text = str;
            HideNimbus();
        }
        else
        {
            cdLabel.text = ErrorCodes.GetText(ErrorCodes.ONLINE_GIFT_CAN_AWARD);
            ShowNimbus();


        }
        funnelSprite.gameObject.SetActive(cd > 0);
      
    }

    void OnClick()
    {
        OnlineGiftUI.ShowUI();
    }

    #region 显示/隐藏光晕
    /// <summary>
    /// 显示光晕
    /// </summary>
    void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    /// <summary>
    /// 隐藏光晕
    /// </summary>
    void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }
     #endregion
}
