/*
 * Shows the end-of-match result window for battle-field and offline-arena maps, and holds the
 * reward labels used on provender maps. Initialize registers one static handler for three dungeon
 * types. For battle-field and offline-arena maps the handler opens the window and then calls
 * setDisPlay on the instance that Awake stored, so the window must exist and be awake before
 * setDisPlay runs. setDisPlay picks the award row for the player's level and scales each reward by
 * a win, fail or draw percent given in ten-thousandths. It shows only the labels whose scaled
 * value is positive.
 */
using UnityEngine;
using static XYCoroutineEngine;

public class BattleFieldResult : MonoBehaviour, IUIEntry
{
	/// <summary>
	/// Set by Awake and cleared by OnDestroy, so it is null whenever no window object exists.
	/// </summary>
	private static BattleFieldResult instance_;

	public UILabel LabelExp;
	public UILabel LabelMoney;
	public UILabel LabelHonor;
	public GameObject WinObject;
	public GameObject DrawObject;
	public GameObject FailObject;

	public static BattleFieldResult Instance { get { return instance_; } }

	public int GetDefineID()
	{
		return (int)EUIEntryDefine.eBattleFieldResult;
	}

	public static void Initialize()
	{
        // All three dungeon types share one handler, and that handler branches on the current
        // map's ID.
        World.DungeonResultUIOpener.RegisterOpener((int)DungeonType.eBattleFieldCopy, OnDetailEliteResult);
        World.DungeonResultUIOpener.RegisterOpener((int)DungeonType.eOfflineArenaCopy, OnDetailEliteResult);
        World.DungeonResultUIOpener.RegisterOpener((int)DungeonType.eProvenderResultCopy, OnDetailEliteResult);
	}

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	public static void OnDetailEliteResult(int act_type)
	{
		if (MiscDungeon.IsBattleField(World.currentMap.ID) || MiscDungeon.IsOfflineArena(World.currentMap.ID))
		{
			OpenBattleFieldResult();
			// Relies on Instance having been set by the window that was just shown, so this call
			// must come after OpenBattleFieldResult.
			Instance.setDisPlay();
		}
		else if (MiscDungeon.IsProvender(World.currentMap.ID))
		{
            // Provender maps only clear the labels here; SetDisPlayProvender later writes raw
            // values into them with no percent scaling.
            Instance.LabelMoney.text = string.Empty;
            Instance.LabelExp.text = string.Empty;
            Instance.LabelHonor.text = string.Empty;
		}
	}

	private static void OpenBattleFieldResult()
	{
        WindowControl.ShowWindowWithCheckCoExist((int)WindowID.BattleFieldResult);
	}

    public void SetDisPlayProvender(int money, int exp, int honour)
    {
        Debug.Log("BattleFieldResult SetDisPlayProvender()");
        LabelMoney.text = money.ToString();
        LabelExp.text = exp.ToString();
        LabelHonor.text = honour.ToString();
        Debug.Log("BattleFieldResult SetDisPlayProvender()---1");
    }

    public void setDisPlay()
    {
        ArenaAwardConfig awardRef = null;

        if (MiscDungeon.IsBattleField(World.currentMap.ID))
        {
            // Award rows are indexed from zero by level, so a level 1 player reads row 0.
            awardRef = MiscOnlineArenaProxy.config.Awards[MainPlayer.Instance.Level - 1];
        }
        else if (MiscDungeon.IsOfflineArena(World.currentMap.ID))
        {
            awardRef = MiscOfflineArenaProxy.config.Awards[MainPlayer.Instance.Level - 1];
        }

        if (awardRef == null)
            return;

        int exp = awardRef.Exp;
        int honor = awardRef.Honour;
        int money = awardRef.Money;
        WinObject.SetActive(false);
        DrawObject.SetActive(false);
        FailObject.SetActive(false);
        int percent = 0;
        // Any other result type leaves percent at 0, which hides all three reward labels and
        // leaves all three result objects inactive.
        if (ActivityData.Instance.mResultType == (int)eBattleFieldResult.eBattleFieldWin)
        {
            WinObject.SetActive(true);
            if (MiscDungeon.IsBattleField(World.currentMap.ID))
            {
                percent = MiscOnlineArenaProxy.config.WinPercent;
            }
            else if (MiscDungeon.IsOfflineArena(World.currentMap.ID))
            {
                percent = MiscOfflineArenaProxy.config.WinPercent;
            }
        }
        else if (ActivityData.Instance.mResultType == (int)eBattleFieldResult.eBattleFieldFail)
        {
            FailObject.SetActive(true);
            if (MiscDungeon.IsBattleField(World.currentMap.ID))
            {
                percent = MiscOnlineArenaProxy.config.FailPercent;
            }
            else if (MiscDungeon.IsOfflineArena(World.currentMap.ID))
            {
                percent = MiscOfflineArenaProxy.config.FailPercent;
            }
        }
        else if (ActivityData.Instance.mResultType == (int)eBattleFieldResult.eBattleFieldDraw)
        {
            DrawObject.SetActive(true);
            // Only battle-field maps set a draw percent, so a draw on an offline-arena map keeps
            // percent at 0.
            if (MiscDungeon.IsBattleField(World.currentMap.ID))
            {
                percent = MiscOnlineArenaProxy.config.DrawPercent;
            }
        }

        LabelExp.gameObject.SetActive(false);
        // percent is in ten-thousandths and uses integer division. For example, exp 500 at percent
        // 8000 gives 500*8000/10000 = 400. A result of 0 leaves the label hidden.
        if (((exp * percent) / 10000) > 0)
        {
            LabelExp.text = string.Format("{0}", ((exp * percent) / 10000));
            LabelExp.gameObject.SetActive(true);
        }

        LabelHonor.gameObject.SetActive(false);
        if (((honor * percent) / 10000) > 0)
        {
            LabelHonor.text = string.Format("{0}", ((honor * percent) / 10000));
            LabelHonor.gameObject.SetActive(true);
        }
        LabelMoney.gameObject.SetActive(false);
        if (((money * percent) / 10000) > 0)
        {
            LabelMoney.text = string.Format("{0}", ((money * percent) / 10000));
            LabelMoney.gameObject.SetActive(true);
        }
    }
}
