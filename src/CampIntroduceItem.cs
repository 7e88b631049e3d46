/*
 * Adds one introduction row to a parent by cloning a template child, names it from a shared
 * counter, and writes an office name and its condition text into the clone's labels.
 */
using UnityEngine;

public class CampIntroduceItem : MonoBehaviour
{
    public UILabel lblOffName;
    public UILabel lblCondition;

    /// <summary>
    /// Shared by every row and never reset, so names keep rising across windows: the third row ever
    /// made is "003".
    /// </summary>
    private static int index = 0;
    public static void CreateItem(string official,string condition, GameObject parent, GameObject child)
    {
        if (!parent || !child)
            return;
        GameObject item = NGUITools.AddChild(parent, child);
        // Pre-increment plus the "000" format gives "001", "002", and so on. Zero padding keeps
        // string order the same as creation order.
        item.name = (++index).ToString("000");
        item.SetActive(true);
        var component = item.GetComponent<CampIntroduceItem>();
        if(component && component.lblOffName && component.lblCondition)
        {
            component.lblOffName.text = official;
            component.lblCondition.text = condition;
        }
    }
    
}
