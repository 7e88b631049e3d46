/*
 * ClientItemWithIndex pairs an item with its slot index and bag type. UIBagItem draws one bag slot
 * in one of three states, locked, empty or filled, chosen by SetItemInfo. It passes click,
 * double-click and press to the registered delegates along with Index_, tracks selection, and can
 * add a temporary arrow child sprite.
 */
using UnityEngine;
public class ClientItemWithIndex
{
    public ClientItemWithIndex(ClientItem itemInfo, int index, int bagType)
    {
        this.itemInfo = itemInfo;
        this.index = index;
        this.bagType = bagType;
    }
    public ClientItem itemInfo;
    public int index;
    public int bagType;    
}

public class UIBagItem : MonoBehaviour
{
    public UISprite ItemIcon;
    public UISprite LockIcon;
    public UISprite BK;
    public UISprite SelectedIcon;
    public UISprite FrameIcon;
    public UILabel Count;
    public UISprite BindIcon;
    public UISprite ArrowIcon;  // 使用箭头图标
    public delegate void OnItemDoubleClickDlg(int index);
    public delegate void OnItemClickDlg(int index);
    public delegate void OnItemPressDlg(int index);
    public OnItemDoubleClickDlg OnItemDoubleClick;
    public OnItemClickDlg OnItemClick;
    public OnItemPressDlg OnItemPress;

    public int Index_;
    public bool Selected = false;
    public bool IsLock = true;
    public ClientItem CurItemInfo_ = null;
    public ClientItemWithIndex CurExtItemInfo = null;
    /// <summary>
    /// Created on demand by ShowUseArrow and destroyed by HideUseArrow.
    /// </summary>
    private GameObject _useArrow = null; //使用时，图标上的箭头

    /// <summary>
    /// 显示使用箭头
    /// </summary>
    public void ShowUseArrow()
    {
        // Built once, so repeat calls do nothing; after HideUseArrow the next call builds a new
        // arrow.
        if (null == _useArrow)
        {
            _useArrow = NGUITools.AddChild( gameObject );
            _useArrow.name = "useArrow";
            UISprite sp = _useArrow.AddComponent<UISprite>();
            sp.atlas = UIManager.GetIconAtlas();
            sp.spriteName = "z_xinshoujiantou1";
            sp.depth = 3;
            _useArrow.transform.localPosition = new Vector3( -25,3,0 );
            // The negative x scale mirrors the sprite horizontally.
            _useArrow.transform.localScale = new Vector3( -62,47, 1 );
        }
    }
    /// <summary>
    /// 隐藏使用箭头
    /// </summary>
    public void HideUseArrow()
    {
        if (null != _useArrow)
        {
            NGUITools.Destroy(_useArrow);
            _useArrow = null;
        }
    }

    public int GetItemIndex()
    {
        return Index_;
    }

    public void RegisterOnDoubleClick(OnItemDoubleClickDlg func)
    {
        // Handlers add up; registering the same method twice calls it twice.
        OnItemDoubleClick += func;
    }

    void OnDoubleClick()
    {
        if (OnItemDoubleClick != null)
        {
            OnItemDoubleClick(Index_);
        }
    }

    public void RegisterOnClick(OnItemClickDlg func)
    {
        OnItemClick += func;
    }

    public void OnClick()
    {
        if (OnItemClick != null)
        {
            OnItemClick(Index_);
        }
    }

    public void RegisterOnPress(OnItemPressDlg func)
    {
        OnItemPress += func;
    }

    public void OnPress()
    {
        if (OnItemPress != null)
        {
            OnItemPress(Index_);
        }
    }

    public void Select()
    {
        // Locked slots never select. An empty slot sets Selected but gets no highlight, because
        // that needs an item.
        if (IsLock == true)
        {
            return;
        }
        if (SelectedIcon.enabled == false && CurItemInfo_ != null)
        {
            SelectedIcon.enabled = true;
        }
        Selected = true;
    }

    public void UnSelect()
    {
        if (SelectedIcon.enabled == true)
        {
            SelectedIcon.enabled = false;
        }
        Selected = false;
    }

