/*
 * Fills one row of four labels (name, level, fight value, degree) for an officials list. When
 * isGold is set, each value is wrapped between the gold and goldEnd markup strings so that the
 * whole row shows in that colour.
 */
using UnityEngine;

public class CampAllOfficialItem : MonoBehaviour
{
    public UILabel lblName;
    public UILabel lblLevel;
    public UILabel lblFight;
    public UILabel lblDegree;  

    public void SetItem(string name, int lv, int fight, string degree, bool isGold = false)
    {
        // If any label is unassigned, nothing is written, so a row is never left half filled.
        if (!lblName || !lblLevel || !lblFight || !lblDegree)
            return;
        if(isGold)
        {
            lblName.text = gold + name + goldEnd;
            lblLevel.text = gold + lv + goldEnd;
            lblFight.text = gold + fight + goldEnd;
            lblDegree.text = gold + degree + goldEnd;
        }
        else
        {
            lblName.text = name;
            lblLevel.text = lv.ToString();
            lblFight.text = fight.ToString();
            lblDegree.text = degree;
        }       
    }


    /// <summary>
    /// NGUI colour markup: an opening tag, and a closing tag that goes back to the previous colour.
    /// </summary>
    string gold = "[fdad01]";
    string goldEnd = "[-]";
}
