using UnityEngine;

/// <summary>
/// Tip of a skill (window 21, view "SkillTips", with a TipControl on the root): name, level,
/// cool-down, distance and description, placed beside the icon that was clicked.
/// </summary>
public class SkillTipsUI : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Level;
    public UILabel CoolDown;
    public UILabel Distance;
    public UILabel Desc;

    /// <summary>
    /// Opens the tip for the skill at that level next to target, seen through camera.
    /// </summary>
    public static void SetTips(Transform target, SkillReference skill, int level, Camera camera)
    {
        if (skill == null)
            return;
        GameObject go = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.SKILL_TIP, false, true, true);
        if (!go)
            return;
        SkillTipsUI tip = go.GetComponent<SkillTipsUI>();
        if (tip)
            tip.Fill(skill, level);
        TipControl control = go.GetComponent<TipControl>();
        if (control && target && camera)
            control.SetTipPos(camera.WorldToScreenPoint(target.position));
    }

    private void Fill(SkillReference skill, int level)
    {
        Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(skill.IconFile));
        Icon.spriteName = UIManager.GetUISprintname(skill.IconFile);
        Name.text = skill.Name;
        Level.text = "Lv." + level;
        SkillLevelConfig? conf = null;
        if (skill.level_effect != null)
        {
            for (int i = 0; i < skill.level_effect.Length; i++)
            {
                if (skill.level_effect[i].level == level)
                {
                    conf = skill.level_effect[i];
                    break;
                }
            }
        }
        // cd is in milliseconds.
        CoolDown.text = conf != null ? string.Format("冷却：{0}秒", conf.Value.cd / 1000f) : string.Empty;
        Distance.text = conf != null ? string.Format("距离：{0}", conf.Value.distance) : string.Empty;
        Desc.text = string.IsNullOrEmpty(skill.EffectDesc) ? skill.SkillDesc : skill.SkillDesc + "\n" + skill.EffectDesc;
    }
}
