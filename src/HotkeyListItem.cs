/*
 * Shows a skill tooltip when a hotkey list entry is clicked. The entry's skill reference is
 * resolved from its object name on the first click and cached.
 */
using UnityEngine;
using System;

public class HotkeyListItem : MonoBehaviour
{
    public UISprite Icon_;

    public UISprite FixIcon;
    public UISprite checkMark_;

    public UILabel levelLabel_;

    public UICheckbox checkBox_;

    public Camera camera_;

    SkillReference skillref_;

    /// <summary>
    /// Returns i for a name equal to "skill0" through "skill8", otherwise 0, so an unmatched name
    /// behaves like "skill0".
    /// </summary>
    int getPosbyName(string name)
    {
        int pos = 0;
        for (int i = 0; i < 9; i++)
        {
            if (String.Equals(name, string.Format("skill{0}", i)))
            {
                pos = i;
                break;
            }
        }
        return pos;

    }

   
    void OnClick()
    {
        if (skillref_ == null)
        {
            // The slot is one less than the name suffix: "skill3" gives 2, and an unmatched name
            // gives -1.
            int pos = getPosbyName(this.name)-1;
            skillref_ = SkillHotKeywindow.getListSkillReference(pos);
            
        }

        if (skillref_ == null)
        {
            return;
        }

        ClientSkill cs = MainPlayer.Instance.SkillGetByRefid(skillref_.ID);
        if (cs != null)
        {
            SkillTipsUI.SetTips(transform, cs.reference, cs.level, camera_);
        }
    }
}
