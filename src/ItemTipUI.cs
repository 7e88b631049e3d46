using UnityEngine;

/// <summary>
/// Tip of a non-equipment item (window 18, view "ItemTip", with a TipControl on the root): icon,
/// name, kind, binding, level, description and price; in the bag a use button.
/// </summary>
public class ItemTipUI : MonoBehaviour
{
    public UISprite Icon;
    public UISprite FrameIcon;
    public GameObject qualityEffect;
    public UILabel Name;
    public UILabel Type;
    public UILabel Bind;
    public UILabel NeedLevel;
    public UILabel Comment;
    public UILabel Price;
    public GameObject FuncBtns;

    private ClientItem item_;
    private int index_;
    private string useType_ = "UseInBag";

    public void UpdateItemInfo(ClientItem item, int index, string useType)
    {
        item_ = item;
        index_ = index;
        useType_ = useType;
        if (item == null)
            return;
        ItemReference r = item.reference;
        Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(r.IconFile));
        Icon.spriteName = UIManager.GetUISprintname(r.IconFile);
        int quality = item.quality < 0 ? 0 : item.quality;
        Name.text = r.Name;
        Name.color = ItemReference.GetColorByQuality(quality);
        if (FrameIcon)
            FrameIcon.color = ItemReference.GetColorByQuality(quality);
        if (qualityEffect)
        {
            QualityIconEffect eff = qualityEffect.GetComponent<QualityIconEffect>();
            if (eff)
                eff.SetQuality(quality);
        }
        // Kind 3 names an equipment part; a non-equipment item is shown by its kind 2 (consumable, quest item …).
        Type.text = ItemKindDisplay.GetItemKind2Name(r.IK2);
        Bind.text = item.IsBinded() ? ErrorCodes.GetText(ErrorCodes.EQUIP_BINDED) : ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_BIND);
        NeedLevel.text = ErrorCodes.GetText(ErrorCodes.EQUIP_REQUEST_LEVEL) + r.level;
        Comment.text = r.Comment;
        Price.text = ErrorCodes.GetText(ErrorCodes.EQUIP_SALE_PRICE) + r.SellPrice;
        // Only an item in the bag can be used from its tip.
        FuncBtns.SetActive(useType == "UseInBag");
    }

    /// <summary>
    /// Use button: uses the bag item; the tip closes when that succeeds.
    /// </summary>
    void OnUseItemBtnClick()
    {
        if (item_ == null || useType_ != "UseInBag")
            return;
        int code = MainPlayer.Instance.BagUseItem(index_);
        GameMessgeUI.ShowItemUseFailPrompt(code, item_);
        if (code == ErrorCodes.NONE)
        {
            TipControl tip = GetComponent<TipControl>();
            if (tip)
                tip.Close();
            else
                gameObject.SetActive(false);
        }
    }
}
