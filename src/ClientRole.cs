/*
 * Keeps a role's numbered properties in an int array indexed by PropertyType and calls the
 * delegates registered for a property whenever a write changes it, passing the old value. STATE is
 * a bit mask whose changed bits are reported one at a time before its property handlers run.
 * Server messages read through the Proto accessors (PlayerBase, RoleAppear, SyncEvent) update the
 * properties, equipment, buffs and position and raise the role's events. A static dictionary keyed
 * by Sn holds the roles in sight: OnSync adds and removes entries, and OnSyncEvent routes each
 * change to the role with that sn, or to the main player when no sn is sent.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Model of a role in the world (player, NPC, monster, the main player): identity, the numbered
/// properties of PropertyType with their change handlers, state bits, equipment, buffs and group.
/// The static part is the list of roles the client knows, filled from the login data and from the
/// server's Sync (enter_role / leave) and SyncEvent messages.
/// </summary>
public class ClientRole
{
    /// <summary>
    /// GetRoleType casts the constructor's int to this enum. IsPlayer is true for MainPlayer as
    /// well as Player.
    /// </summary>
    public enum RoleType
    {
        Player = 0,
        Npc = 1,
        Monster = 2,
        MainPlayer = 3,
    }

    // State bits of PropertyType.STATE that the code names (MainPlayer.OnStateChanged).
    public const int STATE_FIGHT = 16;
    public const int STATE_DEAD = 32;
    public const int STATE_SOUL = 256;
    public const int STATE_PROTECT = 1024;
    public const int STATE_PVP_PROTECT = 2048;
    public const int STATE_RESTRICT_MOVE = 4096;

    /// <summary>
    /// Sizes Equip and bounds every part index read from the server; ReadAppear, OnSyncEquip and
    /// ReadItemArray drop any part outside 0..9.
    /// </summary>
    public const int EQUIP_COUNT = 10;
    /// <summary>Walk speed used until the server syncs PropertyType.WALK_SPEED.</summary>
    public const float DEFAULT_SPEED = 6f;

    /// <summary>
    /// GetRoleType is virtual, so a subclass may report a type other than this value.
    /// </summary>
    readonly int roleType_;
    /// <summary>
    /// MAX_PROPERTY + 1 slots make every index from 0 to MAX_PROPERTY valid. OnPropertySync rejects
    /// server types outside that range, but Get and Set do no check of their own.
    /// </summary>
    readonly int[] props_ = new int[PropertyType.MAX_PROPERTY + 1];
    /// <summary>
    /// Holds one multicast delegate per property type. A handler registered twice is called twice.
    /// </summary>
    readonly Dictionary<int, Action<ClientRole, int, object>> handlers_ = new Dictionary<int, Action<ClientRole, int, object>>();
    /// <summary>
    /// AddBuff first removes any buff with the same refid, so the list keeps at most one buff per
    /// refid.
    /// </summary>
    readonly List<ClientBuff> buffs_ = new List<ClientBuff>();

    public int Sn;
    public string Name = string.Empty;
    public int refid;
    public RoleReference RoleRef;
    public ClientItem[] Equip = new ClientItem[EQUIP_COUNT];
    public float X;
    public float Z;
    public float Speed = DEFAULT_SPEED;
    public uint LastLoginTime;
    public int roleCreateTime;
    public int RideApprid = -1;
    public int MapRefid;
    public long MapSn;
    public bool move;
    public int GroupType;
    /// <summary>
    /// The Camp setter mirrors this value into props_[CAMP], so Get(PropertyType.CAMP) and Camp
    /// agree.
    /// </summary>
    int camp_;
    int groupSn_ = -1;   // -1: in no group (the code's no-group value)
    string groupName_ = string.Empty;

    /// <summary>
    /// Raised from OnStateChanged when the STATE_DEAD bit flips; the bool is true when the bit was
    /// set.
    /// </summary>
    public event Action<ClientRole, bool> DeathStateChanged;
    public event Action<bool> OnEnterSoul;
    public event Action<int> OnSyncEquipEvent;
    public event Action<int> EquipQulityChangeEvent;
    public event Action<string> OnEventChat;
    public event Action OnEventGroup;
    /// <summary>
    /// Passes Speed after any speed in the same Position message has been applied.
    /// </summary>
    public event Action<float> OnEventMove;
    public event Action<float, float> OnEventMoveDone;
    public event Action<float, float, Proto.SyncEvent.Position.TeleportType> OnEventTeleport;
    public event Action<bool> UpdateList;
    public event Action<bool> EnterFight;
    public event Action<ClientRole, ClientBuff> BuffAdded;
    public event Action<ClientRole, ClientBuff> BuffRemoved;

    public ClientRole(int roleType)
    {
        roleType_ = roleType;
    }

    public virtual RoleType GetRoleType() { return (RoleType)roleType_; }

    public bool IsMainPlayer() { return GetRoleType() == RoleType.MainPlayer; }
    /// <summary>
    /// Main players count as players here, so GameObjectName and UpdateRoleDefine treat them like
    /// any other player.
    /// </summary>
    public bool IsPlayer { get { return GetRoleType() == RoleType.Player || IsMainPlayer(); } }
    public bool IsMonster { get { return GetRoleType() == RoleType.Monster; } }
    public bool IsNpc { get { return GetRoleType() == RoleType.Npc; } }
    /// <summary>An NPC run by the NPC AI (quest giver, shop); carts and other object AIs are not.</summary>
    public bool IsQuestNpc { get { return IsNpc && RoleRef != null && RoleRef.isNpcAI; } }

    public virtual string GameObjectName
    {
        // A monster with Sn 42 is named "monster_42". Any role that is neither a player nor a
        // monster gets the npc_ prefix.
        get { return (IsPlayer ? "player_" : IsMonster ? "monster_" : "npc_") + Sn; }
    }

    #region properties
    /// <summary>
    /// No bounds check: a type outside 0..MAX_PROPERTY throws IndexOutOfRangeException.
    /// </summary>
    int Get(int type) { return props_[type]; }

    /// <summary>Stores a property and, when it changed, calls the handlers registered for it with the old value.</summary>
    protected void Set(int type, int value)
    {
        // Writing an unchanged value raises nothing, so handlers see only real changes.
        int old = props_[type];
        if (old == value)
            return;
        // The new value is stored before the handlers run, so a handler that reads the property
        // gets the new value and the old one as a boxed int.
        props_[type] = value;
        RaiseBasePropertyChanged(type, old);
    }

    public int Apprid { get { return Get(PropertyType.APPRID); } set { Set(PropertyType.APPRID, value); } }
    public int Level { get { return Get(PropertyType.LEVEL); } set { Set(PropertyType.LEVEL, value); } }
    public int Exp { get { return Get(PropertyType.EXP); } set { Set(PropertyType.EXP, value); } }
    public int Money { get { return Get(PropertyType.MONEY); } set { Set(PropertyType.MONEY, value); } }
    public int SkillPoint { get { return Get(PropertyType.SKILLPOINT); } set { Set(PropertyType.SKILLPOINT, value); } }
    /// <summary>
    /// Goes through SetState, which reports each changed bit before the STATE handlers run.
    /// </summary>
    public int State { get { return Get(PropertyType.STATE); } set { SetState(value); } }
    public int MutexState { get { return Get(PropertyType.MUTEX_STATE); } set { Set(PropertyType.MUTEX_STATE, value); } }
    public int Hp { get { return Get(PropertyType.HP); } set { Set(PropertyType.HP, value); } }
    public int MaxHp { get { return Get(PropertyType.MAX_HP); } set { Set(PropertyType.MAX_HP, value); } }
    /// <summary>
    /// These combat stats have no setter; they change only through OnPropertySync's default branch.
    /// </summary>
    public int NormalAtk { get { return Get(PropertyType.NORMAL_ATK); } }
    public int NormalDef { get { return Get(PropertyType.NORMAL_DEF); } }
    public int AtkSpeed { get { return Get(PropertyType.ATK_SPEED); } }
    public int Hit { get { return Get(PropertyType.HIT_VALUE); } }
    public int Dodge { get { return Get(PropertyType.DODGE_VALUE); } }
    public int Crit { get { return Get(PropertyType.CRIT_VALUE); } }
    public int CritAvoid { get { return Get(PropertyType.CRIT_AVOID_VALUE); } }
    public int CritMulti { get { return Get(PropertyType.CRIT_MULTI); } }
    public int WindAtk { get { return Get(PropertyType.WIND_ATK); } }
    public int FireAtk { get { return Get(PropertyType.FIRE_ATK); } }
    public int ThunderAtk { get { return Get(PropertyType.THUNDER_ATK); } }
    public int WindDef { get { return Get(PropertyType.WIND_DEF); } }
    public int FireDef { get { return Get(PropertyType.FIRE_DEF); } }
    public int ThunderDef { get { return Get(PropertyType.THUNDER_DEF); } }
    public int FightValue { get { return Get(PropertyType.FIGHT_VALUE); } set { Set(PropertyType.FIGHT_VALUE, value); } }
    public int HpBottle { get { return Get(PropertyType.HP_BOTTLE); } set { Set(PropertyType.HP_BOTTLE, value); } }
    public int Honor { get { return Get(PropertyType.HONOUR_POINT); } set { Set(PropertyType.HONOUR_POINT, value); } }
    public int title { get { return Get(PropertyType.TITLE); } set { Set(PropertyType.TITLE, value); } }
    public int vipLevel { get { return Get(PropertyType.VIP_LEVEL); } set { Set(PropertyType.VIP_LEVEL, value); } }
    public int vipValue { get { return Get(PropertyType.VIP_VALUE); } set { Set(PropertyType.VIP_VALUE, value); } }
    /// <summary>Seconds before the VIP status runs out (PropertyType.IS_VIPEXPIRED).</summary>
    public int vipAboutToExpired { get { return Get(PropertyType.IS_VIPEXPIRED); } set { Set(PropertyType.IS_VIPEXPIRED, value); } }
    public int official_position { get { return Get(PropertyType.OFFICIALPOSITION); } set { Set(PropertyType.OFFICIALPOSITION, value); } }
    public int military_orders { get { return Get(PropertyType.MILITARY_ORDERS); } set { Set(PropertyType.MILITARY_ORDERS, value); } }
    public int military_orders_buy_count { get { return Get(PropertyType.MILITARY_ORDERS_BUY_COUNT); } set { Set(PropertyType.MILITARY_ORDERS_BUY_COUNT, value); } }
    public int SkillPoint_Append { get { return Get(PropertyType.SkillPOINTAPPEND); } set { Set(PropertyType.SkillPOINTAPPEND, value); } }
    public int curEmperorlevel { get { return Get(PropertyType.CUR_EMPEROR_LEVEL_); } set { Set(PropertyType.CUR_EMPEROR_LEVEL_, value); } }
    public int curEmperorTimes { get { return Get(PropertyType.CUR_EMPEROR_TIMES); } set { Set(PropertyType.CUR_EMPEROR_TIMES, value); } }
    public int curEmperorQuestID { get { return Get(PropertyType.CUR_EMPEROR_QUEST_ID); } set { Set(PropertyType.CUR_EMPEROR_QUEST_ID, value); } }
    public int curRefreshEmperorQuestTimes { get { return Get(PropertyType.CUR_REFRESH_EMPEROR_QUEST_TIMES); } set { Set(PropertyType.CUR_REFRESH_EMPEROR_QUEST_TIMES, value); } }
    public int TempCamp { get { return Get(PropertyType.TEMP_CAMP); } set { Set(PropertyType.TEMP_CAMP, value); } }
    public int AccumulatePay { get { return Get(PropertyType.ACCUMULATE_PAY); } set { Set(PropertyType.ACCUMULATE_PAY, value); } }
    public int AccumulateConsume { get { return Get(PropertyType.ACCUMULATE_COST); } set { Set(PropertyType.ACCUMULATE_COST, value); } }
    public int TLAccumulatePay { get { return Get(PropertyType.TL_ACCUMULATE_PAY); } set { Set(PropertyType.TL_ACCUMULATE_PAY, value); } }

    public virtual int Camp
    {
        get { return camp_; }
        // Stores the value even when it is unchanged, but raises the CAMP handlers only on a
        // change. CAMP is written here rather than through Set because camp_ must be kept in step.
        set { int old = camp_; camp_ = value; props_[PropertyType.CAMP] = value; if (old != value) RaiseBasePropertyChanged(PropertyType.CAMP, old); }
    }

    public virtual int GroupSn
    {
        get { return groupSn_; }
        // OnEventGroup fires only when the sn actually changes.
        set { if (groupSn_ != value) { groupSn_ = value; RaiseGroupEvent(); } }
    }

    public string GroupName
    {
        get { return groupName_; }
        // A null name is stored as the empty string.
        set { if (groupName_ != value) { groupName_ = value ?? string.Empty; RaiseGroupEvent(); } }
    }

    /// <summary>Low bytes: facing x and z times 100 (signed), then the move flags (ControlState.MakeMoveData).</summary>
    public int Movedata { get { return Get(PropertyType.MOVEDATA); } set { Set(PropertyType.MOVEDATA, value); } }
    /// <summary>
    /// The low byte is read as a signed byte and divided by 100. For example, 0x9C gives -100, so
    /// -1.0, and 0x32 gives 50, so 0.5.
    /// </summary>
    public float frontage_x { get { return (sbyte)(Movedata & 0xff) / 100f; } }
    /// <summary>
    /// The second byte is read the same way: Movedata 0x3200 shifts to 0x32, which gives 0.5.
    /// </summary>
    public float frontage_z { get { return (sbyte)((Movedata >> 8) & 0xff) / 100f; } }

    public bool StateDead { get { return (State & STATE_DEAD) != 0; } }
    public bool StateSoul { get { return (State & STATE_SOUL) != 0; } }
    public bool StateInFight { get { return (State & STATE_FIGHT) != 0; } }
    /// <summary>
    /// Movement is refused while dead or while the restrict-move bit is set. Attack and skill below
    /// check only death.
    /// </summary>
    public bool StateMove { get { return !StateDead && (State & STATE_RESTRICT_MOVE) == 0; } }
    public bool StateAttack { get { return !StateDead; } }
    public bool StateSkill { get { return !StateDead; } }
    public bool IsSoulMode() { return StateSoul; }
    public bool InProtectMode() { return (State & STATE_PROTECT) != 0; }
    public bool PvpProtectMode() { return (State & STATE_PVP_PROTECT) != 0; }
    public bool IsVip() { return vipLevel > 0; }
    public bool MoneyIsEnough(int money) { return Money >= money; }

    /// <summary>
    /// For a type with no handler yet, TryGetValue leaves h null, and null + handler is just the
    /// handler.
    /// </summary>
    public void RegBasePropertyHandler(Action<ClientRole, int, object> handler, params int[] types)
    {
        foreach (int t in types)
        {
            Action<ClientRole, int, object> h;
            handlers_.TryGetValue(t, out h);
            handlers_[t] = h + handler;
        }
    }

    /// <summary>
    /// Types that were never registered are skipped. Delegate removal takes out the last matching
    /// occurrence and can leave a null entry behind, which RaiseBasePropertyChanged tolerates.
    /// </summary>
    public void UnregBasePropertyHandler(Action<ClientRole, int, object> handler, params int[] types)
    {
        foreach (int t in types)
        {
            Action<ClientRole, int, object> h;
            if (handlers_.TryGetValue(t, out h))
                handlers_[t] = h - handler;
        }
    }

    /// <summary>
    /// Public, so other code can raise a notification for a value it wrote without Set. oldValue is
    /// what the handler receives as the previous value.
    /// </summary>
    public void RaiseBasePropertyChanged(int type, object oldValue)
    {
        Action<ClientRole, int, object> h;
        if (handlers_.TryGetValue(type, out h) && h != null)
            h(this, type, oldValue);
    }

    /// <summary>A property value from the server (SyncEvent value_type/value).</summary>
    protected virtual void OnPropertySync(int type, int value)
    {
        // Guards props_ against property types from the server that this client's table does not
        // cover.
        if (type < 0 || type >= props_.Length)
            return;
        switch (type)
        {
            // STATE, CAMP, WALK_SPEED and LEVEL need their side effects. State bits are reported
            // one by one, camp_ is kept in step, and the float Speed is updated along with the
            // stored int.
            case PropertyType.STATE: SetState(value); break;
            case PropertyType.CAMP: Camp = value; break;
            case PropertyType.WALK_SPEED: Speed = value; Set(type, value); break;
            case PropertyType.LEVEL:
                {
                    // The old level is read before Set, so OnLevelUp runs only on an increase, and
                    // only after the LEVEL handlers have seen the change.
                    int old = Level;
                    Set(type, value);
                    if (value > old)
                        OnLevelUp(value);
                }
                break;
            default: Set(type, value); break;
        }
    }

    /// <summary>
    /// A player's RoleRef depends on occupation and level, so it is fetched again. Other roles keep
    /// the row of their refid.
    /// </summary>
    public virtual void OnLevelUp(int level)
    {
        if (IsPlayer)
            UpdateRoleDefine();
    }

    void SetState(int value)
    {
        int old = props_[PropertyType.STATE];
        if (old == value)
            return;
        props_[PropertyType.STATE] = value;
        // XOR leaves exactly the bits that differ between the old and new state.
        int changed = old ^ value;
        // Walks the bits from the lowest up until the bit passes the changed mask. For example,
        // old 16 and new 32 give changed 48: bit 16 is reported removed, bit 32 added, and the
        // loop stops at 64.
        for (int bit = 1; bit != 0 && bit <= changed; bit <<= 1)
            if ((changed & bit) != 0)
                OnStateChanged(bit, (value & bit) != 0);
        RaiseBasePropertyChanged(PropertyType.STATE, old);
    }

    /// <summary>
    /// Only the dead and soul bits raise events here. Every other bit reaches this virtual method
    /// and is ignored unless a subclass overrides it.
    /// </summary>
    protected virtual void OnStateChanged(int stateValue, bool added)
    {
        if (stateValue == STATE_DEAD && DeathStateChanged != null)
            DeathStateChanged(this, added);
        else if (stateValue == STATE_SOUL && OnEnterSoul != null)
            OnEnterSoul(added);
    }

    public void RaiseEnterFightEvent(bool enter)
    {
        if (EnterFight != null)
            EnterFight(enter);
    }

    public void RaiseUpdateList(bool update)
    {
        if (UpdateList != null)
            UpdateList(update);
    }

    void RaiseGroupEvent()
    {
        if (OnEventGroup != null)
            OnEventGroup();
    }
    #endregion

    #region identity and look
    /// <summary>
    /// A fixed base plus the occupation; occupation 2 gives 10003. ReadAppear uses this as the look
    /// of a player whose apprid is 0.
    /// </summary>
    public int GetDefaultAppid() { return 10001 + Occupation; }
    public int GetLoginDefaultAppid() { return 10004 + Occupation; }
    /// <summary>The appearance the scene object is built from.</summary>
    public int GetClientApprid() { return Apprid; }

    public int Occupation;

    /// <summary>Players take the row of their occupation and level; the others the row of their refid.</summary>
    public void UpdateRoleDefine()
    {
        // The lookup can give null, for example for an unknown refid. Callers such as ReadAppear
        // check for that before reading RoleRef.
        RoleRef = IsPlayer ? RoleReference.GetRole(Occupation, Level) : Global.role_mgr.GetReference(refid);
    }

    public void SetRoleMap(int mapRef, long mapSn)
    {
        MapRefid = mapRef;
        MapSn = mapSn;
    }

    public static bool IsFriendlyCamp(ClientRole a, ClientRole b)
    {
        // Compares CampOf on both sides, so two roles with the same non-zero TempCamp are friends
        // whatever their country camps.
        return CampOf(a) == CampOf(b);
    }

    public static bool IsEnemyCamp(ClientRole a, ClientRole b)
    {
        // The exact negation of IsFriendlyCamp. A role with TempCamp 0 and Camp 1 against one with
        // TempCamp 3 compares 1 with 3, so the two are enemies.
        return CampOf(a) != CampOf(b);
    }

    /// <summary>A temporary camp (battlefield sides) overrides the country camp.</summary>
    static int CampOf(ClientRole r) { return r.TempCamp != 0 ? r.TempCamp : r.Camp; }

    public static string HeadUIname(int occupation) { return "head_" + occupation; }
    public static string CampUIname(int camp) { return "camp_" + camp; }
    #endregion

    #region reading from the server
    /// <summary>PlayerBase: the saved player fields (the role list holds one per role).</summary>
    public virtual void ReadBase(IntPtr ptr)
    {
        // Each property assignment goes through its setter, so handlers fire for every value that
        // differs from the current one.
        Occupation = Proto.PlayerBase.get_occupation(ptr);
        Level = Proto.PlayerBase.get_level(ptr);
        Exp = Proto.PlayerBase.get_exp(ptr);
        Money = Proto.PlayerBase.get_money(ptr);
        Camp = Proto.PlayerBase.get_camp(ptr);
        Movedata = Proto.PlayerBase.get_movedata(ptr);
        Hp = Proto.PlayerBase.get_hp(ptr);
        X = Proto.PlayerBase.get_x(ptr);
        // The server's y coordinate on the ground plane is kept as the client's Z.
        Z = Proto.PlayerBase.get_y(ptr);
        title = Proto.PlayerBase.get_title(ptr);
        FightValue = Proto.PlayerBase.get_fight_value(ptr);
        vipLevel = Proto.PlayerBase.get_vip_level(ptr);
    }

    public void ReadEquip(IntPtr ptr)
    {
        // ReadItemArray empties every slot first, so parts missing from the array end up null.
        ClientItem.ReadItemArray(ptr, Equip, null);
    }

    /// <summary>RoleAppear: a role entering sight (Sync enter_role).</summary>
    public void ReadAppear(IntPtr ptr)
    {
        Sn = Proto.RoleAppear.get_sn(ptr);
        Name = Proto.RoleAppear.get_name(ptr);
        refid = Proto.RoleAppear.get_refid(ptr);
        Occupation = Proto.RoleAppear.get_occupation(ptr);
        Level = Proto.RoleAppear.get_level(ptr);
        Camp = Proto.RoleAppear.get_camp(ptr);
        TempCamp = Proto.RoleAppear.get_temp_camp(ptr);
        Movedata = Proto.RoleAppear.get_movedata(ptr);
        MaxHp = Proto.RoleAppear.get_maxhp(ptr);
        Hp = Proto.RoleAppear.get_hp(ptr);
        Speed = Proto.RoleAppear.get_speed(ptr);
        // Goes through SetState. For a freshly built role whose state was 0, each set bit is
        // reported as added, so death and soul events can fire during ReadAppear.
        State = Proto.RoleAppear.get_state(ptr);
        X = Proto.RoleAppear.get_x(ptr);
        Z = Proto.RoleAppear.get_y(ptr);
        title = Proto.RoleAppear.get_title(ptr);
        official_position = Proto.RoleAppear.get_official_position(ptr);
        // Clears all parts first, so any part the message does not list ends empty.
        for (int i = 0; i < Equip.Length; i++)
            Equip[i] = null;
        for (int i = 0; i < Proto.RoleAppear.equip_size(ptr); i++)
        {
            IntPtr e = Proto.RoleAppear.get_equip(ptr, i);
            int part = Proto.EquipAppear.get_index(e);
            // Appearance items carry only refid, quality and star. An unknown refid or an
            // out-of-range part leaves that slot empty.
            ClientItem item = ClientItem.Create(Proto.EquipAppear.get_refid(e), 1);
            if (item != null && part >= 0 && part < Equip.Length)
            {
                item.quality = (short)Proto.EquipAppear.get_quality(e);
                item.stars = Proto.EquipAppear.get_star(e);
                Equip[part] = item;
            }
        }
        // Must come before the Apprid fallback, which reads RoleRef.apprid. When the server sends
        // apprid 0, a player gets GetDefaultAppid, another role its row's apprid, and a role
        // without a row gets 0.
        UpdateRoleDefine();
        int appr = Proto.RoleAppear.get_apprid(ptr);
        Apprid = appr != 0 ? appr : IsPlayer ? GetDefaultAppid() : RoleRef != null ? RoleRef.apprid : 0;
    }

    /// <summary>SyncEvent for this role: property values, equipment, buffs, positions and chat.</summary>
    public void ReadSyncEvent(IntPtr ptr)
    {
        // value_type and value are parallel lists; only pairs present in both are applied.
        // Properties are applied before equipment, buffs, positions and chat, so the later
        // handlers see the updated values.
        int n = Math.Min(Proto.SyncEvent.value_type_size(ptr), Proto.SyncEvent.value_size(ptr));
        for (int i = 0; i < n; i++)
            OnPropertySync(Proto.SyncEvent.get_value_type(ptr, i), Proto.SyncEvent.get_value(ptr, i));
        for (int i = 0; i < Proto.SyncEvent.equip_size(ptr); i++)
            OnSyncEquip(Proto.SyncEvent.get_equip(ptr, i));
        for (int i = 0; i < Proto.SyncEvent.buff_size(ptr); i++)
            OnSyncBuff(Proto.SyncEvent.get_buff(ptr, i));
        for (int i = 0; i < Proto.SyncEvent.pos_size(ptr); i++)
            OnSyncPosition(Proto.SyncEvent.get_pos(ptr, i));
        if (Proto.SyncEvent.has_official_position(ptr))
            official_position = Proto.SyncEvent.get_official_position(ptr);
        if (Proto.SyncEvent.has_chat(ptr) && OnEventChat != null)
            OnEventChat(Proto.SyncEvent.get_chat(ptr));
    }

    /// <summary>Another role put on (equip_ref, star, quality) or took off the item of a part.</summary>
    protected virtual void OnSyncEquip(IntPtr ptr)
    {
        // One Equip message carries one equip_ref, star and quality for several parts. Each listed
        // part gets its own item built from the same values, or null when get_equip is false.
        int n = Proto.SyncEvent.Equip.part_size(ptr);
        for (int i = 0; i < n; i++)
        {
            int part = Proto.SyncEvent.Equip.get_part(ptr, i);
            if (part < 0 || part >= Equip.Length)
                continue;
            ClientItem item = null;
            if (Proto.SyncEvent.Equip.get_equip(ptr))
            {
                item = ClientItem.Create(Proto.SyncEvent.Equip.get_equip_ref(ptr), 1);
                if (item != null)
                {
                    item.stars = Proto.SyncEvent.Equip.get_star(ptr);
                    item.quality = (short)Proto.SyncEvent.Equip.get_quality(ptr);
                }
            }
            Equip[part] = item;
            // Raised once per part, so a listener reloads only the models of that part.
            SyncEquipEvent(part);
        }
    }

    void OnSyncPosition(IntPtr ptr)
    {
        // Movedata is updated before the branch, so frontage_x and frontage_z are current when the
        // move events fire.
        if (Proto.SyncEvent.Position.has_data(ptr))
            Movedata = Proto.SyncEvent.Position.get_data(ptr);
        // Move uses cur_x/cur_y and an optional speed. MoveDone and MoveFailed both jump to
        // new_x/new_y. Any other type is treated as a teleport to new_x/new_y.
        switch (Proto.SyncEvent.Position.get_type(ptr))
        {
            case Proto.SyncEvent.Position.Type.Move:
                X = Proto.SyncEvent.Position.get_cur_x(ptr);
                Z = Proto.SyncEvent.Position.get_cur_y(ptr);
                if (Proto.SyncEvent.Position.has_speed(ptr))
                    Speed = Proto.SyncEvent.Position.get_speed(ptr);
                if (OnEventMove != null)
                    OnEventMove(Speed);
                break;
            case Proto.SyncEvent.Position.Type.MoveDone:
            case Proto.SyncEvent.Position.Type.MoveFailed:
                X = Proto.SyncEvent.Position.get_new_x(ptr);
                Z = Proto.SyncEvent.Position.get_new_y(ptr);
                if (OnEventMoveDone != null)
                    OnEventMoveDone(X, Z);
                break;
            default:
                X = Proto.SyncEvent.Position.get_new_x(ptr);
                Z = Proto.SyncEvent.Position.get_new_y(ptr);
                if (OnEventTeleport != null)
                    OnEventTeleport(X, Z, Proto.SyncEvent.Position.get_teleport_type(ptr));
                break;
        }
    }
    #endregion

    #region equipment
    /// <summary>
    /// ClientItem.Clone also copies randomAttribute, so the caller can change the copies without
    /// touching the role's equipment.
    /// </summary>
    public ClientItem[] CloneEquips()
    {
        ClientItem[] r = new ClientItem[Equip.Length];
        for (int i = 0; i < Equip.Length; i++)
            r[i] = ClientItem.Clone(Equip[i]);
        return r;
    }

    /// <summary>The look of a part changed: the scene object reloads its models.</summary>
    public void SyncEquipEvent(int pos)
    {
        if (OnSyncEquipEvent != null)
            OnSyncEquipEvent(pos);
    }

    /// <summary>A part was emptied or replaced by the server (time-out): reload the look and the quality effect.</summary>
    public void DoSyncEquipEvent(int pos)
    {
        // The look is reloaded before the quality-effect listeners run.
        SyncEquipEvent(pos);
        OnEquipQulityChanged(pos);
    }

    public void OnEquipQulityChanged(int pos)
    {
        if (EquipQulityChangeEvent != null)
            EquipQulityChangeEvent(pos);
    }
    #endregion

    #region buffs
    public void BuffReadAll(IntPtr ptr)
    {
        // BuffRemoved is raised for every current buff before the list is cleared, so listeners
        // can drop the old effects. With a null pointer the role ends with no buffs.
        RemoveAllBuffEffect();
        buffs_.Clear();
        if (ptr == IntPtr.Zero)
            return;
        for (int i = 0; i < Proto.BuffArray.buff_size(ptr); i++)
            AddBuff(ClientBuff.Create(Proto.BuffArray.get_buff(ptr, i)));
    }

    void OnSyncBuff(IntPtr ptr)
    {
        // An add carries a full buff. A removal carries only the refid.
        if (Proto.SyncEvent.Buff.get_add(ptr))
            AddBuff(ClientBuff.Create(Proto.SyncEvent.Buff.get_buff(ptr)));
        else
            RemoveBuff(Proto.SyncEvent.Buff.get_ref_id(ptr));
    }

    void AddBuff(ClientBuff buff)
    {
        if (buff == null)
            return;
        // A buff with the same refid is replaced in place of the list. Only BuffAdded fires for
        // the new buff; no BuffRemoved is raised for the old one.
        buffs_.RemoveAll(b => b.refid == buff.refid);
        buffs_.Add(buff);
        if (BuffAdded != null)
            BuffAdded(this, buff);
    }

    void RemoveBuff(int refid)
    {
        // Removing a refid the role does not have does nothing and raises no event.
        ClientBuff buff = buffs_.Find(b => b.refid == refid);
        if (buff == null)
            return;
        buffs_.Remove(buff);
        if (BuffRemoved != null)
            BuffRemoved(this, buff);
    }

    public bool HasBuff(int refid) { return buffs_.Exists(b => b.refid == refid); }

    /// <summary>Calls f for each buff until it returns false.</summary>
    public void ForeachBuff(Func<ClientBuff, bool> f)
    {
        // Iterates over a copy, so f may add or remove buffs without breaking the loop.
        foreach (ClientBuff b in buffs_.ToArray())
            if (!f(b))
                break;
    }

    /// <summary>Shows the buffs again on the scene object (it was rebuilt or the role relived).</summary>
    public void resetBuffEffect()
    {
        // Raises BuffAdded for every buff again without changing the list.
        if (BuffAdded != null)
            foreach (ClientBuff b in buffs_.ToArray())
                BuffAdded(this, b);
    }

    /// <summary>
    /// Raises BuffRemoved for each buff but keeps them in the list; BuffReadAll clears the list
    /// itself.
    /// </summary>
    public void RemoveAllBuffEffect()
    {
        if (BuffRemoved != null)
            foreach (ClientBuff b in buffs_.ToArray())
                BuffRemoved(this, b);
    }
    #endregion

    #region the roles in sight
    /// <summary>
    /// The roles in sight, keyed by Sn. Adding a role whose Sn is already present replaces the
    /// entry without disposing the earlier role's scene object.
    /// </summary>
    static readonly Dictionary<int, ClientRole> roles_ = new Dictionary<int, ClientRole>();

    public static void AddRole(ClientRole role)
    {
        if (role != null)
            roles_[role.Sn] = role;
    }

    public static void RemoveRole(int sn)
    {
        ClientRole role;
        if (!roles_.TryGetValue(sn, out role))
            return;
        roles_.Remove(sn);
        // The scene object is looked up from the role after it has left the dictionary and is
        // disposed if it exists.
        RoleObject ro = RoleObject.Getrole(role);
        if (ro != null)
            ro.Dispose();
    }

    public static ClientRole Find(int sn)
    {
        ClientRole role;
        roles_.TryGetValue(sn, out role);
        return role;
    }

    /// <summary>
    /// A snapshot, so callers may add or remove roles while iterating over it.
    /// </summary>
    public static ClientRole[] All()
    {
        ClientRole[] r = new ClientRole[roles_.Count];
        roles_.Values.CopyTo(r, 0);
        return r;
    }

    /// <summary>
    /// Empties the dictionary only; scene objects are not disposed here.
    /// </summary>
    public static void Clear()
    {
        roles_.Clear();
    }

    /// <summary>
    /// Sync: enter_role adds the role (and its scene object once in game), enter_object a map
    /// object, leave removes either, cast is the main player's cast, skill_miss shows a dodge over the
    /// target, hp_change changes the role's HP.
    /// </summary>
    public static void OnSync(IntPtr ptr)
    {
        switch (Proto.Sync.get_subid(ptr))
        {
            case Proto.Sync.enter_role:
                {
                    IntPtr p = Proto.Sync.get_enter_role(ptr);
                    // PLAYER gives Player. Otherwise a row marked isMonsterAI gives Monster, and
                    // anything else, including an unknown refid, gives Npc. This path never
                    // creates a MainPlayer.
                    RoleType type = RoleType.Player;
                    if (Proto.RoleAppear.get_type(p) != GameObjectType.PLAYER)
                    {
                        RoleReference r = Global.role_mgr.GetReference(Proto.RoleAppear.get_refid(p));
                        type = r != null && r.isMonsterAI ? RoleType.Monster : RoleType.Npc;
                    }
                    ClientRole role = new ClientRole((int)type);
                    role.ReadAppear(p);
                    AddRole(role);
                    // Outside the game only the model is kept; no scene object is built.
                    if (GameManager.isInGame)
                        RoleObject.CreateGameObject(role, -1, false);
                }
                break;
            case Proto.Sync.enter_object:
                MapObject.Create(Proto.Sync.get_enter_object(ptr));
                break;
            case Proto.Sync.leave:
                {
                    // The sn is looked up among the roles first. When no role has it, it is
                    // treated as a map object's sn.
                    int sn = Proto.Sync.Leave.get_sn(Proto.Sync.get_leave(ptr));
                    if (Find(sn) != null)
                        RemoveRole(sn);
                    else
                        MapObject.Remove(sn);
                }
                break;
            case Proto.Sync.cast:
                {
                    // The main player's own cast: a timed one (item use, opening a box) shows the casting bar.
                    IntPtr p = Proto.Sync.get_cast(ptr);
                    // A begin with a cast time above zero shows the bar. Anything else, including
                    // an end, hides it.
                    if (Proto.Cast.get_begin(p) && Proto.Cast.get_casttime(p) > 0)
                        GameMessgeUI.StartCasting(Proto.Cast.get_casttime(p));
                    else
                        GameMessgeUI.EndCasting();
                }
                break;
            case Proto.Sync.skill_miss:
                {
                    RoleObject ro = RoleObject.GetBySN(Proto.Sync.SkillMiss.get_target_sn(Proto.Sync.get_skill_miss(ptr)));
                    // The dodge text is shown only when the target's scene object exists and has a
                    // DamageInfo component.
                    DamageInfo info = ro ? ro.GameObject.GetComponent<DamageInfo>() : null;
                    if (info)
                        info.Show(ErrorCodes.GetText(ErrorCodes.COMMON_DODGE));
                }
                break;
            case Proto.Sync.hp_change:
                {
                    IntPtr p = Proto.Sync.get_hp_change(ptr);
                    ClientRole role = Find(Proto.HPChange.get_role_sn(p));
                    if (role != null)
                        role.Hp = Math.Max(0, Math.Min(role.MaxHp, role.Hp + Proto.HPChange.get_value(p)));
                }
                break;
        }
    }

    /// <summary>SyncEvent: changes of a role in sight (or of the main player) found by its sn.</summary>
    public static void OnSyncEvent(IntPtr ptr)
    {
        // With an sn, the role must already be in the dictionary, and unknown sns are dropped.
        // Without an sn, the event goes to MainPlayer.Instance, and nothing happens while that is
        // null.
        ClientRole role = Proto.SyncEvent.has_sn(ptr) ? Find(Proto.SyncEvent.get_sn(ptr)) : MainPlayer.Instance;
        if (role != null)
            role.ReadSyncEvent(ptr);
    }
    #endregion
}
