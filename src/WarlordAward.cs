/*
 * Shows the result of a warlord battle. It shows both sides' scores with the player's camp marked,
 * a result line and fading result sprite, the base reward, and, when the player has a rank, the
 * rank reward. Initialize registers OpenUI as the result opener for the warlord activity.
 * Confirming closes the window and leaves the dungeon, and the rank button asks the server for the
 * ranking.
 */
using UnityEngine;
using static Proto;


public class WarlordAward : MonoBehaviour,IUIEntry
{
    public UISprite DongZhuoIcon;
    public UISprite ZhuHouIcon;
    public UILabel DongZhuoScoreLabel;
    public UILabel ZhuHouScoreLabel;
    public UILabel MyScoreInfoLabel;

    public UILabel ExpLabel;
    public UILabel MoneyLabel;
    public UILabel HonorLabel;

    public UILabel RankAwardPromptLabel;
    public GameObject RankAwardObject;

    public UILabel RankExpLabel;
    public UILabel RankMoneyLabel;
    public UILabel RankHonorLabel;
    public UISprite SprResult;

    public int GetDefineID() { return 0; }

    public static void Initialize()
    {
        World.DungeonResultUIOpener.RegisterOpener((int)ActivityCategory.WARLORDS, OpenUI);
    }

    /// <summary>
    /// The activity type argument is not used for the window choice. This always opens the warlord
    /// award window.
    /// </summary>
    public static void OpenUI(int act_type)
    {
        WindowControl.ShowWindowWithCheckCoExist(ID.WND_WARLORDAWARD, true, true, true);
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        Color color;
        // The player's own camp icon is dimmed to half alpha and the other one set back to full
        // alpha, as the window is kept between battles; any camp other than 1 is treated as camp 0.
        if (ActivityData.Instance.WarlordCamp == 1)
        {
            color = ZhuHouIcon.color;
            color.a = 0.5f;
            ZhuHouIcon.color = color;
            color = DongZhuoIcon.color;
            color.a = 1f;
            DongZhuoIcon.color = color;
        }
        else
        {
            color = DongZhuoIcon.color;
            color.a = 0.5f;
            DongZhuoIcon.color = color;
            color = ZhuHouIcon.color;
            color.a = 1f;
            ZhuHouIcon.color = color;
        }

        DongZhuoScoreLabel.text = ActivityData.Instance.ScroeOfDongZhuo.ToString();
        ZhuHouScoreLabel.text = ActivityData.Instance.ScoreOfZhuHou.ToString();
        // The result text is chosen by offset from WARLORD_RESULT_WIN_PROMPT: result type 1 reads
        // that code itself, type 2 the next one, type 3 the one after.
        MyScoreInfoLabel.text = ErrorCodes.GetText(ErrorCodes.WARLORD_RESULT_WIN_PROMPT + ActivityData.Instance.mResultType - 1);

        int m, e, h;
        // The base reward depends on the current map and the result type. The out values are
        // reused below for the rank reward.
        MiscWarlords.GetAward(World.currentMap.ID, ActivityData.Instance.mResultType, out m, out e, out h);

        ExpLabel.text = "+" + (e).ToString();
        MoneyLabel.text = "+" + (m).ToString();
        HonorLabel.text = "+" + (h).ToString();

        // Rank 0 means the player is not ranked, so a prompt is shown and the rank reward block is
        // hidden.
        if(ActivityData.Instance.WarlordRank == 0)
        {
            RankAwardPromptLabel.text = ErrorCodes.GetText(ErrorCodes.WARLORD_AWARD_NO_RANK_PROMPT);
            RankAwardObject.SetActive(false);
        }
        else
        {
            RankAwardPromptLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.WARLORD_AWARD_RANK_PROMPT), ActivityData.Instance.WarlordRank);
            RankAwardObject.SetActive(true);
            MiscWarlords.GetRankAward(World.currentMap.ID, ActivityData.Instance.WarlordRank, out m, out e, out h);
            RankExpLabel.text = "+" + (e).ToString();
            RankMoneyLabel.text = "+" + (m).ToString();
            RankHonorLabel.text = "+" + (h).ToString();
        }
        // Alpha is set to zero before choosing the sprite, so that the tween fades it in from
        // nothing on every opening.
        color = SprResult.color;
        color.a = 0f;
        SprResult.color = color;
        // Type 1 and type 2 have their own sprites, and any other value uses the third.
        if (ActivityData.Instance.mResultType == 1)
        {
            SprResult.spriteName = "zhanchang_shengli";
        }
        else if (ActivityData.Instance.mResultType == 2)
        {
            SprResult.spriteName = "zhanchang_shibai";
        }
        else
        {
            SprResult.spriteName = "zhanchang_pingjv";
        }
        // Fades the result sprite up to full alpha over two seconds.
        TweenAlpha.Begin(SprResult.gameObject, 2, 1);
    }

    public void OnHandleRank()
    {
        MainPlayer.Instance.RequestWarlordRank();
    }

    public void OnHandleConfirm()
    {
        // The window is closed before leaving the dungeon.
        CloseUI();
        MainPlayer.Instance.ExitDungeon();
    }
}
