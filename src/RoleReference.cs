/// <summary>
/// One row of the role table (res/resource/Role.txt): players' level rows (occupation, level,
/// nextlevelexp), NPCs and monsters (apprid is the model, apprscale its scale in percent, the AI
/// flags tell NPCs from monsters and objects).
/// </summary>
public class RoleReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("职业,60", "RoleOccupation")] public int occupation;
    [Editor("等级,40")] public int level;
    [Editor("升级经验,60")] public int nextlevelexp;
    [Editor("外观ID,60")] public int apprid;
    [Editor("外观缩放,60")] public int apprscale;
    [Editor("头像,80")] public string Icon;
    [Editor("怪物类型,60")] public int monster_type;
    [Editor("半径,40")] public float BodyRadius;
    [Editor("NPC AI,40")] public bool isNpcAI;
    [Editor("怪物AI,40")] public bool isMonsterAI;
    [Editor("物件AI,40")] public bool isObjectAI;
    [Editor("掉落,80")] public DropTableConfig[] drop_item;
    [Editor("NPC对话,80")] public NPCChatConfig[] npc_chat;

    /// <summary>
    /// The player row of an occupation at a level; null when the table has none.
    /// </summary>
    public static RoleReference GetRole(int occupation, int level)
    {
        return Global.role_mgr.Find(r => !r.isNpcAI && !r.isMonsterAI && !r.isObjectAI && r.occupation == occupation && r.level == level);
    }
}
