/*
 * Shows details and actions for one sky book as a floating tip. A slot click sets itemType, calls
 * SetInfo to fill the labels and the preview slot, and then calls Show to place the tip near the
 * slot and set the equip button text. Update closes the tip on any press outside the rectangle
 * spanned by the topLeft and bottomRight markers. The equip button either equips a bag book into
 * the slot chosen by GetPoorEquipItem or unequips an equipped one, and the sell button hands the
 * book to the dialog.
 */
using UnityEngine;

public class SealedTip : MonoBehaviour
{
    public static SealedTip instance;

    public GameObject topLeft;
    public GameObject bottomRight;
    public Camera uiCamera;

    public SealedBookItem item;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel additionLabel;
    public UILabel additionNextLabel;
    public UILabel curExpLabel;
    public UILabel sellPriceLabel;
    public UILabel equipBtnLabel;

    public GameObject additionNextObj;
    public GameObject curExpObj;
    public GameObject priceObj;


    public GameObject equipBtn;
    public GameObject sellBtn;
    public DragDropItemType itemType;

    private ClientSkyBookWithIndex _skyBookWith;
    public DialogBoxSkyBook dialogBoxSkyBook;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
    }

    void OnDisable()
    {
        // Clearing the book makes Show return early until SetInfo runs again.
        _skyBookWith.skybook = null;
    }

    void Update()
    {
        if (gameObject.activeInHierarchy && Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Input.mousePosition;
            // Mouse pixels become clamped 0 to 1 viewport coordinates, so the UI camera can turn
            // them into world space for comparison with the marker positions.
            mousePos.x = Mathf.Clamp01(mousePos.x / Screen.width);
            mousePos.y = Mathf.Clamp01(mousePos.y / Screen.height);
            mousePos = uiCamera.ViewportToWorldPoint(mousePos);
            // Falls through to closing when any of the four bounds fails; only a press strictly
            // inside the marker rectangle keeps the tip open.
            if (mousePos.x < bottomRight.transform.position.x)
                if(mousePos.y > bottomRight.transform.position.y)
                    if (mousePos.x > topLeft.transform.position.x)
                        if (mousePos.y < topLeft.transform.position.y)
                        {
                            return;
                        }

            gameObject.SetActive(false);
        }
    }

    public void SetInfo(ClientSkyBookWithIndex skyBookWith)
    {
        _skyBookWith = skyBookWith;
        if (null != skyBookWith.skybook)
        {
            item.SetInfoTip(skyBookWith);

            int level = skyBookWith.skybook.level;

            nameLabel.text = skyBookWith.skybook.Prop.Name + " Lv" + level;
            nameLabel.color = ItemReference.GetColorByQuality(skyBookWith.skybook.Prop.Quality);

            // At or above MaxLevel the level label shows the max-level text instead of the number.
            if (skyBookWith.skybook.level >= skyBookWith.skybook.Prop.MaxLevel)
            {
                levelLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_MAX_LEVEL);
            }
            else
            {
                levelLabel.text = skyBookWith.skybook.level.ToString();
            }

            // The current bonus comes from the effect entry for the current level; with no entry
            // the label shows 无.
            if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(level))
            {
                string addition = HoldEffect.GetDisplayCaption(skyBookWith.skybook.Prop.EffectDictConfig[level].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + skyBookWith.skybook.Prop.EffectDictConfig[level].p1;
                additionLabel.text = addition;
            }
            else
            {
                additionLabel.text = "无";
            }

            // Without an entry for the next level, that row is hidden and the exp and price rows
            // shift up 26 units to fill the gap.
            if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(level + 1))
            {
                string nextAddition = HoldEffect.GetDisplayCaption(skyBookWith.skybook.Prop.EffectDictConfig[level + 1].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + skyBookWith.skybook.Prop.EffectDictConfig[level + 1].p1;
                additionNextLabel.text = nextAddition;
                additionNextObj.SetActive(true);

                curExpObj.transform.localPosition = Vector3.zero;
                priceObj.transform.localPosition = Vector3.zero;
            }
            else
            {
                additionNextObj.SetActive(false);
                curExpObj.transform.localPosition = new Vector3(0, 26, 0);
                priceObj.transform.localPosition = new Vector3(0, 26, 0);
            }


            if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(level))
            {
                // At max level the exp value is replaced with --; with no entry for the level, the
                // requirement shows as 0.
                if (skyBookWith.skybook.level >= skyBookWith.skybook.Prop.MaxLevel)
                {
                    curExpLabel.text = "--/" + skyBookWith.skybook.Prop.EffectDictConfig[level].needexp;
                }
                else
                {
                    curExpLabel.text = skyBookWith.skybook.exp + "/" + skyBookWith.skybook.Prop.EffectDictConfig[level].needexp;
                }
            }
            else
            {
                curExpLabel.text = skyBookWith.skybook.exp + "/" + 0;
            }

            sellPriceLabel.text = skyBookWith.skybook.Prop.Price.ToString();

            // Quality 0 books get no equip button, and the sell button moves into its place.
            if (skyBookWith.skybook.Prop.Quality == 0)
            {
                equipBtn.SetActive(false);
                sellBtn.transform.localPosition = new Vector3(150, -255, 0);
            }
            else
            {
                equipBtn.SetActive(true);
                sellBtn.transform.localPosition = new Vector3(59, -255, 0);
            }
        }
    }

    public void Show(Vector3 vec3)
    {
        if (_skyBookWith.skybook == null)
        {
            return;
        }

        Vector3 screenPos = uiCamera.WorldToScreenPoint(vec3);

        // Keeps the tip on screen: the bottom is lifted to the screen edge, and a right overflow
        // moves the tip to the left of the point. For example, y 80 with height 200 becomes 200,
        // and x 900 with width 300 on a 1024-wide screen becomes 600.
        if (screenPos.y - height < 0)
        {
            screenPos.y = height;
        }

        if (screenPos.x + width > Screen.width)
        {
            screenPos.x -= width;
        }

        transform.position = uiCamera.ScreenToWorldPoint(screenPos);
        Vector3 localPosition = transform.localPosition;
        // Local z is set to -50 after the world placement.
        localPosition.z = -50;
        transform.localPosition = localPosition;

        if (itemType == DragDropItemType.BagItem)
        {
            equipBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_EQUIP_UP_LABEL);
        }
        else
        {
            equipBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_EQUIP_DOWN_LABEL);
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Size in screen pixels, measured between the two corner markers projected through the UI
    /// camera.
    /// </summary>
    public float height
    {
        get
        {
            Vector3 topLP = uiCamera.WorldToScreenPoint(topLeft.transform.position);
            Vector3 bottomRP = uiCamera.WorldToScreenPoint(bottomRight.transform.position);
            return topLP.y - bottomRP.y;
        }
    }

    public float width
    {
        get
        {
            Vector3 topLP = uiCamera.WorldToScreenPoint(topLeft.transform.position);
            Vector3 bottomRP = uiCamera.WorldToScreenPoint(bottomRight.transform.position);
            return bottomRP.x - topLP.x;
        }
    }

    void OnEquipUpOrDown()
    {
        if (itemType == DragDropItemType.BagItem)
        {
            // The target may be occupied when no unlocked slot is empty; when it is null (the
            // first equip slot is locked), the tip just closes.
            SealedBookItem item = SealedBookUI.instance.GetPoorEquipItem();
            if (item == null) { gameObject.SetActive(false); return; }
            int toIndex = item.gridIndex;
            int fromIndex = _skyBookWith.index;
            Debug.Log("OnEquipUpOrDown() fromIndex=" + fromIndex + ", toIndex=" + toIndex);
            MainPlayer.Instance.EquipSkyBook(fromIndex, toIndex);
        }
        else
        {
            MainPlayer.Instance.UnEquipSkyBook(_skyBookWith.index);
        }
        
        gameObject.SetActive(false);
    }

    void OnSell()
    {
        dialogBoxSkyBook.itemType = itemType;
        dialogBoxSkyBook.skyBookWith = _skyBookWith;
        // Mode 2 of the dialog handles selling, using the item type and book passed in.
        dialogBoxSkyBook.Show(2);
        gameObject.SetActive(false);
    }
}
