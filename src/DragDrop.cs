using UnityEngine;

/// <summary>What is dragged or dropped on in the sky-book window.</summary>
public enum DragDropItemType
{
    BagItem,
    EquipItem,
    SealedBook,
}

/// <summary>Drag sources and targets of the skill hot-key window (0: dropped outside).</summary>
public enum NDragDropItemType
{
    None = 0,
    SkillListItem = 1,
    HotkeyItem = 2,
}

/// <summary>The drag and drop ends the skill hot-key window receives in OnDrop.</summary>
public class NDragDropItemInfo
{
    public NDragDropItemType drapItemType;
    public int drapItemIndex;
    public NDragDropItemType dropItemType;
    public int dropItemIndex;
}

/// <summary>
/// An item that can be dragged (NGUI's drag-and-drop example item): it follows the touch while
/// pressed and returns to its place on release; the camera sends OnDrop to the surface under it.
/// </summary>
public class DragDropItem : MonoBehaviour
{
    public DragDropItemType itemType;
    public int index;

    Transform parent_;
    Vector3 pos_;
    bool pressed_;

    void OnDrag(Vector2 delta)
    {
        if (!enabled || !pressed_)
            return;
        transform.localPosition += (Vector3)delta;
    }

    public void OnPress(bool isPressed)
    {
        if (!enabled)
            return;
        if (isPressed)
        {
            parent_ = transform.parent;
            pos_ = transform.localPosition;
            pressed_ = true;
        }
        else if (pressed_)
        {
            pressed_ = false;
            transform.parent = parent_;
            transform.localPosition = pos_;
        }
    }
}

/// <summary>
/// A drag end of the skill hot-key window (a skill of the list or a hot-key slot): when another one is dropped on
/// it (NGUI's UICamera sends OnDrop with the dragged object), the window gets both ends in OnDrop.
/// </summary>
public class NDragDropItem : MonoBehaviour
{
    public NDragDropItemType itemType;
    public int index;

    void OnDrop(GameObject go)
    {
        NDragDropItem drag = go != null ? go.GetComponent<NDragDropItem>() : null;
        if (drag == null || SkillHotKeywindow.Instance == null)
            return;
        NDragDropItemInfo info = new NDragDropItemInfo();
        info.drapItemType = drag.itemType;
        info.drapItemIndex = drag.index;
        info.dropItemType = itemType;
        info.dropItemIndex = index;
        SkillHotKeywindow.Instance.SendMessage("OnDrop", info);
    }
}
