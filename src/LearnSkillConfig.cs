/*
 * Skill-learning tables. LearnSkillConfig keeps a separate LearnSkill array for each of three
 * classes. Each entry ties a player level to a skill reference, a slot position index and a
 * skill-point cost.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class LearnSkill
{
    [DescriptionAttribute("玩家等级")]
    public int Level { get; set; }
    [DescriptionAttribute("技能RefID")]
    public int SkillRef { get; set; }
    [DescriptionAttribute("位置编号")]
    public int PosIndex { get; set; }
    [DescriptionAttribute("需要技能点")]
    public int NeedPoint { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class LearnSkillConfig
{
    [DescriptionAttribute("豪杰")]
    public LearnSkill[] warrior { get; set; }
    [DescriptionAttribute("月翎")]
    public LearnSkill[] mage { get; set; }
    [DescriptionAttribute("天机")]
    public LearnSkill[] warlock { get; set; }

}
