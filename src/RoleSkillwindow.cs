using UnityEngine;

/// <summary>
/// The role-skill tab of the skill window: the list of the main player's skills (one
/// SkillSelectItem per skill slot) and the details of the selected one.
/// </summary>
public class RoleSkillwindow : MonoBehaviour
{
    static RoleSkillwindow instance_;
    int selected_ = -1;

    public SkillSelectItem[] Items;
    public UILabel SkillName;
    public UILabel SkillLevel;
    public UILabel SkillDesc;

    void Awake() { instance_ = this; }

    void OnDestroy()
    {
        if (instance_ == this)
            instance_ = null;
    }

    static ClientSkill SkillAt(int position)
    {
        ClientSkill[] skills = MainPlayer.Instance != null ? MainPlayer.Instance.GetSkillArray() : null;
        return skills != null && position >= 0 && position < skills.Length ? skills[position] : null;
    }

    /// <summary>Refreshes each slot from the main player's skills (levels, icons, what can be upgraded).</summary>
    public static void updatelist(bool force = false)
    {
        if (!instance_ || instance_.Items == null)
            return;
        foreach (SkillSelectItem item in instance_.Items)
        {
            if (item == null)
                continue;
            ClientSkill skill = SkillAt(item.Pos);
            item.showGameObject(skill != null && skill.reference != null);
            if (skill == null || skill.reference == null)
                continue;
            item.SkillLevel = skill.level;
            item.SetIcon(UIManager.GetUISprintname(skill.reference.IconFile));
            item.IsCanLevelup = !skill.IsMaxLevel() && MainPlayer.Instance.Level >= skill.GetUpgradeRoleLevelNeed();
        }
        // The details follow the list: a skill info or a reset of points changes the selected skill's level.
        if (instance_.selected_ >= 0)
            ShowSkillInformation(instance_.selected_);
    }

    /// <summary>Selects the slot at position and shows its skill's name, level and description.</summary>
    public static void ShowSkillInformation(int position)
    {
        if (!instance_)
            return;
        instance_.selected_ = position;
        if (instance_.Items != null)
            foreach (SkillSelectItem item in instance_.Items)
                if (item != null)
                    item.isSelected = item.Pos == position;
        ClientSkill skill = SkillAt(position);
        bool has = skill != null && skill.reference != null;
        if (instance_.SkillName != null)
            instance_.SkillName.text = has ? skill.reference.Name : string.Empty;
        if (instance_.SkillLevel != null)
            instance_.SkillLevel.text = has ? skill.level.ToString() : string.Empty;
        if (instance_.SkillDesc != null)
            instance_.SkillDesc.text = has ? skill.reference.SkillDesc : string.Empty;
    }

    /// <summary>
    /// The level-up button: asks the server to raise the selected skill one level (the reply is a C2SSkill
    /// skill info), unless it is at its highest level or the role is below the next level's study level.
    /// </summary>
    void OnLevelUp()
    {
        ClientSkill skill = SkillAt(selected_);
        if (skill == null || skill.reference == null)
            return;
        if (skill.IsMaxLevel())
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKILL_LEVEL_IS_HIGHEST));
        else if (MainPlayer.Instance.Level < skill.GetUpgradeRoleLevelNeed())
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKILL_NEED_ROLE_LEVEL) + skill.GetUpgradeRoleLevelNeed());
        else
            MainPlayer.Instance.SkillUpgrade(skill.refid, skill.level);
    }

    /// <summary>
    /// The learn button: asks the server to learn the selected skill, one it listed at level 0 (in the table but not
    /// yet on the role, see ClientSkill.ProcessEffect); the reply is a C2SSkill skill info.
    /// </summary>
    void OnLearn()
    {
        ClientSkill skill = SkillAt(selected_);
        if (skill == null || skill.reference == null || skill.level > 0 || !MainPlayer.Instance.CanLearnSkill(skill.refid))
            return;
        MainPlayer.Instance.LearnSkill(skill.refid, skill.reference);
    }
}
