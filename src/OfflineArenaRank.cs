/*
 * Shows the offline arena ranking list built from ActivityData when enabled, and opens when the
 * rank-result event fires. Closing destroys the rows, clears the rank data, hides the window and
 * sends the arena info request again, whose result reopens the main arena window.
 */
using UnityEngine;

public class OfflineArenaRank : MonoBehaviour, IUIEntry
{
    public GameObject RankInfoContainer;
    public GameObject RankItemTemplate;

    #region IUIEntry
    public int GetDefineID()
    {
        return 0;
    }
    #endregion IUIEntry



    private static OfflineArenaRank instance_;

    /// <summary>
    /// True while OnClose runs, so the OnDisable raised by SetActive(false) inside it does not
    /// start a second close.
    /// </summary>
    private bool closing_;

    public static OfflineArenaRank Instance
    {
        get { return instance_; }
    }

    public static void Initialize()
    {
        ActivityData.OnOfflineArenaRankResult += new System.Action(OpenOfflineArenaRankView);
    }

    public static void OpenOfflineArenaRankView()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)Window.OfflineArenaRank);
    }
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

	void OnEnable()
	{
        SetDesplayInfo();
	}

    public void OnClose()
    {
        if (closing_)
            return;
        closing_ = true;

        for (int i = RankInfoContainer.transform.GetChildCount() - 1; i >= 0; i--)
            NGUITools.Destroy(RankInfoContainer.transform.GetChild(i).gameObject);

        // The rank data is cleared here, so the next view needs a new rank result to fill it.
        ActivityData.Instance.ClearOfflineArenaRankData();

        this.gameObject.SetActive(false);

        // Its return value is ignored; only the info request it sends matters.
        OfflineArena.OnHandleOfflineArena();

        closing_ = false;
    }

    void OnDisable()
    {
        // Deactivating the window object runs the same close path, so hiding it also returns to
        // the arena; unloading or quitting does not.
        if (!closing_ && !this.gameObject.activeSelf)
            OnClose();
    }

    public void SetDesplayInfo()
    {
        // Old rows are removed first so that reopening does not duplicate entries.
        while (RankInfoContainer.transform.GetChildCount() > 0)
            NGUITools.Destroy(RankInfoContainer.transform.GetChild(0).gameObject);

        for (int i = 0; i < ActivityData.Instance.mOfflineArenaRankData.Count; i++ )
        {
            GameObject itemAdd = NGUITools.AddChild(RankInfoContainer, RankItemTemplate);
            itemAdd.SetActive(true);

            OfflineArenaRankItem itemInfo = itemAdd.GetComponent<OfflineArenaRankItem>();
            if (itemInfo != null)
            {
                itemInfo.setInfo(ActivityData.Instance.mOfflineArenaRankData[i]);
            }
        }

        UIGrid drop_grid = RankInfoContainer.GetComponent<UIGrid>();
        if (drop_grid != null)
        {
            drop_grid.Reposition();
        }


    }

}
