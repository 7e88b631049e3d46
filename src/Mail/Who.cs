/*
 * Holds client-side game records built from protocol messages and reference tables: sign-in state,
 * sky books, souls and their deployment slots, stars, team members, titles, treasure-hunt items
 * and mail digests. Several types are built through a static Create. It looks up a reference by id
 * in Global and returns null when that reference is missing. ReadFromProto then fills the mutable
 * state through Proto accessors. Fight values come from level-indexed tables in
 * Global.config.fight_value_config, read as parts per ten thousand of a fixed base. Treasury keeps
 * the last treasure item used in static state, so IsTreasuryRange and GetUseTreasuryItem only have
 * something to work with after UseTreasuryItem has run.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Value type holding a sign-in record: the time of the last sign, the run of days and whether
/// today is signed. As a struct it is copied on assignment, so changes made through a copy do not
/// reach the stored one.
/// </summary>
public struct SignIn {
   
    public long signTime_;                       // 签名时间

    public int signCount_;                       // 连续签到天数
    /// <summary>
    /// Set only through the constructor or reset; it has no property of its own.
    /// </summary>
    public bool isToday_;
    public SignIn(long time, int count,bool istoday)
    {
        signTime_ = time;
        signCount_ = count;
        isToday_ = istoday;
    }

    public long SignTime
    {
      get
      {
          return signTime_;
      }
      set
      {
          signTime_ = value;
      }
    }

    public int signCount
    {
        get
        {
            return signCount_;
        }
        set
        {
            signCount_ = value;
        }
    }
    /// <summary>
    /// Returns the record to its zero state: no sign time, no streak and today unsigned.
    /// </summary>
    public void reset()
    {
        signTime_ = 0;
        signCount_ = 0;
        isToday_=false;
    }
}
public class ClientSkyBook
{
    public int sn;
    public SkyBookReference Prop;       // 基础属性
    /// <summary>
    /// The id Create was called with; Prop holds the reference it resolved to.
    /// </summary>
    public int Ref;
    public int exp;                    // 多余的经验
    public short level = 1;           // 被动技能等级
    
    /// <summary>
    /// Runs after the field initializers, so a new book starts at level 0 rather than the 1 the
    /// field declaration gives. Only Create, and ReadFromProto through it, build instances.
    /// </summary>
    private ClientSkyBook() { level = 0; exp = 0; }

    //创建天书
    public static ClientSkyBook Create(int refId)
    {
        // When the reference id is unknown, this logs a trace and returns null, so callers such as
        // ReadFromProto must check the result.
        SkyBookReference p = Global.skybook_mgr.GetReference(refId);
        if (p == null)
        {
            LOG.Trace("没找到配置");
            return null;
        }
        return new ClientSkyBook() { Prop = p, Ref= refId };
    }

   /// <summary>
   /// Total experience the book holds: the reference's base Exp, plus the needexp of every effect
   /// level from 1 up to level minus 1, plus the leftover exp. For example, level 3 with Exp 100,
   /// needexp 50 and 70 for levels 1 and 2, and exp 10 gives 230. Levels missing from
   /// EffectDictConfig are logged and add nothing. At level 0 or 1 the loop does not run, so the
   /// result is Exp plus exp.
   /// </summary>
   public int GetExpOut()
    {
        int maxExp = Prop.Exp;
        for (int i = 1; i < level; i++) 
        {
            if (level < 0 || !Prop.EffectDictConfig.ContainsKey(i))
            {
                LOG.Debug("天书配置有误啊");
                continue;
            }
            maxExp += Prop.EffectDictConfig[i].needexp;
        }
        maxExp += exp;
        return maxExp;
    }

    //反序列化
    public static ClientSkyBook ReadFromProto(IntPtr obj)
    {
        // All three fields are read from the native handle before the book is created, so an
        // unknown id discards the whole record and the method returns null.
        int id = Proto.SkyBookData.SkyBook.get_ref_id(obj);
        int e = Proto.SkyBookData.SkyBook.get_exp(obj);
        int l = Proto.SkyBookData.SkyBook.get_level(obj);

        ClientSkyBook book = Create(id);
        if (book == null)
            return null;
        book.exp = e;
        // Level is stored as short, so an int from the message outside the short range is
        // truncated by the cast.
        book.level = (short)l;

        return book;
    }
}
/// <summary>
/// Plain data holder pairing a quality colour with a count and a display name; it has no behaviour.
/// </summary>
public class SavvyBook
{
    public int num;             // 颜色对应的数量
    public string name;         // e.g. 红装
    public int quality;       // 颜色，对应ItemReference上的Quality

    public SavvyBook() { }
}
/// <summary>
/// A soul bound to its reference. Its level, deploy binding and lucky value come from the server.
/// Calc recomputes the current-level properties, the next-level properties and the fight value
/// together each time ReadFromProto runs.
/// </summary>
public class Soul
{
    public SoulReference Prop;
    private int level_;
    private int fightvalue_;
    public SoulPropertyConfig property = new SoulPropertyConfig();
    public SoulPropertyConfig next_property = new SoulPropertyConfig();
    /// <summary>
    /// Stays -1 until a value is read from the message; BindDeploy exposes it for both reading and
    /// writing.
    /// </summary>
    private int bind_deploy_ = -1;
    private int levelUpLucky_;

    /// <summary>
    /// Starts at level 1 with zero fight value. property and next_property stay as empty configs
    /// until Calc runs.
    /// </summary>
    private Soul()
    {
        level_ = 1;
        fightvalue_ = 0;
        property = new SoulPropertyConfig();
        next_property = new SoulPropertyConfig();
    }

    /// <summary>
    /// Shared read-only defaults. One is an empty property config. The other is an ItemCount with
    /// RefId -1 and Count 0, which LevelUpCost returns when there is no cost.
    /// </summary>
    public static readonly SoulPropertyConfig empty = new SoulPropertyConfig();
    public static readonly ItemCount Empty = new ItemCount(-1, 0);
    /// <summary>
    /// Reads through Prop, so it throws if Prop is null; Create only builds souls whose reference
    /// was found.
    /// </summary>
    public int RefId { get { return Prop.ID; } }
    public int Level { get { return level_; } }
    public int FightValue { get { return fightvalue_; } }
    public int levelUpLucky { get { return levelUpLucky_; } }
    public int BindDeploy { get { return bind_deploy_; } set { bind_deploy_ = value; } }

    public int TurnTime{get;set;}

    /// <summary>
    /// Returns null when the reference id is unknown. The soul's level stays 1 until ReadFromProto
    /// is called.
    /// </summary>
    public static Soul Create(int refId)
    {
        SoulReference p = Global.soul_mgr.GetReference(refId);
        if (p == null)
            return null;
        return new Soul() { Prop = p };
    }

    /// <summary>
    /// Prop must already be set by Create, since Calc reads it. Calling Calc here keeps property,
    /// next_property and the fight value in step with the level just read.
    /// </summary>
    public void ReadFromProto(IntPtr obj)
    {
		level_ = Proto.Soul.get_level(obj);
        bind_deploy_ = Proto.Soul.get_bind_deploy(obj);
        levelUpLucky_ = Proto.Soul.get_levelup_lucky(obj);
        Calc();
    }

    ///打印战魂属性
    public static void PrintProperty(string prefix, SoulPropertyConfig config)
    {
        // Writes a header line and then selected fields of the config to the trace log; it changes
        // no state.
        LOG.Trace("{0}===========================", prefix);
        LOG.Trace("maxhp {0}.", config.max_hp);
        LOG.Trace("normalatk {0}.", config.normal_atk);
        LOG.Trace("normaldef {0}.", config.normal_def);
        LOG.Trace("fireatk {0}.", config.fire_atk);
        LOG.Trace("firedef {0}.", config.fire_def);
        LOG.Trace("fireatk {0}.", config.fire_atk);
        LOG.Trace("windatk {0}.", config.wind_atk);
        LOG.Trace("winddef {0}.", config.wind_def);
       
    }
    /// <summary>
    /// Derives stats for the current level and for level plus one, so both are on hand together,
    /// and then the fight value from the current stats.
    /// </summary>
    private void Calc()
    {
        property = Formula.SoulLevelup(Prop, level_);
        next_property = Formula.SoulLevelup(Prop, level_ + 1);
        fightvalue_ = ComputeFightValue(property);
    }

    /// <summary>
    /// Looks up two factors in parts per ten thousand, one indexed by soul level and one by the
    /// reference's Star, and multiplies them into a base of 480000. For example, a level factor of
    /// 10000 and a star factor of 5000 give 480000 × 1.0 × 0.5 = 240000. A level or star outside
    /// its table returns 0, and the prop argument is not read.
    /// </summary>
    private int ComputeFightValue(SoulPropertyConfig prop)
    {
        int value = 0;

        if (level_ < 0 || level_ >= Global.config.fight_value_config.soul_level.Length)
            return value;
        int lv = Global.config.fight_value_config.soul_level[level_];

        if (Prop.Star < 0 || Prop.Star >= Global.config.fight_value_config.soul_quality.Length) //品阶从白装0开始
            return value;
        int st = Global.config.fight_value_config.soul_quality[Prop.Star];

        value = (int)(480000 * (lv / 10000f) * (st / 10000f));

        return value;
    }

    /// <summary>
    /// Only the first entry of the level's consume list is used. A null or empty list yields the
    /// shared Empty value rather than null.
    /// </summary>
    public ItemCount LevelUpCost()
    {
        List<SoulItemConfig> configs = Prop.GetLevelUpConsume(level_);
        if (configs == null || configs.Count <= 0)
            return Empty;

        return new ItemCount(configs[0].item_ref, configs[0].item_count);
    }

    /// <summary>
    /// Returns an empty list, never null, when the level has no sealed produce. Each config entry
    /// becomes one ItemCount, in the same order.
    /// </summary>
    public List<ItemCount> SealGet()
    {
        List<ItemCount> list = new List<ItemCount>();

        List<SoulItemConfig> configs = Prop.GetSealedProduce(level_);
        if (configs != null)
        {
            for (int i = 0; i < configs.Count; i++)
            {
                list.Add(new ItemCount(configs[i].item_ref, configs[i].item_count));
            }
        }

        return list;
    }

    /// <summary>
    /// Counts the bag slots the sealed produce needs. Amounts for the same item reference are
    /// summed first, then each total is divided by that reference's Count and rounded up. For
    /// example, 25 of one item with Count 10 takes 3 slots, while 20 takes 2. Ids with no item
    /// reference are skipped.
    /// </summary>
    public int GetSoulSealbagSize()
    {
        int prefix = 0;
        List<ItemCount> itemcount = SealGet();
        if (itemcount != null)
        {
            Dictionary<ItemReference, int> itemdic = new Dictionary<ItemReference, int>();
            for (int i = 0; i < itemcount.Count; i++)
            {
                var boxitemref = Global.item_mgr.GetReference(itemcount[i].RefId);
                if (boxitemref == null)
                    continue;

                int itemcounts = itemcount[i].Count;
                // Merges repeated entries for the same reference, so rounding happens once per
                // item rather than once per entry.
                if (!itemdic.ContainsKey(boxitemref))
                {
                    itemdic[boxitemref] = itemcounts;                    
                }
                else
                {
                    itemcounts += itemdic[boxitemref];
                    itemdic[boxitemref] = itemcounts;
                }
              
            }

            foreach (KeyValuePair<ItemReference, int> ek in itemdic)
            {
                // A Count of 0 skips the integer division, which would throw; adding that Count
                // adds nothing to the total.
                if (ek.Key.Count == 0) //不可减0
                {
                    prefix +=ek.Key.Count;
                    continue;;
                }
                int mod = ek.Value % ek.Key.Count;
                if (mod == 0)
                    prefix += ek.Value / ek.Key.Count;
                else
                    prefix += ek.Value / ek.Key.Count + 1;
            }     
          
        }
        return prefix;
    }

    /// <summary>
    /// Value pair of an item reference id and an amount; RefId -1 marks the shared Empty value.
    /// </summary>
    public struct ItemCount
    {
        public int RefId;
        public int Count;

        public ItemCount(int refId, int count)
        {
            RefId = refId;
            Count = count;
        }
    }
}
public partial class SoulDeploy
{
    /// <summary>
    /// Looked up from Global.deploy_property by position and level. Both Create and ReadFromProto
    /// return null when that entry is null.
    /// </summary>
    public SoulDeployReference Prop;
    public int pos;
    public int level;
    public int spirit_value;  // 战魂条当前值

    public SoulDeploy()
    {
    }

    /// <summary>
    /// Reads through Prop, so it throws on a deploy whose Prop is null.
    /// </summary>
    public int PropAddRate { get { return Prop.PropAddRate; } }

    /// <summary>
    /// Builds a fresh slot with an empty spirit bar. The object is filled before the null check and
    /// is dropped when no reference exists for that position and level.
    /// </summary>
    public static SoulDeploy Create(int dpos, int level)
    {
        SoulDeploy d = new SoulDeploy();
        d.pos = dpos;
        d.Prop = Global.deploy_property[dpos, level];
        d.level = level;
        d.spirit_value = 0;
        if (d.Prop == null)
            return null;
        return d;
    }

    /// <summary>
    /// Reads position, level and spirit from the message, then resolves the reference from that
    /// same position and level, so the reference matches what the server sent.
    /// </summary>
    public static SoulDeploy ReadFromProto(IntPtr obj)
    {
        SoulDeploy d = new SoulDeploy();
        d.pos = Proto.Deploy.get_pos(obj);
        d.level = Proto.Deploy.get_level(obj);
        d.spirit_value = Proto.Deploy.get_spirit(obj);
        d.Prop = Global.deploy_property[d.pos, d.level];
        if (d.Prop == null)
            return null;
        return d;
    }
};
/// <summary>
/// A star record keyed by type id. Its reference, level and exp come from the server. GetFightValue
/// turns the level into a fight value through a table chosen by the type.
/// </summary>
public class ClientStars
{
    public StarReference Prop;
    public int Ref;
    public int exp;
    public short level;
    /// <summary>
    /// Level and exp start at 0; only Create makes instances.
    /// </summary>
    private ClientStars() { level = 0; exp = 0; }

    public static ClientStars Create(int refId)
    {
        StarReference p = Global.stars_mgr.GetReference(refId);
        if (p == null)
            return null;
        return new ClientStars() { Prop = p, Ref = refId };
    }

    /// <summary>
    /// Overwrites Ref, level and exp from the message first. If the new id has no reference, Prop
    /// keeps its previous value while the other fields are already updated.
    /// </summary>
    public void ReadFromProto(IntPtr obj)
    {
        Ref = Proto.Stars.get_type_id(obj);
        level = (short)Proto.Stars.get_level(obj);
        exp = Proto.Stars.get_exp(obj);

        StarReference stref = Global.stars_mgr.GetReference(Ref);
        if (stref == null)
            return;
        Prop = stref;
    }

    /// <summary>
    /// Ref selects one of five level-indexed tables, ids 1 to 5. Any other Ref, or a level outside
    /// the chosen table, leaves the factor at 0 and the result at 0. The factor is parts per ten
    /// thousand of a 2000000 base: a factor of 5000 gives 1000000.
    /// </summary>
    public int GetFightValue()
    {
        int starAmount = 0;
        int starFightPara = 0;
        switch (Ref)
        {
            //贪婪1 破军2 极毒3 七杀4 罗睺5
            case 1:
                if (level < 0 || level >= Global.config.fight_value_config.star_tanlang.Length)
                    break;
                starFightPara = Global.config.fight_value_config.star_tanlang[level];
                break;

            case 2:
                if (level < 0 || level >= Global.config.fight_value_config.star_pojun.Length)
                    break;
                starFightPara = Global.config.fight_value_config.star_pojun[level];
                break;

            case 3:
                if (level < 0 || level >= Global.config.fight_value_config.star_jidu.Length)
                    break;
                starFightPara = Global.config.fight_value_config.star_jidu[level];
                break;

            case 4:
                if (level < 0 || level >= Global.config.fight_value_config.star_qisha.Length)
                    break;
                starFightPara = Global.config.fight_value_config.star_qisha[level];
                break;
                
            case 5:
                if (level < 0 || level >= Global.config.fight_value_config.star_luohou.Length)
                    break;
                starFightPara = Global.config.fight_value_config.star_luohou[level];
                break;
        }

        starAmount += (int)(2000000 * (starFightPara / 10000f));
        return starAmount;
    }
}
/// <summary>
/// Plain result record for a star advancement attempt; it holds data only.
/// </summary>
public class StarSoulResult
{
    public bool success;     //	是否成功进阶

    public int starPos;      //	职业星位(贪狼-0, 破军-1, 极毒-2, 七杀-3)

    public int exp;          //	当前星位经验

    public int addExp;       //	成功时增加的星位级别(进阶成功后其值一定为1)

    public int level;        //	失败时降低的星位级别(降级功能待定, 客户端收到后处理)

    public int crit;         // 爆击倍数
}
/// <summary>
/// Snapshot of one team member, built from a member-info message and later refreshed from
/// current-info messages.
/// </summary>
public class TeamMember
{
    public TeamMember() {; }
    public int Sn { get; set; }
    public String Name { get; set; }
    public int Occupation { get; set; }  //职业
    public int Camp { get; set; }           //阵营
    public int Level { get; set; }        //等级
    public int Hp { get; set; }            //武将当前hp
    public int MaxHp { get; set; }       //武将总hp

    public float x { get; set; }
    public float y { get; set; }

    public bool online { get; set; }

    /// <summary>
    /// Fills every property except online, which stays false. The handle must point to a
    /// member-info message.
    /// </summary>
    public static TeamMember Create(IntPtr obj)
    {
        return new TeamMember()
        {
            Sn = Proto.Team.MemberInfo.get_sn(obj),
            Name = Proto.Team.MemberInfo.get_name(obj),
            Occupation = Proto.Team.MemberInfo.get_occupation(obj),
            Camp = Proto.Team.MemberInfo.get_camp(obj),
            Level = Proto.Team.MemberInfo.get_level(obj),
            Hp = Proto.Team.MemberInfo.get_hp(obj),
            MaxHp = Proto.Team.MemberInfo.get_maxhp(obj),
            x = Proto.Team.MemberInfo.get_x(obj),
            y = Proto.Team.MemberInfo.get_y(obj)
        };
    }

    /// <summary>
    /// Refreshes only the values that change during play: hp, max hp, level and position. Sn, Name,
    /// Occupation, Camp and online keep their values.
    /// </summary>
    public void UpdateMemberData(IntPtr obj)
    {
        Hp = Proto.Team.MemberCurrentInfo.get_hp(obj);
        MaxHp = Proto.Team.MemberCurrentInfo.get_maxhp(obj);
        Level = Proto.Team.MemberCurrentInfo.get_level(obj);
        x = Proto.Team.MemberCurrentInfo.get_x(obj);
        y = Proto.Team.MemberCurrentInfo.get_y(obj);
    }
}
/// <summary>
/// A title with an expiry tick; a negative expire_time means it never expires.
/// </summary>
public class Title
{
    public int ID;
    public long expire_time;
    public Title() { }

    public static Title Create(int tid, int time_limit)
    {
        // Expiry is the current Global.TimeTick plus time_limit, in TimeTick's units. For example,
        // TimeTick 1000 and limit 500 expire at 1500.
        return new Title() { ID = tid, expire_time = Global.TimeTick + time_limit };
    }

    /// <summary>
    /// A negative expiry never expires. Otherwise the title counts as expired once TimeTick reaches
    /// expire_time, so at exactly 1500 in the example above it is already expired.
    /// </summary>
    public bool IsExpired()
    {
        if (expire_time < 0)
            return false;
        return Global.TimeTick >= expire_time;
    }

    /// <summary>
    /// Returns -1 for titles that never expire. Otherwise it returns expire_time minus the current
    /// tick, cast to int, which turns negative once the title has expired.
    /// </summary>
    public int TimeRemain
    {
        get
        {
            if (expire_time < 0)
                return -1;
            return (int)(expire_time - Global.TimeTick);
        }
    }
}
/// <summary>
/// Handles treasure-hunt items. Server notices about treasury results become prompts or chat lines.
/// Using a treasure item checks the player's position against the item's conditions and reports a
/// direction hint.
/// </summary>
public class Treasury
{
    /// <summary>
    /// Distance threshold that splits the direction hints into near and far codes.
    /// </summary>
    const int NEAR_DISTANCE = 16;
    /// <summary>
    /// Set by UseTreasuryItem and read by GetUseTreasuryItem and IsTreasuryRange; no method here
    /// clears it.
    /// </summary>
    private static ClientItem _useTreasuryItem = null;
    private static Treasury instance_ = null;
    /// <summary>
    /// Raised with the item's refid when a treasure item is used on a map that matches one of its
    /// conditions, before the position check runs.
    /// </summary>
    public static event Action<int> OnEventUseTreasury;

    /// <summary>
    /// Created lazily on first access. The instance exists so CaculatePos can call the instance
    /// method getDirect through it.
    /// </summary>
    public static Treasury Instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = new Treasury();
            }
            return instance_;
        }
    }

    /// <summary>
    /// Dispatches one treasury message by its type. Each case reads only the detail fields it needs
    /// from the details handle and shows a rolling prompt, a prompt or a chat line. Types without a
    /// case do nothing.
    /// </summary>
    public static void OnTreasury(IntPtr obj)
    {
        Proto.TreasuryMessage.Type type = Proto.TreasuryMessage.get_type(obj);
        IntPtr ptr = Proto.TreasuryMessage.get_details(obj);
        switch (type)
        {
            case Proto.TreasuryMessage.Type.dungeon:
                {
                    string name = Proto.TreasuryMessage.Details.get_name(ptr);
                    int map_id = Proto.TreasuryMessage.Details.get_map_id(ptr);
                    MapReference rf = Global.mapr_mgr.GetReference(map_id);
                    GameMessgeUI.ShowPromptRoll(string.Format(Global.config.client_strings.TreasuryEnterDungeon, name, rf.Name), true);
                    break;
                }
            case Proto.TreasuryMessage.Type.dungeon_door:
                {
                    int map_id = Proto.TreasuryMessage.Details.get_map_id(ptr);
                    string name = Proto.TreasuryMessage.Details.get_name(ptr);

                    int door_dungeon_map_id = Proto.TreasuryMessage.Details.get_dungeon_map_id(ptr);
                    MapReference rf = Global.mapr_mgr.GetReference(map_id);
                    MapReference door_dungeon_rf = Global.mapr_mgr.GetReference(door_dungeon_map_id);
                    // Both maps must resolve before the prompt is shown, although only the door
                    // dungeon's name appears in the text.
                    if (door_dungeon_rf != null && rf != null)
                    {
                        GameMessgeUI.ShowPromptRoll(string.Format(Global.config.client_strings.TreasurySpawnDungeonDoor, name, door_dungeon_rf.Name), true);
                    }
                    break;
                }
            case Proto.TreasuryMessage.Type.item:
                {
                    int item_id = Proto.TreasuryMessage.Details.get_item_id(ptr);
                    ItemReference itemrf = Global.item_mgr.GetReference(item_id);

                    // The item name is wrapped in its quality colour before formatting.
                    if (itemrf != null)
                    {
                        GameMessgeUI.ShowPrompt(string.Format(Global.config.client_strings.TreasuryGetRareReward, ItemReference.GetColorByQulityEn(itemrf.Quality,itemrf.Name)));
                    }
                    break;
                }
            case Proto.TreasuryMessage.Type.monster:
                {
                    int monster_id = Proto.TreasuryMessage.Details.get_monster_id(ptr);
                    RoleReference role = Global.role_mgr.GetReference(monster_id);
                    GameMessgeUI.ShowPrompt(string.Format(Global.config.client_strings.TreasuryCallNormalMonstor, role.Name));
                    break;
                }
            case Proto.TreasuryMessage.Type.quest:
                {
                    int quest_id = Proto.TreasuryMessage.Details.get_quest_id(ptr);
                    QuestReference quest = Global.quest_mgr.GetReference(quest_id);
                    // A quest id with no reference ends the handler with no message.
                    if (quest == null)
                    {
                        return;
                    }
                    Chat.AddChatSystemMsg(string.Format(Global.config.client_strings.TreasuryAccepQuest, quest.Name));
                    break;
                }
            case Proto.TreasuryMessage.Type.effect:
                {
                    int func_id = Proto.TreasuryMessage.Details.get_func_id(ptr);
                    int func_param = Proto.TreasuryMessage.Details.get_func_param(ptr);

                    // Only the three listed function ids show a prompt, and the third one formats
                    // func_param into its text. Any other id is ignored.
                    switch (func_id)
                    {
                        case 9:
                            GameMessgeUI.ShowPrompt(ErrorCodes.BAG_EXTEND_SUCCESS);
                            break;
                        case 10:
                            GameMessgeUI.ShowPrompt(ErrorCodes.STORE_EXTEND_SUCESS);
                            break;
                        case 28:
                            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SKILL_ADD_SUCESS), func_param));
                            break;
                    }

                    break;
                }
        }
    }

    public static ClientItem GetUseTreasuryItem()
    {
        return _useTreasuryItem;
    }

    /// <summary>
    /// Returns true when the player stands inside the square around any condition target on the
    /// current map. For each condition, p1 is the map id, p2 and p3 are the target x and z, and p4
    /// is the half-width. For example, target (100, 200) with p4 5 accepts x from 95 to 105 and z
    /// from 195 to 205. Returns false when no item has been used or the item has no conditions.
    /// </summary>
    public static bool IsTreasuryRange()
    {
        if (_useTreasuryItem == null)
        {
            return false;
        }

        ItemUseConditionConfig[] conds = _useTreasuryItem.reference.UseConditionOr;
        if (conds == null)
        {
            return false;
        }

        float x = MainPlayer.Instance.X;
        float z = MainPlayer.Instance.Z;

        for (int i = 0; i < conds.Length; i++)
        {
            if (World.currentMapRefid != _useTreasuryItem.reference.UseConditionOr[i].p1)
            {
                continue;
            }
            float tx = _useTreasuryItem.reference.UseConditionOr[i].p2;
            float tz = _useTreasuryItem.reference.UseConditionOr[i].p3;
            float r = _useTreasuryItem.reference.UseConditionOr[i].p4;

            float maxx = tx + r;
            float minx = tx - r;
            float maxz = tz + r;
            float minz = tz - r;

            if (x <= maxx && x >= minx && z <= maxz && z >= minz)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only items whose IK3 is 12 are handled; for others, and for an empty condition list, the
    /// result stays NONE. A handled item is recorded as the current treasure item and its
    /// conditions are scanned in order. The first condition whose map matches raises
    /// OnEventUseTreasury and returns the result of CaculatePos. If no condition matches the
    /// current map, ITEM_NOT_IS_MAP is returned.
    /// </summary>
    public static int UseTreasuryItem(ClientItem ci)
    {
        int err = ErrorCodes.NONE;

        ItemUseConditionConfig[] conds = ci.reference.UseConditionOr;
        if (conds == null)
        {
            conds = ci.reference.UseConditionOr;
        }

        if (conds != null)
        {
            for (int i = 0; i < conds.Length; i++)
            {
                if (ci.reference.IK3 == 12)
                {
                    _useTreasuryItem = ci;

                    // A condition whose map differs sets ITEM_NOT_IS_MAP and the loop moves on, so
                    // later conditions for other maps are still tried.
                    if (World.currentMapRefid != ci.reference.UseConditionOr[i].p1)
                    {
                        err = ErrorCodes.ITEM_NOT_IS_MAP;
                        continue;
                    }
                    else
                    {
                        if (OnEventUseTreasury != null)
                        {
                            OnEventUseTreasury(ci.refid);
                        }

                        float x = MainPlayer.Instance.X;
                        float z = MainPlayer.Instance.Z;

                        if ((err = CaculatePos(x, z, ci.reference.UseConditionOr[i].p2, ci.reference.UseConditionOr[i].p3, ci.reference.UseConditionOr[i].p4, ci.reference.Comment)) != ErrorCodes.NONE)
                            return err;
                        err = ErrorCodes.NONE;
                        return err;
                    }
                }
            }
        }
        return err;
    }

    /// <summary>
    /// Returns NONE, with no prompt, when the current point lies inside the square of half-width r
    /// around the target. Otherwise it takes the straight-line distance, classes it as near or far
    /// against NEAR_DISTANCE, and gets a compass direction from getDirect. It shows that direction
    /// with the item's text and returns the matching direction code. For example, current (0, 0),
    /// target (30, 0) and r 5 is outside the square; distance 30 is far and the direction is East,
    /// giving TREASURY_EAST_FAR.
    /// </summary>
    public static int CaculatePos(float curX, float curZ, float targetX, float targetZ, float r, string text)
    {
        bool isFar = false;
        DirectOfRoleType dir;
        int err = ErrorCodes.NONE;
        double distance = 0;

        float maxx = targetX + r;
        float minx = targetX - r;
        float maxz = targetZ + r;
        float minz = targetZ - r;

        if (curX <= maxx && curX >= minx && curZ <= maxz && curZ >= minz)
        {
            return err;
        }

        double xSide = curX - targetX;
        double ySide = curZ - targetZ;
        distance = Math.Sqrt(xSide * xSide + ySide * ySide);

        dir = Instance.getDirect(curX, curZ, targetX, targetZ);

        // A distance of exactly NEAR_DISTANCE matches neither branch, so isFar stays false and the
        // near code is used.
        if (distance < NEAR_DISTANCE)
        {
            isFar = false;
        }
        else if (distance > NEAR_DISTANCE)
        {
            isFar = true;
        }

        // Each of the eight directions getDirect can return has a case here, so err always holds a
        // direction code after this switch.
        switch (dir) 
        {
            case DirectOfRoleType.NorthEast:
                {
                    if (isFar)
                    {
                        err = ErrorCodes.TREASURY_EASTNORTH_FAR;
                    }
                    else
                    {
                        err = ErrorCodes.TREASURY_EASTNORTH_NEAR;
                    }
                    break;
                }
            case DirectOfRoleType.NorthWest:
                {
                    if (isFar)
                    {
                        err = ErrorCodes.TREASURY_WESTNORTH_FAR;
                    }
                    else
                    {
                        err = ErrorCodes.TREASURY_WESTNORTH_NEAR;
                    }
                    break;
                }
            case DirectOfRoleType.SouthEast:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_EASTSOUTH_FAR;
                    else
                        err = ErrorCodes.TREASURY_EASTSOUTH_NEAR;
                    break;
                }
            case DirectOfRoleType.SouthWest:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_WESTSOUTH_FAR;
                    else
                        err = ErrorCodes.TREASURY_WESTSOUTH_NEAR;
                    break;
                }
            case DirectOfRoleType.East:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_EAST_FAR;
                    else
                        err = ErrorCodes.TREASURY_EAST_NEAR;
                    break;
                }
            case DirectOfRoleType.West:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_WEST_FAR;
                    else
                        err = ErrorCodes.TREASURY_WEST_NEAR;
                    break;
                }
            case DirectOfRoleType.North:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_NORTH_FAR;
                    else
                        err = ErrorCodes.TREASURY_NORTH_NEAR;
                    break;
                }
            case DirectOfRoleType.South:
                {
                    if (isFar)
                        err = ErrorCodes.TREASURY_SOUTH_FAR;
                    else
                        err = ErrorCodes.TREASURY_SOUTH_NEAR;
                    break;
                }
        }
        GameMessgeUI.showTreasuryDirect(dir, text);
        return err;
    }

    /// <summary>
    /// Offsets are current minus target on x and on the second axis. An x offset from 0 to 1.5
    /// gives South or North, by the sign of the second offset. Otherwise, a second offset from 0 to
    /// 1.5 gives West or East, by the sign of the x offset. Otherwise, the quadrant picks one of
    /// the four diagonals. For example, an offset of (-30, 0) lands in the second band with
    /// negative x and returns East.
    /// </summary>
    private DirectOfRoleType getDirect(float curX, float curY, float tarX, float tarY)
    {
        	float xSide = curX-tarX;
            float ySide = curY-tarY;

            if (xSide >=0 && xSide <=1.5)
            {
                if (ySide>0)
                    return DirectOfRoleType.South;
                else
                    return DirectOfRoleType.North;
            }
            else if (ySide >=0 && ySide <=1.5)
            {
                if (xSide>0)
                    return DirectOfRoleType.West;
                else
                    return DirectOfRoleType.East;
            }
            else
            {
                if (xSide<0)
                {
                    if (ySide<0)
                        return DirectOfRoleType.NorthEast;
                    else
                        return DirectOfRoleType.SouthEast;
                }
                else
                {
                if (ySide<0)
                        return DirectOfRoleType.NorthWest;
                    else
                        return DirectOfRoleType.SouthWest;
                }
            }
	}
}
namespace Mail
{
    /// <summary>
    /// Summary of one mail as shown in a list. The identity fields are fixed at construction, while
    /// read state, attachment count, money and loaded attachments can change.
    /// </summary>
    class Digest
    {
        public readonly long SN;
        public readonly uint Time;
        public readonly String Title;                     // 邮件标题
        public readonly string Sender;                      // 发件人

        private bool readed_;

        private int attachCount_;                      // 附件计数
        private int money_;            // 邮件携带的钱数

        /// <summary>
        /// Null until attachments are assigned through Attach, and set back to null by ClearAttach.
        /// </summary>
        private AttachmentList_S2C attach_;

        private bool checked_;

        /// <summary>
        /// Reads every summary field from the native mail-digest handle; the attachment items are
        /// not part of the digest.
        /// </summary>
        public Digest(IntPtr p)
        {
            SN = Proto.Mail.Digest.get_mail_sn(p);
            Time = Proto.Mail.Digest.get_time(p);
            Title = Proto.Mail.Digest.get_title(p);
            Sender = Proto.Mail.Digest.get_sender(p);
            readed_ = Proto.Mail.Digest.get_readed(p);
            attachCount_ = Proto.Mail.Digest.get_attach_count(p);
            money_ = Proto.Mail.Digest.get_money(p);
        }

        /// <summary>
        /// Builds a digest from explicit values; attachCount arrives as sbyte and is widened to
        /// int.
        /// </summary>
        public Digest(long sn, uint time, String title, string sender, bool readed, sbyte attachCount, int money)
        {
            SN = sn;
            Time = time;
            Title = title;
            Sender = sender;
            readed_ = readed;
            attachCount_ = attachCount;
            money_ = money;

        }

        public bool Readed { get { return readed_; } set { readed_ = value; } }
        public int AttachCount { get { return attachCount_; } }
        public int Money { get { return money_; } }
        public AttachmentList_S2C Attach { get { return attach_; } set { attach_ = value; } }

        public bool Checked
        {
            get { return checked_; }
            // Can always be cleared, but becomes true only while CanDrop holds. Setting true on a
            // mail with money or attachments silently keeps the old value.
            set { if (value == false || CanDrop) checked_ = value; }
        }

        /// <summary>
        /// A mail is droppable only when it carries no money and no attachments. HasAttachOrMoney
        /// is the opposite of this as long as neither count is negative.
        /// </summary>
        public bool CanDrop { get { return money_ == 0 && attachCount_ == 0; } }
        public bool HasAttachOrMoney { get { return money_ > 0 || attachCount_ > 0; } }
        /// <summary>
        /// A mail with an empty sender counts as system mail; a null Sender throws here.
        /// </summary>
        public bool IsSysMail { get { return Sender.Length == 0; } }

        /// <summary>
        /// 清除附件内容
        /// </summary>
        public void ClearAttach()
        {
            // Zeroes money and attachment count together, which makes CanDrop true and lets
            // Checked be set.
            money_ = 0;
            attachCount_ = 0;
            attach_ = null;
        }

        public override string ToString()
        {
            return String.Format("Mail.Digest sn={0}, title={1}", SN, Title);
        }
    }

    /// <summary>
    /// Enumerable wrapper around the attachment items passed in at construction. It keeps the
    /// caller's list object itself, so later changes to that list show through.
    /// </summary>
    class AttachmentList_S2C : IEnumerable<ClientItem>
    {
        private readonly List<ClientItem> list_;

        public IEnumerator<ClientItem> GetEnumerator()
        {
            return list_.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            list_.Clear();
        }

        /// <summary>
        /// Reports 0 for a null list, while enumeration and Clear use the list directly.
        /// </summary>
        public int Count { get { return list_ == null ? 0 : list_.Count; } }

        public AttachmentList_S2C(List<ClientItem> list)
        {
            list_ = list;
        }
    }
}
