/*
 * Drives an item icon slot: it shows an item's icon, frame color and quality effect, and opens an
 * item tip when clicked. InitEquipForItem sets or clears the item, and OnClick reads it back. Both
 * methods and OnDisable fetch a QualityIconEffect from this same GameObject, so that component
 * must be present.
 */
using UnityEngine;

public class ConverEquipItemUI : MonoBehaviour
{
    public Camera uiCamera;
    public UISprite Icon;
    public UISprite FrameIcon;

    /// <summary>
    /// Cached from the item's IK3 in InitEquipForItem, and used to find an equipped item with the
    /// same IK3.
    /// </summary>
    private int ik3;
    private ClientItem item;

    void OnDisable()
    {
        QualityIconEffect qualityEffect = this.gameObject.GetComponent<QualityIconEffect>();
        qualityEffect.SetQuality(0);
    }

    void OnDestroy()
    {
        item = null;
    }

    /// <summary>
    /// If the player has an equipped item with the same IK3, a comparison tip opens. Otherwise a
    /// single item tip opens. Either tip is placed at this slot's screen position through uiCamera.
    /// </summary>
    void OnClick()
    {
        if (item == null)
            return;

        ClientItem equippedItem = MainPlayer.Instance.GetEquipByIK3FromEquips(ik3);
        GameObject tipObject;
        if (equippedItem != null)
        {
            tipObject = MianFaceUI.ShowCompareEquipTip();
            CompareEquipTipUI compareTip = tipObject.GetComponent<CompareEquipTipUI>();
            compareTip.UpdateEquipsInfo(item, equippedItem, ik3, "UseInChat");
        }
        else
        {
            tipObject = MianFaceUI.ShowEquipTip();
            EquipTipUI equipTip = tipObject.GetComponent<EquipTipUI>();
            equipTip.UpdateEquipInfo(item, item.reference.IK3, "UseInChat");
        }

        TipControl tipControl = tipObject.GetComponent<TipControl>();
        tipControl.SetTipScreenPos(uiCamera.WorldToScreenPoint(this.transform.position));
    }


    public void InitEquipForItem(ClientItem item)
    {
        this.item = item;

        if (item != null)
        {
            this.ik3 = item.reference.IK3;
            if (!this.Icon.enabled)
                this.Icon.enabled = true;
            if (!this.FrameIcon.enabled)
                this.FrameIcon.enabled = true;

            this.Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
            this.Icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);

            int quality = item.quality;

            // A negative quality is clamped to 0 for both the frame color and the effect.
            if (quality < 0)
                quality = 0;

            this.FrameIcon.color = ItemReference.GetColorByQuality(quality);
            this.Icon.gameObject.SetActive(true);
            this.FrameIcon.gameObject.SetActive(true);

            QualityIconEffect qualityEffect = this.gameObject.GetComponent<QualityIconEffect>();

            qualityEffect.SetQuality(quality);

        }
        else
        {
            // With a null item, the icon and frame are hidden. ik3 keeps its old value, but
            // OnClick returns early because item is null.
            this.Icon.gameObject.SetActive(false);
            this.FrameIcon.gameObject.SetActive(false);

            QualityIconEffect qualityEffect = this.gameObject.GetComponent<QualityIconEffect>();

            qualityEffect.SetQuality(0);
        }
    }
}
