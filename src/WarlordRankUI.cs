/*
 * Shows the warlord ranking list, with a title chosen from the current map's index among the
 * warlord maps. Each time it is enabled, it deletes all existing rows and rebuilds one row per
 * entry in ActivityData.WarlordRanksData. Initialize opens it when the ranking response arrives.
 * Closing deletes the rows and, once the dungeon is finished, opens the award window again.
 */
using UnityEngine;
using static Proto;


public class WarlordRankUI : MonoBehaviour, IUIEntry
{
    public const int MAX_ITEM = 11;
    public GameObject ItemTemplate;
    public GameObject ItemContainer;

    public UISprite TitleSprite;

    public int GetDefineID() { return 0; }

    public static void Initialize()
    {
        ActivityData.OnWarlordRankResponed += OpenUI;
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist( ID.WND_WARLORDRANK, false, true, true);
    }

    public void CloseUI()
    {
        // The loop ends only because each call removes that child from the container, so the child
        // count falls on every pass.
        while (ItemContainer.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(ItemContainer.transform.GetChild(0).gameObject);
        }
        gameObject.SetActive(false);
        // When the dungeon is finished, closing returns to the award window that the rank request
        // came from.
        if (World.IsDungeonFinished)
        {
            WarlordAward.OpenUI((int)ActivityCategory.WARLORDS);
        }
    }

    void OnEnable()
    {
        int index = MiscWarlords.GetIndexByMapId(World.currentMap.ID);
        // Map indices 0, 1 and 2 get their own title sprites. Any other index leaves the title
        // unchanged.
        if (index == 0)
        {
            TitleSprite.spriteName = "T_chu";
        }
        else if(index == 1)
        {
            TitleSprite.spriteName = "T_zhong";
        }
        else if(index == 2)
        {
            TitleSprite.spriteName = "T_gao";
        }
        // Clears old rows first, so repeated openings do not stack duplicate entries.
        while (ItemContainer.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(ItemContainer.transform.GetChild(0).gameObject);
        }

        for (int i = 0; i < ActivityData.Instance.WarlordRanksData.Count; i++)
        {
            var item = NGUITools.AddChild(ItemContainer, ItemTemplate);
            item.SetActive(true);
            var comp = item.GetComponent<WarlordRankListItem>();
            if (comp != null)
            {
                comp.setItemValue(ActivityData.Instance.WarlordRanksData[i]);
            }
            // Rows are stacked downward 35 units apart, so row 3 sits at y = -105.
            item.transform.localPosition = new Vector3(0, -35f * i, 0);
        }
    }
}