    public ClientItem GetCurItemInfo()
    {
        return CurItemInfo_;
    }
    /// <summary>
    /// Only equipment items get the equipped token in the count label.
    /// </summary>
    public void SetShowEquiped()
    {
        if (CurItemInfo_ == null)
            return;
        if (CurItemInfo_.reference.IK1 != (int)IK1.Equipment)
            return;
        Count.text = ErrorCodes.GetText(ErrorCodes.EQUIP_TOKEN_EQUIP);
    }
    /// <summary>
    /// Sets the state in order: locked first, then empty when itemInfo is null, else filled. Locked
    /// and empty swap the background sprite between "030" and "001" in opposite directions.
    /// </summary>
    public void SetItemInfo(int index, bool isLock, ClientItem itemInfo)
    {
        // The bind icon is hidden at the start of every state.
        BindIcon.gameObject.SetActive(false); 
        CurItemInfo_ = itemInfo;
        Index_ = index;
        IsLock = isLock;
        if (isLock == true)
        {
            if (LockIcon.enabled == false)
            {
                LockIcon.enabled = true;
            }
            if (BK.spriteName == "001")
            {
                BK.spriteName = "030";
            }
            if (ItemIcon.enabled == true)
            {
                ItemIcon.enabled = false;
            }
            if (FrameIcon.enabled == true)
            {
                FrameIcon.enabled = false;
            }
            Count.text = string.Empty;
            UnSelect();
            // A QualityIconEffect must be on the same object; quality 0 clears its effect.
            QualityIconEffect eff = GetComponent<QualityIconEffect>();
            eff.SetQuality(0); ;
            return;
        }

        if (itemInfo == null)
        {
            if (ItemIcon.enabled == true)
            {
                ItemIcon.enabled = false;
            }
            Count.text = string.Empty;
            if (LockIcon.enabled == true)
            {
                LockIcon.enabled = false;
            }
            if (FrameIcon.enabled == true)
            {
                FrameIcon.enabled = false;
            }
            if (BK.spriteName == "030")
            {
                BK.spriteName = "001";
            }
            UnSelect();
            QualityIconEffect eff = GetComponent<QualityIconEffect>();
            eff.SetQuality(0); ;
            return;
        }

        // unselect is false, so refreshing a filled slot keeps its current selection.
        SetItemInfo(itemInfo.reference, itemInfo.count, itemInfo.quality, itemInfo.ItemCanUse(),false);

        if (null != BindIcon)
        {
            LOG.Trace( "bag bind=" + itemInfo.IsBinded( ) );
            BindIcon.gameObject.SetActive( false );
        }

        
    }

    public void SetItemInfo(ItemReference itemRef, int count, short quality = (int)Quality.QUALITY_NORMAL, bool canUse = true,bool unselect=true)
    {
        // A null reference returns early and leaves the previous visuals in place.
        if (itemRef == null)
        {
            return;
        }
        if (LockIcon.enabled == true)
        {
            LockIcon.enabled = false;
        }
        if (BK.spriteName == "030")
        {
            BK.spriteName = "001";
        }
        if (ItemIcon.enabled == false)
        {
            ItemIcon.enabled = true;
        }
        if (FrameIcon.enabled == false)
        {
            FrameIcon.enabled = true;
        }
        if (unselect)
        {
            UnSelect();
        }
        Count.text = string.Empty;
        // Non-equipment always uses the reference's quality, while equipment uses the quality
        // passed in. Any value below QUALITY_NORMAL is raised to it before colouring.
        if (itemRef.IK1 != (int)IK1.Equipment)
        {
            quality = itemRef.Quality;
        }
        ItemIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
        ItemIcon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
        if (quality < (int)Quality.QUALITY_NORMAL)
        {
            quality = (int)Quality.QUALITY_NORMAL;
        }
        FrameIcon.color = ItemReference.GetColorByQuality(quality);
        SelectedIcon.color = ItemReference.GetColorByQuality(quality);
        QualityIconEffect eff = GetComponent<QualityIconEffect>();
        if (itemRef.IK1 != (int)IK1.Equipment)
        {
            eff.SetQuality(0);
        }
        else
        {
            eff.SetQuality(quality);
        }
        if (itemRef.IK1 != (int)IK1.Equipment)
        {
            // Stack counts appear only for non-equipment above 1: a stack of 1 stays blank and a
            // stack of 5 shows "5".
            if (count > 1)
            {
                Count.text = count.ToString();
            }
        }
        
    }  
    /// <summary>
    /// Stores the wrapper first, then draws the slot. For the Equip bag the count label is then
    /// replaced with the equipped token.
    /// </summary>
    public void SetItemInfoExt(int index, bool isLock, ClientItemWithIndex extItemInfo)
    {
        CurExtItemInfo = extItemInfo;
        if (null == extItemInfo)
            SetItemInfo(index, isLock, null);
        else
            SetItemInfo(index, isLock, extItemInfo.itemInfo);

        if (CurExtItemInfo != null)
        {
            if (CurExtItemInfo.bagType == (int)BagType.Equip)
            {
                SetShowEquiped();
            }
        }
    }
    /// <summary>
    /// 显示购买等级文字
    /// </summary>
    public void SetLockItemBuyTip(string text)
    {
        // Only locked slots show the text. Call it after SetItemInfo, because SetItemInfo clears
        // Count.
        if (!IsLock)
        {
            return;
        }
        Count.text = text;
    }
}
