/*
 * Lays out a vertical list of text lines under a type label, cloning `propertyLabel` as a template
 * and keeping the clones in `propertyList` for reuse. `SetPropertys` reuses existing labels,
 * creates missing ones and deactivates any extras. It also records the list's pixel height, which
 * `GetHeight` reports.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipPropertyList : MonoBehaviour
{
    public UILabel typeLabel;
    public UILabel propertyLabel;

    public int gapTypeAndProperty = 5;
    public int gapProperty = 20;

    public List<UILabel> propertyList = new List<UILabel>();

    private int _height = 0;

    void Start()
    {

    }

    private UILabel createItem()
    {
        GameObject go = Instantiate(propertyLabel.gameObject, this.transform.position, this.transform.rotation) as GameObject;
        go.transform.parent = this.transform;
        // Reparenting can change the clone's scale, so the template's local scale is copied back.
        go.transform.localScale = propertyLabel.transform.localScale;
        UILabel curLabel = go.GetComponent<UILabel>();

        propertyList.Add(curLabel);

        return curLabel;
    }

    public void SetPropertys(List<string> plist)
    {
        // The height counts the gap under the type label plus one `gapProperty` per line. With the
        // defaults, 3 lines give 5 + 60 = 65.
        _height = gapTypeAndProperty;

        UILabel curLabel = null;
        int propertyCount = propertyList.Count;
        int count = plist.Count;
        float posY = propertyLabel.transform.localPosition.y;

        for (int i = 0; i < count; ++i)
        {
            if (i < propertyCount)
            {//---------------使用已经创建的Label----------- 
                curLabel = propertyList[i];
            }
            else
            {//------------创建新的Label----------------
                curLabel = createItem();
            }

            string property = plist[i];
            curLabel.text = property;
            // The first line sits at the template's own position, and each following line is
            // `gapProperty` lower.
            curLabel.transform.localPosition = new Vector3(propertyLabel.transform.localPosition.x, posY, propertyLabel.transform.localPosition.z);
            posY -= gapProperty;
            _height += gapProperty;

            curLabel.gameObject.SetActive(true);
        }

        int hideCount = propertyCount - count;
        if (hideCount > 0)
        {
            // Labels beyond the new count are kept for later calls but deactivated.
            for (int i = count; i < propertyCount; ++i)
            {
                //------------设置不激活-------------------
                curLabel = propertyList[i];
                curLabel.gameObject.SetActive(false);
            }
        }
    }

    public int GetHeight()
    {
        return _height;
    }

    public float GetPropertyHeight()
    {
        // Measures the template's bounds relative to its parent, not the height of the laid-out
        // list.
        Vector3 bound = NGUIMath.CalculateRelativeWidgetBounds(propertyLabel.transform.parent, propertyLabel.transform).size;

        return bound.y;
    }
}
