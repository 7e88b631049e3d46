/*
 * Holds the battle map settings as a single array of MapConfig entries, which a property grid can
 * expand and edit in place.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BloodyBattleConfig
{
    public BloodyBattleConfig()
    {
    }
    [DescriptionAttribute("地图配置")]
    public MapConfig[] Maps { get; set; }
}
