/*
 * Shows one office slot on the officials panel. A slot is either vacant, showing the office name
 * and a mark sprite chosen by whether the office is the king's, or occupied, showing the holder's
 * name, level, fight value and head. SetItemNull switches which of these two sets of widgets is
 * visible. OnShowBuffer hands the slot's office type to CampOfficialBufferUI through its static
 * field, then restarts that panel.
 */
using UnityEngine;

using static Proto;

public class CampOperateItem : MonoBehaviour
{
    public UILabel lblDegree;
    public UILabel lblName;
    public UILabel lblLevel;
    public UILabel lblFightValue;
    public UISprite spriteHead;
    public UISprite spriteHeadBackHas;
    public UISprite spriteHeadBackNull;
    public UILabel lblLvTxt;
    public UILabel lblFtTxt;
    public GameObject mark;
    public UISprite spriteMark;
    public CampOfficialBufferUI showBufferUI;

    /// <summary>
    /// Set by both SetItem overloads. Later read by OnShowBuffer to pick whose bonuses to show.
    /// </summary>
    public int degreeType;
    public System.Action<int> clickEvent;

    /// <summary>
    /// The mark is turned on in both states, and the two head backgrounds are always opposite to
    /// each other.
    /// </summary>
    public void SetItemNull(bool setNull = true)
    {
        lblName.gameObject.SetActive(!setNull);
        lblLevel.gameObject.SetActive(!setNull);
        lblFightValue.gameObject.SetActive(!setNull);
        spriteHead.gameObject.SetActive(!setNull);
        lblLvTxt.gameObject.SetActive(!setNull);
        lblFtTxt.gameObject.SetActive(!setNull);

        spriteHeadBackHas.gameObject.SetActive(!setNull);
        spriteHeadBackNull.gameObject.SetActive(setNull);
        mark.SetActive(true);
    }

    public void SetItem(int degreeType, string degree, System.Action<int> act)
    {
        // The vacant overload also requires spriteMark, because it is the only overload that
        // changes the mark sprite.
        if (!lblDegree || !lblName || !lblLevel || !lblFightValue || !spriteHead || !spriteMark)
            return;
        this.degreeType = degreeType;
        this.clickEvent = act;

        lblDegree.text = degree;

        var config = CountryData.OfficialType2Config(degreeType);
        // A missing config counts as a non-king office.
        if (null != config && config.is_king)
        {
            spriteMark.spriteName = "icon_guanyin1";
        }
        else
        {
            spriteMark.spriteName = "icon_guanyin2";
        }

        SetItemNull(true);
    }

    // 官员头像
    public void SetItem(int degreeType, string degreeName, string name, int level, int fightValue, string headName, System.Action<int> act)
    {
        if (!lblDegree || !lblName || !lblLevel || !lblFightValue || !spriteHead)
            return;
        this.degreeType = degreeType;
        this.clickEvent = act;

        lblDegree.text = degreeName;
        lblName.text = name;
        lblLevel.text = level.ToString();
        lblFightValue.text = fightValue.ToString();
        spriteHead.spriteName = headName;

        SetItemNull(false);
    }

    void OnShowBuffer()
    {
        // Must be set before the panel is re-enabled, because CampOfficialBufferUI reads it in
        // OnEnable.
        CampOfficialBufferUI.officialType = degreeType;
        if (showBufferUI)
        {
            // Turning the panel off first makes OnDisable destroy the old rows, and turning it
            // back on makes OnEnable rebuild them for this office, even when the panel was already
            // open.
            showBufferUI.gameObject.SetActive(false);
            showBufferUI.gameObject.SetActive(true);
        }
    }
}
