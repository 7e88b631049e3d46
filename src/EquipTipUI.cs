/*
 * Fills an equipment tooltip from a ClientItem and lays out its sections to fit. UpdateEquipInfo
 * sets the use context through SetUseType and draws the name, icon and base properties. It then
 * fills the hold, quality and random property rows, adding to startPos the height of every unused
 * row and section. The sections are moved from the positions Awake saved, and the background
 * shrinks by the same amount. The stored context and item drive the button handlers: OnEquipItem
 * equips or unequips, OnDisplayEquip posts the item to chat, and both close the tip through its
 * TipControl.
 */
using UnityEngine;
using System.Collections.Generic;
public class EquipTipUI : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Type;
    public UILabel Bind;
    public UISprite FrameIcon;
    //Detail information above this line
    public UILabel NeedLevel;
    public UILabel NeedOccupation;
    //Occupation information above this line
    public UISprite QualityLine;
    public UILabel QualityCaption;
    public GameObject QualityGo;

    public UISprite RandomLine;
    public UILabel RandomCaption;
    public GameObject RandomGO;
    public EquipPropertyList suitPropertyList = null;
    public GameObject OtherGO;
    public UILabel Comment;
    public GameObject PriceContainer;
    public UILabel Price;
    public UILabel Score;

    public UISprite BK;


    public UILabel EquipBtnSprite;

    public GameObject FuncBtns;

    public GameObject qualityEffect;

    public List<UILabel> HoldProperty = new List<UILabel>();
    public List<UILabel> QualityProperty = new List<UILabel>();
    public List<UILabel> RandomProperty = new List<UILabel>();

    private string showTypes_ = string.Empty;

    /// <summary>
    /// Set once in Awake, so every layout pass starts from the prefab positions instead of adding
    /// onto the previous pass.
    /// </summary>
    private Vector3 QualityBeginPos;
    private Vector3 RandomBegionPos;
    private Vector3 OtherBeginPos;
    private Vector3 BKScale;

    private ClientItem clientItem_;

    /// <summary>
    /// Height in local units freed by each unused property row.
    /// </summary>
    private int Offset = 20;

    public GameObject DragPanel;
    public GameObject DragContent;

    public TipBaseProperty      tipBaseProperty         =   null;
    public GameObject           PropertyContainer       =   null;
    /// <summary>
    /// Context for OnEquipItem; SetUseType overwrites it on every update.
    /// </summary>
    private string UseType = "UseInBag";
	
	/// <summary>
	/// For a tip opened from an equip slot this holds the item's IK3 value, not a bag index.
	/// </summary>
	private int CurItemIndex_;
	private ClientItem CurItemInfo_;
	
	public UILabel EquipTip;

    void Awake()
    {
        QualityBeginPos = QualityGo.transform.localPosition;
        RandomBegionPos = RandomGO.transform.localPosition;
        OtherBeginPos = OtherGO.transform.localPosition;
        BKScale = BK.transform.localScale;
    }

    public void OnEquipItem()
    {
        int errCode = 0;
        // Any other context leaves errCode at 0 and calls neither equip method; the prompt is
        // still shown.
        if (UseType == "UseInEquip")
        {
			errCode = MainPlayer.Instance.UnEquip(CurItemInfo_.reference.IK3);
        }
        else if (UseType == "UseInBag")
        {
            errCode = MainPlayer.Instance.EquipItem(CurItemIndex_, CurItemInfo_.reference.IK3);
        }

        GameMessgeUI.ShowPrompt(errCode);
        // The tip closes only on success, so a failure leaves it open beside the prompt.
        if (errCode == ErrorCodes.NONE)
        {
            TipControl tip = this.gameObject.GetComponent<TipControl>();
            tip.Close();
        }
    }


    public void UpdateEquipInfo(ClientItem itemInfo,int index, string useType = "UseInBag")
    {
        // Runs first: it sets UseType and the button text, and returns the tag kept for chat
        // display.
        showTypes_ = SetUseType(useType);
        clientItem_ = itemInfo;

        int startPos = 0;
		
		CurItemIndex_ = index;
		CurItemInfo_ = itemInfo;

        Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemInfo.reference.IconFile));
        Icon.spriteName = UIManager.GetUISprintname(itemInfo.reference.IconFile);
        if (itemInfo.stars > 0)
            Name.text = itemInfo.reference.Name + "+"+itemInfo.stars.ToString();
        else
            Name.text = itemInfo.reference.Name;
		Name.color = ItemReference.GetColorByQuality(itemInfo.quality);
        Bind.text = itemInfo.IsBinded() ? ErrorCodes.GetText(ErrorCodes.EQUIP_BINDED) : ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_BIND);
        Type.text = ItemKindDisplay.GetItemKind3Name(itemInfo.reference.IK3);

        int itemQuality = itemInfo.quality;
        if (itemQuality < 0)
            itemQuality = 0;

        FrameIcon.color = ItemReference.GetColorByQuality(itemQuality);
        QualityIconEffect bgEffect = qualityEffect.GetComponent<QualityIconEffect>();
        bgEffect.SetQuality(itemQuality);

        /////////////////////////////////////////////////////////////////
        tipBaseProperty.SetEquipInfo(itemInfo);

        // Three base lines appear when the item has a level above 0; the container then drops by
        // 20 to make room.
        if (tipBaseProperty.numProperty == 3)
        {
            PropertyContainer.transform.localPosition = new Vector3(0.0f, -20f, 0.0f);
        }
        else
            PropertyContainer.transform.localPosition = Vector3.zero;

        string[] holdProp = itemInfo.GetHoldEffectDisplay();
        string[] qualityProp = itemInfo.GetQualityEffectDisplay();
        string[] randomProp = itemInfo.GetRandomEffectDisplay();
		List<string> suitPropertyList = MainPlayer.Instance.GetSuitPropertyDisplay();

        int count = 0;
        int index2 = 0;
        int index3 = 0;

        float suitPro_Yoffset = 0;
        float other_Yoffset = 0;

        /////////////////////////////////////////////////////////////////
        for (int i = 0; i < HoldProperty.Count; i++)
        {
            if (i < holdProp.Length)
            {
                if (!HoldProperty[i].enabled)
                    HoldProperty[i].enabled = true;

                HoldProperty[i].text = holdProp[i];
                count++;
            }
            else
            {
                if (HoldProperty[i].enabled)
                    HoldProperty[i].enabled = false;
                startPos += Offset;
            }

        }

        index2 = startPos;
        count = 0;

        /////////////////////////////////////////////////////////////////
        for (int i = 0; i < QualityProperty.Count; i++)
        {
            if (i < qualityProp.Length)
            {
                if (!QualityProperty[i].enabled)
                    QualityProperty[i].enabled = true;

                QualityProperty[i].text = qualityProp[i];
				
				// Row i takes the colour of quality i when the item has at least that quality,
				// otherwise gray. An item of quality 2 colours rows 0 to 2 and grays row 3.
				if(CurItemInfo_.quality >= i)
				{
                    QualityProperty[i].color = ItemReference.GetColorByQuality(i);
				}
				else
				{
                    QualityProperty[i].color = Color.gray;
				}
				
                count++;
            }
            else
            {
                if (QualityProperty[i].enabled)
                    QualityProperty[i].enabled = false;
                startPos += Offset;
            }
        }

        // With no quality effects, the caption and line hide too and the section frees two more
        // Offsets. Example continuing from 40: 4 empty rows add 80 and the empty section adds 40,
        // so index3 becomes 160.
        if (count == 0)
        {
            if (QualityCaption.enabled)
                QualityCaption.enabled = false;
            if (QualityLine.enabled)
                QualityLine.enabled = false;
            startPos += Offset * 2;
        }
        else
        {
            if (!QualityCaption.enabled)
                QualityCaption.enabled = true;
            if (!QualityLine.enabled)
            {
                QualityLine.enabled = true;
            }
        }

        index3 = startPos;
        count = 0;

        /////////////////////////////////////////////////////////////////
        for (int i = 0; i < RandomProperty.Count; i++)
        {
            if (i < randomProp.Length)
            {
                if (!RandomProperty[i].enabled)
                    RandomProperty[i].enabled = true;

                RandomProperty[i].text = randomProp[i];
                count++;
            }
            else
            {
                if (RandomProperty[i].enabled)
                    RandomProperty[i].enabled = false;
                startPos += Offset;
            }
        }

        // An empty random section frees 2*Offset+9, which is 49 units, on top of its rows.
        if (count == 0)
        {
            startPos += Offset * 2 + 9;
            RandomGO.SetActive(false);
            
        }
		else
		{
			RandomGO.SetActive(true);
		}

		// The suit list sits 10 above the random section's start. Its height plus 10 is subtracted
		// from startPos, which makes the background taller rather than shorter. With no entries
		// the list is hidden and its y offset stays 0.
		if(suitPropertyList.Count > 0)
		{
			suitPro_Yoffset = (int)(RandomBegionPos.y + index3 + 10);
			this.suitPropertyList.SetPropertys(suitPropertyList);
			this.suitPropertyList.gameObject.SetActive(true);
			startPos -= this.suitPropertyList.GetHeight();
			startPos -= 10;
		}
		else
		{
			this.suitPropertyList.gameObject.SetActive(false);
		}

        // The remaining section moves up by every unit freed so far.
        other_Yoffset = startPos;
        Comment.text = "  " + itemInfo.reference.Comment;
        Price.text = ErrorCodes.GetText(ErrorCodes.EQUIP_SALE_PRICE) + itemInfo.reference.SellPrice;
        // The price line shows only for items with a nonzero IK1.
        PriceContainer.gameObject.SetActive(itemInfo.reference.IK1 != 0);
        Score.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + ":{0}", itemInfo.GetFightValue());

        QualityGo.transform.localPosition = new Vector3(QualityBeginPos.x, QualityBeginPos.y + index2, QualityBeginPos.z);
        RandomGO.transform.localPosition = new Vector3(RandomBegionPos.x, RandomBegionPos.y + index3, RandomBegionPos.z);
		this.suitPropertyList.gameObject.transform.localPosition = new Vector3(RandomBegionPos.x, suitPro_Yoffset, RandomBegionPos.z);
        OtherGO.transform.localPosition = new Vector3(OtherBeginPos.x, OtherBeginPos.y + other_Yoffset, OtherBeginPos.z);
        // Background height is the saved height minus startPos; for example, 200 freed units make
        // it 200 shorter.
        BK.transform.localScale = new Vector3(BKScale.x, BKScale.y - startPos, BKScale.z);


        UIDraggablePanel panel = DragPanel.GetComponent<UIDraggablePanel>();
        // Whenever the component has a panel, scrolling is reset to a fixed position and clip
        // range.
        if (panel.panel)
        {
            panel.ResetPos();
            DragPanel.transform.localPosition = new Vector3(163.75f, -151, 0);
            panel.panel.clipRange = new Vector4(-8f, -27.5f, 296.22f, 331.2f);
        }
    }

    /// <summary>
    /// Returns "e" only for "UseInEquip" and "b" for every other type. The three display-only
    /// contexts hide the function buttons, and an unrecognised type leaves them as they were.
    /// </summary>
    string SetUseType(string type)
    {
        UseType = type;
        if (type == "UseInBag")
        {
            if (!FuncBtns.activeSelf)
                FuncBtns.SetActive(true);
            EquipBtnSprite.text = ErrorCodes.GetText(ErrorCodes.EQUIP_TAKE_EQUIP);
			EquipTip.text = ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_TAKE_EQUIP);
			
            return "b";
        }
        else if (type == "UseInEquip")
        {
            if (!FuncBtns.activeSelf)
                FuncBtns.SetActive(true);
            EquipBtnSprite.text = ErrorCodes.GetText(ErrorCodes.EQUIP_TAKE_DOWN);
			EquipTip.text = ErrorCodes.GetText(ErrorCodes.EQUIP_TOKEN_EQUIP);
            return "e";
        }
        else if (type == "UseInChat")
        {
            if (FuncBtns.activeSelf)
                FuncBtns.SetActive(false);
        }
        else if (type == "UseInQuickSell")
        {
            if (FuncBtns.activeSelf)
                FuncBtns.SetActive(false);
        }
        else if (type == "UseInStoreHouse")
        {
            if (FuncBtns.activeSelf)
                FuncBtns.SetActive(false);
        }

        return "b";
    }

    void OnDisplayEquip()
    {
        // Chat gets the item with the tag and index stored by the last update; the tip closes even
        // when no item is set.
        if (clientItem_ != null)
            ChatUI.DisplayItemInChat(clientItem_, showTypes_, CurItemIndex_);
        TipControl tip = this.gameObject.GetComponent<TipControl>();
        tip.Close();
    }
}
