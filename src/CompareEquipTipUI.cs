/*
 * Fills a side-by-side equipment comparison tooltip. The plain-named widget fields show the second
 * item passed in, and the Other-prefixed fields show the first. Awake records where each block
 * starts, and each update call runs UpdateEquipInfo once per column; that method writes the texts,
 * hides unused property rows and slides the quality, random and bottom blocks up by the space
 * freed. The two returned offsets are compared, the shared background is shrunk by the smaller
 * one, and the scroll panel is then reset. SetUseType decides whether the action buttons show, and
 * OnEquipItem and OnDisplayItem act on the item and bag index stored by the last update.
 */
using UnityEngine;
using System.Collections.Generic;

public class CompareEquipTipUI : MonoBehaviour 
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Type;
    public UILabel Bind;
    public UISprite FrameIcon;
    public UILabel NeedLevel;
    public UILabel NeedOccupation;

    public UISprite QualityLine;
    public UILabel QualityCaption;
    public GameObject QualityGo;
    public List<UILabel> HoldProperty = new List<UILabel>();
    public List<UILabel> QualityProperty = new List<UILabel>();

    public UISprite RandomLine;
    public UILabel RandomCaption;
    public GameObject RandomGO;
    public List<UILabel> RandomProperty = new List<UILabel>();
    public EquipPropertyList suitPropertyList;
    public EquipPropertyList suitPropertyList1;

    public GameObject OtherGO;
    public UILabel Comment;
    public GameObject PriceContainer;
    public UILabel Price;
    public UILabel Score;
    public UISprite BK;

    /// <summary>
    /// Starting local positions captured in Awake; every layout pass offsets from these rather than
    /// from the current positions, so repeated updates do not drift.
    /// </summary>
    private Vector3 QualityBeginPos;
    private Vector3 RandomBegionPos;
    private Vector3 OtherBeginPos;
    /// <summary>
    /// Original background scale; the background height is always recomputed from this value.
    /// </summary>
    private Vector3 BKScale;

    public GameObject QualityEffect;

    public UISprite OtherIcon;
    public UILabel OtherName;
    public UILabel OtherType;
    public UILabel OtherBind;
    public UISprite FrameIcon1;
    public UILabel OtherNeedLevel;
    public UILabel OtherNeedOccupation;

    public UISprite OtherQualityLine;
    public UILabel OtherQualityCaption;
    public GameObject OtherQualityGo;
    public List<UILabel> OtherHoldProperty = new List<UILabel>();
    public List<UILabel> OtherQualityProperty = new List<UILabel>();

    public UISprite OtherRandomLine;
    public UILabel OtherRandomCaption;
    public GameObject OtherRandomGO;
    public List<UILabel> OtherRandomProperty = new List<UILabel>();

    public GameObject OtherOtherGO;
    public UILabel OtherComment;
    public GameObject OtherPriceContainer;
    public UILabel OtherPrice;
    public UILabel OtherScore;

    /// <summary>
    /// Starting positions for the Other column, used the same way as the plain column's.
    /// </summary>
    private Vector3 OtherQualityBeginPos;
    private Vector3 OtherRandomBegionPos;
    private Vector3 OtherOtherBeginPos;

    public GameObject OtherQualityEffect;

    public GameObject DragPanel;
    public GameObject DragContent;


    public TipBaseProperty tipBaseProperty;
    public TipBaseProperty tipBaseProperty1;

    public GameObject propertyContainer;
    public GameObject propertyContainer1;

    /// <summary>
    /// Item that OnDisplayItem posts to chat; it is the first item of the last update.
    /// </summary>
    private ClientItem showItem_;

    /// <summary>
    /// Bag index and item used by OnEquipItem; the item is the second item of the last update, the
    /// one shown in the plain-named column.
    /// </summary>
    private int CurItemIndex_;
    private ClientItem CurItemInfo_;

    public GameObject FuncBtns;
    
    /// <summary>
    /// Height of one property row; each hidden row frees this much vertical space.
    /// </summary>
    private int Offset = 18;
	/// <summary>
	/// Must run before any update call, because the layout math assumes these are the positions the
	/// blocks had before any offset was applied.
	/// </summary>
	void Awake()
	{
        QualityBeginPos = QualityGo.transform.localPosition;
        RandomBegionPos = RandomGO.transform.localPosition;
        OtherBeginPos = OtherGO.transform.localPosition;
        BKScale = BK.transform.localScale;

        OtherQualityBeginPos = OtherQualityGo.transform.localPosition;
        OtherRandomBegionPos = OtherRandomGO.transform.localPosition;
        OtherOtherBeginPos = OtherOtherGO.transform.localPosition;
	}
	
	/// <summary>
	/// Used when inspecting another player: the Other column's suit text is computed against that
	/// player's equipment array, while the plain column uses the local player's current suit.
	/// </summary>
	public void UpdateEquipsInfoLookPlayer(ClientItem itemInfo1, ClientItem itemInfo2, int index, ClientItem[] playerEquip, string useType = "UseInBag")
	{
        CurItemIndex_ = index;
        showItem_ = itemInfo1;
        CurItemInfo_ = itemInfo2;
        SetUseType(useType);

        int offset = UpdateEquipInfo(itemInfo2, Icon, Name, Bind, Type, NeedLevel,
            NeedOccupation, HoldProperty, QualityProperty, QualityLine, QualityCaption,
            QualityGo, RandomProperty, RandomLine, RandomCaption, RandomGO, OtherGO, Comment,
            Price, Score, BK, QualityBeginPos, RandomBegionPos, OtherBeginPos, BKScale, FrameIcon,
            MainPlayer.Instance.GetSuitPropertyDisplay(),
            suitPropertyList,QualityEffect, tipBaseProperty, propertyContainer, PriceContainer);


        int offset1 = UpdateEquipInfo(itemInfo1, OtherIcon, OtherName, OtherBind, OtherType, OtherNeedLevel,
            OtherNeedOccupation, OtherHoldProperty, OtherQualityProperty, OtherQualityLine, OtherQualityCaption,
            OtherQualityGo, OtherRandomProperty, OtherRandomLine, OtherRandomCaption, OtherRandomGO,
            OtherOtherGO, OtherComment, OtherPrice, OtherScore, BK, OtherQualityBeginPos,
            OtherRandomBegionPos, OtherOtherBeginPos, BKScale,
            FrameIcon1, MainPlayer.Instance.GetSuitPropertyDisplay(playerEquip),
            suitPropertyList1, OtherQualityEffect, tipBaseProperty1, propertyContainer1, OtherPriceContainer);


        // Takes the smaller freed height so the background still fits the taller column; e.g.
        // offsets 90 and 36 shrink it by 36.
        int finalOffset = offset < offset1 ? offset : offset1;

        // The y scale is reduced from the Awake value, not the current one, so calling again with
        // other items does not shrink it further.
        BK.transform.localScale = new Vector3(BKScale.x, BKScale.y - finalOffset, BKScale.z);

        UIDraggablePanel panelComponent = DragPanel.GetComponent<UIDraggablePanel>();

        // The reset is skipped when the draggable panel has no UIPanel; the position and clip
        // range are fixed values for this layout and differ from those in UpdateEquipsInfo.
        if (panelComponent.panel)
        {
            Debug.Log("重置reset tip");
            panelComponent.ResetPos();
            DragPanel.transform.localPosition = new Vector3(163.75f, -151, 0);
            panelComponent.panel.clipRange = new Vector4(-8, -27.5f, 296.22f, 331.20f);
        }
    }

	/// <summary>
	/// Comparison from the local inventory: the Other column's suit text comes from
	/// GetReplaceSuitPropertyDisplay called with the second item.
	/// </summary>
	public void UpdateEquipsInfo(ClientItem itemInfo1, ClientItem itemInfo2, int index, string useType = "UseInBag")
	{
        CurItemIndex_ = index;
        showItem_ = itemInfo1;
        CurItemInfo_ = itemInfo2;
        SetUseType(useType);

        int offset = UpdateEquipInfo(itemInfo2, Icon, Name, Bind, Type, NeedLevel,
            NeedOccupation, HoldProperty, QualityProperty, QualityLine, QualityCaption,
            QualityGo, RandomProperty, RandomLine, RandomCaption, RandomGO, OtherGO, Comment,
            Price, Score, BK, QualityBeginPos, RandomBegionPos, OtherBeginPos, BKScale, FrameIcon,
            MainPlayer.Instance.GetSuitPropertyDisplay(),
            suitPropertyList, QualityEffect, tipBaseProperty, propertyContainer, PriceContainer);


        int offset1 = UpdateEquipInfo(itemInfo1, OtherIcon, OtherName, OtherBind, OtherType, OtherNeedLevel,
            OtherNeedOccupation, OtherHoldProperty, OtherQualityProperty, OtherQualityLine, OtherQualityCaption,
            OtherQualityGo, OtherRandomProperty, OtherRandomLine, OtherRandomCaption, OtherRandomGO,
            OtherOtherGO, OtherComment, OtherPrice, OtherScore, BK, OtherQualityBeginPos,
            OtherRandomBegionPos, OtherOtherBeginPos, BKScale,
            FrameIcon1, MainPlayer.Instance.GetReplaceSuitPropertyDisplay(itemInfo2),
            suitPropertyList1, OtherQualityEffect, tipBaseProperty1, propertyContainer1, OtherPriceContainer);


        int finalOffset = offset < offset1 ? offset : offset1;

        BK.transform.localScale = new Vector3(BKScale.x, BKScale.y - finalOffset, BKScale.z);

        UIDraggablePanel panelComponent = DragPanel.GetComponent<UIDraggablePanel>();

        if (panelComponent.panel)
        {
            Debug.Log("重置reset tip");
            panelComponent.ResetPos();
            DragPanel.transform.localPosition = new Vector3(5.673004f, -1.064774f, -100f);
            panelComponent.panel.clipRange = new Vector4(322.6f, -181.2f, 620, 327.6f);
        }
	}

    /// <summary>
    /// Fills one column and returns how much its contents were shortened. finalOffest grows by
    /// Offset for each unused hold, quality or random row, plus 36 when no quality row is shown and
    /// 54 when no random row is shown; it shrinks by the suit list's height plus 10 when a suit
    /// list is shown. Snapshots taken after each section move the following block up by the space
    /// freed above it. Example: 4 hold labels with 2 effects give 36; then 3 quality labels with no
    /// effects add 54 + 36, so the random block moves up by 126.
    /// </summary>
    public int UpdateEquipInfo(ClientItem itemInfo, UISprite icon, UILabel name, UILabel bind,
        UILabel type, UILabel needLevel, UILabel needOccupation, List<UILabel> holdProperty,
        List<UILabel> qualityProperty, UISprite qualityLine, UILabel qualityCaption, 
        GameObject qualityGo, List<UILabel> randomProperty, UISprite randomLine, UILabel randomCaption, 
        GameObject randomGO, GameObject otherGO, UILabel comment, UILabel price, UILabel score,
        UISprite bk, Vector3 qualityBeginPos, Vector3 randomBegionPos, Vector3 otherBeginPos,
        Vector3 bkScale, UISprite frameIcon, List<string> suitPropertys, EquipPropertyList suitPropertyList,
        GameObject qualityEffect, TipBaseProperty tipBaseProperty, GameObject propertyContainer, GameObject priceContainer)
    {
        int finalOffest = 0;

        // Both the atlas and the sprite name are derived from the reference's IconFile string.
        icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemInfo.reference.IconFile));

        icon.spriteName = UIManager.GetUISprintname(itemInfo.reference.IconFile);

        // Enhancement stars are appended to the name, e.g. 3 stars gives Name+3; the colour
        // follows the raw quality.
        if (itemInfo.stars > 0)
        {
            name.text = itemInfo.reference.Name + "+" + itemInfo.stars;
        }
        else
        {
            name.text = itemInfo.reference.Name;
        }
        name.color = ItemReference.GetColorByQuality(itemInfo.quality);

        bind.text = itemInfo.IsBinded() ? ErrorCodes.GetText(ErrorCodes.EQUIP_BINDED) : ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_BIND);

        type.text = ItemKindDisplay.GetItemKind3Name(itemInfo.reference.IK3);

        int quality = itemInfo.quality;

        // Negative quality is clamped to 0 only for the frame colour and the quality effect; the
        // name colour and the row tinting below use the raw value.
        if (quality < 0)
        {
            quality = 0;
        }
        frameIcon.color = ItemReference.GetColorByQuality(quality);
        QualityIconEffect qualityIconEffect = qualityEffect.GetComponent<QualityIconEffect>();
        qualityIconEffect.SetQuality(quality);

        tipBaseProperty.SetEquipInfo(itemInfo);
        // With three base properties the property container is shifted down 20 units; otherwise it
        // goes back to its origin.
        if (tipBaseProperty.numProperty == 3)
        {
            propertyContainer.transform.localPosition = new Vector3(0, -20, 0);
        }
        else
        {
            propertyContainer.transform.localPosition = Vector3.zero;
        }

        string[] effect = itemInfo.GetHoldEffectDisplay();
        string[] quality_effect = itemInfo.GetQualityEffectDisplay();
        string[] random_effect = itemInfo.GetRandomEffectDisplay();

        int index = 0;

        // Labels beyond the number of effects are disabled and each adds one row height; effects
        // beyond the number of labels are not shown.
        for (int i = 0; i < holdProperty.Count; i++)
        {
            if (i < effect.Length)
            {
                if (!holdProperty[i].enabled)
                {
                    holdProperty[i].enabled = true;
                }
                holdProperty[i].text = effect[i];
                index++;
            }
            else
            {
                if (holdProperty[i].enabled)
                {
                    holdProperty[i].enabled = false;
                }
                finalOffest += Offset;
            }
        }

        // Space freed by the hold rows; the quality block moves up by this amount.
        int hold_offset = finalOffest;

        index = 0;

        for (int i = 0; i < qualityProperty.Count; i++)
        {
            if (i < quality_effect.Length)
            {
                if (!qualityProperty[i].enabled)
                {
                    qualityProperty[i].enabled = true;
                }
                qualityProperty[i].text = quality_effect[i];

                // Row i takes quality i's colour only when the item's quality reaches i, so higher
                // tiers appear grey; e.g. quality 2 colours rows 0 to 2 and greys row 3.
                if (itemInfo.quality >= i)
                {
                    qualityProperty[i].color = ItemReference.GetColorByQuality(i);
                }
                else
                {
                    qualityProperty[i].color = Color.gray;
                }

                index++;
            }
            else
            {
                if (qualityProperty[i].enabled)
                {
                    qualityProperty[i].enabled = false;
                }
                finalOffest += Offset;
            }
        }

        // Caption and divider visibility follow whether any quality row was shown, so they
        // reappear when a later item has quality effects.
        if (index == 0)
        {
            if (qualityCaption.enabled)
            {
                qualityCaption.enabled = false;
            }

            if (qualityLine.enabled)
            {
                qualityLine.enabled = false;
            }
            finalOffest += Offset * 2; // 浪费2行，本为一行
        }
        else
        {
            if (!qualityCaption.enabled)
            {
                qualityCaption.enabled = true;
            }

            if (!qualityLine.enabled)
            {
                qualityLine.enabled = true;
            }
        }

        // Total space freed by the hold and quality sections; the random block moves up by this,
        // and the suit list is placed from it.
        int quality_offset = finalOffest;

        index = 0;

        for (int i = 0; i < randomProperty.Count; i++)
        {
            if (i < random_effect.Length)
            {
                if (!randomProperty[i].enabled)
                {
                    randomProperty[i].enabled = true;
                }
                randomProperty[i].text = random_effect[i];
                index++;
            }
            else
            {
                if (randomProperty[i].enabled)
                {
                    randomProperty[i].enabled = false;
                }
                finalOffest += Offset;
            }
        }

        // randomGO is toggled as a whole, rather than its caption and line one by one.
        if (index == 0)
        {
            randomGO.SetActive(false);
            finalOffest += Offset * 3; // 浪费3行 本为一行
        }
        else
        {
            randomGO.SetActive(true);
        }

        int suitProperty_offset = finalOffest;

        // 套装属性
        if (suitPropertys.Count > 0)
        {
            // The suit list gets an absolute y equal to the RandomBegionPos field's y plus the
            // quality offset plus 10, so it sits 10 units above where the shifted random block
            // starts. Its height plus 10 is then subtracted, which pushes the bottom block back
            // down.
            suitProperty_offset = (int)(RandomBegionPos.y + quality_offset + 10);

            suitPropertyList.SetPropertys(suitPropertys);
            suitPropertyList.gameObject.SetActive(true);
            finalOffest -= suitPropertyList.GetHeight();
            finalOffest -= 10;
        }
        else
        {
            suitPropertyList.gameObject.SetActive(false);
        }
        int other_offset = finalOffest;

        // The comment is indented with two spaces, and the price row is hidden when IK1 is 0.
        comment.text = "  " + itemInfo.reference.Comment;
        priceContainer.gameObject.SetActive(!(itemInfo.reference.IK1 == 0));
        price.text = ErrorCodes.GetText(ErrorCodes.EQUIP_SALE_PRICE) + itemInfo.reference.SellPrice;
        score.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + itemInfo.GetFightValue();

        // Each block is placed at its Awake position plus the space freed above it; positive
        // offsets move blocks up in the y-up local space.
        qualityGo.transform.localPosition = new Vector3(qualityBeginPos.x, qualityBeginPos.y + hold_offset, qualityBeginPos.z);

        randomGO.transform.localPosition = new Vector3(randomBegionPos.x, randomBegionPos.y + quality_offset, randomBegionPos.z);

        suitPropertyList.gameObject.transform.localPosition = new Vector3(randomBegionPos.x, suitProperty_offset, randomBegionPos.z);

        otherGO.transform.localPosition = new Vector3(otherBeginPos.x, otherBeginPos.y + other_offset, otherBeginPos.z);

        // The result includes the suit list subtraction, so it can be negative when a tall suit
        // list outweighs the hidden rows.
        return finalOffest;
    }

    /// <summary>
    /// The tooltip is hidden before the equip request. The result code is always shown as a prompt,
    /// and the TipControl on this object is closed only on success.
    /// </summary>
    public void OnEquipItem()
    {
        this.gameObject.SetActive(false);
        // Equips the stored bag slot, passing the stored item's IK3.
        int retErrCode = MainPlayer.Instance.EquipItem(CurItemIndex_, CurItemInfo_.reference.IK3);
        GameMessgeUI.ShowPrompt(retErrCode, false, 0, 40, 1.5f);

        if (retErrCode == ErrorCodes.NONE)
        {
            TipControl tipControl = this.gameObject.GetComponent<TipControl>();
            tipControl.Close();
        }
    }

    /// <summary>
    /// UseInBag shows the action buttons; UseInChat, UseInQuickSell and UseInStoreHouse hide them;
    /// any other string leaves them as they were.
    /// </summary>
    private void SetUseType(string type)
    {
        if (type == "UseInBag")
        {
            if (!FuncBtns.activeSelf)
            {
                FuncBtns.SetActive(true);
            }
        }
        else if (type == "UseInChat")
        {
            if (FuncBtns.activeSelf)
            {
                FuncBtns.SetActive(false);
            }
        }
        else if (type == "UseInQuickSell")
        {
            if (FuncBtns.activeSelf)
            {
                FuncBtns.SetActive(false);
            }
        }
        else if (type == "UseInStoreHouse")
        {
            if (FuncBtns.activeSelf)
            {
                FuncBtns.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Posts the first item of the last update into chat with the stored bag index, if there is
    /// one, then hides the tooltip in either case.
    /// </summary>
    private void OnDisplayItem()
    {
        if (showItem_ != null)
        {
            ChatUI.DisplayItemInChat(showItem_, "b", CurItemIndex_);
        }
        this.gameObject.SetActive(false);
    }

}
