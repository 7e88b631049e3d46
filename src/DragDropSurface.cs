/*
 * Turns an NGUI drop onto this surface into a drag-drop request for the sealed-book UI.
 */
using UnityEngine;

public class DragDropSurface : MonoBehaviour
{
    public bool rotatePlacedObject = false;
    public DragDropItemType itemType;
    public int index;
    
    void OnDrop(GameObject go)
    {
        // Ignored unless the dropped object carries a DragDropItem and SealedBookUI is open. The
        // shared DragDropItemInfo instance is overwritten on each drop, so it only holds the
        // latest drag.
        DragDropItem item = go.GetComponent<DragDropItem>();
        if(null != item && null != SealedBookUI.instance)
        {
            DragDropItemInfo info = DragDropItemInfo.GetInstance();
            info.drapItemType = item.itemType;
            info.drapItemIndex = item.index;
            info.dropItemType = itemType;
            info.dropItemIndex = index;
            SealedBookUI.instance.OnDrop(info);
        }
    }
}
