/*
 * Holds one soul configuration row: identity, transformation buff, flat stat values, and item
 * lists for levelling, sealing and obtaining. LoadReference fills the fields from a table reader
 * and parses the four list columns through StructListToXML. ProcessItemConfig is a separate step
 * after loading. It buckets the LevelUpConsume and SealProduce entries by their level into
 * 201-slot arrays, which GetLevelUpConsume and GetSealedProduce index directly. It then stores the
 * result of Formula.SoulLevelup in max_property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class SoulReference : PropDefine
{
    [Editor("ID",40)]
    public int ID;                          //  ID
    [Editor("名称",40)]
    public string Name;                     //  名称    
    /// <summary>
    /// LoadReference does not read Version, so the field stays zero after loading.
    /// </summary>
    [Editor("版本",40)]
    public short Version;                   //  版本     
    [Editor("版本类型",60,"EditionType")]
    public short EditionType;               //  版本类型        
    [Editor("品质",60,"SoulQuality")]
    public int Quality  ;                   //  品质    
    [Editor("外观ID",60)]
    public int ApprId;                      //  外观ID    
    [Editor("冷却时间(毫秒)",60)]
    public int CD;                          //  冷却时间    
    [Editor("变身BUF",80,"Buff")]
    public int BufRef;                      //  变身BUF    
    [Editor("BUF等级",60)]  
    public int BufLevel;                    //  BUF等级    
    [Editor("星级",60)]
    public int Star;                        //  星级    
    [Editor("属性|变身时长",60)]
    public int turn_time;                   //  变身时长    
    [Editor("属性|生命值上限",60)]
    public int max_hp;                      //  生命值上限    
    [Editor("属性|生命值回复值",80)]
    public int hp_ret;                      //  生命值回复    
    [Editor("属性|普通攻击",60)]
    public int normal_atk;                  //  普通攻击    
    [Editor("属性|普通防御",60)]
    public int normal_def;                  //  普通防御    
    [Editor("属性|移动速度",60)]
    public int walk_speed;                  //  移动速度    
    [Editor("属性|攻击速度",60)]
    public int atk_apeed;                   //  攻击速度    
    [Editor("属性|命中值",60)]
    public int hit_value;                   //  命中值    
    [Editor("属性|闪避值",60)]
    public int dodge_value;                 //  闪避值    
    [Editor("属性|暴击值",60)]
    public int crit_value;                  //  暴击值    
    [Editor("属性|免暴值",60)]    
    public int critavoid_value;             //  免暴值    
    [Editor("属性|暴击伤害倍率",80)]
    public int cirt_multi;                  //  暴击伤害倍率    
    [Editor("属性|风系攻击",60)]    
    public int wind_atk;                    //  风系攻击    
    [Editor("属性|雷系攻击",60)]    
    public int thunder_atk;                 //  雷系攻击    
    [Editor("属性|火系攻击",60)]
    public int fire_atk;                    //  火系攻击    
    [Editor("属性|风系抗性",60)]
    public int wind_def;                    //  风系抗性    
    [Editor("属性|雷系抗性",60)]
    public int thunder_def;                 //  雷系抗性    
    [Editor("属性|火系抗性",60)]
    public int fire_def;                    //  火系抗性    
    [Editor("技能",180)]   public SoulSkillConfig[] Skill;                //  技能   
    [Editor("属性升级消耗",100)]        public SoulItemConfig[] LevelUpConsume;     //  属性升级消耗
    [Editor("战魂封灵产出",100)]        public SoulItemConfig[] SealProduce;        //  战魂封灵产出    
    [Editor("获得所需物品",100)]        public SoulItemConfig[] ObtainNeed;         //  获得所需物品    
    [Editor("图标|图标ID",100)]
    public string Icon;                     //  图标ID    
    [Editor("图标|图标路径",100)]        
    public string IconPath;                 //  图标路径    
    [Editor("其它|称号",100)]        
    public string Title;                    //  称号    
    [Editor("其它|产出途径",120)]        
    public string OutputWay;                //  产出途径    
    [Editor("其它|预览索引",80)]
    public int PreviewIndex;                //  预览索引
    /// <summary>
    /// Starts as a fresh config and holds default values until ProcessItemConfig replaces it.
    /// </summary>
    public SoulPropertyConfig max_property = new SoulPropertyConfig();

    /// <summary>
    /// Indexed directly by level. The getters accept only levels 1 through 200, so slot 0 is never
    /// returned, and a slot stays null when no entry names that level.
    /// </summary>
    List<SoulItemConfig>[] LvlUpConsumeByLv = new List<SoulItemConfig>[201]; 
    List<SoulItemConfig>[] SealProduceByLv = new List<SoulItemConfig>[201]; 
    
    /// <summary>
    /// Returns null both for an out-of-range level and for a level with no configured items, so
    /// level 201 and an unconfigured level 5 look the same to the caller.
    /// </summary>
    public List<SoulItemConfig> GetLevelUpConsume(int level)
    {
        if (level < 1 || level >= 201)
            return null;

        return LvlUpConsumeByLv[level];
    }

    /// <summary>
    /// Follows the same bounds and null rules as GetLevelUpConsume, applied to the seal-produce
    /// buckets.
    /// </summary>
    public List<SoulItemConfig> GetSealedProduce(int level)
    {
        if (level < 1 || level >= 201)
            return null;

        return SealProduceByLv[level];
    }

    /// <summary>
    /// The reset calls come first because the fill step appends to any list already in a slot.
    /// Without them, a second call would duplicate every entry. max_property is computed last,
    /// after both bucket arrays are rebuilt.
    /// </summary>
    public void ProcessItemConfig()
    {
        // reset all lists
        ProcessItemConfig(null, ref LvlUpConsumeByLv);
        ProcessItemConfig(null, ref SealProduceByLv);

        // fill lists by actual item config
        ProcessItemConfig(LevelUpConsume, ref LvlUpConsumeByLv);
        ProcessItemConfig(SealProduce, ref SealProduceByLv);

        max_property = Formula.SoulLevelup(this, 70);//获取战魂属性最大值
    }

    /// <summary>
    /// A null config clears every slot of output. Otherwise each entry is appended to the list for
    /// its level, and entries keep their array order within a level: levels 3, 1, 3 give slot 1 one
    /// item and slot 3 two items in that order. Each entry's level must lie in 0 to 200, or the
    /// indexing throws IndexOutOfRangeException.
    /// </summary>
    static void ProcessItemConfig(SoulItemConfig[] config, ref List<SoulItemConfig>[] output)
    {
        if (config == null)
        {
            for (int i = 0; i < output.Length; i++)
                output[i] = null;
        }
        else
        {
            for (int i = 0; i < config.Length; i++)
            {
                List<SoulItemConfig> levelList = output[config[i].level];
                if (levelList == null)
                    output[config[i].level] = levelList = new List<SoulItemConfig>();

                levelList.Add(config[i]);
            }
        }
    }

	/// <summary>
	/// Numeric cells that fail to parse leave their field at zero, while text cells are copied
	/// exactly as read.
	/// </summary>
	public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out this.ID);
        Name = resource_reader.GetValueByCol("Name");
        short.TryParse(resource_reader.GetValueByCol("EditionType"), out this.EditionType );
        int.TryParse(resource_reader.GetValueByCol("Quality"), out this.Quality );
        int.TryParse(resource_reader.GetValueByCol("ApprId"), out this.ApprId );
        int.TryParse(resource_reader.GetValueByCol("CD"), out this.CD );
        int.TryParse(resource_reader.GetValueByCol("BufRef"), out this.BufRef );
        int.TryParse(resource_reader.GetValueByCol("BufLevel"), out this.BufLevel );
        int.TryParse(resource_reader.GetValueByCol("Star"), out this.Star );
        int.TryParse(resource_reader.GetValueByCol("turn_time"), out this.turn_time );
        int.TryParse(resource_reader.GetValueByCol("max_hp"), out this.max_hp );
        int.TryParse(resource_reader.GetValueByCol("hp_ret"), out this.hp_ret );
        int.TryParse(resource_reader.GetValueByCol("normal_atk"), out this.normal_atk );
        int.TryParse(resource_reader.GetValueByCol("normal_def"), out this.normal_def );
        int.TryParse(resource_reader.GetValueByCol("walk_speed"), out this.walk_speed );
        int.TryParse(resource_reader.GetValueByCol("atk_apeed"), out this.atk_apeed );
        int.TryParse(resource_reader.GetValueByCol("hit_value"), out this.hit_value );
        int.TryParse(resource_reader.GetValueByCol("dodge_value"), out this.dodge_value );
        int.TryParse(resource_reader.GetValueByCol("crit_value"), out this.crit_value );
        int.TryParse(resource_reader.GetValueByCol("critavoid_value"), out this.critavoid_value );
        int.TryParse(resource_reader.GetValueByCol("cirt_multi"), out this.cirt_multi );
        int.TryParse(resource_reader.GetValueByCol("wind_atk"), out this.wind_atk );
        int.TryParse(resource_reader.GetValueByCol("thunder_atk"), out this.thunder_atk );
        int.TryParse(resource_reader.GetValueByCol("fire_atk"), out this.fire_atk );
        int.TryParse(resource_reader.GetValueByCol("wind_def"), out this.wind_def );
        int.TryParse(resource_reader.GetValueByCol("thunder_def"), out this.thunder_def );
        int.TryParse(resource_reader.GetValueByCol("fire_def"), out this.fire_def );
        // Each list column has its own try block, and a failure is rethrown with the soul ID
        // prefixed. The first failing column stops loading, so the fields after it are not set.
        try
        {   
            
            Type t = StructListToXML.GetStructListType("SoulSkillConfig[]");
            string data = resource_reader.GetValueByCol("Skill");
            System.Array ret = StructListToXML.XMLToArray(data, t);
            // The as cast gives null when the parsed array has another element type, and callers
            // of Skill then see no skills.
            this.Skill = ret as SoulSkillConfig[];
        }catch(Exception ex)
        {
            throw new Exception( string.Format("ID:{0} {1} ",ID, ex.ToString() ) );
        }

        try
        {
            Type t = StructListToXML.GetStructListType("SoulItemConfig[]");
            string data = resource_reader.GetValueByCol("LevelUpConsume");
            System.Array ret = StructListToXML.XMLToArray(data, t);
            // LevelUpConsume and SealProduce are only stored here; the per-level buckets stay
            // empty until ProcessItemConfig runs.
            this.LevelUpConsume = ret as SoulItemConfig[];
        }catch(Exception ex)
        {
            throw new Exception( string.Format("ID:{0} {1} ",ID, ex.ToString() ) );
        }

        try
        {
            Type t = StructListToXML.GetStructListType("SoulItemConfig[]");
            string data = resource_reader.GetValueByCol("SealProduce");
            System.Array ret = StructListToXML.XMLToArray(data, t);
            this.SealProduce = ret as SoulItemConfig[];
        }catch(Exception ex)
        {
            throw new Exception( string.Format("ID:{0} {1} ",ID, ex.ToString() ) );
        }

        try
        {
            Type t = StructListToXML.GetStructListType("SoulItemConfig[]");
            string data = resource_reader.GetValueByCol("ObtainNeed");
            System.Array ret = StructListToXML.XMLToArray(data, t);
            this.ObtainNeed = ret as SoulItemConfig[];
        }catch(Exception ex)
        {
            throw new Exception( string.Format("ID:{0} {1} ",ID, ex.ToString() ) );
        }

        Icon = resource_reader.GetValueByCol("Icon");
        IconPath = resource_reader.GetValueByCol("IconPath");
        Title = resource_reader.GetValueByCol("Title");
        OutputWay = resource_reader.GetValueByCol("OutputWay");
        // PreviewIndex stays zero when the cell is blank or not numeric.
        int.TryParse(resource_reader.GetValueByCol("PreviewIndex"), out this.PreviewIndex );
    }
};
