/*
 * Builds and shows the confirmation dialog for three sky-book actions: normal swallow of one
 * dragged book by another, auto-swallow of all books, and selling one book. Show records the
 * dialog type in _dialogType, fills desValueLabel and either activates the dialog or, for a normal
 * swallow that needs no confirmation, goes straight to OnSure. OnSure dispatches on the same
 * _dialogType to SealedBookUI or MainPlayer and then hides the dialog. The caller must set
 * dragDropItemInfo before a normal swallow, and skyBookWith and itemType before a sell.
 */
using UnityEngine;

public class DialogBoxSkyBook : MonoBehaviour
{
    //弹框的类型
	public const int SWALLOW_NORMAL = 0;
    public const int SWALLOW_AUTO = 1;
    public const int SELL = 2;
    /// <summary>
    /// Set by Show and read again by OnSure, so a confirmation always performs the action that the
    /// last Show call prepared.
    /// </summary>
    private int _dialogType;
    public UILabel desValueLabel;
    public DragDropItemInfo dragDropItemInfo; //拖放物件 面板等信息
    public DragDropItemType itemType;   //仓库还是身上的装备
    public ClientSkyBookWithIndex skyBookWith; //出售兽筋时用到

    #region Monobehaviour

    void Start()
    {
    }

    
    /// <summary>
    /// Clears the drag info and the sell book whenever the dialog hides, so a later Show cannot act
    /// on stale references.
    /// </summary>
    void OnDisable()
    {
        dragDropItemInfo = null;
        skyBookWith.skybook = null;
    }

    #endregion

