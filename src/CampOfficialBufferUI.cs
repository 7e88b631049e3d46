/*
 * Shows the attribute bonuses of the office type held in the static officialType. Each time the
 * object is enabled, one label is cloned per positive attribute. Each time it is disabled, all of
 * them are destroyed. Callers set officialType first and then toggle the object off and on, so the
 * list is rebuilt for the new type. Rows appear in the order the checks are written, not in any
 * configured order.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampOfficialBufferUI : MonoBehaviour
{
    public UILabel lblTemplate;
    public UITable table;
    /// <summary>
    /// The scale given to every cloned label, because a clone does not keep the template's scale.
    /// </summary>
    public Vector3 vecFont = new Vector3(20.0f,20.0f,-1f);
    /// <summary>
    /// Tracks only the labels this component made, so that OnDisable can remove exactly those.
    /// </summary>
    public List<GameObject> itemList = new List<GameObject>();

    /// <summary>
    /// Static, so a caller can choose the office before this object is enabled, without a reference
    /// to it.
    /// </summary>
    public static int officialType = 0;

    public void OnEnable()
    {
        InitItem();
    }

    void InitItem()
    {
        if (!lblTemplate || !table)
            return;
        OfficialPositionAttr data = CountryData.OfficialType2Buffer(officialType);
        // An unknown office type adds no rows and skips the table reposition.
        if(null == data)
        {
            return;
        }
        // Only values above zero get a row. Zero and negative bonuses are left out.
        if (data.crit_value > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.CRIT_VALUE), data.crit_value);
        if (data.critavoid_value > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.CRITAVOID_VALUE), data.critavoid_value);
        if (data.dodge_value > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.DODGE_VALUE), data.dodge_value);
        if (data.fire_atk > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.FIRE_ATK), data.fire_atk);
        if (data.fire_def > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.FIRE_DEF), data.fire_def);
        if (data.hit_value > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.HIT_VALUE), data.hit_value);
        if (data.max_hp > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.MAX_HP), data.max_hp);
        if (data.normal_atk > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.NORMAL_ATK), data.normal_atk);
        if (data.normal_def > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.NORMAL_DEF), data.normal_def);
        if (data.thunder_atk > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.THUNDER_ATK), data.thunder_atk);
        if (data.thunder_def > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.THUNDER_DEF), data.thunder_def);
        if (data.wind_atk > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.WIND_ATK), data.wind_atk);
        if (data.wind_def > 0)
            CreateOneItem(PropertyType2Name.Get((int)PropertyTypes.WIND_DEF), data.wind_def);
        // Lays out the table after all rows are added.
        table.repositionNow = true;
    }

    void CreateOneItem(string str,int val)
    {
        // An attribute with no display name produces no row.
        if(string.IsNullOrEmpty(str))
        {
            return;
        }
        GameObject newItem = NGUITools.AddChild(table.gameObject, lblTemplate.gameObject);
        newItem.SetActive(true);
        
        newItem.transform.localScale = vecFont;
        UILabel lbl = newItem.GetComponent<UILabel>();
        // Builds text such as "<name>+500" for a value of 500.
        lbl.text = string.Format("{0}+{1}", str,val);
        itemList.Add(newItem);
    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }

    void OnDisable()
    {
        // Each label is deactivated before Destroy because Destroy only takes effect at the end of
        // the frame. This way the labels vanish at once when the panel is re-enabled in the same
        // frame.
        itemList.ForEach(go => {
            go.SetActive(false);
            Object.Destroy(go);
        });
        // Clearing the list stops the next OnDisable from destroying the same objects twice.
        itemList.Clear();
    }
}
