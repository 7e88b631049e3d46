/*
 * Shows a skill icon with a frame and highlight picked by the skill's trigger type. It keeps the
 * skill and level so that Click can open the skill tips. setSprite must run before Click for any
 * tip to appear. The atlas and the sprite name both come from the one path string, through
 * UIManager.
 */
using UnityEngine;

public class IconItem : MonoBehaviour
{

    #region Propertity

    public UISprite icon;
    public UISprite bk;

    private SkillReference skillref_;
    /// <summary>
    /// Stays -1 until setSprite runs.
    /// </summary>
    private short level_ = -1;

    public UISprite coloricon;
    public Camera camera_;

    #endregion


    #region Method
    public void setSprite(string path, SkillReference skillref, short level)
    {
        icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(path));
        icon.spriteName = UIManager.GetUISprintname(path);
        if (skillref != null)
        {
            bk.enabled = true;
            coloricon.enabled = true;
            coloricon.spriteName = skillref.TriggerType == (int)ESkillTriggerType.Initiative ? "xuanzhonghuangkuang" : "xuanzhonglankuang";
            bk.spriteName = skillref.TriggerType == (int)ESkillTriggerType.Initiative ? "huangkuang" : "lankuang";
        }
        else
        {
            bk.enabled = false;
            coloricon.enabled = false;
        }
        // Runs after the branch above. An empty or null path hides the highlight even when a skill
        // was given, and a non-empty path turns it back on even when skillref is null.
        coloricon.enabled = string.IsNullOrEmpty(path) ? false : true;
        skillref_ = skillref;
        level_ = level;
    }

    void Click()
    {
        if (skillref_ != null)
        {
            SkillTipsUI.SetTips(this.transform, skillref_, level_, camera_);
        }
    }


    #endregion

}
