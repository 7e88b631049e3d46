/*
 * One clickable row in the voter list. SetItem fills the name, fight and points labels and stores
 * the click callback, and OnClick passes the stored name to that callback. A UICheckbox on the
 * same object recolors the labels whenever its state changes.
 */
using UnityEngine;
using System;

public class CampVoterItem : MonoBehaviour
{
    /// <summary>
    /// 玩家的名字标签
    /// </summary>
    public UILabel lblName;
    /// <summary>
    /// 玩家的战力标签
    /// </summary>
    public UILabel lblFight;
    /// <summary>
    /// 玩家的支持率标签
    /// </summary>
    public UILabel lblPoints;
    /// <summary>
    /// 改组件对应的玩家名
    /// </summary>
    private string name_;
    /// <summary>
    /// 选中后的事件
    /// </summary>
    private Action<string> clickEvent;
    /// <summary>
    /// 被选中的名字颜色
    /// </summary>
    Color colorSelected = new Color(1.0f, 0.3019608f, 0f);
    /// <summary>
    /// 设置该条目显示的信息
    /// </summary>
    public void SetItem(string name, int fight, int points, Action<string> act, bool isRed = false)
    {
        if (!lblName || !lblFight || !lblPoints)
        {
            return;
        }
        this.name_ = name;
        if (isRed)
        {
            // The [ff0000]...[-] wrapper is NGUI color markup that tints just the wrapped text
            // red.
            lblName.text = "[ff0000]" + name + "[-]";
            lblFight.text = "[ff0000]" + fight + "[-]";
            lblPoints.text = "[ff0000]" + points + "[-]";
        }
        else
        {
            lblName.text = name;
            lblFight.text = fight.ToString();
            lblPoints.text = points.ToString();
        }
        clickEvent = act;
    }
    void Awake()
    {
        // Requires a UICheckbox on this same object; otherwise GetComponent returns null and this
        // assignment throws.
        gameObject.GetComponent<UICheckbox>().onStateChange = StateChg;
    }
    /// <summary>
    /// 投票状态改变后
    /// </summary>
    public void StateChg(bool isActive)
    {
        if (!lblName || !lblFight || !lblPoints)
        {
            return;
        }
        if (isActive)
        {
            lblName.color = colorSelected;
            lblFight.color = colorSelected;
            lblPoints.color = colorSelected;
        }
        else
        {
            lblName.color = Color.white;
            lblFight.color = Color.white;
            lblPoints.color = Color.white;
        }
    }
    /// <summary>
    /// 被点击
    /// </summary>
    void OnClick()
    {
        if (!lblName || !lblFight || !lblPoints)
        {
            return;
        }

        // With no callback set yet, a click is ignored. The name sent is the one stored by the
        // most recent SetItem.
        if (clickEvent != null)
        {
            clickEvent(name_);
        }
    }
}
