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
/// A skill row or a shortcut key of the skill hot-key window, dragged and dropped on: a drop on one tells the window
/// (its OnDrop with an NDragDropItemInfo) what went where; a drag released over no such item is dropped outside
/// (type None), which clears a key.
/// </summary>
public class NDragDropItem : MonoBehaviour
{
    public NDragDropItemType itemType;
    public int index;

    void OnDrop(GameObject go)
    {
        NDragDropItem from = go != null ? go.GetComponent<NDragDropItem>() : null;
        if (from != null)
            from.Drop(itemType, index);
    }

    void OnPress(bool isPressed)
    {
        UICamera.MouseOrTouch touch = UICamera.currentTouch;
        if (!isPressed && touch != null && touch.dragStarted && (touch.current == null || touch.current.GetComponent<NDragDropItem>() == null))
            Drop(NDragDropItemType.None, 0);
    }

    void Drop(NDragDropItemType dropType, int dropIndex)
    {
        if (SkillHotKeywindow.Instance == null)
            return;
        NDragDropItemInfo info = new NDragDropItemInfo();
        info.drapItemType = itemType;
        info.drapItemIndex = index;
        info.dropItemType = dropType;
        info.dropItemIndex = dropIndex;
        SkillHotKeywindow.Instance.SendMessage("OnDrop", info);
    }
}
