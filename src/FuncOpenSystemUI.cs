/*
 * Shows a one-at-a-time "feature unlocked" popup and queues further unlocks, while FuncOpenDefine
 * turns attributes on its integer constants into a table of unlock definitions and decides when
 * each one opens. Level changes and quest accept or submit events run CheckCanOpen, OnQuestAccept
 * or OnQuestSubmit, which pass matching ids to DoFuncOpen; that sets the player's guide flag and
 * hands each entry to StartOpenSystemEffect. The popup then goes Reset → OnClick (after 5 seconds)
 * → OnFinish → Close, where it either calls the entry's configured static method by reflection or
 * schedules the next queued entry 3 seconds later. Init needs MainPlayer.Instance to exist because
 * it reads guide flags and registers the handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using System;

public class FuncOpenSystemUI : MonoBehaviour
{
    /// <summary>
    /// The single live popup, set in Awake and cleared in OnDestroy; the static methods use Unity's
    /// object-to-bool conversion, so a destroyed instance counts as absent.
    /// </summary>
    static FuncOpenSystemUI instance_ = null;

    public UISprite icon;
    public UILabel desc;
    public TweenPosition tp_;
    
    public GameObject staticobj;
    public Camera Camera_;
	
	public Collider co_;

    /// <summary>
    /// Static method to run when the popup closes, copied from the current FuncValue by Reset and
    /// cleared in Close before it is invoked.
    /// </summary>
    private Type Receiver_ =  null;
    private string Method_;

    /// <summary>
    /// Entries that arrived while a popup was showing, keyed by definition id; an entry started
    /// from here stays until its own Close removes it.
    /// </summary>
    Dictionary<int, FuncOpenDefine.FuncValue> FuncValues = new Dictionary<int, FuncOpenDefine.FuncValue>();

    private Vector3 targetpos_ = Vector3.zero;

    private FuncOpenDefine.TargetType tartype_;
    /// <summary>
    /// -1 means no popup is in progress; IsDoOpenSystem and Close rely on this value.
    /// </summary>
    int CurrentFvID_ = -1;

    /// <summary>
    /// StartOpenSystemEffect uses instance_ right after this call, so showing the window must leave
    /// instance_ set through Awake.
    /// </summary>
    public static void OpenFuncOpenSystemUI()
    {
        if (!instance_)
        {
            WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.FUNCOPENSYSTEM, false);
        }
        else
        {
            if (!instance_.gameObject.activeInHierarchy)
            {
                instance_.gameObject.SetActive(true);
            }
        }
    }

    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        // Drops a scheduled next popup and empties the queue.
        CancelInvoke("DoNextFuncOpenEffect");
        FuncValues.Clear();
        FuncValues = null;
        instance_ = null;
    }
    void OnDisable()
    {
        // Stops the pending 5-second auto-advance when the window is hidden.
        CancelInvoke("OnClick");
    }
    /// <summary>
    /// Loads one definition into the widgets and shows the static panel with the tween switched off
    /// so the icon stays put. It then schedules OnClick after 5 seconds so the popup moves on
    /// without input; any earlier timer is cancelled first so only one runs.
    /// </summary>
    void Reset(int id, FuncOpenDefine.FuncValue fv)
    {
        CurrentFvID_ = id;
        Receiver_ = fv.Receiver;
        Method_ = fv.Method;
        staticobj.SetActive(true);
        tp_.gameObject.SetActive(true);
		
		co_.enabled =true;
        
        tp_.enabled = false;
        desc.text = fv.Desc_;
        icon.spriteName = fv.Icon;
        tartype_ = fv.te;
        CancelInvoke("OnClick");
        Invoke("OnClick", 5);
    }

    /// <summary>
    /// True while a popup is on screen; StartOpenSystemEffect queues new entries instead of showing
    /// them while this holds.
    /// </summary>
    public static bool IsDoOpenSystem()
    {
        if (instance_ && instance_.CurrentFvID_ != -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes the finished id from the queue and keeps the window active only if more entries
    /// wait. With Func_Equip, Receiver is MianFaceUI and Method is
    /// "NoviceGuideEquipStrengthen_static": if GetMethod finds that public method, it is invoked
    /// with no target and no arguments, and no next popup is scheduled here. Tab_SoulDeploy_BH has
    /// no receiver, so the next entry is scheduled 3 seconds later.
    /// </summary>
    void Close()
    {
        FuncValues.Remove(CurrentFvID_);
        CurrentFvID_ = -1;
        gameObject.SetActive(FuncValues.Count > 0);
        tp_.gameObject.SetActive(false);
        tp_.enabled = false;
		
		co_.enabled = false;
		
        staticobj.SetActive(false);
        CancelInvoke("OnClick");
        bool doNext = true;
        if (Receiver_ != null && !string.IsNullOrEmpty(Method_))
        {
            MethodInfo t = Receiver_.GetMethod(Method_);
            
            // Cleared before the call so the callback fires once, even if the called method starts
            // another popup.
            Receiver_ = null;
            Method_ = string.Empty;
            if (t != null)
            {
                doNext = false;
                t.Invoke(null, null);
            }
        }
        // DoNextFuncOpenEffect_Static is the static entry that can resume the queue when doNext
        // was false.
        if (doNext)
        {
            CancelInvoke("DoNextFuncOpenEffect"); 
            Invoke("DoNextFuncOpenEffect", 3f);
        }
    }
    /// <summary>
    /// Starts only the first entry the dictionary enumerates and then returns; dictionary order is
    /// not a sort by id. CurrentFvID_ is already -1 after Close, so StartOpenSystemEffect shows
    /// this entry instead of re-queuing it.
    /// </summary>
    public void DoNextFuncOpenEffect()
    {
        if (FuncValues == null || FuncValues.Count == 0) return;
        foreach(KeyValuePair<int, FuncOpenDefine.FuncValue> kv in FuncValues)
        {
            StartOpenSystemEffect(kv.Key, kv.Value);
            return;
        }
    }

    public static void DoNextFuncOpenEffect_Static()
    {
        if (instance_)
        {
            instance_.DoNextFuncOpenEffect();
        }
        
    }
    public static void StartOpenSystemEffect(int id, FuncOpenDefine.FuncValue fv)
    {
        if (fv.Equals(null)) return;
        if (IsDoOpenSystem())
        {
            // While busy, the entry is stored by id, and a repeated id replaces the earlier value.
            instance_.FuncValues[id] = fv;
            return;
        }
        // Listeners added with RegBaseFuncOpenEvent for this id run before the window is shown.
        FuncOpenDefine.RaiseBaseFuncOpenEvent(id);
        OpenFuncOpenSystemUI();
        
        // Closes full-screen windows and the NPC quest window before the popup takes over.
        UIManager.CloseAllFullscreenWnd();
        NpcQuestUI.close();
        instance_.Reset(id, fv);
    }

    /// <summary>
    /// Hides the static panel, enables the tween and picks a screen-space destination by target
    /// type. For the three icon targets, the main UI's top-right area is shown and its function
    /// object closed before the icon position is read.
    /// </summary>
    void OnClick()
    {
        CancelInvoke("OnClick");
        staticobj.SetActive(false);
        tp_.enabled = true;
        if (tartype_ == FuncOpenDefine.TargetType.AWARD)
        {
            if (MianFaceUI.instance_)
            {
                MianFaceUI.instance_.ShowTopRight();
                MianFaceUI.instance_.CloseFuncObj();
            }
            targetpos_ = TotalClientReWardIcon.GetPos();
        }
        else if(tartype_ == FuncOpenDefine.TargetType.SOULTEMPLE)
        {
            if (MianFaceUI.instance_)
            {
                MianFaceUI.instance_.ShowTopRight();
                MianFaceUI.instance_.CloseFuncObj();
            }
            targetpos_ = SoulTempleIcon.GetPos();
        }
        else if (tartype_ == FuncOpenDefine.TargetType.ELITEDUNGEON)
        {
            if (MianFaceUI.instance_)
            {
                MianFaceUI.instance_.ShowTopRight();
                MianFaceUI.instance_.CloseFuncObj();
            }
            targetpos_ = ClientActivityIcon.GetPos();
        }
        else
        {
            targetpos_ = MianFaceUI.GetMianHeadUIpos();
        }

        // Converts the screen point to world space with Camera_ and then into tp_'s own local
        // space, so the destination is relative to the tweened object.
        targetpos_ = Camera_.ScreenToWorldPoint(targetpos_);
        targetpos_ = tp_.transform.InverseTransformPoint(targetpos_);
        
        // Only y is offset by the tween's start; x and z keep the value relative to tp_'s
        // transform.
        targetpos_.y += tp_.from.y;
        tp_.to = targetpos_;
        // Resets the scratch field so the next OnClick starts from zero.
        targetpos_ = Vector3.zero;
    }

    /// <summary>
    /// Hides the tween and rewinds it to its start, then plays the target icon's effect. For FUNCUI
    /// it sets FuncUI's open id from the current definition's funcID_. This has to run before
    /// Close, because Close resets CurrentFvID_ to -1 and GetFuncID(-1) returns -1.
    /// </summary>
    void OnFinish()
    {
        CancelInvoke("OnClick");
        tp_.gameObject.SetActive(false);
        tp_.transform.localPosition = tp_.from;
        tp_.Reset();
        tp_.enabled = false;
        if (tartype_ == FuncOpenDefine.TargetType.AWARD)
        {
            TotalClientReWardIcon.FuncOpenEffect();
        }
        else if (tartype_ == FuncOpenDefine.TargetType.SOULTEMPLE)
        {
            SoulTempleIcon.FuncOpenEffect();
        }
        else if (tartype_ == FuncOpenDefine.TargetType.ELITEDUNGEON)
        {
            ClientActivityIcon.FuncOpenEffect();
        }
        else
        {
            if (MianFaceUI.instance_)
            {
                FuncUI.SetOpenID(FuncOpenDefine.GetFuncID(CurrentFvID_));
                MianFaceUI.instance_.ShowFuncObj();
            }
        }
        Close();
    }
}


/// <summary>
/// Placed on FuncOpenDefine's constants; the static constructor reads it. Its arguments are level,
/// funcid, questid, icon, text, accept, optional receiver and method, and target. For example,
/// Func_Equip has level -1, func 1, quest 10 and accept false.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DefineFuncOpenAttribute : System.Attribute
{
    public string Icon = null;
    public string Desc_ = null;
    public int Level = 0;
    public int QuestID = -1;
    public int funcID_ = -1;
    public bool Accept = false;
    public Type Receiver = null;
    public string Method;
    public FuncOpenDefine.TargetType te;
    /// <summary>
    /// Neither constructor sets TargetPos, and the static constructor does not copy it into
    /// FuncValue.
    /// </summary>
    public Vector3 TargetPos = Vector3.zero;
    public DefineFuncOpenAttribute(int l, int funcid, int questid, string Iconname, string text, bool accept,FuncOpenDefine.TargetType te)
    {
        Icon = Iconname;
        Level = l;
        QuestID = questid;
        Accept = accept;
        Desc_ = text;
        this.te = te;
        funcID_ = funcid;
    }
    public DefineFuncOpenAttribute(int l, int funcid, int questid, string Iconname, string text, bool accept,Type Receiver, string m, FuncOpenDefine.TargetType te)
    {
        Icon = Iconname;
        this.Receiver = Receiver;
        this.Method = m;
        Level = l;
        QuestID = questid;
        Accept = accept;
        Desc_ = text;
        this.te = te;
        funcID_ = funcid;
    }
}

public partial class FuncOpenDefine
{
    /// <summary>
    /// Copy of one attribute's data; the static constructor stores one per constant.
    /// </summary>
    public struct FuncValue
    {
        public string Icon;
        public string Desc_;
        public int Level;
        public int QuestID;
        public bool Accept;
        public Type Receiver;
        public string Method;
        public TargetType te;
        public int funcID_;
    };

    /// <summary>
    /// Picks the destination in OnClick and the effect in OnFinish; FUNCUI is also the fallback
    /// branch in both.
    /// </summary>
    public enum TargetType
    {
        FUNCUI = 0,
        ELITEDUNGEON = 1,
        AWARD = 2,
        SOULTEMPLE = 3,
    }
	
    /// <summary>
    /// Each constant's value is both the dictionary key and the guide flag id. Level -1 lets any
    /// player level pass the level check, and entries with level 200 open only at level 200.
    /// </summary>
    [DefineFuncOpenAttribute(-1, 1, 10, "icon_qianghua", "打造开启", false,typeof(MianFaceUI), "NoviceGuideEquipStrengthen_static", TargetType.FUNCUI)]
    public const int Func_Equip = 100;
    [DefineFuncOpenAttribute(-1, 1, 31, "icon_qianghua", "装备锻造开启", false, typeof(MianFaceUI), "NoviceGuideEquipForge_static", TargetType.FUNCUI)]
    public const int Tab_EquipForge = 101;
    [DefineFuncOpenAttribute(-1, 1, 30, "icon_hecheng", "装备进阶开启", false, typeof(MianFaceUI), "NoviceGuideEquipCombine_static", TargetType.FUNCUI)]
    public const int Tab_EquipConbine = 102;
    [DefineFuncOpenAttribute(45, 1, 10, "icon_qianghua", "装备洗炼开启", false, typeof(MianFaceUI), "NoviceGuideEquipRandomP_static", TargetType.FUNCUI)]
    public const int Tab_EquipRandom = 103;
    

    [DefineFuncOpenAttribute(-1, 2, 22, "icon_zhanhun", "战魂开启", false, typeof(MianFaceUI), "NoviceGuideSoul_static", TargetType.FUNCUI)]
    public const int Func_Soul = 104;
    [DefineFuncOpenAttribute(-1, 2, 24, "icon_zhanhun", "战魂培养开启", false, typeof(MianFaceUI), "NoviceGuideSoulUp_static", TargetType.FUNCUI)]
    public const int Tab_SoulUp = 105;
    [DefineFuncOpenAttribute(31, 2, 22, "icon_qinglong", "战魂青龙炼阵开启", false, typeof(MianFaceUI), "NoviceGuideSoulDeploy_static", TargetType.FUNCUI)]
    public const int Tab_SoulDeploy_QL = 106;
    [DefineFuncOpenAttribute(41, 2, 22, "icon_baihu", "战魂白虎炼阵开启", false, TargetType.FUNCUI)]
    public const int Tab_SoulDeploy_BH = 107;
    [DefineFuncOpenAttribute(51, 2, 22, "icon_zhuque", "战魂朱雀炼阵开启", false, TargetType.FUNCUI)]
    public const int Tab_SoulDeploy_ZQ = 108;
    [DefineFuncOpenAttribute(61, 2, 22, "icon_xuanwu", "战魂玄武炼阵开启", false, TargetType.FUNCUI)]
    public const int Tab_SoulDeploy_XW = 109;


    [DefineFuncOpenAttribute(200, 3, -1, "icon_zuoji", "坐骑开启", true, TargetType.FUNCUI)]
    public const int Func_Pet = 110;
    [DefineFuncOpenAttribute(200, 3, -1, "icon_zuoji", "坐骑进阶开启", true, TargetType.FUNCUI)]
    public const int Tab_PetAdvance = 111;
    [DefineFuncOpenAttribute(200, 3, -1, "icon_zuoji", "坐骑培养开启", true, TargetType.FUNCUI)]
    public const int Tab_PetUp = 112;
    [DefineFuncOpenAttribute(200, 3, -1, "icon_zuoji", "坐骑外观开启", true, TargetType.FUNCUI)]
    public const int Tab_Pet = 113;
    [DefineFuncOpenAttribute(200, 3, -1, "icon_zuoji", "坐骑装备开启", true, TargetType.FUNCUI)]
    public const int Tab_PetEquip = 114;

    [DefineFuncOpenAttribute(25, 5, -1, "icon_banghui", "帮会开启", true, TargetType.FUNCUI)]
    public const int Func_Group = 116;

    [DefineFuncOpenAttribute(200, 6, -1, "icon_guojia", "国家开启", true, TargetType.FUNCUI)]
    public const int Func_Camp = 117;

    [DefineFuncOpenAttribute(40, 12, -1, "icon_xunbao2", "天书开启", true, typeof(MianFaceUI), "NoviceGuideERSkyBook_static", TargetType.FUNCUI)]
    public const int Tab_ERSkyBook = 118;

    [DefineFuncOpenAttribute(50, 12, -1, "icon_xunbao2", "天书开启新位置", true, TargetType.FUNCUI)]
    public const int Tab_ERSkyBook_2 = 119;
    [DefineFuncOpenAttribute(60, 12, -1, "icon_xunbao2", "天书开启新位置", true, TargetType.FUNCUI)]
    public const int Tab_ERSkyBook_3 = 120;
    [DefineFuncOpenAttribute(70, 12, -1, "icon_xunbao2", "天书开启新位置", true, TargetType.FUNCUI)]
    public const int Tab_ERSkyBook_4 = 121;
    [DefineFuncOpenAttribute(80, 12, -1, "icon_xunbao2", "天书开启新位置", true, TargetType.FUNCUI)]
    public const int Tab_ERSkyBook_5 = 122;

    [DefineFuncOpenAttribute(34, 11, -1, "icon_tanlang", "占星贪狼开启", true, typeof(MianFaceUI), "NoviceGuideEquipStars_static", TargetType.FUNCUI)]
    public const int Tab_Stars_1 = 123;
    [DefineFuncOpenAttribute(44, 11, -1, "icon_pojun", "占星破军开启", true, TargetType.FUNCUI)]
    public const int Tab_Stars_2 = 124;
    [DefineFuncOpenAttribute(54, 11, -1, "icon_jidu", "占星计都开启", true, TargetType.FUNCUI)]
    public const int Tab_Stars_3 = 125;
    [DefineFuncOpenAttribute(64, 11, -1, "icon_qisha", "占星七杀开启", true, TargetType.FUNCUI)]
    public const int Tab_Stars_4 = 126;
    [DefineFuncOpenAttribute(74, 11, -1, "icon_luohou", "占星罗睺开启", true, TargetType.FUNCUI)]
    public const int Tab_Stars_5 = 127;


    /// <summary>
    /// QuestID -1 means no quest gate, so CheckCanOpen opens these on level alone, here at level
    /// 18.
    /// </summary>
    [DefineFuncOpenAttribute(18, -1, -1, "icon_huodong", "群英会开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_EliteDungeon = 128;
    [DefineFuncOpenAttribute(23, -1, -1, "icon_liangche3", "护送粮草开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_ESCORT_FORAGE = 129;
    [DefineFuncOpenAttribute(26, -1, -1, "icon_jian", "草船借箭开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_BOAT_ARROW = 130;

    [DefineFuncOpenAttribute(27, -1, -1, "icon_gongji", "竞技场开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_OFFLINE_ARENA = 131;

    [DefineFuncOpenAttribute(32, -1, -1, "icon_gongji", "沙场点将开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_ONLINE_ARENA = 132;
	
	[DefineFuncOpenAttribute(36, -1, -1, "icon_huodong", "守卫汉帝开启", true, TargetType.ELITEDUNGEON)]
    public const int MianFace_KING_DEFENCE = 133;
	
	
    [DefineFuncOpenAttribute(19, -1, -1, "icon_yaoqianshu", "摇钱树开启", true, TargetType.AWARD)]
    public const int MianFace_MoneyTree = 134;
    [DefineFuncOpenAttribute(8, -1, -1, "icon_zaixianchoujiang", "在线抽奖开启", true, TargetType.AWARD)]
    public const int MianFace_OnlineAward = 135;

	
    [DefineFuncOpenAttribute(15, -1, -1, "icon_zhanhundian", "战魂殿开启", true, typeof(MianFaceUI), "NoviceFirstSoulTemple_static", TargetType.SOULTEMPLE)]
    public const int MianFace_SoulTemple = 136;

    /// <summary>
    /// Definitions whose guide flag was not yet set when Init ran; DoFuncOpen removes an entry once
    /// its popup is started.
    /// </summary>
    private static readonly Dictionary<int, FuncValue> FuncValues = new Dictionary<int, FuncValue>();

    /// <summary>
    /// Every definition, filled once by the static constructor; GetFuncID and GetOpenQuest read it.
    /// </summary>
    private static readonly Dictionary<int, FuncValue> FuncValue_tool = new Dictionary<int, FuncValue>();

    /// <summary>
    /// Listener slots indexed directly by definition id; 137 slots cover ids up to 136, and a
    /// higher id would throw IndexOutOfRangeException.
    /// </summary>
    static Action<int>[] FuncOpenEvent = new Action<int>[137];
    /// <summary>
    /// GetFields returns public fields, which include these public constants. GetValue(null) reads
    /// each constant's value as the key, and Add throws if two constants share a value.
    /// </summary>
    static FuncOpenDefine()
    {
        Type t = typeof(FuncOpenDefine);
        FieldInfo[] finfo = t.GetFields();
        foreach (FieldInfo fi in finfo)
        {
            DefineFuncOpenAttribute attr = Attribute.GetCustomAttribute(fi, typeof(DefineFuncOpenAttribute)) as DefineFuncOpenAttribute;
            if (attr == null) continue;
            int id = (int)fi.GetValue(null);
            FuncValue fv = new FuncValue();
            fv.Icon = attr.Icon;
            fv.Receiver = attr.Receiver;
            fv.Method = attr.Method;
            fv.Level = attr.Level;
            fv.QuestID = attr.QuestID;
            fv.Accept = attr.Accept;
            fv.Desc_ = attr.Desc_;
            fv.te = attr.te;
            fv.funcID_ = attr.funcID_;
            FuncValue_tool.Add(id, fv);
        }
    }

    /// <summary>
    /// Rebuilds the pending set from the guide flags and then registers the handlers. Each call
    /// adds the quest event handlers again, so it should be paired with RemoveEvent to avoid double
    /// calls.
    /// </summary>
    public static void Init()
    {
        FuncValues.Clear();

        Dictionary<int, FuncValue>.Enumerator e = FuncValue_tool.GetEnumerator();
        while (e.MoveNext())
        {
            int key = e.Current.Key;
            if (!MainPlayer.Instance.IsGuideFlagSet(key))
            {
                FuncValues.Add(e.Current.Key, e.Current.Value);
            }
        }
        RegisterEvent();
    }

    /// <summary>
    /// Combines the handler into each listed id's delegate; an id listed twice adds the handler
    /// twice.
    /// </summary>
    public static void RegBaseFuncOpenEvent(Action<int> handler, params int[] property_types)
    {
        for (int i = 0; i < property_types.Length; ++i)
        {
            FuncOpenEvent[property_types[i]] += handler;
        }
    }

    public static bool IsOpen(int id)
    {
        return MainPlayer.Instance.IsGuideFlagSet(id);
    }

    /// <summary>
    /// Returns -1 for unknown ids. OnFinish also reaches this with -1 if Close has already run.
    /// </summary>
    public static int GetFuncID(int id)
    {
        if (FuncValue_tool.ContainsKey(id) && !FuncValue_tool[id].Equals(null))
        {
            return FuncValue_tool[id].funcID_;
        }
        return -1;
    }

    /// <summary>
    /// Null when the id has no definition; otherwise the quest manager's reference for QuestID.
    /// </summary>
    public static QuestReference GetOpenQuest(int id)
    {
        QuestReference qr = null;
        if (FuncValue_tool.ContainsKey(id))
        {
            FuncValue fv = FuncValue_tool[id];
            qr = Global.quest_mgr.GetReference(fv.QuestID);
        }

        return qr;
    }

    public static void UnregBaseFuncOpenEvent(Action<int> handler, params int[] property_types)
    {
        foreach (int pt in property_types)
        {
            FuncOpenEvent[pt] -= handler;
        }
    }

    /// <summary>
    /// Calls only the listeners for this id and passes the id to them.
    /// </summary>
    public static void RaiseBaseFuncOpenEvent(int id)
    {
        if (FuncOpenEvent[id] != null)
            FuncOpenEvent[id](id);
    }

    private static void RegisterEvent()
    {
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.RegBasePropertyHandler(CheckCanOpen, (int)PropertyTypes.Level);
            MainPlayer.OnQuestAcceptEvent += OnQuestAccept;
            MainPlayer.OnQuestSubmitEvent += OnQuestSubmit;
        }
    }

    public static void RemoveEvent()
    {
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(CheckCanOpen, (int)PropertyTypes.Level);
            MainPlayer.OnQuestAcceptEvent -= OnQuestAccept;
            MainPlayer.OnQuestSubmitEvent -= OnQuestSubmit;
        }
    }

    /// <summary>
    /// Accepting a quest opens pending entries with Accept true, a matching QuestID and a met
    /// level.
    /// </summary>
    private static void OnQuestAccept(object sender, MainPlayer.QuestEventArgs args)
    {
        if (args == null) return;
        QuestReference qr = Global.quest_mgr.GetReference(args.QuestId);
        if (qr == null) return;

        List<int> list = new List<int>();
        foreach (KeyValuePair<int, FuncValue> kvp in FuncValues)
        {
            if (MainPlayer.Instance.Level < kvp.Value.Level) continue;
            if (kvp.Value.QuestID != args.QuestId) continue;
            if (kvp.Value.Accept)
            {
                list.Add(kvp.Key);
            }
        }
        DoFuncOpen(list);
    }

    /// <summary>
    /// Submitting a quest opens pending entries with Accept false, a matching QuestID and a met
    /// level.
    /// </summary>
    private static void OnQuestSubmit(object sender, MainPlayer.QuestEventArgs args)
    {
        if (args == null) return;
        QuestReference qr = Global.quest_mgr.GetReference(args.QuestId);
        if (qr == null) return;

        List<int> list = new List<int>();
        foreach (KeyValuePair<int, FuncValue> kvp in FuncValues)
        {
            if (MainPlayer.Instance.Level < kvp.Value.Level) continue;
            if (kvp.Value.QuestID != args.QuestId) continue;
            if (!kvp.Value.Accept)
            {
                list.Add(kvp.Key);
            }
        }
        DoFuncOpen(list);
    }

    /// <summary>
    /// Level is checked first, and QuestID -1 opens on level alone. With Accept true, the quest
    /// must already be accepted. With Accept false, it must have been completed at least once,
    /// since a count of 0 or less reaches the continue. For Tab_EquipRandom (level 45, quest 10,
    /// accept false), a level-44 player is skipped, and at 45 it opens only after quest 10 has been
    /// completed.
    /// </summary>
    public static void CheckCanOpen(ClientRole cr = null, int stateType = (int)PropertyTypes.Level, System.Object oldValue = null)
    {
        List<int> list = new List<int>();
        foreach (KeyValuePair<int, FuncValue> kvp in FuncValues)
        {
            if (MainPlayer.Instance.Level < kvp.Value.Level)
                continue;
            if (kvp.Value.QuestID != -1)
            {
                if (kvp.Value.Accept || MainPlayer.Instance.GetCompleteCount(kvp.Value.QuestID) <= 0)
                {
                    if (!kvp.Value.Accept)
                        continue;
                    if (!MainPlayer.Instance.IsQuestAlreadyAccepted(kvp.Value.QuestID))
                        continue;
                }
            }
            list.Add(kvp.Key);
        }
        DoFuncOpen(list);
    }

    /// <summary>
    /// The guide flag is set for every key, but the popup starts only in game and in a city.
    /// Otherwise the entry stays in FuncValues, so a later check can still show it there.
    /// </summary>
    private static void DoFuncOpen(List<int> Keys)
    {
        if (Keys == null) return;
        for (int i = 0; i < Keys.Count; ++i)
        {
            MainPlayer.Instance.SetGuidFlag(Keys[i]);
            if (GameManager.isInGame && FuncValues.ContainsKey(Keys[i]) && World.IsCity())
            {
                FuncValue fv = FuncValues[Keys[i]];
                FuncOpenSystemUI.StartOpenSystemEffect(Keys[i], fv);
                FuncValues.Remove(Keys[i]);
            }
        }
        // Empties the caller's list; each caller builds a new list per call.
        Keys.Clear();
        Keys = null;
    }

    /// <summary>
    /// Returns false without a prompt when the id has no quest, and shows the completion prompt
    /// with the quest and function names when the quest has no completions.
    /// </summary>
    public static bool CheckFuncOpenWithNotice(int funcDefineID, String funcName)
    {
        QuestReference qr = FuncOpenDefine.GetOpenQuest(funcDefineID);
        if (qr == null) return false;
        if (MainPlayer.Instance.GetQuestCompleteCount(qr) <= 0)
        {
            GameMessgeUI.ShowPrompt(String.Format(ErrorCodes.GetText(ErrorCodes.COMPLETE_QUEST_PROMPT), qr.Name, funcName),
                                     false);
            return false;
        }
        return true;
    }
}
