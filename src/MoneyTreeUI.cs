/*
 * Runs the money-tree window: it shows remaining shakes and the coin reward, and turns a click
 * into a timed shake sequence that ends in a server request. A click that passes the count and
 * gold checks disables the button and plays the tree's sway tween. OnWaveFinished then loads a
 * second effect, and that effect's load callback starts a timer; Update sends the request once the
 * timer passes delay. ReqShakeTree is the one exit that sends the request, restores the button,
 * removes the second effect and clears playing. Player property 34 and activity-count events of
 * type 28 refresh the labels.
 */
using UnityEngine;
using System;

public class MoneyTreeUI : MonoBehaviour
{
    public UILabel timesLabel;  //摇钱树次数文本
    public UILabel moneyLabel;  //绑定银两
    public TreeAwardButton shakeButton; //摇钱按钮
    public GameObject tree;  //摇钱树
    private TweenRotation treeTweenRotation;　//摇钱树摇摆效果 
    private GameObject treeEff01;   //树特效1
    private GameObject treeEff02;   //树特效2
    /// <summary>
    /// Set once the second effect is attached; Update only measures elapsed time while this is
    /// true.
    /// </summary>
    private bool startCostTime;
    private long lastTimestamp;
    /// <summary>
    /// True from an accepted click until ReqShakeTree runs; it stops a late effect load from
    /// restarting the timer and makes OnDisable finish the shake.
    /// </summary>
    private bool playing;

    /// <summary>
    /// Compared against the difference of two GlobalFun.GetTimestamp values, so it is in that
    /// function's units.
    /// </summary>
    private int delay = 1500;

	// Use this for initialization
	void Awake () {
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { 34 });
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        treeTweenRotation = tree.GetComponent<TweenRotation>();
	}

    void Start()
    {
        XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_017_01.go", OnMoneyTreeEffectLoad01);
    }

    void OnEnable()
    {
        UpdateInfo();
    }

    /// <summary>
    /// Closing mid-shake sends the request at once so a started shake is not dropped, since Update,
    /// and with it the timer, does not run while the object is disabled.
    /// </summary>
    void OnDisable()
    {
        if (playing == true)
        {
            ReqShakeTree();
        }     
    }

    void OnDestroy()
    {
        // Must match the registration in Awake so the handler is removed with the same property
        // list.
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { 34 });
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        switch (type)
        {
            case 34:
                {
                    UpdateInfo();
                    break;
                }
        }
    }

    void Update()
    {
        if (startCostTime == true)
        {
            long currentTimestamp = GlobalFun.GetTimestamp();
            long diff = currentTimestamp - lastTimestamp;
            // Fires only once diff exceeds delay: with lastTimestamp 10000 and current 11500 the
            // ratio is exactly 1.0 and nothing happens, while 11501 sends the request.
            float ratio = (float)diff / delay;
            if (ratio > 1.0f)
            {
                ReqShakeTree();
            }
        }
    }

    void ReqShakeTree()
    {
        startCostTime = false;
        MainPlayer.Instance.ReqShakeTree();
        SetStarButtonEnabled(true);
        if (null != treeEff02)
        {
            NGUITools.Destroy(treeEff02);
        }

        playing = false;
    }
	
	void Close()
	{
        Debug.Log("[MoneyTreeUI]  Close()");
		gameObject.SetActive(false);
	}

    void UpdateInfo()
    {
        if (MainPlayer.Instance.IsVip() && MainPlayer.Instance.getMoneyTreeExtTimes() > 0)
        {
            timesLabel.text = String.Format(ErrorCodes.GetText(ErrorCodes.MONEY_TREE_TIMES_VIP), MainPlayer.Instance.surplusTreeCount, MainPlayer.Instance.totalTreeCount, MainPlayer.Instance.vipLevel, MainPlayer.Instance.getMoneyTreeExtTimes());
        }
        else
        {
            timesLabel.text = String.Format(ErrorCodes.GetText(ErrorCodes.MONEY_TREE_TIMES), MainPlayer.Instance.surplusTreeCount, MainPlayer.Instance.totalTreeCount);
        }

        moneyLabel.text = String.Format(ErrorCodes.GetText(ErrorCodes.MONEY_TREE_GET_MONEY), MainPlayer.Instance.getTreeMoney());

        // With no shakes left the reward line is hidden and the button shows its free state
        // through SetGold(0).
        moneyLabel.gameObject.SetActive(MainPlayer.Instance.hasTreeTimes);
        if (MainPlayer.Instance.hasTreeTimes)
        {
            shakeButton.SetGold(MainPlayer.Instance.getTreeCostGold());
        }
        else
        {
            shakeButton.SetGold(0);
        }

    }

    void OnClickShakeTree()
    {
        if (!MainPlayer.Instance.hasTreeTimes)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.MONEY_TREE_NO_TIMES), false);
            return;
        }

        if (!MainPlayer.Instance.AmountIsEnough(MainPlayer.Instance.getTreeCostGold()))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH), false);
            return;
        }
        SetStarButtonEnabled(false);
        // Reset before Play restarts the sway from its beginning even if an earlier run stopped
        // part way.
        treeTweenRotation.Reset();
        treeTweenRotation.Play(true);
        playing = true;
    }

    void OnEventActiveEnterCount(int activityType, int enterCount)
    {
        if (activityType == 28)
        {
            UpdateInfo();
        }
    }

    void OnWaveFinished()
    {
        XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_017_02.go", OnMoneyTreeEffectLoad02);
    }

    void OnMoneyTreeEffectLoad01(object context, UnityEngine.Object res)
    {
        treeEff01 = res as GameObject;
        treeEff01.transform.parent = tree.transform;
        XYClientCommon.ChangeLayer(treeEff01, 11, true);
        treeEff01.transform.localPosition = new Vector3(24, 65, 0);
        treeEff01.transform.localScale = new Vector3(170, 170, 320);
    }

    void OnMoneyTreeEffectLoad02(object context, UnityEngine.Object res)
    {
            // A load that completes after the shake has already ended, for example through
            // OnDisable, is ignored, so the timer is not restarted.
            if (playing == false)
            {
                return;
            }
            treeEff02 = res as GameObject;
            treeEff02.transform.parent = tree.transform;
            XYClientCommon.ChangeLayer(treeEff02, 11, true);
            treeEff02.transform.localPosition = new Vector3(24, 65, 0);
            treeEff02.transform.localScale = new Vector3(170, 170, 320);
            // The timer starts here, so the request goes out delay units after this effect
            // appears, not after the click.
            lastTimestamp = GlobalFun.GetTimestamp();
            startCostTime = true;
    }

    void SetStarButtonEnabled(bool bol)
    {
        DisAbleButtonWithBKChange component = shakeButton.GetComponent<DisAbleButtonWithBKChange>();
        component.SetEnabled(bol, "btn1_unable");
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.MONEY_TREE, true, true, true);
    }

}
