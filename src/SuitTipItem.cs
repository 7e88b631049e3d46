/*
 * Fills one tier row from the player's hidden attribute at index. A lit row shows the tier icon
 * and quality colours, while an unlit row is greyed and uses a fixed grey icon. SuitTip reads
 * height to lay rows out, so SetLight must run before height is read.
 */
using System;
using UnityEngine;

public class SuitTipItem : MonoBehaviour
{
    public UISprite iconSprite;
    public int index;
    public UILabel proLabel;
    public UILabel desLabel;

    private void Start()
    {
    }

    public void SetLight(bool bol)
    {
        HiddenAttr temp;
        temp = MainPlayer.Instance.GetHiddenAttr(this.index);
        LOG.Trace("SuitTipItem index=" + this.index);
        // A missing attribute leaves the labels and icon unchanged.
        if (temp != null)
        {
            // Percent is divided by 100 before formatting, so 1500 gives 15.
            this.proLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.EQUIP_ALL_PROPERTY_ADD), temp.Percent / 100);
            // Turns the literal two-character sequence backslash-n in stored text into real line
            // breaks.
            this.desLabel.text = temp.Comment.Replace(@"\n", "\n");
            LOG.Trace(temp.Comment);
            if (bol)
            {
                this.proLabel.color = ItemReference.GetColorByQuality(temp.QualityLevel);
                this.desLabel.color = ItemReference.GetColorByQuality(0);
                this.iconSprite.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(temp.Icon));
                this.iconSprite.spriteName = UIManager.GetUISprintname(temp.Icon);
            }
            else
            {
                this.proLabel.color = ItemReference.GetGreyColor();
                this.desLabel.color = ItemReference.GetGreyColor();
                this.iconSprite.atlas = UIManager.GetMainFaceAtlas();
                this.iconSprite.spriteName = "icon_hui";
            }
        }
    }

    public float height
    {
        get
        {
            Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(base.transform, this.proLabel.transform).size;
            Vector3 desSize = NGUIMath.CalculateRelativeWidgetBounds(base.transform, this.desLabel.transform).size;
            // The two label heights plus 36 of row padding.
            return ((desSize.y + size.y) + 36f);
        }
    }
}
