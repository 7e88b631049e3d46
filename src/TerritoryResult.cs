/*
 * Shows the territory battle result window and fills its four award rows: dungeon, rank, occupying
 * group and group leader. Initialize registers OpenTerritoryResult under dungeon-result type 33,
 * and that opener shows the GROUP_TERRITORY_RESULT window. Awake then stores the live instance and
 * calls setDisPlay once, reading from MiscGroupTerritoryPorxy and ActivityData. Instance is
 * non-null only between Awake and OnDestroy.
 */
using UnityEngine;

public class TerritoryResult : MonoBehaviour, IUIEntry
{
    private static TerritoryResult instance_ = null;
    public TerritoryResultItem DungeonAward;
    public TerritoryResultItem RankAward;
    public TerritoryResultItem GroupAward;
    public TerritoryResultItem GroupLeaderAward;

    public static TerritoryResult Instance
    {
        get
        {
            return TerritoryResult.instance_;
        }
    }

    #region IUIEntry 成员

    public int GetDefineID()
    {
        return 0;
    }

    #endregion

    public static void Initialize()
    {
        // Until this runs, a result of type 33 has no registered opener.
        World.DungeonResultUIOpener.RegisterOpener(33, OpenTerritoryResult);
    }

    private static void OpenTerritoryResult(int type)
    {
        bool bResult = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.GROUP_TERRITORY_RESULT, true, true, true);
    }

    void Awake()
    {
        TerritoryResult.instance_ = this;
        // Unity runs Awake once per object, so the rows show the ActivityData values read when the
        // window was created.
        setDisPlay();
    }

    void OnDestroy()
    {
        TerritoryResult.instance_ = null;
    }

    public void OnHandleConfirm()
    {
        gameObject.SetActive(false);
        MainPlayer.Instance.ExitDungeon();
    }

    public void setDisPlay()
    {
        int money, exp, goldmoney;
        ItemsConfig[] itemarr;
        // Rank 0 fetches the base dungeon award that every participant sees, whatever their real
        // rank.
        MiscGroupTerritoryPorxy.GetAwardByRank(0, MainPlayer.Instance.Level, out money, out exp, out goldmoney, out itemarr);
        DungeonAward.SetAwardInfo(null, money, exp, itemarr);

        // A rank of 0 means no rank. Calling SetAwardInfo with only text leaves money and exp at 0
        // and items null, which hides the award block and shows just the message.
        if (ActivityData.Instance.TerritoryRank == 0)
        {
            RankAward.SetAwardInfo(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_RESULT_NO_RANK));
        }
        else
        {
            MiscGroupTerritoryPorxy.GetAwardByRank(ActivityData.Instance.TerritoryRank, MainPlayer.Instance.Level, out money, out exp, out goldmoney, out itemarr);
            RankAward.SetAwardInfo(null, money, exp, itemarr);
        }

        // Always uses the first config entry; an empty GroupMemberAward array throws
        // IndexOutOfRangeException here.
        GroupTerritoryPerDayAwardConfig config = MiscGroupTerritoryPorxy.config.GroupMemberAward[0];
        string prompt = null;
        if (!string.IsNullOrEmpty(ActivityData.Instance.OccupyGroupName))
        {
            // For example, a group named Alpha gives the prompt "(Alpha)". With no occupying group
            // the prompt stays null and the label is hidden.
            prompt = "(" + ActivityData.Instance.OccupyGroupName + ")";
        }
        GroupAward.SetAwardInfo(prompt, config.Money, config.Exp, config.Items);

        prompt = null;
        // The leader prompt needs both names. If either is missing the label is hidden, but the
        // leader award is still shown.
        if (!string.IsNullOrEmpty(ActivityData.Instance.OccupyGroupName) && !string.IsNullOrEmpty(ActivityData.Instance.OccupyGroupLeaderName))
        {
            prompt = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_RESULT_LEADER), ActivityData.Instance.OccupyGroupName, ActivityData.Instance.OccupyGroupLeaderName);
        }
        config = MiscGroupTerritoryPorxy.config.GroupLeaderAward[0];
        GroupLeaderAward.SetAwardInfo(prompt, config.Money, config.Exp, config.Items);
    }
}
