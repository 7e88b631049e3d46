/*
 * A cell in the role skill grid. A click passes position_ to RoleSkillwindow, and the property
 * setters keep the level label, check mark and level-up flag in step with the values assigned.
 */
using UnityEngine;

public class SkillSelectItem : MonoBehaviour
{
    public int position_;
    public UISprite checkMark_;
    public UILabel levelLabel_;
    public UISprite Icon;
    public UICheckbox checkBox_;
    public GameObject levelObject_;

    public UISprite levelupFlag_;

    private bool isSelected_ = false;
    private int levels_ = 0;
    void OnClick()
    {
        RoleSkillwindow.ShowSkillInformation(position_);
    }

    public int SkillLevel
    {
        set
        {
            levels_ = value;
            levelLabel_.text = levels_.ToString();
        }
        get
        {
            return levels_;
        }
    }

    public bool isSelected
    {
        get { return isSelected_; }
        set
        {
            // The check mark follows every assignment, including one that repeats the current
            // value.
            isSelected_ = value;
            checkMark_.gameObject.SetActive(value);
        }
    }

    public void SetIcon(string name)
    {
        Icon.spriteName = name;
    }

    /// <summary>
    /// Write-only. Setting false hides the flag only if it is active in the hierarchy.
    /// </summary>
    public bool IsCanLevelup
    {
        set
        {
            if (value)
            {
                levelupFlag_.gameObject.SetActive(true);
            }
            else
            {
                if (levelupFlag_.gameObject.activeInHierarchy)
                {
                    levelupFlag_.gameObject.SetActive(false);
                }
            }
        }
    }

    public int Pos
    {
        get { return position_; }
    }

    /// <summary>
    /// Shows or hides the cell together with its level object.
    /// </summary>
    public void showGameObject(bool isShow)
    {
        this.gameObject.SetActive(isShow);
        levelObject_.gameObject.SetActive(isShow);
    }
}
