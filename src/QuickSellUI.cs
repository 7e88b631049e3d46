using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quick-sell panel of the bag: bag items double-clicked while it is open are listed in its
/// cells; selling sends their bag indexes and empties the list.
/// </summary>
internal class QuickSellUI : MonoBehaviour
{
    public UIQuickSellItem[] Items;

    public void AddItem(int bagIndex, ClientItem item)
    {
        if (Items == null || item == null)
            return;
        for (int i = 0; i < Items.Length; i++)
        {
            if (Items[i] == null || Items[i].GetIndexInBag() != -1)
                continue;
            Items[i].SetIndexInBag(bagIndex);
            Items[i].SetItemInfo(i, false, item);
            return;
        }
    }

    public void RefreshItems()
    {
        if (Items == null)
            return;
        for (int i = 0; i < Items.Length; i++)
        {
            if (Items[i] == null)
                continue;
            Items[i].SetIndexInBag(-1);
            Items[i].SetItemInfo(i, false, null);
        }
    }

    /// <summary>The sell button.</summary>
    void OnSell()
    {
        List<int> indexes = new List<int>();
        if (Items != null)
            foreach (UIQuickSellItem cell in Items)
                if (cell != null && cell.GetIndexInBag() != -1)
                    indexes.Add(cell.GetIndexInBag());
        if (indexes.Count > 0 && MainPlayer.Instance != null)
            MainPlayer.Instance.BagQuickSellItems(indexes.ToArray());
        RefreshItems();
    }
}
