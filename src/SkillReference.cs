/*
 * Holds one skill's configuration row and fills it from a table reader. LoadReference parses each
 * column into its field and turns the level_effect column into an array through StructListToXML.
 * The IsAOE overloads look a skill up by ID through the global skill manager. They treat it as
 * area-of-effect when its first level entry has a positive around value.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class SkillReference : PropDefine
{
    [Editor("通用|ID",40)]
    public short   ID;                          // ID 
    [Editor("通用|技能名字", 100)]
    public string  Name;                        // 技能名字
    /// <summary>
    /// LoadReference never reads Version, so the field keeps its default of zero after loading.
    /// </summary>
    [Editor("通用|版本", 40)]
    public short   Version;                     // 版本
    [Editor("通用|版本类型", 60, "EditionType")]
    public short   EditionType;                 // 版本类型
    [Editor("通用|触发类型",60, "ActionTypes" )]
    public short   TriggerType;                 // 触发类型
    [Editor("职业要求",60, "RoleOccupation" )]
    public short   RoleNeed;                    // 职业要求
    [Editor("目标过滤",60, "TargetFilter")]
    public int     Filter;                      // 目标过滤
    [Editor("必然命中",60)]
    public bool    IgnoreFlee;                  // 必然命中
    [Editor("无视公共CD", 60)]
    public bool    IgnorePublicCD;              // 无视公共CD
    [Editor("技能目标类型", 100, "CastTargetType")]
    public short   SkillTargetType;             // 技能目标类型
    [Editor("技能效果|影响目标类型", 100, "EffectTargetType")]
    public short   TargetType;                  // 影响目标类型
    [Editor("技能效果|作用次数", 60)]
    public short   ActionTime;                  // 作用次数
    [Editor("技能效果|飞行轨迹", 80)]
    public bool    HasDelay;                    // 飞行轨迹
    [Editor("技能效果|动作延时", 80)]
    public int     DelayTime;                   // 动作延时
    [Editor("技能效果|每等级效果", 150)]
    public SkillLevelConfig[]       level_effect; // 每等级效果
    [Editor("技能描述", 350)] public string SkillDesc;                    // 技能描述
    [Editor("效果描述", 350)] public string EffectDesc;                   // 效果描述
    [Editor("图标|图标ID", 150)] public string Icon;                        // 图标ID
    [Editor("图标|图标路径", 350)] public string IconFile;                  // 图标路径
    [Editor("吟唱资源路径", 350)] public string AssetPath1;                 // 吟唱资源
    [Editor("注释", 150)] public string Comment;                  // 注释

    /// <summary>
    /// Returns false both for an ID the manager does not know and for a skill without level data.
    /// </summary>
    public static bool IsAOE(int skillid)
    {
        SkillReference skill = Global.sr_mgr.GetReference(skillid);
        if (skill != null)
            return SkillReference.IsAOE(skill);

        return false;
    }

    public static bool IsAOE(SkillReference skill)
    {
        // 客户端可能传进来空skill，因为服务器推技能状态时，该技能还没同步到客户端
        if (skill == null || skill.level_effect == null || skill.level_effect.Length == 0)
            return false;

        // Only the first level decides: a level_effect[0].around of 3 gives true, while 0 or a
        // negative value gives false, whatever later levels hold.
        return skill.level_effect[0].around > 0;
    }

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        // On failure, TryParse writes zero to the field, so a blank or non-numeric cell loads as 0
        // instead of throwing; the same holds for every numeric column below.
        short.TryParse(resource_reader.GetValueByCol("ID"), out this.ID);
        Name = resource_reader.GetValueByCol("Name");
        short.TryParse(resource_reader.GetValueByCol("EditionType"), out this.EditionType);
        short.TryParse(resource_reader.GetValueByCol("TriggerType"), out this.TriggerType);
        short.TryParse(resource_reader.GetValueByCol("RoleNeed"), out this.RoleNeed);
        int.TryParse(resource_reader.GetValueByCol("Filter"), out this.Filter);
        // Only the exact text "1" sets these flags; "true", "01" or " 1" all load as false.
        IgnoreFlee = resource_reader.GetValueByCol("IgnoreFlee") == "1";
        IgnorePublicCD = resource_reader.GetValueByCol("IgnorePublicCD") == "1";
        short.TryParse(resource_reader.GetValueByCol("SkillTargetType"), out this.SkillTargetType);
        short.TryParse(resource_reader.GetValueByCol("TargetType"), out this.TargetType);
        short.TryParse(resource_reader.GetValueByCol("ActionTime"), out this.ActionTime);
        HasDelay = resource_reader.GetValueByCol("HasDelay") == "1";      
        int.TryParse(resource_reader.GetValueByCol("DelayTime"), out this.DelayTime);
        // A failure while reading the level list is rethrown with the skill ID prefixed, so the
        // bad row can be found; the inner exception text is kept in the message.
        try
        {
            Type t = StructListToXML.GetStructListType("SkillLevelConfig[]");
            string data = resource_reader.GetValueByCol("level_effect");
            System.Array ret = StructListToXML.XMLToArray(data, t);
            // The as cast yields null when the returned array is not a SkillLevelConfig[]. IsAOE
            // then treats the skill as not area-of-effect.
            this.level_effect = ret as SkillLevelConfig[];
        }catch(Exception ex)
        {
            throw new Exception( string.Format("ID:{0} {1} ",ID, ex.ToString() ) );
        }

        SkillDesc = resource_reader.GetValueByCol("SkillDesc");
        EffectDesc = resource_reader.GetValueByCol("EffectDesc");
        Icon = resource_reader.GetValueByCol("Icon");
        IconFile = resource_reader.GetValueByCol("IconFile");
        AssetPath1 = resource_reader.GetValueByCol("AssetPath1");
        Comment = resource_reader.GetValueByCol("Comment");
    }
}
