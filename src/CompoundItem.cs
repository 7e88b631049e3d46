/*
 * Drives one slot of a compound grid. SetCompoundItem fills or clears the slot, and the press,
 * click, double-click and drag callbacks update a click state. A delayed coroutine then turns that
 * state into either showing the item's tips or sending it to compounding. The check mark shows
 * selection, which CompoundUI clears on each press.
 */
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;

public class CompoundItem : MonoBehaviour
{
    public UISprite itemBg_;
    public UISprite itemIcon_;
    public UISprite checkMark_;
    public UILabel itemNumber_;
    public ClientItem clientItem_;
    public int BagIndex_;

    private enum ClickType
    {
        None,
        Click,
        Double,
        Drag
    }

    /// <summary>
    /// Last gesture seen; DoClick reads it after its delay, and OperatorType resets it to None.
    /// </summary>
    private ClickType clickType_;

    void Start()
    {

    }

    public int BagIndex
    {
        get { return BagIndex_; }
        set { BagIndex_ = value; }
    }

    void OnDoubleClick()
    {
        clickType_ = ClickType.Double;
    }
    void OnClick()
    {
        clickType_ = ClickType.Click;    
        if (null != clientItem_)
        {
            CompoundUI.SelectItem(this);
        }
    }
    public void SelectIt()
    {
        if (!checkMark_.gameObject.activeInHierarchy)
        {
            checkMark_.gameObject.SetActive(true);
        }
    }
    public void UnSelect()
    {
        if (checkMark_.gameObject.activeInHierarchy)
        {
            checkMark_.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Click shows tips and Double moves the item into compounding; nothing happens for an empty
    /// slot, and the state is reset either way.
    /// </summary>
    private void OperatorType(ClickType type)
    {
        if (null != clientItem_)
        {
            switch (type)
            {
                case ClickType.Click:
                    CompoundUI.ShowItemTips(clientItem_);
                    break;
                case ClickType.Double:
                    CompoundUI.SetItemToCompound(clientItem_);
                    break;
            }
        }
        clickType_ = ClickType.None;
    }
    /// <summary>
    /// A press clears any selection through CompoundUI and marks this slot if it holds an item. On
    /// release, only the None state starts a new delayed click; any other state, including a drag,
    /// resets to None and removes the mark.
    /// </summary>
    void OnPress(bool isDown)
    {
        if(isDown)
        {
            CompoundUI.UnSelectItem();
            if (clientItem_ != null)
            {
                SelectIt();
            }
        }
        else
        {
            if (ClickType.Drag != clickType_ && ClickType.None == clickType_)
            {
                StartCoroutine("DoClick");
                clickType_ = ClickType.Click;
            }
            else
            {
                clickType_ = ClickType.None;
                UnSelect();
            }
        }
    }
    void OnDrag()
    {
        clickType_ = ClickType.Drag;
    }
    /// <summary>
    /// Waits 0.32 s, so a double-click that arrives in that window can change the state to Double
    /// before it is acted on.
    /// </summary>
    private IEnumerator DoClick()
    {
        yield return new WaitForSeconds(0.32f);
        OperatorType(clickType_);
    }
    /// <summary>
    /// A null item clears the slot: colours go back to white, the icon and count are hidden and the
    /// item reference is dropped. Otherwise the background and check mark both take the quality
    /// colour.
    /// </summary>
    public void SetCompoundItem(ClientItem item)
    {
        if (null != item)
        {
            clientItem_ = item;
            itemBg_.color = ItemReference.GetColorByQuality(item.quality);
            checkMark_.color = ItemReference.GetColorByQuality(item.quality);
            if (false == itemIcon_.gameObject.activeInHierarchy)
            {
                itemIcon_.gameObject.SetActive(true);
            }

            if (false == itemNumber_.gameObject.activeInHierarchy)
            {
                itemNumber_.gameObject.SetActive(true);
            }
            itemIcon_.spriteName = item.reference.Icon;
            itemNumber_.text = item.count.ToString();
        }
        else
        {
            itemBg_.color = Color.white;
            checkMark_.color = Color.white;
            if (true == itemIcon_.gameObject.activeInHierarchy)
            {
                itemIcon_.gameObject.SetActive(false);
            }

            if (true == itemNumber_.gameObject.activeInHierarchy)
            {
                itemNumber_.gameObject.SetActive(false);
            }
            if (null != clientItem_)
            {
                clientItem_ = null;
            }
        }
    }
}
