/*
 * Shows one sky-book slot, in either the bag or the equip row, and feeds the shared drag state and
 * the tip window. The owning panel calls SetInfo with the slot's current book, and sets isLock and
 * SetOpenLevel on equip slots. A click hands the stored book to SealedTip. A drag writes this
 * slot's type and gridIndex into the shared DragDropItemInfo. The stored book also serves as the
 * empty flag that HasSkyBook and index read.
 */
using UnityEngine;

public class SealedBookItem : MonoBehaviour
{
    /// <summary>
    /// Position of this slot within its panel list. The drop handler uses the value written into
    /// DragDropItemInfo as an index into the bag or equip list, so it must match that position.
    /// </summary>
    public int gridIndex;
    public UISprite frameIcon;
    public UISprite icon;
    public UISprite lockIcon;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel openLevelLabel;
    public DragDropItemType itemType;
    public EnchanceItemEffect itemEffect;

    private ClientSkyBookWithIndex _skyBookWith;
    private bool _isLock;
    private void Start()
    {
    }

    void OnDisable()
    {
        // Clearing the book makes HasSkyBook false and makes the next SetInfo treat any book as
        // new, so the icon is reloaded.
        _skyBookWith.skybook = null;
    }

    
    void OnItemClick()
    {
        // itemType is set before SetInfo and Show because Show reads it to pick the equip or
        // unequip button text.
        SealedTip.instance.itemType = itemType;
        SealedTip.instance.SetInfo(_skyBookWith);
        SealedTip.instance.Show(transform.position);
    }

    void OnPreDrag()
    {
        // Both labels stay hidden during the drag and are restored in OnAfterDrag; the null check
        // lets slots without labels still be dragged.
        if (null != nameLabel && null != levelLabel)
        {
            nameLabel.gameObject.SetActive(false);
            levelLabel.gameObject.SetActive(false);
        }

        DragDropItemInfo info = DragDropItemInfo.GetInstance();
        info.drapItemType = itemType;
        info.drapItemIndex = gridIndex;

        Debug.Log("SealedBookItem OnPreDrag() gridIndex=" + gridIndex);
    }

    void OnAfterDrag()
    {
        if (null != nameLabel && null != levelLabel)
        {
            nameLabel.gameObject.SetActive(true);
            levelLabel.gameObject.SetActive(true);
        }
    }

    public void SetInfo(ClientSkyBookWithIndex skyBookWith)
    {
        if (null != skyBookWith.skybook)
        {
            // Icon, frame colour and drag enabling are rebuilt only when the slot was empty or now
            // holds a different Ref; a level change on the same book refreshes just the labels
            // below.
            if (null == _skyBookWith.skybook || _skyBookWith.skybook.Ref != skyBookWith.skybook.Ref)
            {
                ClientSkyBook skyBook = skyBookWith.skybook;
                icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(skyBook.Prop.IconPath));
                icon.spriteName = UIManager.GetUISprintname(skyBook.Prop.IconPath);
                icon.gameObject.SetActive(true);

                frameIcon.color = ItemReference.GetColorByQuality(skyBook.Prop.Quality);
                frameIcon.gameObject.SetActive(true);

                // Quality 0 books cannot be dragged, and the panel's OnDrop also ignores them.
                if (skyBookWith.skybook.Prop.Quality == 0)
                {
                    GetComponent<DragDropItem>().enabled = false;
                }
                else
                {
                    GetComponent<DragDropItem>().enabled = true;
                }
            }

            nameLabel.text = skyBookWith.skybook.Prop.Name;
            levelLabel.text = "Lv" + skyBookWith.skybook.level;

            nameLabel.gameObject.SetActive(true);
            levelLabel.gameObject.SetActive(true);
        }
        else
        {
            frameIcon.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            nameLabel.gameObject.SetActive(false);
            levelLabel.gameObject.SetActive(false);
            GetComponent<DragDropItem>().enabled = false;
        }
        // Stored last so that the comparison above still sees the previous book.
        _skyBookWith = skyBookWith;
    }

    //不改变状态
    public void SetInfoTip(ClientSkyBookWithIndex skyBookWith)
    {
        if (null != skyBookWith.skybook)
        {
            ClientSkyBook skyBook = skyBookWith.skybook;
            icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(skyBook.Prop.IconPath));
            icon.spriteName = UIManager.GetUISprintname(skyBook.Prop.IconPath);
            icon.gameObject.SetActive(true);

            frameIcon.color = ItemReference.GetColorByQuality(skyBook.Prop.Quality);
            frameIcon.gameObject.SetActive(true);

            // Unlike SetInfo, this neither stores the book nor touches the labels, and it always
            // leaves dragging off, so the copy shown inside the tip stays static.
            GetComponent<DragDropItem>().enabled = false;
        }
    }

    public bool isLock
    {
        get
        {
            return _isLock;
        }
        set
        {
            // lockIcon is optional, but openLevelLabel and frameIcon must be assigned; a locked
            // slot shows the open level in place of the frame.
            _isLock = value;
            if (null != lockIcon)
            {
                lockIcon.gameObject.SetActive(_isLock);
            }
            openLevelLabel.gameObject.SetActive(_isLock);
            frameIcon.gameObject.SetActive(!_isLock);
        }
    }

    public void SetOpenLevel(int level)
    {
        openLevelLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOX_OPEN_LEVEL), level);
    }

    public bool HasSkyBook()
    {
        return null != _skyBookWith.skybook;
    }

    public ClientSkyBookWithIndex clientSkyBookWithIndex
    { 
        get
        {
            return _skyBookWith;
        }
    }

    public int index
    {
        get
        {
            // An empty slot reports -1, so callers that need a target position for an empty slot
            // use gridIndex instead.
            if (_skyBookWith.skybook == null)
                return -1;
            else
                return _skyBookWith.index;
        }
    }
}