    /// <summary>
    /// 显示弹出框
    /// </summary>
    public void Show(int swallowType = SWALLOW_NORMAL)
    {
        // Stays false unless the book being consumed is above white quality; when it stays false
        // no dialog is shown and the swallow runs at once.
        bool needConfirm = false;
        _dialogType = swallowType;
        if (_dialogType == SWALLOW_NORMAL)
        {
            SealedBookItem sourceDragItem = null;
            SealedBookItem sourceDropItem = null;
            // Resolves the drag and drop slots into their items; if either one is null the normal
            // swallow does nothing at all.
            SealedBookUI.instance.DragDropItem(this.dragDropItemInfo, out sourceDragItem, out sourceDropItem);
            if (null != sourceDragItem && null != sourceDropItem)
            {
                ClientSkyBookWithIndex drapSkybookWithIndex = sourceDragItem.clientSkyBookWithIndex;
                ClientSkyBookWithIndex dropSkybookWithIndex = sourceDropItem.clientSkyBookWithIndex;
                
                string colorDrapSkyBook = ItemReference.GetColorStrByQulity(drapSkybookWithIndex.skybook.Prop.Quality);
                string colorDropSkyBook = ItemReference.GetColorStrByQulity(dropSkybookWithIndex.skybook.Prop.Quality);
            
                //描述数据
                string str = string.Empty;
                string sourceBookName = string.Empty;
                string targetBookName = string.Empty;
                int expOut = 0;
                ClientSkyBook targetBook = null;  //要被吞噬的兽筋 也是要显示最大等级的兽筋
                
                //向高品级吞噬
                //白色兽筋不能被吞噬
                if (dropSkybookWithIndex.skybook.Prop.Quality == (int)SkyBookQuality.SB_WHITE)
                {
                    // A white book on the drop side is refused outright, before any comparison of
                    // qualities.
                    GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_WHITE_NOT_SWALLOW));
                    return;
                }
            
                // The higher-quality book always absorbs the other. sourceBookName and targetBook
                // refer to the absorber, targetBookName to the consumed book, and expOut is the
                // consumed book's exp output. For example, a dragged quality-3 book on a quality-2
                // book absorbs it and shows the quality-2 book's GetExpOut.
                if (drapSkybookWithIndex.skybook.Prop.Quality > dropSkybookWithIndex.skybook.Prop.Quality)
                {
                    sourceBookName = colorDrapSkyBook + drapSkybookWithIndex.skybook.Prop.Name + "Lv" + drapSkybookWithIndex.skybook.level;
                    targetBookName = colorDropSkyBook + dropSkybookWithIndex.skybook.Prop.Name + "Lv" + dropSkybookWithIndex.skybook.level;
                    expOut = dropSkybookWithIndex.skybook.GetExpOut();
                    targetBook = drapSkybookWithIndex.skybook;
                    needConfirm = dropSkybookWithIndex.skybook.Prop.Quality > (int)SkyBookQuality.SB_WHITE;
                }
                //向低品级吞噬
                else if (drapSkybookWithIndex.skybook.Prop.Quality < dropSkybookWithIndex.skybook.Prop.Quality)
                {
                    // Dragged book is lower, so the drop-side book absorbs it and the dragged
                    // book's exp is given out.
                    sourceBookName = colorDropSkyBook + dropSkybookWithIndex.skybook.Prop.Name + "Lv" + dropSkybookWithIndex.skybook.level;
                    targetBookName = colorDrapSkyBook + drapSkybookWithIndex.skybook.Prop.Name + "Lv" + drapSkybookWithIndex.skybook.level;
                    expOut = drapSkybookWithIndex.skybook.GetExpOut();
                    targetBook = dropSkybookWithIndex.skybook;
                    needConfirm = drapSkybookWithIndex.skybook.Prop.Quality > (int)SkyBookQuality.SB_WHITE;
                }
                //品级相同 向左边吞噬
                else
                {
                    // On equal quality the drop-side book is the absorber, so this case is the
                    // same as the lower-to-higher case.
                    sourceBookName = colorDropSkyBook + dropSkybookWithIndex.skybook.Prop.Name + "Lv" + dropSkybookWithIndex.skybook.level;
                    targetBookName = colorDrapSkyBook + drapSkybookWithIndex.skybook.Prop.Name + "Lv" + drapSkybookWithIndex.skybook.level;
                    expOut = drapSkybookWithIndex.skybook.GetExpOut();
                    targetBook = dropSkybookWithIndex.skybook;
                    needConfirm = drapSkybookWithIndex.skybook.Prop.Quality > (int)SkyBookQuality.SB_WHITE;
                }

                // An absorber already at or above its MaxLevel cannot gain exp, so the swallow
                // stops here with a prompt.
                if (null != targetBook)
                    if (targetBook.level >= targetBook.Prop.MaxLevel)
                    {
                        GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_NOT_EAT));
                        return;
                    }

                //把被吞噬的兽筋和可以吞噬的兽筋品级数据缓存到客户端
                MainPlayer.Instance.eatBook = targetBook;
                // Cached on MainPlayer before the dialog opens, so the values are already there
                // whether OnSure runs now or after confirmation.
                MainPlayer.Instance.outExp = expOut;

                //向创建数据
                str = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SWALLOW), sourceBookName, targetBookName, expOut);
                // The format receives the absorber name, the consumed name and expOut as arguments
                // 0, 1 and 2; each name is colour code + name + "Lv" + level.
                desValueLabel.text = str;
                // Shown only when confirmation is needed; otherwise OnSure sends the operation
                // immediately.
                if (needConfirm == true)
                {
                    gameObject.SetActive(needConfirm);
                }
                //没有弹出框直接执行OnSure方法
                else
                { 
                    OnSure();
                }
            }
        }
        else if (_dialogType == SWALLOW_AUTO)
        {
            ClientSkyBook targetBook;
            // MainPlayer works out both the book that would absorb and the total exp; the dialog
            // opens only if a target exists and the exp is positive.
            int expOut = MainPlayer.Instance.GetAutoSwallowExpOut(out targetBook);
            if (null != targetBook && expOut > 0)
            {
                string bookName = ItemReference.GetColorStrByQulity(targetBook.Prop.Quality) + targetBook.Prop.Name;
                string str = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SWALLOW_AUTO), bookName, expOut);
                desValueLabel.text = str;
                gameObject.SetActive(true);
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SWALLOW_AUTO_NO));
            }
           
        }
        else if (_dialogType == SELL)
        {
            // Reads skyBookWith directly, so it must be set before Show(SELL) is called.
            string bookName = ItemReference.GetColorStrByQulity(skyBookWith.skybook.Prop.Quality) + skyBookWith.skybook.Prop.Name;
            int bookLevel = skyBookWith.skybook.level;
            string str = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SELL_PROMPT), bookName, bookLevel);
            desValueLabel.text = str;
            gameObject.SetActive(true);
        }
        
    }

    #region UI按钮相应事件

    /// <summary>
    /// Every branch ends in Close, so the dialog hides after any confirmed action.
    /// </summary>
    private void OnSure()
    {        
        if (_dialogType == SWALLOW_NORMAL)
        {
            //服务端响应兽筋合成吞噬
            SealedBookUI.instance.SendDropOperate(dragDropItemInfo);
        }
        else if (_dialogType == SWALLOW_AUTO)
        {
            MainPlayer.Instance.FusionAllSkyBook();
        }
        else if (_dialogType == SELL)
        {
            // The first argument to SellSkyBook is 1 for a book in the sealed-book store and 0
            // otherwise; the slot index comes from skyBookWith.
            if (itemType == DragDropItemType.SealedBook)
            {
                MainPlayer.Instance.SellSkyBook(1, skyBookWith.index);
            }
            else
            {
                MainPlayer.Instance.SellSkyBook(0, skyBookWith.index);
            }
        }
        Close();
    }

    private void OnCancel()
    {
        gameObject.SetActive(false);
    }

    private void Close()
    {
        gameObject.SetActive(false);

    }

    #endregion
}
