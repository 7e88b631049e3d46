/*
 * Result window for several dungeon activity types. Initialize registers OnDetailEliteResult as
 * the opener for five activity types. That method opens the window through WindowControl, fills
 * the exp, money and rewards from ActivityData, and picks a button layout by activity type. The
 * three buttons only raise events. Each layout adds its handlers when the window opens, and
 * OnDisable clears them.
 */
using UnityEngine;
using System;

public class EliteDumplicateResult : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Local x positions for the exp and money rows. When there is no exp, the money row takes the
    /// exp positions.
    /// </summary>
    private const float EXP_PROMPT_START_X = -173.5f;
    private const float EXP_START_X = -86.8f;
    private const float MONEY_PROPMT_START_X = 23.5f;
    private const float MONEY_START_X = 120.2f;

    private static EliteDumplicateResult instance_;

    public DungeonGoodsItem ItemOne;
    public DungeonGoodsItem ItemTwo;
    public DungeonGoodsItem ItemThree;
    public DungeonGoodsItem ItemFour;

    public GameObject SpriteSucces;
    public GameObject SpriteFail;

    public GameObject BtnLeft;
    public GameObject BtnMid;
    public GameObject BtnRight;
    public UILabel BtnLabelLeft;
    public UILabel BtnLabelMid;
    public UILabel BtnLabelRight;

    public UILabel LabelExp;
    public UILabel LabelMoney;

    public GameObject ExpPrompt;
    public GameObject MoneyPrompt;
    public GameObject MoneyBackGround;

    public event Action<EliteDumplicateResult> OnBtnLeftClick;
    public event Action<EliteDumplicateResult> OnBtnMiddleClick;
    public event Action<EliteDumplicateResult> OnBtnRightClick;

    public static EliteDumplicateResult Instance
    {
        get { return instance_; }
    }

    public int GetDefineID()
    {
        return 0;
    }

    /// <summary>
    /// Riding and WorldBoss get their own layouts. DailyPve, Promotion and HighPve use the common
    /// layout through the default case.
    /// </summary>
    public static void Initialize()
    {
        World.DungeonResultUIOpener.RegisterOpener((int)ActivityDefine.ActTypeEnum.ActType_Riding, OnDetailEliteResult);

        World.DungeonResultUIOpener.RegisterOpener((int)ActivityDefine.ActTypeEnum.ActType_DailyPve, OnDetailEliteResult);
        World.DungeonResultUIOpener.RegisterOpener((int)ActivityDefine.ActTypeEnum.ActType_Promotion, OnDetailEliteResult);
        World.DungeonResultUIOpener.RegisterOpener((int)ActivityDefine.ActTypeEnum.ActType_WorldBoss, OnDetailEliteResult);

        World.DungeonResultUIOpener.RegisterOpener((int)ActivityDefine.ActTypeEnum.ActType_HighPve, OnDetailEliteResult);
    }

    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    /// <summary>
    /// The layouts add handlers with +=. Clearing them here means that reopening the window does
    /// not stack a second close or rank handler onto the same button.
    /// </summary>
    void OnDisable()
    {
        OnBtnLeftClick = null;
        OnBtnMiddleClick = null;
        OnBtnRightClick = null;
    }

    public static void OnDetailEliteResult(int act_type)
    {
        Debug.Log("OnDetailEliteResult");
        // The window is opened first because instance_ is set in Awake. If no instance exists
        // after opening, nothing is filled in.
        OpenEliteResult();
        if (instance_ == null)
        {
            return;
        }

        instance_.setDisPlay();
        // Both result sprites are hidden so that only the layout chosen below can show one.
        instance_.SpriteSucces.SetActive(false);
        instance_.SpriteFail.SetActive(false);

        switch (act_type)
        {
            case (int)ActivityDefine.ActTypeEnum.ActType_Riding:
                {
                    OnInitRiding(instance_);
                    break;
                }
            case (int)ActivityDefine.ActTypeEnum.ActType_WorldBoss:
                {
                    OnInitWorldBoss(instance_);
                    break;
                }
            default:
                {
                    OnInitCommon(instance_);
                    break;
                }
        }
    }

    /// <summary>
    /// One middle button, which closes the window and leaves the dungeon.
    /// </summary>
    public static void OnInitCommon(EliteDumplicateResult intance)
    {
        instance_.BtnLeft.SetActive(false);
        instance_.BtnRight.SetActive(false);
        instance_.BtnMid.SetActive(true);
        instance_.BtnLabelMid.text = "确 定";
        instance_.OnBtnMiddleClick += OnHandleClose;
    }

    public static void OnInitRiding(EliteDumplicateResult instance_)
    {
        instance_.BtnLeft.SetActive(false);
        instance_.BtnRight.SetActive(false);
        instance_.BtnMid.SetActive(true);
        instance_.BtnLabelMid.text = "确 定";
        instance_.OnBtnMiddleClick += OnHandleClose;
        instance_.SpriteSucces.SetActive(true);
    }

    /// <summary>
    /// Left button requests the rank list, right button closes. mResultType 1 shows the success
    /// sprite, 2 shows the fail sprite, and any other value shows neither.
    /// </summary>
    public static void OnInitWorldBoss(EliteDumplicateResult instance_)
    {
        instance_.BtnLeft.SetActive(true);
        instance_.BtnRight.SetActive(true);
        instance_.BtnMid.SetActive(false);
        instance_.BtnLabelLeft.text = "排 名";
        instance_.BtnLabelRight.text = "确 定";


        //两种表现形式
        if (ActivityData.Instance.mResultType == 1)
            instance_.SpriteSucces.SetActive(true);
        else if (ActivityData.Instance.mResultType == 2)
            instance_.SpriteFail.SetActive(true);

        instance_.OnBtnLeftClick += OnWorldBossQueryRank;
        instance_.OnBtnRightClick += OnHandleClose;
    }

    private static void OpenEliteResult()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ELIT_DUNGEON_RESULT, true, true, true);
    }

    /// <summary>
    /// Hides the window, then tells MainPlayer to leave the dungeon.
    /// </summary>
    public static void OnHandleClose(EliteDumplicateResult instance)
    {
        instance.gameObject.SetActive(false);
        MainPlayer.Instance.ExitDungeon();
    }

    public static void OnWorldBossQueryRank(EliteDumplicateResult instance)
    {
        MainPlayer.Instance.RequestWorldBossRankList();
    }

    /// <summary>
    /// Hides every reward element, then shows only the values above 0. Money moves into the exp
    /// slot when there is no exp. For example, exp 0 and money 500 puts the label at -86.8 and the
    /// prompt at -173.5.
    /// </summary>
    public void setDisPlay()
    {
        LabelExp.gameObject.SetActive(false);
        LabelMoney.gameObject.SetActive(false);
        ExpPrompt.SetActive(false);
        MoneyPrompt.SetActive(false);
        MoneyBackGround.SetActive(false);

        if (ActivityData.Instance.mDungeonExp > 0)
        {
            LabelExp.text = string.Format("{0}", ActivityData.Instance.mDungeonExp);
            LabelExp.gameObject.SetActive(true);
            ExpPrompt.SetActive(true);
        }
        if (ActivityData.Instance.mDungeonMoney > 0)
        {
            Vector3 vectorMoney = LabelMoney.gameObject.transform.localPosition;
            Vector3 vectorMoneyPropmt = MoneyPrompt.transform.localPosition;
            //表现差异
            if (ActivityData.Instance.mDungeonExp > 0)
            {
                vectorMoney.x = MONEY_START_X;
                vectorMoneyPropmt.x = MONEY_PROPMT_START_X;
            }
            else
            {
                vectorMoney.x = EXP_START_X;
                vectorMoneyPropmt.x = EXP_PROMPT_START_X;
            }

            LabelMoney.gameObject.transform.localPosition = vectorMoney;
            MoneyPrompt.transform.localPosition = vectorMoneyPropmt;
            LabelMoney.text = string.Format("{0}", ActivityData.Instance.mDungeonMoney);
            LabelMoney.gameObject.SetActive(true);
            MoneyPrompt.SetActive(true);
            // The money background appears only with the money row, never for exp alone.
            MoneyBackGround.SetActive(true);
        }

        DungeonGoodsItem dungeonGoodsitem;

        // Only four reward slots exist, so awards past index 3 are skipped. Slots beyond the award
        // count are hidden.
        ItemOne.gameObject.SetActive(false);
        ItemTwo.gameObject.SetActive(false);
        ItemThree.gameObject.SetActive(false);
        ItemFour.gameObject.SetActive(false);
        for (int index = 0; index < ActivityData.Instance.mItemAward.Count; index++)
        {
            dungeonGoodsitem = null;

            if (index == 0)
            {
                dungeonGoodsitem = ItemOne;
            }
            else if (index == 1)
            {
                dungeonGoodsitem = ItemTwo;
            }
            else if (index == 2)
            {
                dungeonGoodsitem = ItemThree;
            }
            else if (index == 3)
            {
                dungeonGoodsitem = ItemFour;
            }

            if (dungeonGoodsitem != null)
            {
                dungeonGoodsitem.gameObject.SetActive(true);
                dungeonGoodsitem.setIcon(ActivityData.Instance.mItemAward[index].itemId,
                    ActivityData.Instance.mItemAward[index].itemCount);
            }
        }
    }

    /// <summary>
    /// Each button passes this window to its event and does nothing when no handler is attached.
    /// </summary>
    public void OnButtonLeftClick()
    {
        if (OnBtnLeftClick != null)
        {
            OnBtnLeftClick(this);
        }
    }

    public void OnButtonMiddleClick()
    {
        if (OnBtnMiddleClick != null)
        {
            OnBtnMiddleClick(this);
        }
    }

    public void OnButtonRightClick()
    {
        if (OnBtnRightClick != null)
        {
            OnBtnRightClick(this);
        }
    }

    private void setItemInfo(DungeonGoodsItem itemIcon, int itemID, int count, float posX)
    {
        if (itemIcon == null)
        {
            return;
        }

        Vector3 vec = ItemOne.gameObject.transform.localPosition;
        vec.x = posX;
        itemIcon.gameObject.transform.localPosition = vec;
        itemIcon.setIcon(itemID, count);
    }
}
